/*
 * Turns a Kwork request listing into AdvItem objects. The page is decoded as UTF-8 with newlines
 * flattened. Each div whose class contains want-card is read for its title link, name, price and
 * description, and location is always empty. Errors are logged and skip only the card or step
 * where they occur.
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
    [Host(Name = "kwork.ru")]
    public class KworkHarvester : SiteHarvester
    {
        #region Конструктор

        public KworkHarvester() : base()
        {
        }

        public KworkHarvester(string name) : base(name)
        {
        }

        #endregion

        #region Методы

        public override List<AdvItem> GetItems(byte[] pageData)
        {
            string s = Encoding.UTF8.GetString(pageData);
            s = s.Replace('\n', ' ');

            List<AdvItem> advitems = new List<AdvItem>();
            try
            {
                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(s);

                HtmlNodeCollection items = document.DocumentNode.SelectNodes(".//*/div[contains(@class, 'want-card')]");

                // A page with no cards yields one error item with a fixed URL and price "0";
                // because that URL is the same each time, ParserItem's dictionary accepts it only
                // once.
                if (items == null)
                {
                    advitems.Add(new AdvItem("Ошибка обработки", "kwaork.ru", "0", ""));
                    return advitems;
                }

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
                            var node = hnode.SelectSingleNode(".//div[contains(@class, 'wants-card__header-title')]/a");
                            // The href is stored as given, without adding a host.
                            url = node.Attributes["href"].Value;

                            // The name is the text of the whole header-title div, so it includes
                            // the link's text.
                            node = hnode.SelectSingleNode(".//div[contains(@class, 'wants-card__header-title')]");
                            name = WebUtility.HtmlDecode(node.InnerText.Replace('\n', ' '));

                            node = hnode.SelectSingleNode(".//div[contains(@class, 'wants-card__header-price')]");
                            // A missing price or description node gives null through both ?. and
                            // HtmlDecode, and the ?? "" below turns that into an empty string.
                            price = WebUtility.HtmlDecode(node?.InnerText.Replace('\n', ' ').Trim());

                            node = hnode.SelectSingleNode(".//div[contains(@class, 'mt10')]");
                            desc = WebUtility.HtmlDecode(node?.InnerText.Replace('\n', ' ').Trim());
                            city = "";
                        }
                        catch (Exception ex)
                        {
                            Program.Logger.Error(ex.Message);
                        }

                        // This check does not require a URL, so a card without a link is still
                        // kept once, under an empty URL.
                        if (advitems.Where(i => i.URL == url).Count() == 0)
                            advitems.Add(new AdvItem(name, url, price ?? "", city ?? "", desc ?? ""));
                    }
                    catch (Exception ex)
                    {
                        Program.Logger.Error(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex.Message);
            }

            return advitems;
        }

        #endregion
    }
}
