/*
 * Turns a YouDo task list into AdvItem objects. The page is decoded as UTF-8 with newlines
 * flattened. Each li whose class contains b-tasks__item gives a title, a link made absolute with
 * the site host, and a price; description and location are always empty. Errors are logged and
 * skip only the task or step where they occur.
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
    [Host(Name = "youdo.com")]
    public class YouDoHarvester : SiteHarvester
    {
        #region Конструктор

        public YouDoHarvester() : base()
        {
        }

        public YouDoHarvester(string name) : base(name)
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

                HtmlNodeCollection items = document.DocumentNode.SelectNodes(".//*/li[contains(@class, 'b-tasks__item')]");

                // A page with no tasks returns one error item with a fixed URL and price "0";
                // since that URL never changes, ParserItem records it at most once.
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
                            // The title anchor is required: if it is missing, the throw comes
                            // before url is set.
                            var node = hnode.SelectSingleNode(".//a[contains(@class, 'b-tasks__item__title')]");
                            url = "https://youdo.com" + node.Attributes["href"].Value;
                            name = WebUtility.HtmlDecode(node.InnerText.Replace('\n', ' '));

                            node = hnode.SelectSingleNode(".//span[contains(@class, 'b-tasks__item__price')]");
                            // A missing price node gives null, which becomes an empty string when
                            // the item is built.
                            price = WebUtility.HtmlDecode(node?.InnerText.Replace('\n', ' ').Trim());
                            desc = "";
                            city = "";
                        }
                        catch (Exception ex)
                        {
                            Program.Logger.Error(ex.Message);
                        }

                        // This check does not require a URL, so the first task whose link could
                        // not be read is still kept, with an empty URL.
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
