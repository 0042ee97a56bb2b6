/*
 * Reads a procurement RSS feed into AdvItem objects, taking each item's link, HTML description and
 * publication date from fixed child positions.
 */
using AvitoChecker.Classes;
using AvitoChecker.Models;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace AvitoChecker.Sites
{
	[Host(Name = "www.zakupki.gov.ru")]
	public class ZakupkiGovRSSHarvester : SiteHarvester
	{
		#region Конструкторы

		public ZakupkiGovRSSHarvester() : base()
		{
		}

		public ZakupkiGovRSSHarvester(string name) : base(name)
		{
		}

		#endregion

		#region Методы

		public override List<AdvItem> GetItems(byte[] pageData)
		{
			//Parsing the XML String
			XmlDocument document = new XmlDocument();
			// With no resolver, external entities and DTDs referenced by the feed are not fetched.
			document.XmlResolver = null;
			// Parsing sits outside any try, so malformed XML throws to the caller, and ParserItem
			// logs it.
			document.LoadXml(Encoding.UTF8.GetString(pageData));
			var rss = document.ChildNodes[1];
			var channel = rss.ChildNodes[0];

			List<AdvItem> advitems = new List<AdvItem>();

			foreach (XmlNode node in channel.SelectNodes("item"))
			{
				try
				{ 
				
					string city = "";
					string pubDate = "";
					string desc = "";
					string url = "";

					try
					{
						var xmlNode = node.ChildNodes[1];
						// Relative links are prefixed with the site host, and absolute ones are
						// kept as they are.
						url = xmlNode.InnerText.Contains("://") ? xmlNode.InnerText : "http://www.zakupki.gov.ru" + xmlNode.InnerText;
						xmlNode = node.ChildNodes[2];
						HtmlDocument hdoc = new HtmlDocument();
						hdoc.LoadHtml(xmlNode.InnerText);
						desc = WebUtility.HtmlDecode(hdoc.DocumentNode.ChildNodes[27].InnerText);
						city = hdoc.DocumentNode.ChildNodes[36].InnerText;
						pubDate = node.ChildNodes[4].InnerText;
					}
					catch { }
					if (url != "" && advitems.Where(i => i.URL == url).Count() == 0)
					{
						string t = $"{city} - {desc} ({pubDate})";

						// Item shows "city - desc (date)", and the city value also goes into the
						// Price field.
						advitems.Add(new AdvItem(t, url, city, "", ""));
					}
				}
				catch
				{ }
			}
			return advitems;

		}
		#endregion
	}
}
