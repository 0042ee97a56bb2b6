/*
 * Base class for the site harvesters. It holds an optional Name and a GetItems that subclasses
 * override to turn page bytes into listings; the base version returns null.
 */
using AvitoChecker.Models;
using NLog;
using System.Collections.Generic;

namespace AvitoChecker.Sites
{
    public class SiteHarvester : ISiteHarvester
    {
        private Logger log;
        #region Свойства
        public string Name { get; set; }
		#endregion

		#region Конструктор
		public SiteHarvester()
        {

        }
        public SiteHarvester(string name)
        {
            this.Name = name;
        }
		#endregion

		#region Методы
		public virtual List<AdvItem> GetItems(byte[] pageData)
		{
			return null;
		}
        public void WriteLog(LogLevel level, string message)
        {
            // The logger is created on first use.
            if (log == null)
                log = LogManager.GetCurrentClassLogger();
            log.Log(level, message);
        }
        #endregion
    }
}
