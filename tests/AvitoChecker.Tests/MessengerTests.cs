using System.Threading.Tasks;
using AvitoChecker.Classes;
using AvitoChecker.Models;
using Xunit;

namespace AvitoChecker.Tests
{
    [Collection("relay")]
    public class MessengerTests
    {
        private readonly RelayFixture _relay;
        /// <summary>
        /// The title, price and URL contain "&amp;", "₽" and a query string, so missing URL
        /// escaping would split or garble the parameters that the relay decodes.
        /// </summary>
        private readonly AdvItem _item = new AdvItem("Стол & стул", "https://www.avito.ru/moskva/stol_1?a=1&b=2", "500 ₽", "Москва", "Б/у");

        public MessengerTests(RelayFixture relay)
        {
            _relay = relay;
        }

        [Fact]
        public async Task EachChannelReachesTheRelayWithItsIdAndText()
        {
            var settings = Settings.Instance;
            settings.ViberID = "viber-1";
            settings.PushAllID = "push-1";
            settings.PushAllKey = "key&1";
            var messenger = MessengerManager.Instance;
            var text = "text: Стол & стул 500 ₽ Москва Б/у https://www.avito.ru/moskva/stol_1?a=1&b=2 | uniq: " + settings.CPUID;

            // The fixture turns Viber and PushAll off, yet lines are expected for both, so these
            // direct calls must send regardless of those switches.
            await messenger.SendTelegramAsync(_item);
            await messenger.SendViberAsync(_item);
            await messenger.SendPushAllAsync(_item);

            Assert.Contains("[relay] telegram | chatid: 42 | " + text, _relay.RelayLines("telegram"));
            Assert.Contains("[relay] viber | id: viber-1 | " + text, _relay.RelayLines("viber"));
            // PushAll sends its text, key and title as separate parameters, and the relay prints
            // them in the order they arrive.
            Assert.Contains("[relay] pushall | id: push-1 | text: Стол & стул 500 ₽ Москва Б/у https://www.avito.ru/moskva/stol_1?a=1&b=2" +
                            " | key: key&1 | title: Стол & стул | uniq: " + settings.CPUID, _relay.RelayLines("pushall"));
        }

        [Theory]
        [InlineData("", "user@mail.example")]
        [InlineData("localhost", "")]
        public async Task MailIsNotSentWithoutServerOrRecipients(string server, string mailTo)
        {
            var settings = Settings.Instance;
            settings.SmtpServer = server;
            settings.MailTo = mailTo;

            Assert.False(await MessengerManager.Instance.SendMailAsync(_item));
        }
    }
}
