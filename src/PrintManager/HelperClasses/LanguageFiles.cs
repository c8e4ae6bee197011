/*
 * Tidies the language files in a directory so each file name is a full culture name, and makes
 * sure en.xml and ref.xml exist. NormalizeFileNames renames short or legacy names such as "de.xml"
 * or "ref.xml" to "de-DE.xml" or "en-US.xml", and deletes the source when the target already
 * exists. Because "en" maps to "en-US", en.xml itself is moved or deleted there.
 * EnsureReferenceFile then copies en-US.xml back to en.xml and creates ref.xml from it.
 * ToFullCulture applies the same two-letter table to a single code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NLog;
using MelnoLia;

namespace PrintManager.HelperClasses
{
    internal static class LanguageFiles
    {
        private static readonly Logger Logger = LogManager.GetLogger(nameof(LanguageFiles));

        /// <summary>
        /// Takes the English file name from Lng, so both classes name the same file.
        /// </summary>
        public const string EnglishFileName = Lng.EnglishFileName;
        public const string ReferenceFileName = "ref.xml";

        /// <summary>
        /// Keys compare case-insensitively, so "DE" finds "de-DE"; "no" maps to "nb-NO".
        /// </summary>
        private static readonly Dictionary<string, string> FullCultures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["en"] = "en-US",
            ["de"] = "de-DE",
            ["fr"] = "fr-FR",
            ["it"] = "it-IT",
            ["es"] = "es-ES",
            ["pt"] = "pt-PT",
            ["bg"] = "bg-BG",
            ["cs"] = "cs-CZ",
            ["da"] = "da-DK",
            ["el"] = "el-GR",
            ["et"] = "et-EE",
            ["fi"] = "fi-FI",
            ["hu"] = "hu-HU",
            ["is"] = "is-IS",
            ["lt"] = "lt-LT",
            ["lv"] = "lv-LV",
            ["nl"] = "nl-NL",
            ["no"] = "nb-NO",
            ["pl"] = "pl-PL",
            ["rm"] = "rm-CH",
        };

        /// <summary>
        /// Lng must be initialized first.
        /// </summary>
        public static string LanguagesDirectory => Lng.LanguagesDirectory;

        /// <summary>
        /// Null, blank and unknown codes all give null.
        /// </summary>
        public static string ToFullCulture(string code)
        {
            return string.IsNullOrWhiteSpace(code) ? null : FullCultures.TryGetValue(code, out string culture) ? culture : null;
        }

        /// <summary>
        /// A blank or missing directory is left alone.
        /// </summary>
        public static void NormalizeFileNames(string languagesDirectory)
        {
            if (string.IsNullOrWhiteSpace(languagesDirectory) || !Directory.Exists(languagesDirectory))
            {
                return;
            }

            // Files already named by full culture (such as "de-DE.xml") are left as they are.
            foreach (string fileName in Directory.GetFiles(languagesDirectory, "*.xml"))
            {
                string name = Path.GetFileName(fileName);
                string baseName = Path.GetFileNameWithoutExtension(name);
                string extension = Path.GetExtension(name);
                string lowerBaseName = baseName.ToLowerInvariant();
                string culture = null;

                // Any base name ending in "-bg" becomes bg-BG. "bg-BG.xml" matches too, but it is
                // then skipped because it already equals the culture.
                if (lowerBaseName.EndsWith("-bg", StringComparison.Ordinal))
                {
                    culture = "bg-BG";
                }
                else if (lowerBaseName == "az-latn")
                {
                    culture = "az-Latn-AZ";
                }
                else if (string.Equals(lowerBaseName, "ref", StringComparison.OrdinalIgnoreCase))
                {
                    culture = "en-US";
                }
                else if (FullCultures.TryGetValue(baseName, out string mapped))
                {
                    culture = mapped;
                }

                // The file stays as it is when no rule applies or when its name already equals the
                // culture, ignoring case.
                if (culture == null || string.Equals(baseName, culture, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // The original extension is kept.
                string target = Path.Combine(languagesDirectory, culture + extension);
                try
                {
                    if (!File.Exists(target))
                    {
                        File.Move(fileName, target);
                        Logger.Info("Renamed language file from '{0}' to '{1}'.", name, Path.GetFileName(target));
                    }
                    else
                    {
                        // When the target already exists, it is kept and this file's contents are
                        // discarded.
                        File.Delete(fileName);
                        Logger.Info("Deleted duplicate language file '{0}' because '{1}' already exists.", name, Path.GetFileName(target));
                    }
                }
                catch (Exception exception)
                {
                    // A failure is logged, and the loop moves on to the next file.
                    Logger.Error(exception, "Could not rename language file '{0}' to '{1}'.", name, Path.GetFileName(target));
                }
            }
        }

        /// <summary>
        /// Each copy is made only when its target is missing, so existing files are never
        /// overwritten. Copy failures are not caught and reach the caller.
        /// </summary>
        public static void EnsureReferenceFile(string languagesDirectory)
        {
            if (string.IsNullOrWhiteSpace(languagesDirectory) || !Directory.Exists(languagesDirectory))
            {
                return;
            }

            string enPath = Path.Combine(languagesDirectory, EnglishFileName);
            if (!File.Exists(enPath))
            {
                string legacyEnPath = Path.Combine(languagesDirectory, "en-US.xml");
                if (File.Exists(legacyEnPath))
                {
                    File.Copy(legacyEnPath, enPath);
                    Logger.Info("Copied legacy language file '{0}' to '{1}'.", Path.GetFileName(legacyEnPath), EnglishFileName);
                }
                else
                {
                    Logger.Warn("Missing language file '{0}'. Fallback text will be used where available.", EnglishFileName);
                }
            }

            string refPath = Path.Combine(languagesDirectory, ReferenceFileName);
            if (!File.Exists(refPath) && File.Exists(enPath))
            {
                File.Copy(enPath, refPath);
                Logger.Info("Created '{0}' from '{1}'.", ReferenceFileName, EnglishFileName);
            }
        }

    }
}
