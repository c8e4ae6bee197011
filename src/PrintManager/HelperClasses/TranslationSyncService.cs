/*
 * Downloads a translation pack per culture and application version and writes it as a file whose
 * name holds both, then reloads the language and refreshes window bindings. GetDesiredCulture
 * picks the culture from settings and falls back to its neutral parent language when only that has
 * a pack. EnsureDesiredLanguageAsync and CheckForUpdateAsync first ask the server for an ETag,
 * then call DownloadAndApplyAsync, which lets one download run at a time. ETags live in
 * application settings; settings writes, notifications and binding refreshes are run through the
 * UI dispatcher, and failures are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using CALROREX.ApiClient;
using CALROREX.ApiModels;
using GalaSoft.MvvmLight;
using NLog;
using PrintManager.Model;

namespace PrintManager.HelperClasses
{
    /// <summary>
    /// Keeps translation text fresh. The pack for the desired culture is
    /// fetched from the server, cached on disk together with its ETag and
    /// applied to the open windows. An unreachable server or any download
    /// failure leaves the current text untouched.
    /// </summary>
    internal static class TranslationSyncService
    {
        public enum Result { Updated, UpToDate, NotAvailable, Failed }

        private static readonly Logger Logger = LogManager.GetLogger(nameof(TranslationSyncService));

        /// <summary>
        /// One permit, so only one download writes a pack file and its ETag at a time; a second
        /// caller waits, and the release in finally keeps a failed download from blocking later
        /// ones.
        /// </summary>
        private static readonly SemaphoreSlim DownloadGate = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Read from the executing assembly's informational version attribute; it is null when that
        /// attribute is absent, which makes TargetPath return null and downloads report Failed.
        /// </summary>
        private static string TranslationVersion
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly()
                    .GetCustomAttributes(typeof(System.Reflection.AssemblyInformationalVersionAttribute), false)
                    .OfType<System.Reflection.AssemblyInformationalVersionAttribute>()
                    .Select(a => a.InformationalVersion)
                    .FirstOrDefault();
            }
        }

        private static string TargetPath(string culture)
        {
            string catalogVersion = TranslationVersion;
            // The file name joins culture, delimiter, version and extension, so culture "de" with
            // version "2.1" gives a different file from "de" with "2.0", and each application
            // version reads only its own pack.
            return String.IsNullOrEmpty(catalogVersion) ? null : Path.Combine(Language.TranslationsDirectory,
                culture + Language.CultureDelimiter + catalogVersion + Language.LngExt);
        }

        /// <summary>
        /// True when no culture is given or the culture is the reference
        /// locale, which needs no downloaded pack.
        /// </summary>
        public static bool IsReference(string culture)
        {
            // With no reference culture configured, only a null or empty culture counts as
            // reference.
            string cref = MelnoLia.Properties.Domain.ReferenceCulture ?? String.Empty;
            return culture == null || culture.Length == 0 ||
                String.Equals(culture, cref, StringComparison.OrdinalIgnoreCase);
        }

        public static string GetDesiredCulture()
        {
            string culture = Settings.Default.BCLCulture;
            if (!IsReference(culture))
            {
                string cacheCulture = culture;
                // The fallback applies only when the regional tag has neither a cached catalog nor
                // built-in support; for "de-AT" with only "de" cached, the parent name "de"
                // differs and is cached, so "de" is returned.
                if (!LanguageCatalog.IsCached(cacheCulture) && !Language.IsSupported(cacheCulture))
                {
                    var info = Language.CultureInfoFor(cacheCulture);
                    string neutral = info == null ? String.Empty : info.Parent.Name;
                    if (!String.Equals(cacheCulture, neutral, StringComparison.OrdinalIgnoreCase) &&
                        (LanguageCatalog.IsCached(neutral) || Language.IsSupported(neutral)))
                    {
                        // The regional tag arrived with a neutral pack — display it via the language.
                        culture = neutral;
                    }
                }
            }
            return culture;
        }

        public static async Task<List<string>> GetAvailableCulturesAsync()
        {
            try
            {
                var client = CalrorexConnection.CreateClient();
                CalrorexResult<List<string>> result = await client.GetAvailableTranslationsAsync(TranslationVersion).ConfigureAwait(false);
                // Any failure, non-ok result or null list yields an empty list, so callers never
                // get null.
                if (result != null && result.IsOk && result.Value != null)
                    return result.Value;
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, ex.Message);
            }
            return new List<string>();
        }

        public static async Task<Result> DownloadAndApplyAsync(string culture)
        {
            // An empty culture returns before the gate is taken.
            if (String.IsNullOrEmpty(culture)) return Result.NotAvailable;
            await DownloadGate.WaitAsync().ConfigureAwait(false);
            try
            {
                string v = TranslationVersion;
                if (String.IsNullOrEmpty(v)) return Result.Failed;
                string target = TargetPath(culture);
                if (String.IsNullOrEmpty(target)) return Result.Failed;
                var client = CalrorexConnection.CreateClient();
                // The stored ETag, or null when none is stored, goes with the request; a non-ok
                // reply maps to NotAvailable and an ok reply without data to UpToDate.
                CalrorexResult<TranslationData> result = await client.GetTranslationAsync(v, culture, FindETag(culture)?.ETag).ConfigureAwait(false);
                if (result == null || !result.IsOk) return Result.NotAvailable;
                TranslationData translation = result.Value;
                if (translation == null) return Result.UpToDate;
                if (translation.Items == null) return Result.NotAvailable;
                var pack = new MelnoLia.LngResource();
                foreach (TranslationItem item in translation.Items)
                {
                    // Each item is keyed by its ShortPathName.
                    pack.Add(item.ShortPathName, item.TranslatedText);
                }
                // The file is written before the ETag is saved, so if writing throws the old ETag
                // stays and the next check downloads again.
                Language.WriteLngFile(target, pack);
                SaveETag(culture, translation);
                // After ConfigureAwait(false) this code may run off the UI thread, so the
                // notification is sent through the dispatcher.
                Application.Current.Dispatcher.Invoke(() => Language.NotifyPackDownloaded(culture));
                return Result.Updated;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex.Message);
                return Result.Failed;
            }
            finally { DownloadGate.Release(); }
        }

        /// <summary>
        /// Makes sure a pack for the desired culture is on disk and applies it.
        /// </summary>
        public static async Task EnsureDesiredLanguageAsync()
        {
            string culture = GetDesiredCulture();
            if (IsReference(culture)) return;
            try
            {
                var client = CalrorexConnection.CreateClient();
                CalrorexResult<string> result = await client.GetTranslationETagAsync(TranslationVersion, culture).ConfigureAwait(false);
                // The ETag value is not used here; the call only decides whether the server
                // answered, and a failed answer leaves the current text as is.
                if (result == null || !result.IsOk) return;
                // An existing pack is applied without downloading; a download that does not end in
                // Updated leaves the language unchanged.
                if (!File.Exists(TargetPath(culture)))
                {
                    Result download = await DownloadAndApplyAsync(culture).ConfigureAwait(false);
                    if (download != Result.Updated) return;
                }
                Application.Current.Dispatcher.Invoke(() => ApplyDesiredLanguage(true));
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, ex.Message);
            }
        }

        /// <summary>
        /// Downloads the pack again when the server's ETag differs from the cached one.
        /// </summary>
        public static async Task CheckForUpdateAsync()
        {
            string culture = GetDesiredCulture();
            if (IsReference(culture)) return;
            try
            {
                var client = CalrorexConnection.CreateClient();
                CalrorexResult<string> result = await client.GetTranslationETagAsync(TranslationVersion, culture).ConfigureAwait(false);
                if (result == null || !result.IsOk) return;
                LanguageETag etag = FindETag(culture);
                // Nothing is downloaded when the stored ETag matches the server's and the pack
                // file exists; a missing file forces a download even with a matching ETag.
                if (etag != null && String.Equals(etag.ETag, result.Value) && File.Exists(TargetPath(culture))) return;
                Result download = await DownloadAndApplyAsync(culture).ConfigureAwait(false);
                if (download == Result.Updated)
                    Application.Current.Dispatcher.Invoke(() => ApplyDesiredLanguage(true));
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, ex.Message);
            }
        }

        public static void ApplyDesiredLanguage(bool allWindows)
        {
            // The pack is loaded before the application check, so it loads even when no WPF
            // application exists; then either every window or only the main window is refreshed.
            Language.Load(GetDesiredCulture());
            if (Application.Current == null) return;
            RefreshBindings(Application.Current.Windows.OfType<Window>()
                .Where(w => allWindows || w == Application.Current.MainWindow));
        }

        internal static void RefreshBindings(IEnumerable<DependencyObject> roots)
        {
            if (roots == null) return;
            // A set, so a view model shared by several elements is raised once.
            var contexts = new HashSet<ObservableObject>();
            foreach (DependencyObject root in roots)
            {
                CollectDataContexts(root, contexts);
            }
            foreach (ObservableObject context in contexts)
            {
                // An empty property name tells WPF that every property changed, so each binding
                // rereads its text.
                context.RaisePropertyChanged(String.Empty);
            }
        }

        private static void CollectDataContexts(DependencyObject element, HashSet<ObservableObject> contexts)
        {
            if (element == null) return;
            var frameworkElement = element as FrameworkElement;
            if (frameworkElement != null)
            {
                var context = frameworkElement.DataContext as ObservableObject;
                if (context != null) contexts.Add(context);
            }
            // VisualTreeHelper needs a Visual, so any other object ends the walk at that point;
            // the recursion is as deep as the visual tree.
            if (!(element is Visual)) return;
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
            {
                CollectDataContexts(VisualTreeHelper.GetChild(element, i), contexts);
            }
        }

        private static LanguageETag FindETag(string culture)
        {
            var tags = Settings.Default.LanguageETags;
            // Matching is case-insensitive; a null settings list gives null, as does a culture
            // with no entry.
            return tags == null ? null : tags.FirstOrDefault(x => String.Equals(x.LanguageCode, culture, StringComparison.OrdinalIgnoreCase));
        }

        private static void SaveETag(string culture, TranslationData translation)
        {
            if (translation == null) return;
            // The settings list is changed and saved on the UI thread; a culture without an entry
            // gets a new one before its ETag is set.
            Application.Current.Dispatcher.Invoke(() =>
            {
                LanguageETag tag = FindETag(culture);
                if (tag == null)
                {
                    tag = new LanguageETag { LanguageCode = culture };
                    Settings.Default.LanguageETags.Add(tag);
                }
                tag.ETag = translation.ETag;
                Settings.Default.Save();
            });
        }
    }
}
