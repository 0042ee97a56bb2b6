/*
 * Sends a found ad to each enabled notification channel. Three channels are sent as GET requests
 * to relay scripts under the configured relay URL, and mail goes through SMTP. Every send reads
 * the shared Settings singleton. Each channel has an async method and a synchronous wrapper: the
 * void wrappers start the work on the thread pool and return at once, while SendMail blocks until
 * the mail is sent or has failed. Errors are logged and not rethrown.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using AvitoChecker.Models;

namespace AvitoChecker.Classes
{
    public class MessengerManager
    {
        /// <summary>
        /// Lazy builds the shared manager on first use of Instance, through the public
        /// parameterless constructor, in Lazy's default thread-safe mode.
        /// </summary>
        private static Lazy<MessengerManager> _instance = new Lazy<MessengerManager>();
        public static MessengerManager Instance => _instance.Value;

        /// <summary>
        /// Captured once, but Settings reads through to the stored values on every get, so later
        /// setting changes are still seen here.
        /// </summary>
        private Settings settings;

        public MessengerManager()
        {
            settings = Settings.Instance;
        }
        public void SendMessage(AdvItem item)
        {
            // Fire and forget: the task is not kept, so the caller learns nothing of completion;
            // errors are already caught and logged inside each channel method.
            Task.Run(async () => { await SendMessageAsync(item); });
        }

        /// <summary>
        /// Channels run one after another in this fixed order, each awaited before the next; since
        /// each catches its own errors, one failed channel does not stop the rest. Mail depends on
        /// UseEmailSMTP, not on UseEmail.
        /// </summary>
        public async Task SendMessageAsync(AdvItem item)
        {
            if (settings.UseTelegram) await SendTelegramAsync(item);
            if (settings.UseEmailSMTP) await SendMailAsync(item);
            if (settings.UsePushAll) await SendPushAllAsync(item);
            if (settings.UseViber) await SendViberAsync(item);
        }

        public async Task SendViberAsync(AdvItem item)
        {
            try
            {
                // The response is only disposed and never read, so any reply counts as sent; an
                // HTTP error status comes back as a WebException and is logged. Every value is
                // URL-encoded, and uniq carries the processor ID.
                using (var response =
                    await WebRequest.Create(settings.RelayUrl + "viber_send_message.php?id=" +
                        HttpUtility.UrlEncode(settings.ViberID) + "&text=" + HttpUtility.UrlEncode(item.ToFullString())+"&uniq="+HttpUtility.UrlEncode(settings.CPUID)).GetResponseAsync()) ;
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex.Message);
            }
        }
        public void SendViber(AdvItem item)
        {
            Task.Run(async () => { await SendViberAsync(item); });
        }
        public async Task SendPushAllAsync(AdvItem item)
        {
            try
            {
                // Besides the full text, this request also carries the key and the item's name as
                // title.
                using (var response =
                    await WebRequest.Create(settings.RelayUrl + "pushall_send_message.php?id=" + HttpUtility.UrlEncode(settings.PushAllID) + "&text=" + HttpUtility.UrlEncode(item.ToFullString()) + "&key=" + HttpUtility.UrlEncode(settings.PushAllKey) + "&title=" + HttpUtility.UrlEncode(item.Item) + "&uniq=" + HttpUtility.UrlEncode(settings.CPUID)).GetResponseAsync()) ;
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex.Message);
            }
        }
        public void SendPushAll(AdvItem item)
        {
            Task.Run(async () => { await SendPushAllAsync(item); });
        }

        public async Task SendTelegramAsync(AdvItem item)
        {
            try
            {
                // Same pattern as the other relay calls, with the chat ID passed as chatid.
                using (var response =
                    await WebRequest.Create(settings.RelayUrl + "telegram_send_message.php?chatid=" + HttpUtility.UrlEncode(settings.TelegramChatID) + "&text=" + HttpUtility.UrlEncode(item.ToFullString()) + "&uniq=" + HttpUtility.UrlEncode(settings.CPUID)).GetResponseAsync()) ;
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex.Message);
            }
        }
        public void SendTelegram(AdvItem item)
        {
            Task.Run(async () => { await SendTelegramAsync(item); });
        }

        public bool SendMail(AdvItem item)
        {
            // Task.Run runs the async send on a pool thread, so blocking on Result here does not
            // wait on the caller's synchronization context.
            return Task.Run(async () => await SendMailAsync(item)).Result;
        }
        public async Task<bool> SendMailAsync(AdvItem item)
        {
            var mailSubject = item.Item + " " + item.Price;
            // Null parts concatenate as empty text; the body puts name, price, full description,
            // city and URL on separate lines.
            var mailBody = item.Item + "\n" + item.Price + "\n" + item.FullDesc + "\n" + item.City + "\n" + item.URL;

            // An empty server or recipient setting returns false without any attempt to connect.
            if (settings.SmtpServer == "" || settings.MailTo == "")
                return false;

            try
            {
                using var mailMessage = new MailMessage();
                var recipients = settings.MailTo.Split(',', ';');
                mailMessage.From = new MailAddress(settings.MailFrom);
                foreach (var recipient in recipients)
                    mailMessage.To.Add(recipient);

                mailMessage.Subject = mailSubject;
                mailMessage.Body = mailBody;

                using var smtpClient = new SmtpClient(settings.SmtpServer) {UseDefaultCredentials = false};
                smtpClient.Credentials = new NetworkCredential(settings.SMTPLogin, settings.SMTPPassword);
                smtpClient.EnableSsl = settings.IsSSLSMTP;

                // Awaiting here keeps the message and client alive until sending ends, since both
                // are disposed when the try block exits.
                await smtpClient.SendMailAsync(mailMessage);
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex.Message);
                return false;
            }

            return true;
        }
    }
}
