/*
 * Tests of ParsersManager and Settings: choosing a harvester by host, rejecting bad URLs, saving
 * and reloading the search list, logging errors to a file, and saving a setting as soon as it
 * changes. The class belongs to the "relay" collection, so xUnit never runs its tests alongside
 * the other classes of that collection. That keeps two tests from changing the shared
 * Settings.Instance at the same time.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using AvitoChecker.Classes;
using AvitoChecker.Models;
using AvitoChecker.Sites;
using Xunit;

namespace AvitoChecker.Tests
{
    [Collection("relay")]
    public class ManagerTests
    {
        [Fact]
        public void SettingsReadTheProcessorIdOfThisMachine()
        {
            Assert.Matches("^[0-9A-F]{16}$", Settings.Instance.CPUID);
        }

        [Fact]
        public void ErrorsAreLoggedToTheFileBesideTheProgram()
        {
            var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AvitoChecker.log");
            // Counts matching ERROR lines instead of expecting a fresh file, so entries left by
            // earlier runs don't matter. A missing log counts as 0.
            int Logged() => File.Exists(log) ? Regex.Matches(File.ReadAllText(log), "ERROR .* Invalid URI: The URI is empty").Count : 0;
            var before = Logged();

            // An empty URL fails when it is parsed as a URI, and exactly one such error line must
            // be added.
            new ParsersManager().AddItem("");

            Assert.Equal(before + 1, Logged());
        }

        [Fact]
        public void AddedSearchIsStoppedAndUsesTheHarvesterOfItsHost()
        {
            var manager = new ParsersManager();
            string changed = null;
            manager.PropertyChanged += (s, e) => changed = e.PropertyName;

            var item = manager.AddItem("http://www.avito.ru/moskva?q=bike");

            Assert.Same(item, Assert.Single(manager.Items));
            // A new search starts stopped: Site is the URL's host, State is "Остановлен" and
            // IsRunning is false.
            Assert.Equal(("www.avito.ru", "Остановлен", false), (item.Site, item.State, item.IsRunning));
            Assert.IsType<AvitoHarvester>(item.Parser);
            Assert.Equal(nameof(ParsersManager.Items), changed);
        }

        /// <summary>
        /// Each URL fails in a different way: an unsupported host, an empty string, and a string
        /// with no scheme, which is not an absolute URI.
        /// </summary>
        [Theory]
        [InlineData("http://example.com/")]
        [InlineData("")]
        [InlineData("avito.ru/moskva")]
        public void UnsupportedOrMalformedUrlAddsNothing(string url)
        {
            var manager = new ParsersManager();

            Assert.Null(manager.AddItem(url));
            Assert.Empty(manager.Items);
        }

        [Fact]
        public void SavedSearchesLoadWithTheirHarvesters()
        {
            var path = Path.GetTempFileName();
            var saved = new ParsersManager();
            saved.AddItem("http://kwork.ru/projects").LastAccess = "13.12.2026 10:00:00";
            saved.AddItem("http://youdo.com/tasks");
            Assert.True(saved.Save(path));

            var loaded = new ParsersManager();
            Assert.True(loaded.Load(path));
            File.Delete(path);

            // Order and hosts must come back as saved, and each loaded search must again get the
            // harvester of its host.
            Assert.Equal(new[] { "kwork.ru", "youdo.com" }, loaded.Items.Select(i => i.Site));
            Assert.Equal("13.12.2026 10:00:00", loaded.Items[0].LastAccess);
            Assert.IsType<KworkHarvester>(loaded.Items[0].Parser);
            Assert.IsType<YouDoHarvester>(loaded.Items[1].Parser);
        }

        [Fact]
        public void LoadOfMissingOrBrokenFileKeepsTheList()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "<ArrayOfParserItem><broken");
            var manager = new ParsersManager();
            var item = manager.AddItem("http://kwork.ru/projects");

            // A truncated XML file and a missing file both make Load return false and leave the
            // earlier item in the list.
            Assert.False(manager.Load(path));
            Assert.False(manager.Load(path + ".missing"));
            File.Delete(path);

            Assert.Same(item, Assert.Single(manager.Items));
        }

        [Fact]
        public void SettingIsSavedAtOnceWithTheDefaultsBesideIt()
        {
            var settings = Settings.Instance;
            string changed = null;
            PropertyChangedEventHandler handler = (s, e) => changed = e.PropertyName;
            settings.PropertyChanged += handler;

            // The Guid makes the login unique, so the search below finds only the user.config
            // written now.
            var login = "login-" + Guid.NewGuid();
            settings.SMTPLogin = login;
            settings.PropertyChanged -= handler;

            Assert.Equal(nameof(Settings.SMTPLogin), changed);
            var stored = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories)
                .Select(XDocument.Load).Single(d => d.Descendants("value").Any(v => v.Value == login));
            var mailFrom = stored.Descendants("setting").Single(s => (string)s.Attribute("name") == "MailFrom");
            // None of these tests sets MailFrom, so its default value shows that defaults are
            // written into the same file.
            Assert.Equal("user@mail.example", mailFrom.Element("value").Value);
        }
    }
}
