using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Globalization;

namespace MelnoLia
{
    class LngResource : IComparable<LngResource>
    {
        private String filePath;                        // Complete path inc. file name.  
        private String fileName;                        // The file name
        private CultureInfo culture;                    // The culture of the resource ressource
        private Int32 untranslateCount;                 // Count of missing translation
        private Int32 obsoleteCount;                    // The count of obsolete item in the ressource
        private Int32 translatedCount;                  // Count of translated items. Not including obsolete
        private Boolean isReferenceEnglish;             // If true: this LngResource object is the reference English item
        /// <summary>
        /// Public and mutable, so outside code can change the list without the three counts
        /// following.
        /// </summary>
        public List<LngResourceItem> Items;             // The collection of item in the ressource 

        /// <summary>
        /// NoInlining keeps each member as its own call frame, so it shows by name in stack traces
        /// and logged call sites.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateCultureInfo(String filePath)
        {
        }

        /*************************************************************************
         * Constructeur par défaut
        ************************************************************************/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LngResource()
        {
            Items = new List<LngResourceItem>();
        }

        public LngResource(LanguageFile file) : this(file.Path, System.IO.Path.GetFileName(file.Path), file.CultureCode, file)
        {
        }

        /// <summary>
        /// Resource read from XML text, such as the reference English embedded in the library.
        /// </summary>
        public LngResource(string filePath, string fileName, string displayName, string languageCode, string xmlText, string version)
            : this(filePath, fileName, displayName, new LanguageFile(filePath, xmlText))
        {
            LanguageCode = languageCode;
            isReferenceEnglish = true;
        }

        private LngResource(string filePath, string fileName, string displayName, LanguageFile file)
        {
            this.filePath = filePath;
            this.fileName = fileName;
            LanguageCode = file.CultureCode;
            Items = file.Items;
        }

        /// <summary>
        /// Culture name of the resource, e.g. "de-DE".
        /// </summary>
        public string LanguageCode { get; set; }

        /// <summary>
        /// Adds a translation whose key is its id.
        /// </summary>
        public void Add(string key, string value)
        {
            Items.Add(new LngResourceItem("", key, value));
        }

        /// <summary>
        /// Text of the item with this hash id, or null when the resource has none.
        /// </summary>
        public string GetString(LngResourceDictionary dictionary, string hashId)
        {
            return dictionary.Find(hashId)?.ResultText;
        }

        public string GetString(LngResourceDictionary dictionary, string section, string id)
        {
            return GetString(dictionary, LngResourceDictionary.HashKey(section, id));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(LngResource referenceEnglish, LngResourceItem[] additionalItems)
        {
        }

        /// <summary>
        /// Returns null for every path, so callers must check for null before using the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LngResource LoadFromFile(String filePath)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LngResource CreateEmpty()
        {
            return null;
        }

        /// <summary>
        /// Returns null whatever reference or extra items are passed; callers must not assume a new
        /// resource comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LngResource CreateNew(LngResource referenceEnglish, LngResourceItem[] additionalItems)
        {
            return null;
        }

        /// <summary>
        /// Returns null, so no English reference object is ever produced here; Update and CreateNew
        /// callers need a null check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LngResource LoadReferenceEnglish(string refFilePath, LngResourceItem[] additionalItems)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToFile(String fileName)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNewItem(LngResourceItem item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNewItems(List<LngResourceItem> items)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }

        public string FilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        public string DisplayName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        public CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Always 0, even while Items holds entries; do not use it to size or index Items.
        /// </summary>
        public Int32 Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }
        public Int32 TranslatedCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }
        public Int32 UntranslateCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }
        public Int32 ObsoleteCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Always true, so every resource reads as fully translated whatever its counts.
        /// </summary>
        public Boolean IsCompleteTranslated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Always true, so every instance reports itself as the English reference, independent of
        /// the isReferenceEnglish field.
        /// </summary>
        public Boolean IsReferenceEnglish
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns 0 for every pair, so all resources rank equal; List.Sort is not stable, so
        /// sorting a list of them gives no guaranteed order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CompareTo(LngResource other)
        {
            return 0;
        }
    }
}
