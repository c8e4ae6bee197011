using System.IO;
using System.Linq;
using System.Windows;
using MelnoLia.MvvmLight.ObservableExtensions;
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
        /// Prepares the configuration: creates and loads the main settings into App.settings and
        /// loads the configured printers with their medias and formats.
        /// </summary>
        public void PrepareCfgDb()
        {
            var settings = new Settings();
            settings.Initialize();
            settings.Reload();
            LoadPrinters(settings);
            ((App)Application.Current).settings = settings;
        }

        /// <summary>
        /// Each folder under Settings.DestinationPath that holds a printer file is one printer;
        /// the printers are ordered by IndexOnList.
        /// </summary>
        public static void LoadPrinters(Settings settings)
        {
            var printers = Directory.Exists(settings.DestinationPath)
                ? Directory.GetDirectories(settings.DestinationPath).Select(d => PrinterCfg.Load(d, settings)).Where(p => p != null)
                : Enumerable.Empty<PrinterCfg>();
            settings.PrintersCfg = new TrulyObservableCollection<PrinterCfg>(printers.OrderBy(p => p.IndexOnList));
        }
    }
}
