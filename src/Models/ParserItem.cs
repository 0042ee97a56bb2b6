/*
 * Watches one search URL. A timer repeatedly downloads the page and hands the bytes to a harvester
 * chosen from the URL. Every listing seen is kept in Items, keyed by URL, and only URLs not yet
 * stored are passed to MessengerManager, except on the first pass, which just records a baseline.
 * After a successful pass, State and LastAccess are refreshed and Notify is raised. SearchUrl has
 * to be set, which chooses the harvester, before IsRunning is switched on.
 */
using AvitoChecker.Classes;
using AvitoChecker.Sites;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using System.Timers;
using System.Xml.Serialization;

namespace AvitoChecker.Models
{
    public class ParserItem
    {
        #region Поля
        private MessengerManager mesManager;
        private string _searchUrl;
        private System.Timers.Timer _parseTimer;
        private Settings settings;
        #endregion

        #region Свойства
     
        /// <summary>
        /// Site, LastAccess and SearchUrl are the properties written to XML, and restoring
        /// SearchUrl on load runs its setter again and rebuilds Parser.
        /// </summary>
        public string Site { get; set; }
        [XmlIgnore]
        public string State { get; set; }
        public string LastAccess { get; set; }

        [XmlIgnore]
        public System.Timers.Timer ParseTimer
        {
            get { return _parseTimer; }
            set { _parseTimer = value; }
        }
        /// <summary>
        /// Запущен ли парсинг?
        /// </summary>
        [XmlIgnore]
        public bool IsRunning 
        {
            get { return _parseTimer.Enabled; }
            // Either value first starts an unawaited pass with isFirst set, so switching on
            // records the current listings without sending them. It then applies the current
            // Period in minutes, for example 5 becoming 300000 ms, before enabling or stopping the
            // timer.
            set 
            {
                GetAndParsePage(true);
                _parseTimer.Interval = settings.Period * 60000;
                _parseTimer.Enabled = value; 
            }
        }
        /// <summary>
        /// Ссылка для поиска
        /// </summary>
        public string SearchUrl
        {
            get { return _searchUrl; }
            set
            {
                // The URL is kept even when it fails to parse; the exception is then logged and
                // Site and Parser keep their previous values.
                _searchUrl = value;
				try
				{
					Uri uri = new Uri(_searchUrl);
					Site = uri.Host;
					Type type = Helpers.GetClassByURL(_searchUrl);
					if (type != null)
					{
						this.Parser = (SiteHarvester)Activator.CreateInstance(type);
					}
				}
				catch(Exception ex)
				{
					Program.Logger.Error(ex.Message);
				}
            }
        }

        [XmlIgnore]
        public Dictionary<string, AdvItem> Items { get; set; }
        /// <summary>
        /// Парсер
        /// </summary>
        [XmlIgnore]
        public ISiteHarvester Parser { get; set; }
        #endregion

        #region События
        public delegate void ParseItemHandler(object sender, string state, string lastAccess);
        public event ParseItemHandler Notify;
        #endregion

        #region Конструктор
        public ParserItem()
        {
            settings = Settings.Instance;
            Items = new Dictionary<string, AdvItem>();
            mesManager = MessengerManager.Instance;
            _parseTimer = new System.Timers.Timer(settings.Period * 60000);
            _parseTimer.Elapsed += _parseTimer_Elapsed;
        }
        #endregion

        #region Методы
        /// <summary>
        /// Получить и парсинг страницу
        /// </summary>
        private async Task<bool> GetAndParsePage(bool isFirst = false)
        {


            // The whole pass runs on a thread-pool task and always returns true, so failures show
            // only in the log and in the marker entry.
            return await Task.Run<bool>(async () =>
            {
                WebClient webClient = new WebClient();

                if (settings.UseProxy)
                {
					
					WebProxy webProxy = new WebProxy(new Uri(settings.ProxyAddress));
					webClient.Proxy = webProxy;
                }
				

                try
                {
                    byte[] pageData;
                	Uri site = new Uri(_searchUrl);
						webClient.Headers.Add("User-Agent", "Mozilla/5.0 (Windows NT 10.0; WOW64; rv:52.0) Gecko/20100101 Firefox/52.0");
						pageData = await webClient.DownloadDataTaskAsync(site);
					
					
					List<AdvItem> items = Parser.GetItems(pageData);
                    List<AdvItem> itemsNew = new List<AdvItem>();

                    foreach (AdvItem item in items)
                    {
                        try
                        {
							// Dictionary.Add throws for a URL already present, so a listing seen
							// before is logged and skipped and only new URLs reach itemsNew. For
							// example, with 20 stored and a page of 21, one item is sent. The lock
							// guards Items against a concurrent pass.
							lock (Items)
								Items.Add(item.URL, item);
							itemsNew.Add(item);
                        }
                        catch(Exception ex)
                        {
                            Program.Logger.Error(ex.Message);
                        }
                    }

                    if (!isFirst)
                    {
                         // Each new item is sent in parallel, so notifications may go out in any
                         // order.
                         Parallel.ForEach(itemsNew, mesManager.SendMessage);
                    }
                    State = this.IsRunning ? "Работает" : "Остановлен";
                    LastAccess = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
                    Notify?.Invoke(this, State , LastAccess);
                }
                catch (Exception ex)
                {
                    Program.Logger.Error(ex.Message);
					// A failed fetch stores a marker item under its own empty URL, so repeated
					// failures keep one entry.
					lock (Items)
						Items[""] = new AdvItem("Доступ временно заблокирован", "", "", "", "");
				}
                webClient.Dispose();
                return true;
            });
        }
        #endregion

        #region Обработчики событий
        /// <summary>
        /// Each tick starts a pass without waiting for the previous one, so passes can overlap when
        /// a fetch takes longer than the interval.
        /// </summary>
        private async void _parseTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            await GetAndParsePage();
        }
        #endregion
    }
}
