/*
 * Turns the bytes of an Avito search page into AdvItem objects, reading the link, name, price,
 * location and description of each listing block. A failure inside a block is logged and the other
 * blocks still run. A failure outside them returns whatever was collected, which is empty when no
 * block was found.
 */
using AvitoChecker.Classes;
using AvitoChecker.Models;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AvitoChecker.Sites
{
	[Host(Name = "www.avito.ru")]
	public class AvitoHarvester : SiteHarvester
	{
		#region Конструктор

		public AvitoHarvester() : base()
		{
		}

		public AvitoHarvester(string name) : base(name)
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

				HtmlNodeCollection items;

				// When the first title element reads as the block notice, a single marker item
				// with an empty URL is returned instead of listings, which matches the marker
				// ParserItem stores on a failed fetch.
				items = document.DocumentNode.SelectNodes(".//*/title");
				if (items != null)
				if (items[0].InnerText == "Доступ временно заблокирован")
				{
					advitems.Add(new AdvItem("Доступ временно заблокирован", "", "", "", ""));
					return advitems;
				}


				// Listing cards are looked for first, and pages without them fall back to
				// description divs.
				items = document.DocumentNode.SelectNodes(".//*/div[@data-marker='catalog-serp']/div[contains(@class, '-item-root-')]");
					if (items == null)
						items = document.DocumentNode.SelectNodes(".//*/div[@class='description']");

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
							var node = hnode.SelectSingleNode(".//*[@itemprop=\"url\"]");
							// The link is read first and is required. If the name node is missing,
							// the throw comes after url is set, so the item is still kept with an
							// empty name. Missing price, location or description nodes just stay
							// null and become empty strings.
							url = "https://www.avito.ru" + node.Attributes["href"].Value;
							node = hnode.SelectSingleNode(".//*[@itemprop=\"name\"]");
							name = node.InnerText.Replace('\n', ' ');
							node = hnode.SelectSingleNode(".//*[@data-marker=\"item-price\"]");
							price = node?.InnerText.Replace('\n', ' ').Trim();
							node = hnode.SelectSingleNode(".//*/div[contains(@class, 'geo-georeferences-')]");
							city = node?.InnerText.Replace('\n', ' ').Trim();

							node = hnode.SelectSingleNode(".//*/div[contains(@class, '-item-description-')]");
							desc = node?.InnerText.Replace('\n', ' ').Trim();
						}
						catch (Exception ex)
						{
							Program.Logger.Error(ex.Message);
						}

						// The same URL can appear more than once on a page; only its first
						// occurrence is kept, and a block without a link is skipped.
						if (url != "" && advitems.Where(i => i.URL == url).Count() == 0)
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
