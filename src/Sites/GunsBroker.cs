/*
 * Turns a GunsBroker listing page into AdvItem objects. The page is decoded as UTF-8, and the
 * listing divs selected are those whose class attribute is exactly one of two spaced strings, one
 * for ordinary and one for raised listings. Each card yields a name and link from its hgroup
 * anchor plus an optional description, price and location. All errors are swallowed, and a page
 * with no such divs returns an empty list.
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
    [Host(Name = "gunsbroker.ru")]
    public class GunsBroker : SiteHarvester
    {
        #region Конструктор

        public GunsBroker() : base()
        {
        }

        public GunsBroker(string name) : base(name)
        {
        }

        #endregion

        #region Методы

        public override List<AdvItem> GetItems(byte[] pageData)
        {
            string s = Encoding.UTF8.GetString(pageData);
			List<AdvItem> advitems = new List<AdvItem>();
            try
            {

                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(s);

                // The class comparison is a full string match, so the spacing inside each value
                // must match the page exactly.
                HtmlNodeCollection items = document.DocumentNode.SelectNodes(".//*/div[@class='main__item     ']|.//*/div[@class='main__item   raised  ']");

                foreach (HtmlNode hnode in items)
                {
                    try
                    {
                        string price = "";
                        string city = "";
                        string desc = "";
                        string url = "";
                        string name = "";
                        
                        try
                        {
                            // A card without an hgroup link throws here and is skipped below.
                            var node = hnode.SelectSingleNode(".//*/hgroup/a");
                            url = "https://gunsbroker.ru" + node.Attributes["href"].Value;
                            name = node.InnerText.Trim();
                         
                            node = hnode.SelectSingleNode(".//*/p[@class='main__item--content']");
                            desc = node != null? WebUtility.HtmlDecode(node.InnerText.Replace('\n', ' ')): "";
                            // Price and location are looked up under the card's own section child,
                            // and each falls back to an empty string when absent.
                            node = hnode.SelectSingleNode("./section/span/strong");
                            price = node != null? WebUtility.HtmlDecode(node.InnerText.Replace('\n', ' ')).Replace("q", "").Trim():"";
                            node = hnode.SelectSingleNode("./section/span/address");
                            city = node != null ? WebUtility.HtmlDecode(node.InnerText.Replace('\n', ' ')) : "";
                        }
                        catch { }
                        if (url != "" && advitems.Where(i => i.URL == url).Count() == 0)
                        {
                            // Item shows "price - name (location)", and the same price, location
                            // and description are also stored in their own fields.
                            string t = $"{price} - {name} ({city})";
                            advitems.Add(new AdvItem(t, url, price, city, desc));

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
