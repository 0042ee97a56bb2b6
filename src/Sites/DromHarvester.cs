/*
 * Turns a Drom listing page into AdvItem objects. The bytes are decoded with Encoding.Default, the
 * system's default code page, and each anchor whose class is exactly b-advItem gives one listing.
 * All errors are swallowed silently, so a page without such anchors yields an empty list.
 */
using AvitoChecker.Classes;
using AvitoChecker.Models;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace AvitoChecker.Sites
{
    [Host(Name = "auto.drom.ru")]
    public class DromHarvester : SiteHarvester
    {
        #region Конструктор

        public DromHarvester() : base()
        {
        }

        public DromHarvester(string name) : base(name)
        {
        }

        #endregion

        #region Методы

        public override List<AdvItem> GetItems(byte[] pageData)
        {
            string s = Encoding.Default.GetString(pageData);


			List<AdvItem> advitems = new List<AdvItem>();
            try
            {

                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(s);
              
                HtmlNodeCollection items = document.DocumentNode.SelectNodes(".//*/a[@class='b-advItem']");
				
                foreach (HtmlNode hnode in items)
                {
                    try
                    {
                        string price = "";
                        string city = "";
                        string desc = "";
                        string url = "";
                        try
                        {
                            // The href is taken as the full URL. The fields are read in order, so
                            // a failure after the URL keeps the item with the fields read so far
                            // and leaves the rest empty.
                            url = hnode.Attributes["href"].Value;
                            desc = WebUtility.HtmlDecode(hnode.SelectSingleNode(".//*/div[@class='b-advItem__title']").InnerText.Replace('\n', ' '));
                            price = WebUtility.HtmlDecode(hnode.SelectSingleNode(".//*/div[@class='b-advItem__price ']").InnerText.Replace('\n', ' ')).Replace("q", "").Trim();
                            // The location is the text of the second child node of the parameters
                            // block.
                            city = WebUtility.HtmlDecode(hnode.SelectSingleNode(".//*/div[@class='b-advItem__params b-text-gray']").ChildNodes[1].InnerText).Trim();
                        }
                        catch { }
                        if (url != "" && advitems.Where(i => i.URL == url).Count() == 0)
                        {
                            // The displayed text combines price, title and location, for example
                            // "500000 - Title (City)". Price is repeated in its own field, while
                            // City and FullDesc stay empty.
                            string t = $"{price} - {desc} ({city})";
                            advitems.Add(new AdvItem(t, url, price, "", ""));

                        }
                    }
                    catch { }
                }
            }
            catch { }
            return advitems;
        }

        #endregion
    }
}
