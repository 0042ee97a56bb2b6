/*
 * Starts the Windows Forms application: it logs a start message, runs MainForm until it closes,
 * then logs the finish.
 */
using NLog;
using System;
using System.Windows.Forms;

namespace AvitoChecker
{
    static class Program
    {
        #region Свойства

        /// <summary>
        /// One NLog logger is shared by the whole program through Program.Logger; the harvesters
        /// and ParserItem write their errors here.
        /// </summary>
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        public static Logger Logger => _logger;

        #endregion

        #region Методы

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Logger.Info("AvitoChecker запущен");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());

            Logger.Info("AvitoChecker завершен");
        }

        #endregion
    }
}
