using NLog;

namespace PrintManager.ViewModel
{
  /// <summary>
  /// The settings node's start, logger and language texts.
  /// </summary>
  internal partial class SettingsCfgViewModel
  {
    private static readonly Logger MyLogger = LogManager.GetLogger(nameof(SettingsCfgViewModel));

    /// <summary>
    /// The node of the settings window; it fills the language list from the server.
    /// </summary>
    public SettingsCfgViewModel(SettingsViewModel settingsViewModel) : this()
    {
      LoadServerLanguagesAsync();
    }

    public string LanguageDownloadingString => "Downloading language {0}...";

    public string LanguageDownloadFailedString => "Language {0} could not be downloaded: {1}";

    public string LanguageNotAvailableString => "The language is not available.";

    private void NotifyChangesSubscribers(string propertyName)
    {
      RaisePropertyChanged(propertyName);
    }
  }
}
