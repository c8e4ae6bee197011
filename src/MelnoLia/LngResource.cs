using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Linq;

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
        private String displayName;                     // Name shown for the resource, if not the culture's
        /// <summary>
        /// Public and mutable; the counts are worked out from it when read.
        /// </summary>
        public List<LngResourceItem> Items;             // The collection of item in the ressource 

        /// <summary>
        /// NoInlining keeps each member as its own call frame, so it shows by name in stack traces
        /// and logged call sites.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateCultureInfo(String filePath)
        {
            // The culture comes from the language code, else from a file named after it ("de-DE.xml").
            string name = string.IsNullOrEmpty(LanguageCode) ? System.IO.Path.GetFileNameWithoutExtension(filePath ?? "") : LanguageCode;
            try
            {
                culture = CultureInfo.GetCultureInfo(name);
            }
            catch (CultureNotFoundException)
            {
                culture = CultureInfo.InvariantCulture;
            }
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
            this.displayName = displayName;
            LanguageCode = file.CultureCode;
            Items = file.Items;
            updateCultureInfo(filePath);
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
            // The items follow the reference: texts no longer in it go, new ones come untranslated,
            // and a changed reference text makes the translation obsolete.
            var reference = referenceEnglish.Items.Concat(additionalItems ?? new LngResourceItem[0]).ToList();
            Items.RemoveAll(item => !reference.Any(r => r.Section == item.Section && r.ID == item.ID));
            foreach (var r in reference)
            {
                var item = Items.FirstOrDefault(i => i.Section == r.Section && i.ID == r.ID);
                if (item != null)
                    item.RefText = r.RefText;
                else
                    Items.Add(new LngResourceItem(r.Section, r.ID, r.RefText) { LocalText = "" });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LngResource LoadFromFile(String filePath)
        {
            return new LngResource(new LanguageFile(filePath));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LngResource CreateEmpty()
        {
            return new LngResource();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LngResource CreateNew(LngResource referenceEnglish, LngResourceItem[] additionalItems)
        {
            var resource = new LngResource();
            resource.Update(referenceEnglish, additionalItems);
            return resource;
        }

        /// <summary>
        /// The reference English read from a file, with the additional items appended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LngResource LoadReferenceEnglish(string refFilePath, LngResourceItem[] additionalItems)
        {
            var resource = LoadFromFile(refFilePath);
            resource.isReferenceEnglish = true;
            if (additionalItems != null)
                resource.Items.AddRange(additionalItems);
            return resource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToFile(String fileName)
        {
            LanguageFile.Save(fileName, LanguageCode, null, Items);
            filePath = fileName;
            this.fileName = System.IO.Path.GetFileName(fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNewItem(LngResourceItem item)
        {
            Items.Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNewItems(List<LngResourceItem> items)
        {
            Items.AddRange(items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return DisplayName;
        }

        public string FilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return filePath;
            }
        }
        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fileName;
            }
        }

        public string DisplayName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return displayName ?? Culture.DisplayName;
            }
        }
        public CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (culture == null)
                    updateCultureInfo(filePath);
                return culture;
            }
        }
        /// <summary>
        /// Items are counted when asked, so outside changes of Items are included.
        /// </summary>
        public Int32 Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Items.Count;
            }
        }
        public Int32 TranslatedCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return translatedCount = Items.Count(i => i.TranslationState == LngResourceItem.TranslationStates.Translated);
            }
        }
        public Int32 UntranslateCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return untranslateCount = Items.Count(i => i.TranslationState == LngResourceItem.TranslationStates.Untranslated);
            }
        }
        public Int32 ObsoleteCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return obsoleteCount = Items.Count(i => i.TranslationState == LngResourceItem.TranslationStates.Obsolete);
            }
        }

        public Boolean IsCompleteTranslated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return UntranslateCount == 0 && ObsoleteCount == 0;
            }
        }
        public Boolean IsReferenceEnglish
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isReferenceEnglish;
            }
        }

        /// <summary>
        /// Resources sort by their display name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CompareTo(LngResource other)
        {
            return string.Compare(DisplayName, other?.DisplayName, StringComparison.CurrentCulture);
        }
    }
}
