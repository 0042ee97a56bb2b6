/*
 * Keeps the observable list of search jobs, each a ParserItem tied to the harvester type that
 * serves its URL's host. It also saves the list to XML and loads it back. Items pass their Notify
 * events on through this manager's own Notify event, so listeners subscribe once here instead of
 * on each item. Adding and loading raise PropertyChanged for Items; loading replaces the
 * collection object, so a view bound to the old one needs that notice.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using AvitoChecker.Models;

namespace AvitoChecker.Classes
{
    public class ParsersManager : INotifyPropertyChanged
    {
        /// <summary>
        /// Other code reaches the shared instance through Instance; the public constructor also
        /// lets separate managers be built.
        /// </summary>
        private static Lazy<ParsersManager> s_instance = new Lazy<ParsersManager>();
        public static ParsersManager Instance => s_instance.Value;

        /// <summary>
        /// Load can replace this collection with a new one, so code holding the old reference stops
        /// seeing changes until it rereads Items.
        /// </summary>
        public ObservableCollection<ParserItem> Items { get; set; }

        public ParsersManager()
        {
            Items = new ObservableCollection<ParserItem>();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public ParserItem AddItem(string url)
        {
            ParserItem parserItem = null;
            try
            {
                // An unregistered host gives a null type, and nothing is added; a malformed URL
                // makes Uri throw, which is logged, and null is returned.
                var type = Helpers.GetClassByURL(url);
                if (type != null)
                {
                    // The found type must derive from SiteHarvester and have a public
                    // parameterless constructor; otherwise the cast or CreateInstance throws, the
                    // catch logs it and null is returned.
                    var siteHarvester = (Sites.SiteHarvester)Activator.CreateInstance(type);
                    if (siteHarvester != null)
                    {
                        // A new job is set to the state text for a stopped search.
                        parserItem = new ParserItem() { SearchUrl = url, Parser = siteHarvester, State = "Остановлен" };
                        // Wiring before adding means the item's events reach this manager's
                        // listeners from the moment it is listed.
                        parserItem.Notify += Result_Notify;
                        Items.Add(parserItem);
                        NotifyPropertyChanged(nameof(Items));
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex.Message);
            }

            return parserItem;

        }
        public delegate void ParseItemHandler(object sender, string state, string lastAccess);
        public event ParseItemHandler Notify;

        /// <summary>
        /// The sending item is passed on unchanged, so listeners can tell which job reported the
        /// state and last access time.
        /// </summary>
        private void Result_Notify(object sender, string state, string lastAccess)
        {
            Notify?.Invoke(sender, state, lastAccess);
        }

        /// <summary>
        /// The search is stopped first, so its timer does not go on fetching. Items.Remove on an
        /// item that is not in the list just returns false.
        /// </summary>
        public void DeleteItem(ParserItem item)
        {
            try
            {
                item.ParseTimer.Stop();
                // No PropertyChanged is raised here; the collection's own change event informs
                // bound views.
                Items.Remove(item);
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex.Message);
            }
        }


        public bool Save(string path)
        {
            bool retValue = true;
            try
            {
                // The XML is built in memory first, and the file is created only after
                // serialization has succeeded, so a serializer error leaves an existing file as it
                // was.
                using (var memoryStream = new MemoryStream())
                {
                    XmlSerializer xs = new XmlSerializer(Items.GetType());
                    xs.Serialize(memoryStream, Items);

                    using (FileStream writer = new FileStream(path, FileMode.Create))
                        memoryStream.WriteTo(writer);
                }
            }
            catch (Exception)
            {
                // The exception is not logged; false is the only report.
                retValue = false;
            }

            return retValue;
        }
        /// <summary>
        /// Returns false if the file is missing or unreadable, in which case Items is left
        /// untouched. Bad XML also returns false, but the old items are rewired and PropertyChanged
        /// still fires.
        /// </summary>
        public bool Load(string path)
        {
            var retValue = true;

            try
            {
                // The whole file is read before any parsing, so a missing file throws to the outer
                // catch before anything changes.
                using (StringReader reader = new StringReader(File.ReadAllText(path)))
                {
                    try
                    {
                        // A parse failure leaves Items unchanged, and the loop below goes over the
                        // existing items again.
                        Items = new XmlSerializer(Items.GetType()).Deserialize(reader) as ObservableCollection<ParserItem>;
                    }
                    catch (Exception)
                    {
                        retValue = false;
                    }
                }

                foreach (var item in Items)
                {
                    // Subscriptions are not serialized, so every loaded item has to be wired
                    // again; an item that is already wired is unwired first, never wired twice.
                    item.Notify -= Result_Notify;
                    item.Notify += Result_Notify;
                }

                // The inner catch lets control reach here even when parsing failed, so the notice
                // is raised in that case too.
                NotifyPropertyChanged(nameof(Items));

            }
            catch (Exception)
            {
                retValue = false;
            }

            return retValue;
        }
    }
}
