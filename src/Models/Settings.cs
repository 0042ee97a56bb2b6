/*
 * Presents the application's Properties.Settings.Default as a bindable singleton. Each property
 * reads the stored value, and each setter stores the new value, saves the whole settings store at
 * once and raises PropertyChanged with its own name. The processor ID is the one value kept only
 * in memory: it is read through WMI when the singleton is built. Other classes reach the values
 * through Instance, so the constructor's WMI query and settings rewrite run on the first access.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Runtime.CompilerServices;
using AvitoChecker.Classes;

namespace AvitoChecker.Models
{
    public class Settings : INotifyPropertyChanged
    {
        /// <summary>
        /// Lazy runs the constructor at most once, on whichever thread first reads Instance, so the
        /// WMI query is not repeated.
        /// </summary>
        private static Lazy<Settings> _instance = new Lazy<Settings>();

        public Settings()
        {
            // If no processor or no ID is found, this stays empty and is sent as an empty uniq
            // value by the messenger.
            CPUID = Helpers.GetCpuId();

            // Mono's settings provider stores a value still at its default as empty, which reads
            // back as "" on the next start; a value assigned, even to itself, is stored as it is.
            foreach (SettingsProperty property in Properties.Settings.Default.Properties)
                Properties.Settings.Default[property.Name] = Properties.Settings.Default[property.Name];
        }

        public static Settings Instance => _instance.Value;

        public bool UseProxy {
            get => Properties.Settings.Default.UseProxy;
            set {
                Properties.Settings.Default.UseProxy = value;
                // Saving happens in every setter, so changing several values in a row writes the
                // store once per value.
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        public string ProxyAddress {
            get => Properties.Settings.Default.ProxyAddress;
            set {
                Properties.Settings.Default.ProxyAddress = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        public string RelayUrl {
            get => Properties.Settings.Default.RelayUrl;
            set {
                Properties.Settings.Default.RelayUrl = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Stored as an int; its unit is set by whatever code reads it.
        /// </summary>
        public int Period {
            get => Properties.Settings.Default.Period;
            set {
                Properties.Settings.Default.Period = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        public bool UsePushAll {
            get => Properties.Settings.Default.UsePushAll;
            set {
                Properties.Settings.Default.UsePushAll = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Sent as the id parameter of the PushAll relay request, alongside PushAllKey as key.
        /// </summary>
        public string PushAllID {
            get => Properties.Settings.Default.PushAllID;
            set {
                Properties.Settings.Default.PushAllID = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        public string PushAllKey {
            get => Properties.Settings.Default.PushAllKey;
            set {
                Properties.Settings.Default.PushAllKey = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        public bool UseTelegram {
            get => Properties.Settings.Default.UseTelegram;
            set {
                Properties.Settings.Default.UseTelegram = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Sent as the chatid parameter of the Telegram relay request.
        /// </summary>
        public string TelegramChatID {
            get => Properties.Settings.Default.TelegramChatID;
            set {
                Properties.Settings.Default.TelegramChatID = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        public bool UseViber {
            get => Properties.Settings.Default.UseViber;
            set
            {
                Properties.Settings.Default.UseViber = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Sent as the id parameter of the Viber relay request.
        /// </summary>
        public string ViberID {
            get => Properties.Settings.Default.ViberID;
            set
            {
                Properties.Settings.Default.ViberID = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Not backed by Properties.Settings and never saved; a value set here lasts only for this
        /// run and raises no PropertyChanged.
        /// </summary>
        public string CPUID { get; set; }

        /// <summary>
        /// MessengerManager checks UseEmailSMTP, not this flag, when it decides whether to send
        /// mail.
        /// </summary>
        public bool UseEmail {
            get => Properties.Settings.Default.UseEmail;
            set {
                Properties.Settings.Default.UseEmail = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        public bool UseEmailSMTP {
            get => Properties.Settings.Default.UseEmailSMTP;
            set {
                Properties.Settings.Default.UseEmailSMTP = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        public bool IsSSLSMTP {
            // The property name and the stored setting name isSSLSMTP differ in case, so renaming
            // either side must keep this mapping.
            get => Properties.Settings.Default.isSSLSMTP;
            set {
                Properties.Settings.Default.isSSLSMTP = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// MessengerManager treats an empty SmtpServer or MailTo as mail being off, and
        /// SendMailAsync returns false.
        /// </summary>
        public string SmtpServer {
            get => Properties.Settings.Default.SmtpServer;
            set {
                Properties.Settings.Default.SmtpServer = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// May hold several addresses separated by commas or semicolons; MessengerManager splits
        /// them.
        /// </summary>
        public string MailTo {
            get => Properties.Settings.Default.MailTo;
            set {
                Properties.Settings.Default.MailTo = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Must parse as a mail address, or building the message throws and SendMailAsync returns
        /// false.
        /// </summary>
        public string MailFrom {
            get => Properties.Settings.Default.MailFrom;
            set {
                Properties.Settings.Default.MailFrom = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Used together with SMTPPassword as the SMTP credentials for every mail, even when both
        /// are empty.
        /// </summary>
        public string SMTPLogin {
            get => Properties.Settings.Default.SMTPLogin;
            set {
                Properties.Settings.Default.SMTPLogin = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        public string SMTPPassword {
            get => Properties.Settings.Default.SMTPPassword;
            set {
                Properties.Settings.Default.SMTPPassword = value;
                Properties.Settings.Default.Save();
                NotifyPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter raises the event
        /// under its own name without spelling it out.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName]string propertyName = "") => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
