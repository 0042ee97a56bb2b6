using System.IO;
using System.Linq;
using AvitoChecker.Classes;
using AvitoChecker.Models;
using Xunit;

namespace AvitoChecker.Tests
{
    [Collection("relay")]
    public class MonitoringTests
    {
        private readonly RelayFixture _relay;

        public MonitoringTests(RelayFixture relay)
        {
            _relay = relay;
        }

        [Fact]
        public void StartedSearchListsThePageThenSendsOnlyNewListings()
        {
            var page = Path.Combine(_relay.PagesFolder, "www.avito.ru.html");
            var first = ParsersTests.AvitoCard("bike_1", "Велосипед", "15 000 ₽", "Москва", "Почти новый");
            File.WriteAllText(page, ParsersTests.AvitoPage(first));
            var manager = new ParsersManager();
            var item = manager.AddItem("http://www.avito.ru/moskva?q=bike");
            string notified = null;
            // Notify reports the state after a fetch, and its first call shows that the initial
            // page has been read.
            manager.Notify += (sender, state, lastAccess) => notified = state;

            item.IsRunning = true;

            RelayFixture.WaitUntil(() => notified != null);
            Assert.Equal("Работает", notified);
            Assert.Equal("https://www.avito.ru/moskva/bike_1", Assert.Single(item.Items.Values).URL);
            // Listings already on the first page are stored but not sent.
            Assert.Empty(_relay.RelayLines("telegram"));

            File.WriteAllText(page, ParsersTests.AvitoPage(first, ParsersTests.AvitoCard("bike_2", "Самокат", "3 000 ₽", "Химки", "Новый")));
            // One early tick: overlapping fetches can deadlock Mono's HTTP connection scheduler.
            item.ParseTimer.AutoReset = false;
            // Moves the next fetch to 100 ms instead of waiting for the configured period.
            item.ParseTimer.Interval = 100;
            RelayFixture.WaitUntil(() => _relay.RelayLines("telegram").Any());
            manager.DeleteItem(item);

            // bike_1 and bike_2 are both stored, but only bike_2 produced a message.
            Assert.Equal(2, item.Items.Count);
            Assert.Contains("| chatid: 42 | text: Самокат 3 000 ₽ Химки Новый https://www.avito.ru/moskva/bike_2 |",
                Assert.Single(_relay.RelayLines("telegram")));
        }

        [Fact]
        public void DeletedSearchIsStoppedAndRemoved()
        {
            var manager = new ParsersManager();
            var item = manager.AddItem("http://youdo.com/tasks");
            item.IsRunning = true;

            manager.DeleteItem(item);

            Assert.False(item.IsRunning);
            Assert.Empty(manager.Items);
        }

        [Fact]
        public void FailedFetchAddsTheBlockedMarker()
        {
            // No kwork.ru.html is written to the pages folder, so the proxy answers 404 and the
            // fetch fails.
            var item = new ParsersManager().AddItem("http://kwork.ru/no-page-here");

            item.IsRunning = true;

            RelayFixture.WaitUntil(() => item.Items.Values.Any(i => i.Item == "Доступ временно заблокирован"));
            // Stops the timer so that the search doesn't keep fetching after the test ends.
            item.IsRunning = false;
        }
    }
}
