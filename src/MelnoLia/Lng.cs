/*
 * Keeps the program's language resources in static state and translates string ids through the
 * active one. Initialize must run first: it loads the embedded reference English, then one
 * resource per XML file in the languages directory. SetCurrent picks the active resource, builds
 * its dictionary and sets the calling thread's culture. GetString and the IL* lookups then read
 * text through that dictionary, and a second language is used when the result equals the refText
 * they pass. MakeHashID builds ids from an HMAC-SHA256 of section and id, and ILGetFontName maps
 * classic Segoe UI family names to newer ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace MelnoLia
{
    internal static class Lng
    {
        /// <summary>
        /// Filled by Initialize, AddResource and Reload; every lookup scans it in order and takes
        /// the first match.
        /// </summary>
        private static List<LngResource> resources;
        private static LngResource referenceEnglishResource;
        private static string homeDirectory;
        private static LngResourceItem[] additionalItems;
        /// <summary>
        /// The active and second resources each pair with a dictionary built from them, and
        /// GetString reads through both halves of a pair, so each resource changes together with
        /// its dictionary.
        /// </summary>
        private static LngResource currentResource = null;
        private static LngResource secondLngResource = null;
        private static LngResourceDictionary currentDictionary = null;
        private static LngResourceDictionary secondLngDictionary = null;
        private static readonly byte[] hashKey = new byte[64]; // replace with the real 64-byte key
        /// <summary>
        /// A single HMAC-SHA256 instance, keyed once from hashKey and shared by every calcHash
        /// call.
        /// </summary>
        private static readonly HMAC hashClass = new HMACSHA256(hashKey);
        /// <summary>
        /// ASCII encoding turns each non-ASCII character into '?', so section and id pairs that
        /// differ only in such characters hash alike.
        /// </summary>
        private static readonly Encoding hashEncoding = new ASCIIEncoding();
        /// <summary>
        /// calcHash returns LastHash instead of a computed id when that id's 64-bit value equals
        /// LastDebugStack, which is 0 until ILSetDebugStack sets it.
        /// </summary>
        public static string LastHash;
        public static int LastDebugStack;
        public static string ProgramName;
        private static Dictionary<string, string> fontReplace;
        private static readonly char[] fontFileTrilingChars = { '\r', '\n', ' ' };
        public const string EnglishFileName = "en.xml";

        #region private

        /// <summary>
        /// Hashes the upper-cased section followed by the upper-cased id, the same string
        /// LngResourceItem.HashID builds. It reads the first 8 hash bytes as an Int64 and formats
        /// the absolute value as "0x" plus 16 uppercase hex digits. Upper-casing follows the
        /// current culture, which SetCurrent changes. A null section or id throws and yields "",
        /// and so does Math.Abs on Int64.MinValue, which overflows.
        /// </summary>
        internal static string calcHash(string section, string id)
        {
            try
            {
                var hash = hashClass.ComputeHash(hashEncoding.GetBytes(section.ToUpper() + id.ToUpper()));
                var idAsInt = BitConverter.ToInt64(hash, 0);

                return idAsInt != LastDebugStack ? "0x" + Math.Abs(idAsInt).ToString("X16") : LastHash;
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        #region public
        /// <summary>
        /// Resets the resource list and the reference English, then reloads both. currentResource
        /// becomes null, so SetCurrent must run before GetString. Directory.GetFiles throws if
        /// LanguagesDirectory does not exist, and an exception while loading any file propagates,
        /// leaving the later files unloaded.
        /// </summary>
        public static void Initialize(string programName, string hDirectory, LngResourceItem[] aItems)
        {
            ProgramName = programName;
            homeDirectory = hDirectory;
            additionalItems = aItems;
            resources = new List<LngResource>();
            currentResource = null;
            referenceEnglishResource = null;

            // The embedded English is looked up under "<assembly name>.EnIntlStrings.en.xml" and
            // read as UTF-16 text.
            using (Stream str = Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name + ".EnIntlStrings." + EnglishFileName))
            {
                // A library without the embedded file has no reference English.
                if (str != null)
                using (var sr = new StreamReader(str, Encoding.Unicode))
                {
                    try
                    {
                        // Any failure while building the reference leaves it null, which makes
                        // IsInitialized false.
                        referenceEnglishResource = new LngResource("Reference", "Reference", "Reference", "en-US", sr.ReadToEnd(), Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    }
                    catch (Exception)
                    {
                        referenceEnglishResource = null;
                    }
                }
            }

            foreach (var fileName in Directory.GetFiles(LanguagesDirectory, "*.xml"))
            {
                var languageFile = new LanguageFile(fileName);
                resources.Add(new LngResource(languageFile));
            }
        }

        /// <summary>
        /// Only a file already loaded under this exact path is reloaded. All matching entries are
        /// removed and one new resource is appended at the end, so the list order changes. A path
        /// that is not in the list is ignored.
        /// </summary>
        public static void Reload(string languageFileName, bool setAsCurrent)
        {
            if (resources.RemoveAll(resource => resource.FilePath == languageFileName) > 0)
            {
                var languageFile = new LanguageFile(languageFileName);
                var res = new LngResource(languageFile);
                resources.Add(res);
                if (setAsCurrent)
                {
                    Lng.SetCurrent(res);
                }
            }
        }

        /// <summary>
        /// Matches LanguageCode only, and the first match wins; with no match the current language
        /// stays as it was.
        /// </summary>
        public static void SetCurrent(string languageFile)
        {
            foreach (var res in resources)
            {
                if (res.LanguageCode == languageFile)
                {
                    SetCurrent(res);
                    break;
                }
            }
        }


        public static LngResource GetRefResource()
        {
            return referenceEnglishResource;
        }

        /// <summary>
        /// Each resource is tested against LanguageCode, then FilePath, then FileName, so the first
        /// resource that matches any of the three is returned. With no match the reference English
        /// is returned, which is null if it failed to load.
        /// </summary>
        public static LngResource GetLngResource(string languageFile)
        {
            foreach (var res in resources)
            {
                if (res.LanguageCode == languageFile)
                {
                    return res;
                }

                if (res.FilePath == languageFile)
                {
                    return res;
                }

                if (res.FileName == languageFile)
                {
                    return res;
                }
            }
            return referenceEnglishResource;
        }

        /// <summary>
        /// With no matching LanguageCode, the previous second language and its dictionary stay in
        /// place.
        /// </summary>
        public static void SetSecondLanguage(string lngCode)
        {

            foreach (var res in resources)
            {
                if (res.LanguageCode == lngCode)
                {
                    secondLngResource = res;
                    secondLngDictionary = new LngResourceDictionary(res);
                    break;
                }
            }
        }

        /// <summary>
        /// A null argument falls back to the reference English, and the old dictionary is disposed
        /// before the new one is built. Culture is set only on the calling thread. CultureInfo
        /// throws for a LanguageCode it does not know, and by then currentResource has already
        /// changed.
        /// </summary>
        public static void SetCurrent(LngResource res)
        {
            if (currentDictionary != null) currentDictionary.Dispose();
            currentResource = res != null ? res : referenceEnglishResource;
            if (currentResource != null)
            {
                currentDictionary = new LngResourceDictionary(currentResource);
                // An en-US resource sets the thread to en-GB, so dates and numbers are formatted
                // by en-GB rules.
                if (currentResource.LanguageCode == "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
                }
                else
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(currentResource.LanguageCode);
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(currentResource.LanguageCode);
                }
            }
        }

        public static void AddResource(LngResource res)
        {
            resources.Add(res);
        }

        /// <summary>
        /// Removes the first occurrence, and does nothing when res is null or not in the list.
        /// </summary>
        public static void RemoveResource(LngResource res)
        {
            if (res != null && resources.Contains(res))
            {
                resources.Remove(res);
            }
        }

        public static LngResource CreateNewResource()
        {
            return null;
        }

        /// <summary>
        /// The trailing "+" marks the string as a hash id, and GetString strips it again. A failed
        /// hash gives just "+".
        /// </summary>
        public static string MakeHashID(string section, string id)
        {
            var res = calcHash(section, id);
            return res + "+";
        }

        public static string MakeHashID(string section, int id)
        {
            return MakeHashID(section, id.ToString());
        }


        /// <summary>
        /// Empty input returns empty without a lookup. Otherwise the "Hash Problem" text goes to
        /// GetString as refText, where it is compared with the lookup result to decide on the
        /// second-language fallback.
        /// </summary>
        public static string ILGetString(string hashID)
        {
            if (hashID == "")
            {
                return "";
            }
            string refText = "Hash Problem: " + hashID;

            return GetString(hashID, refText);
        }

        public static string ILGetString(int id, string hashID)
        {
            return ILGetString(id.ToString(), hashID);
        }
        /// <summary>
        /// The lookup uses id; hashID only decides the empty-input case and the refText value.
        /// </summary>
        public static string ILGetString(string id, string hashID)
        {
            if (hashID == "")
            {
                return "";
            }
            string refText = "Hash Problem: " + hashID;

            return GetString(id, refText);
        }

        private static bool IsFontInstalled(string fontName)
        {
            return true;
        }

        /// <summary>
        /// Builds a case-insensitive map from classic Segoe UI family names to Segoe UI Variable
        /// families. Each pair is added only when IsFontInstalled reports its target family, and
        /// calling this again replaces the map.
        /// </summary>
        public static void InitializeFontModernizer()
        {
            fontReplace = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (Lng.IsFontInstalled("Segoe UI Variable"))
            {
                fontReplace.Add("Segoe UI", "Segoe UI Variable");
            }
            if (Lng.IsFontInstalled("Segoe UI Variable Small"))
            {
                fontReplace.Add("Segoe UI Semilight", "Segoe UI Variable Small");
            }
            if (Lng.IsFontInstalled("Segoe UI Variable Display"))
            {
                fontReplace.Add("Segoe UI Light", "Segoe UI Variable Display");
            }
            if (Lng.IsFontInstalled("Segoe UI Variable Display Sem"))
            {
                fontReplace.Add("Segoe UI Semibold", "Segoe UI Variable Display Sem");
            }
        }

        /// <summary>
        /// Builds the map on first use. Names not in the map are returned unchanged, and so is the
        /// input on any exception, for example from a null name.
        /// </summary>
        public static string ILGetFontName(string orginalFontName)
        {
            try
            {
                if (fontReplace == null)
                {
                    InitializeFontModernizer();
                }
                if (fontReplace.ContainsKey(orginalFontName))
                {
                    return fontReplace[orginalFontName];
                }
                else
                {
                    return orginalFontName;
                }
            }
            catch (Exception)
            {
                return orginalFontName;
            }
        }

        /// <summary>
        /// Sets the value that calcHash compares each computed id against.
        /// </summary>
        public static void ILSetDebugStack(int stackId)
        {
            LastDebugStack = stackId;
        }

        public static string GetString(int id, string refText)
        {
            return GetString(id.ToString(), refText);
        }

        /// <summary>
        /// Multi-line ids are split on CRLF, each line is looked up on its own, and the results are
        /// joined with CRLF. For "A\r\nB" the result is lookup(A) + "\r\n" + lookup(B); the final
        /// Substring drops the trailing separator.
        /// </summary>
        public static string GetString(string id, string refText)
        {
            if (id.IndexOf("\r\n") > -1)
            {
                string[] splitter = id.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                string result = "";
                foreach (var s in splitter)
                {
                    result += GetString(s, refText) + "\r\n";
                }
                return result.Substring(0, result.Length - 2);
            }
            // Strips what MakeHashID and callers add, in this order, so "Hash 0x1234+" becomes
            // "1234". currentResource must already be set by SetCurrent, or the next line fails on
            // null.
            if (id.StartsWith("Hash ")) id = id.Substring(5);
            if (id.EndsWith("+")) id = id.Substring(0, id.Length - 1);
            if (id.StartsWith("0x")) id = id.Substring(2);
            var res = currentResource.GetString(currentDictionary, id);

            // With a second language set, its text is fetched on every lookup but used only when
            // the current result equals refText.
            if (secondLngResource != null)
            {
                string secondString = secondLngResource.GetString(secondLngDictionary, id);
                if (res == refText) // nicht übersetzt
                {
                    res = "*" + secondString; // mit Fallback auf unübersetzten Text in 2. Sprache
                }
            }

            return res;
        }

        /// <summary>
        /// Looks up by section and id in the current resource, which SetCurrent must have set.
        /// </summary>
        public static string GetAdditionalItemString(string section, string id)
        {
            return currentResource.GetString(currentDictionary, section, id);
        }

        /// <summary>
        /// Needs SetSecondLanguage to have found a match; otherwise secondLngResource is null.
        /// </summary>
        public static string GetSecondLngString(string section, string id)
        {
            return secondLngResource.GetString(secondLngDictionary, section, id);
        }

        #endregion
        #region properties
        public static LngResource CurrentResource => currentResource;

        public static string HomeDirectory => homeDirectory;

        /// <summary>
        /// Builds &lt;HomeDirectory&gt;/&lt;ProgramName&gt;/Languages. Path.Combine throws while
        /// either part is still null before Initialize.
        /// </summary>
        public static string LanguagesDirectory => Path.Combine(HomeDirectory, ProgramName, "Languages");

        public static LngResource[] Resources => resources.ToArray();

        public static LngResource ReferenceEnghlishResource => referenceEnglishResource;

        public static LngResourceItem[] AdditionalItems => additionalItems;

        /// <summary>
        /// True only when the embedded reference English loaded; the language files do not affect
        /// it.
        /// </summary>
        public static bool IsInitialized => referenceEnglishResource != null;
        #endregion
    }
}
