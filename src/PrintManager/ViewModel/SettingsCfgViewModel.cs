/*
 * Settings view model that exposes hot folder, startup, logging and license options and manages
 * the interface language. Languages is built on a worker thread from the desired culture plus the
 * cultures the translation service reports, then swapped in on the captured dispatcher. Choosing a
 * different Language starts a download: success stores and applies the culture, while failure puts
 * the previous language back. Every change to Language made by the code runs under
 * suppressLanguageChange so that it does not start another download, and LanguageStatus carries
 * progress and error text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using GalaSoft.MvvmLight.CommandWpf;
using MelnoLia.MvvmLight.Observable;
using PrintManager.HelperClasses;
using MelnoLia.SDKPrinters;

namespace PrintManager.ViewModel
{
  [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
  internal partial class SettingsCfgViewModel : BaseCfgViewModel
  {

    #region Implementation member IDataErrorInfo


    private bool showValidation;

    public bool ShowValidation
    {
      get => showValidation;
      set => showValidation = value;
    }
    #endregion Implementation member IDataErrorInfo

    #region Commands

    private RelayCommand hotFolderBrowseCommand;

    #endregion

    #region Constructor
    public SettingsCfgViewModel()
    {
    }
    #endregion Constructor

    #region Properties
    /// <summary>
    /// HotFolder path
    /// </summary>
    [DependsOn("BaseCfg")]
    public string HotFolderBasePath { get; set; }
    [DependsOn("BaseCfg")]
    public bool AutoStart { get; set; }
    [DependsOn("BaseCfg")]
    public bool EnableTraceLogLevel { get; set; }
    public bool AllowChangeHotFolder { get; set; }
    public string HotFolderTitleBrandDepended { get; set; }
    public bool ShowLicenseType { get; set; }

    private LanguageItem language;
    private bool suppressLanguageChange;

    public LanguageItem Language
    {
      get => language;
      set
      {
        // The old value is kept so that a failed download can restore it.
        var previous = language;
        language = value;
        RaisePropertyChanged(nameof(Language));
        // A download starts only when the old and new values both exist, they differ and the
        // change is not suppressed; the first assignment from null only raises PropertyChanged.
        // The task is not awaited, so the setter returns at once.
        if (!suppressLanguageChange && value != null && previous != null && value != previous)
          DownloadLanguageAsync(value, previous);
      }
    }

    public ObservableCollection<LanguageItem> Languages { get; } = new ObservableCollection<LanguageItem>();

    private string languageStatus;

    public string LanguageStatus
    {
      get => languageStatus;
      set
      {
        languageStatus = value;
        RaisePropertyChanged(nameof(LanguageStatus));
      }
    }
    #endregion Properties
    #region Language loading
    private async Task LoadServerLanguagesAsync()
    {
      // Captured before Task.Run, because inside the worker Dispatcher.CurrentDispatcher would
      // give that thread's own dispatcher, not the one this method started on.
      var dispatcher = Dispatcher.CurrentDispatcher;
      await Task.Run(async () =>
      {
        var serverItems = new List<LanguageItem>();

        // Start from embedded + current language.
        string current = TranslationSyncService.GetDesiredCulture();
        // The desired culture goes first, so it is listed even when the server returns nothing or
        // lacks it.
        foreach (var lang in new[] { current })
        {
          serverItems.Add(new LanguageItem(lang, lang, lang.Equals(current, StringComparison.OrdinalIgnoreCase)));
        }

        var serverAvailableLanguages = await TranslationSyncService.GetAvailableCulturesAsync();
        foreach (var lang in serverAvailableLanguages)
        {
          // Cultures already listed are skipped case-insensitively, so "en-US" from the server
          // does not duplicate "en-us".
          if (serverItems.Any(x => x.Name.Equals(lang, StringComparison.OrdinalIgnoreCase)))
            continue;

          serverItems.Add(new LanguageItem(lang, lang, false));
        }

        await dispatcher.InvokeAsync(() =>
        {
          Languages.Clear();
          foreach (var item in serverItems)
            Languages.Add(item);

          // Ensure language selector keeps current value after remote refresh.
          var selected = Languages.FirstOrDefault(l => l.Name.Equals(current, StringComparison.OrdinalIgnoreCase));
          // Suppression keeps this reselection from being taken as a user choice and starting a
          // download.
          suppressLanguageChange = true;
          Language = selected ?? Languages.FirstOrDefault();
          suppressLanguageChange = false;
        });
      });
    }

    private async Task DownloadLanguageAsync(LanguageItem item, LanguageItem previous)
    {
      // Set before the await so the status shows while the download runs.
      LanguageStatus = string.Format(LanguageDownloadingString, item.Name);

      var downloadResult = await TranslationSyncService.DownloadAndApplyAsync(item.Name);
      // Both Updated and UpToDate count as success; any other result takes the failure branch.
      if (downloadResult == TranslationSyncService.Result.Updated || downloadResult == TranslationSyncService.Result.UpToDate)
      {
        await Dispatcher.CurrentDispatcher.InvokeAsync(() =>
        {
          var itemInCollection = Languages.FirstOrDefault(l => l.Name.Equals(item.Name, StringComparison.OrdinalIgnoreCase));
          // When no entry matches, the list stays as it is and the passed item is selected further
          // down.
          if (itemInCollection != null)
            itemInCollection.IsLocal = true;

          // The culture is stored and saved in settings before the language is applied.
          Model.Settings.Default.BCLCulture = item.Name;
          Model.Settings.Default.Save();
          TranslationSyncService.ApplyDesiredLanguage(true);
          NotifyChangesSubscribers(nameof(LanguageNotAvailableString));
          LanguageStatus = string.Empty;

          // Reselecting under suppression puts the collection's own instance in Language without
          // another download.
          suppressLanguageChange = true;
          Language = itemInCollection ?? item;
          suppressLanguageChange = false;

          MyLogger.Trace($"Language switched to {item.Name}");
        });
      }
      else
      {
        // The failure text carries the culture name and the result value.
        LanguageStatus = string.Format(LanguageDownloadFailedString, item.Name, downloadResult);
        await Dispatcher.CurrentDispatcher.InvokeAsync(() =>
        {
          // Reverting under suppression restores the previous choice without downloading it again.
          suppressLanguageChange = true;
          Language = previous;
          suppressLanguageChange = false;
        });
      }
    }
    #endregion Language loading

    public bool ShowSerialNumberAndLicense { get; private set; }

    [DependsOn("NeedActivation")]
    public bool CanBeDeactivated { get; }
    [DependsOn("NeedActivation")]
    public bool IsActivated { get; }

    #region Commands
    private RelayCommand onDeactivateLicense;
    public RelayCommand OnDeactivateLicense
    {
      get
      {
        return onDeactivateLicense;
      }
    }

    private RelayCommand onRefreshLicense;
    public RelayCommand OnRefreshLicense
    {
      get
      {
        return onRefreshLicense;
      }
    }

    private RelayCommand onActivateLicense;
    public RelayCommand OnActivateLicense
    {
      get
      {
        return onActivateLicense;
      }
    }

    private ICommand onSmsPurchase;

    #endregion
    #region Resources
    private Dictionary<string, string> resMap;
    #endregion Resources
  }
}
