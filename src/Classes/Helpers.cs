/*
 * Finds, by reflection over the loaded assemblies, the harvester type whose Host attribute names a
 * URL's host. It also reads the first processor's ID through WMI. GetClassByURL calls
 * GetImplementations, which hands the current domain's assemblies to its second overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Reflection;
using AvitoChecker.Sites;

namespace AvitoChecker.Classes
{
    public class Helpers
    {
        public static Type GetClassByURL(string url)
        {
            var uri = new Uri(url);

            var implementations = GetImplementations(typeof(ISiteHarvester));
            foreach (var implementation in implementations)
                if ((implementation.CustomAttributes.FirstOrDefault(e => e.AttributeType == typeof(Host))?
                    .NamedArguments.FirstOrDefault(ee => ee.MemberName == "Name"))?.TypedValue.Value.ToString().ToLower()
                    == uri.Host.ToLower())
                    return implementation;

            return null;
        }
        public static IEnumerable<Type> GetImplementations(Type interfaceType)
        {
            return GetImplementations(interfaceType, AppDomain.CurrentDomain.GetAssemblies());
        }
        /// <summary>
        /// Only exported (public) types of the given assemblies are checked, and IsAssignableFrom
        /// also accepts the interface type itself.
        /// </summary>
        public static IEnumerable<Type> GetImplementations(Type interfaceType, IEnumerable<Assembly> assemblies)
        {
            return from assembly in assemblies
                   from type in assembly.GetExportedTypes()
                   where interfaceType.IsAssignableFrom(type)
                   select type;
        }

        public static string GetCpuId()
        {
            Console.WriteLine("GetCpuId");
            var cpuInfo = string.Empty;
            using (var mc = new ManagementClass("win32_processor"))
            using (var moc = mc.GetInstances())
            {
                // Returns the first processor's ID; with no instances, or no ID, the empty string
                // is returned.
                foreach (ManagementObject mo in moc)
                {
                    return mo.Properties["processorID"].Value?.ToString() ?? cpuInfo;
                }
            }

            return cpuInfo;
        }
    }
}
