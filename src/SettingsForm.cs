/*
 * Settings window that binds each input to the matching property of the shared Settings.Instance
 * and offers buttons that send a fixed sample listing through one notification channel each. The
 * form keeps no copy of the settings: values go straight from the controls into Settings.Instance
 * through data bindings. Only the mail button shows a result, taken from the bool that SendMail
 * returns. The Telegram, Viber and PushAll buttons show nothing.
 */
using System;
using System.Windows.Forms;
using AvitoChecker.Classes;
using AvitoChecker.Models;

namespace AvitoChecker
{
    public partial class SettingsForm : Form
    {
        #region Поля
        /// <summary>
        /// Объявление, которое кнопки проверки отправляют по каждому каналу.
        /// </summary>
        private readonly AdvItem _sampleItem = new AdvItem("Тестовое объявление", "https://www.avito.ru/test", "1000 руб.", "Москва", "Проверка уведомлений");
        #endregion

        #region Конструктор
        public SettingsForm()
        {
            // Must run before the Bind calls, because the designer code creates the controls that
            // the bindings attach to.
            InitializeComponent();

            // Каждое изменение сразу уходит в Settings.Instance, который тут же его сохраняет.
            Bind(numPeriod, "Value", nameof(Settings.Period));
            Bind(chkUseProxy, "Checked", nameof(Settings.UseProxy));
            Bind(txtProxyAddress, "Text", nameof(Settings.ProxyAddress));
            Bind(txtRelayUrl, "Text", nameof(Settings.RelayUrl));
            Bind(chkUseTelegram, "Checked", nameof(Settings.UseTelegram));
            Bind(txtTelegramChatID, "Text", nameof(Settings.TelegramChatID));
            Bind(chkUseViber, "Checked", nameof(Settings.UseViber));
            Bind(txtViberID, "Text", nameof(Settings.ViberID));
            Bind(chkUsePushAll, "Checked", nameof(Settings.UsePushAll));
            Bind(txtPushAllID, "Text", nameof(Settings.PushAllID));
            Bind(txtPushAllKey, "Text", nameof(Settings.PushAllKey));
            Bind(chkUseEmail, "Checked", nameof(Settings.UseEmail));
            Bind(chkUseEmailSMTP, "Checked", nameof(Settings.UseEmailSMTP));
            Bind(chkIsSSLSMTP, "Checked", nameof(Settings.IsSSLSMTP));
            Bind(txtSmtpServer, "Text", nameof(Settings.SmtpServer));
            Bind(txtMailFrom, "Text", nameof(Settings.MailFrom));
            Bind(txtMailTo, "Text", nameof(Settings.MailTo));
            Bind(txtSMTPLogin, "Text", nameof(Settings.SMTPLogin));
            Bind(txtSMTPPassword, "Text", nameof(Settings.SMTPPassword));
        }
        #endregion

        #region Методы
        /// <summary>
        /// formattingEnabled true lets the binding convert between the control's property type and
        /// the member's type. OnPropertyChanged writes the value on every change, so a text box
        /// writes on each keystroke instead of waiting until the control is validated.
        /// </summary>
        private static void Bind(Control control, string property, string member)
        {
            control.DataBindings.Add(property, Settings.Instance, member, true, DataSourceUpdateMode.OnPropertyChanged);
        }
        #endregion

        #region Обработчики событий
        private void btnTestTelegram_Click(object sender, EventArgs e)
        {
            MessengerManager.Instance.SendTelegram(_sampleItem);
        }

        private void btnTestViber_Click(object sender, EventArgs e)
        {
            MessengerManager.Instance.SendViber(_sampleItem);
        }

        private void btnTestPushAll_Click(object sender, EventArgs e)
        {
            MessengerManager.Instance.SendPushAll(_sampleItem);
        }

        private void btnTestMail_Click(object sender, EventArgs e)
        {
            // A false result gives only "Письмо не отправлено", with no reason.
            lblMailResult.Text = MessengerManager.Instance.SendMail(_sampleItem) ? "Письмо отправлено" : "Письмо не отправлено";
        }
        #endregion
    }
}
