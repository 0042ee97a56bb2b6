/*
 * Harvester tests that need no network. The static helpers build markup for one site's cards,
 * Parse encodes the page to bytes and passes them to the harvester's GetItems, and AssertItem
 * compares all five fields at once, so a failure shows every field. AvitoPage and AvitoCard are
 * public because MonitoringTests writes the same markup for the proxy to serve.
 */
using System.Linq;
using System.Security;
using System.Text;
using AvitoChecker.Classes;
using AvitoChecker.Models;
using AvitoChecker.Sites;
using Xunit;

namespace AvitoChecker.Tests
{
    /// <summary>
    /// Each site's search is added through ParsersManager.AddItem, and a small page of that site's
    /// markup is parsed by the harvester it picked.
    /// </summary>
    public class ParsersTests
    {
        public static string AvitoPage(params string[] cards) =>
            "<html><head><title>Объявления</title></head><body><div data-marker='catalog-serp'>" + string.Concat(cards) + "</div></body></html>";

        public static string AvitoCard(string id, string name, string price, string city, string desc) =>
            $"<div class='iva-item-root-a1'><div><a itemprop='url' href='/moskva/{id}'><h3 itemprop='name'>{name}</h3></a>" +
            $"<span data-marker='item-price'>{price}</span><div class='geo-georeferences-a1'>{city}</div>" +
            $"<div class='iva-item-description-a1'>{desc}</div></div></div>";

        /// <summary>
        /// A fresh ParsersManager picks the harvester by the URL's host. GetItems takes raw bytes,
        /// so the page is encoded as UTF-8 unless the caller passes another encoding.
        /// </summary>
        private static AdvItem[] Parse(string url, string page, Encoding encoding = null)
        {
            var item = new ParsersManager().AddItem(url);
            return item.Parser.GetItems((encoding ?? Encoding.UTF8).GetBytes(page)).ToArray();
        }

        private static void AssertItem(AdvItem item, string title, string url, string price, string city, string desc)
        {
            Assert.Equal(new[] { title, url, price, city, desc }, new[] { item.Item, item.URL, item.Price, item.City, item.FullDesc });
        }

        [Fact]
        public void Avito()
        {
            var items = Parse("http://www.avito.ru/moskva?q=bike",
                AvitoPage(AvitoCard("bike_1", "Велосипед", " 15 000 ₽ ", "Москва", "Почти новый")));

            // The padded price " 15 000 ₽ " comes back trimmed.
            AssertItem(Assert.Single(items), "Велосипед", "https://www.avito.ru/moskva/bike_1", "15 000 ₽", "Москва", "Почти новый");
        }

        [Fact]
        public void Kwork()
        {
            var items = Parse("http://kwork.ru/projects",
                "<html><body><div class='want-card'><div class='wants-card__header-title'><a href='https://kwork.ru/projects/7'>Сделать сайт</a></div>" +
                "<div class='wants-card__header-price'>до 5 000 ₽</div><div class='mt10'>Нужен &quot;лендинг&quot;</div></div></body></html>");

            // Kwork cards have no city, so City is empty, and the &quot; entities in the
            // description come back as quote marks.
            AssertItem(Assert.Single(items), "Сделать сайт", "https://kwork.ru/projects/7", "до 5 000 ₽", "", "Нужен \"лендинг\"");
        }

        [Fact]
        public void YouDo()
        {
            var items = Parse("http://youdo.com/tasks",
                "<html><body><ul><li class='b-tasks__item'><a class='b-tasks__item__title' href='/t15'>Починить кран</a>" +
                "<span class='b-tasks__item__price'>2 000 руб.</span></li></ul></body></html>");

            AssertItem(Assert.Single(items), "Починить кран", "https://youdo.com/t15", "2 000 руб.", "", "");
        }

        [Fact]
        public void Drom()
        {
            var items = Parse("http://auto.drom.ru/moskva/toyota/",
                "<html><body><div><a class='b-advItem' href='https://auto.drom.ru/moskva/toyota/1.html'><div>" +
                "<div class='b-advItem__title'>Toyota Corolla, 2010</div><div class='b-advItem__price '>550 000q</div>" +
                "<div class='b-advItem__params b-text-gray'><span>1.6 л</span><span>Москва</span></div></div></a></div></body></html>",
                Encoding.Default);

            // The page is encoded with Encoding.Default rather than UTF-8. The title is built as
            // "<price> - <title> (<city>)", the price keeps "550 000" of "550 000q", and City
            // stays empty even though the city appears in the title.
            AssertItem(Assert.Single(items), "550 000 - Toyota Corolla, 2010 (Москва)", "https://auto.drom.ru/moskva/toyota/1.html", "550 000", "", "");
        }

        [Fact]
        public void GunsBroker()
        {
            // The class attributes carry extra spaces, and the second one also has the word
            // raised, yet both cards must be found.
            var items = Parse("http://gunsbroker.ru/catalog", "<html><body><div>" + GunsBrokerCard("main__item     ", "/lot/1", "Винтовка") +
                GunsBrokerCard("main__item   raised  ", "/lot/2", "Ружьё") + "</div></body></html>");

            Assert.Equal(2, items.Length);
            AssertItem(items[0], "50 000 - Винтовка (Москва)", "https://gunsbroker.ru/lot/1", "50 000", "Москва", "Хорошее состояние");
            Assert.Equal("https://gunsbroker.ru/lot/2", items[1].URL);
        }

        /// <summary>
        /// A null href leaves out the whole &lt;hgroup&gt; with its link.
        /// </summary>
        private static string GunsBrokerCard(string cssClass, string href, string name) =>
            $"<div class='{cssClass}'><header>" + (href == null ? "" : $"<hgroup><a href='{href}'>{name}</a></hgroup>") +
            "</header><div><p class='main__item--content'>Хорошее состояние</p></div>" +
            "<section><span><strong>50 000q</strong><address>Москва</address></span></section></div>";

        [Fact]
        public void ZakupkiGovRss()
        {
            // Forty pieces: piece 27 and piece 36 carry text and every other piece is a <br/> tag.
            // Escape turns the tags into entities, so the whole string is plain text inside
            // <description>.
            var description = string.Concat(Enumerable.Range(0, 40).Select(i => i == 27 ? "Поставка бумаги" : i == 36 ? "г. Москва" : "<br/>"));
            string Item(string link) => "<item><title>№ 1</title><link>" + link + "</link><description>" + SecurityElement.Escape(description) +
                "</description><author>ЕИС</author><pubDate>14.12.2026</pubDate></item>";
            var items = Parse("http://www.zakupki.gov.ru/epz/order/rss",
                "<?xml version='1.0' encoding='UTF-8'?><rss version='2.0'><channel><title>Закупки</title>" +
                Item("/epz/order/notice/view.html?regNumber=1") + Item("https://zakupki.gov.ru/epz/order/notice/view.html?regNumber=2") + "</channel></rss>");

            Assert.Equal(2, items.Length);
            AssertItem(items[0], "г. Москва - Поставка бумаги (14.12.2026)",
                "http://www.zakupki.gov.ru/epz/order/notice/view.html?regNumber=1", "г. Москва", "", "");
            Assert.Equal("https://zakupki.gov.ru/epz/order/notice/view.html?regNumber=2", items[1].URL);
        }

        [Theory]
        [InlineData("http://www.avito.ru/moskva", "<html><head><title>Доступ временно заблокирован</title></head><body></body></html>", "Доступ временно заблокирован")]
        [InlineData("http://kwork.ru/projects", "<html><body><div class='other'></div></body></html>", "Ошибка обработки")]
        [InlineData("http://youdo.com/tasks", "<html><body><div class='other'></div></body></html>", "Ошибка обработки")]
        public void BlockedOrUnknownPageGivesOneMarker(string url, string page, string marker)
        {
            // A blocked Avito page, and a Kwork or YouDo page without cards, each give exactly one
            // listing whose title is the marker.
            Assert.Equal(marker, Assert.Single(Parse(url, page)).Item);
        }

        [Fact]
        public void CardsWithoutLinkAreSkipped()
        {
            var items = Parse("http://gunsbroker.ru/catalog", "<html><body><div>" + GunsBrokerCard("main__item     ", null, "") +
                GunsBrokerCard("main__item     ", null, "") + GunsBrokerCard("main__item     ", "/lot/3", "Нож") + "</div></body></html>");

            // Only the third card has a link, so only that card is returned.
            Assert.Equal("https://gunsbroker.ru/lot/3", Assert.Single(items).URL);
        }
    }
}
