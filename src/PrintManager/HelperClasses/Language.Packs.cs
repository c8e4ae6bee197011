using System;
using System.Globalization;
using System.IO;
using System.Linq;
using MelnoLia;
using PrintManager.Core;

namespace PrintManager.HelperClasses
{
    /// <summary>
    /// The downloaded translation packs: one file per culture and version in TranslationsDirectory,
    /// named culture + CultureDelimiter + version + LngExt.
    /// </summary>
    internal static partial class Language
    {
        public const string CultureDelimiter = "_";

        public const string LngExt = ".xml";

        public static string TranslationsDirectory => Path.Combine(ProgramSettingsManager.SettingsFolder, "Translations");

        /// <summary>The built-in texts serve the reference culture and its language.</summary>
        public static bool IsSupported(string culture)
        {
            var reference = CultureInfoFor(MelnoLia.Properties.Domain.ReferenceCulture);
            var info = CultureInfoFor(culture);
            return info != null && reference != null && (info.Name == reference.Name || info.Name == reference.TwoLetterISOLanguageName);
        }

        /// <summary>Null for a name that is no culture.</summary>
        public static CultureInfo CultureInfoFor(string culture)
        {
            try
            {
                return string.IsNullOrEmpty(culture) ? null : CultureInfo.GetCultureInfo(culture);
            }
            catch (CultureNotFoundException)
            {
                return null;
            }
        }

        public static void WriteLngFile(string path, LngResource pack)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string name = Path.GetFileNameWithoutExtension(path);
            string culture = pack.LanguageCode ?? name.Substring(0, name.IndexOf(CultureDelimiter, StringComparison.Ordinal));
            LanguageFile.Save(path, culture, name.Substring(culture.Length + CultureDelimiter.Length), pack.Items);
        }

        /// <summary>
        /// A pack that arrived for the culture in use is applied at once.
        /// </summary>
        public static void NotifyPackDownloaded(string culture)
        {
            if (string.Equals(culture, TranslationSyncService.GetDesiredCulture(), StringComparison.OrdinalIgnoreCase))
                Load(culture);
        }

        /// <summary>
        /// Makes the newest pack of the culture the current texts; without a pack the built-in
        /// texts stay.
        /// </summary>
        public static void Load(string culture)
        {
            var pack = LanguageCatalog.Newest(culture);
            Lng.SetCurrent(pack == null ? null : new LngResource(new LanguageFile(pack)));
        }
    }

    internal static class LanguageCatalog
    {
        public static bool IsCached(string culture) => Newest(culture) != null;

        /// <summary>Path of the last written pack of the culture, or null.</summary>
        public static string Newest(string culture)
        {
            if (string.IsNullOrEmpty(culture) || !Directory.Exists(Language.TranslationsDirectory))
                return null;
            return new DirectoryInfo(Language.TranslationsDirectory).GetFiles(culture + Language.CultureDelimiter + "*" + Language.LngExt)
                .OrderByDescending(f => f.LastWriteTimeUtc).Select(f => f.FullName).FirstOrDefault();
        }
    }
}
