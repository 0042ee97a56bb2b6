/*
 * xUnit creates one RelayFixture for the "relay" collection, passes that instance to the
 * MessengerTests and MonitoringTests constructors, and disposes it after the collection's last
 * test. The settings it changes live in the shared Settings.Instance, so they stay in force for
 * every test of the collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using AvitoChecker.Models;
using SitesAndRelay;
using Xunit;

namespace AvitoChecker.Tests
{
    /// <summary>
    /// Starts the sites-and-relay stand-in on a free port with an empty pages folder and points the
    /// program's proxy and relay settings at it; Telegram is the one channel on.
    /// </summary>
    public class RelayFixture : IDisposable
    {
        private readonly StringWriter _output = new StringWriter();
        private readonly Server _server;

        public RelayFixture()
        {
            PagesFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // Port 0 lets the system pick a free port. Port is read only after Start, because it
            // stays 0 until the listener is bound.
            _server = new Server(0, PagesFolder, _output);
            _server.Start();

            var settings = Settings.Instance;
            settings.UseProxy = true;
            settings.ProxyAddress = "http://127.0.0.1:" + _server.Port;
            settings.RelayUrl = "http://127.0.0.1:" + _server.Port + "/bot/";
            settings.UseTelegram = true;
            settings.TelegramChatID = "42";
            settings.UseViber = settings.UsePushAll = settings.UseEmailSMTP = false;
        }

        public string PagesFolder { get; }

        /// <summary>
        /// The prefix includes the trailing space, so a channel name can't match a longer name that
        /// begins with it.
        /// </summary>
        public string[] RelayLines(string channel) =>
            _output.ToString().Split('\n').Where(l => l.StartsWith("[relay] " + channel + " ")).ToArray();

        public static void WaitUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                // Polls every 50 ms and fails the test with "timed out" after 20 seconds.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "timed out");
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            _server.Stop();
            Directory.Delete(PagesFolder, true);
        }
    }

    [CollectionDefinition("relay")]
    public class RelayCollection : ICollectionFixture<RelayFixture>
    {
    }
}
