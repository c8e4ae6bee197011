using System.Windows;

namespace PrintManager.Model
{
    /// <summary>
    /// Texts of the device messages.
    /// </summary>
    public class LanguageResources
    {
        public static LanguageResources Localized { get; } = new LanguageResources();

        /// <summary>Format: {0} device, {1} reason.</summary>
        public string LAUNCH_DEVICE_NOT_USABLE => "{0} {1}";

        public string ERR_DEVICE_STOPPED => "is stopped.";
    }

    /// <summary>
    /// Looks a text up in the application's resources; a key without a text gives the key.
    /// </summary>
    public class LanguageDictionary
    {
        public string FindResource(string key)
        {
            return Application.Current?.TryFindResource(key) as string ?? key;
        }
    }

    /// <summary>
    /// State of the settings window that the model reads: the printer selected in its list.
    /// </summary>
    public class SettingsWindowState
    {
        public PrinterListState PrinterList { get; } = new PrinterListState();
    }

    public class PrinterListState
    {
        public PrinterCfg SelectedPrinter { get; set; }
    }
}
