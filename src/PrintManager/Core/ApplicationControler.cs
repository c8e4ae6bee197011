using System.Windows;
using PrintManager.Model;

namespace PrintManager.Core
{
    /// <summary>
    /// Start-up work that runs on a worker thread before the main window opens.
    /// </summary>
    internal class ApplicationControler
    {
        public static ApplicationControler Instance { get; } = new ApplicationControler();

        /// <summary>
        /// Prepares the configuration: creates and loads the main settings and the configured
        /// printers with their medias and formats, and hands them to the application.
        /// </summary>
        public void PrepareCfgDb()
        {
            var settings = new Settings();
            settings.Initialize();
            settings.Reload();
            settings.ReloadPrinters();
            Settings.Default = settings;
            ((App)Application.Current).settings = settings;
        }
    }
}
