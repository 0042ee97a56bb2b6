// Stand-in for Windows' management service (WMI), which Mono does not implement: only the members
// that Helpers.GetCpuId calls. The win32_processor class is answered with this machine's processors
// as /proc/cpuinfo lists them; ProcessorId is built as Windows builds it, from the CPUID feature
// flags (EDX) and signature (EAX) of leaf 1.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private static readonly string[] EdxFlags =
        {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "", "sep", "mtrr", "pge", "mca", "cmov",
            "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe"
        };

        private readonly string _className;

        public ManagementClass(string path)
        {
            _className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            // Only win32_processor is answered in this stub, and any other class throws
            // NotSupportedException, whereas WMI on Windows returns instances of any class it
            // defines.
            if (!_className.Equals("win32_processor", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Класс " + _className + " не поддерживается");

            var processors = new List<ManagementObject>();
            var blocks = File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var block in blocks)
            {
                var fields = block.Split('\n').Select(l => l.Split(new[] { ':' }, 2)).Where(p => p.Length == 2)
                    .GroupBy(p => p[0].Trim()).ToDictionary(g => g.Key, g => g.First()[1].Trim());
                int Field(string name) => fields.TryGetValue(name, out var v) && int.TryParse(v, out var n) ? n : 0;

                int family = Field("cpu family"), model = Field("model"), stepping = Field("stepping");
                var signature = stepping | (model & 0xF) << 4 | Math.Min(family, 15) << 8 | (model >> 4 & 0xF) << 16
                                | Math.Max(family - 15, 0) << 20;
                var flags = fields.TryGetValue("flags", out var f) ? f.Split(' ') : new string[0];
                var features = 0u;
                for (var bit = 0; bit < EdxFlags.Length; bit++)
                    if (EdxFlags[bit] != "" && flags.Contains(EdxFlags[bit]))
                        features |= 1u << bit;

                processors.Add(new ManagementObject(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                {
                    ["ProcessorId"] = features.ToString("X8") + signature.ToString("X8")
                }));
            }

            return new ManagementObjectCollection(processors);
        }

        /// <summary>
        /// Empty in this stub, unlike System.Management, whose Dispose releases the WMI resources
        /// the object holds.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator GetEnumerator() => _objects.GetEnumerator();

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        internal ManagementObject(Dictionary<string, object> properties)
        {
            Properties = new PropertyDataCollection(properties);
        }

        public PropertyDataCollection Properties { get; }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> _values;

        internal PropertyDataCollection(Dictionary<string, object> values)
        {
            _values = values;
        }

        public PropertyData this[string propertyName] => new PropertyData(_values[propertyName]);
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
