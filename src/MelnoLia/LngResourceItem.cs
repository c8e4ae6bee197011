/*
 * Holds one translatable entry: a section and id, the reference English text, the local
 * translation, the reference text that translation was made against, and a timestamp string.
 * TranslationState compares those texts to classify the entry, and ResultText uses that state to
 * choose between the translation and the reference. Items sort by section plus id and compare
 * equal on section, id and reference text.
 */
using System;

namespace MelnoLia
{
    internal class LngResourceItem : IComparable<LngResourceItem>, IEquatable<LngResourceItem>
    {
        private string section;
        private string id;
        private string refText;
        private string localText;
        private string localRefText;
        private string localTimestamp;

        public enum TranslationStates
        {
            Untranslated,
            Translated,
            Obsolete,
            Deleted
        }

        #region public
        /// <summary>
        /// Starts the translation as a copy of refText with localRefText unset, so a new item
        /// reports Translated, not Untranslated.
        /// </summary>
        public LngResourceItem(string section, string id, string refText)
        {
            this.section = section;
            this.id = id;
            this.refText = refText;
            this.localText = refText;
            this.localTimestamp = "0";
        }

        /// <summary>
        /// The localRefText placeholder "localRefText" differs from the refText placeholder
        /// "refText", so this item reports Obsolete.
        /// </summary>
        public LngResourceItem()
        {
            this.section = "";
            this.id = "";
            this.refText = "refText";
            this.localText = "localText";
            this.localRefText = "localRefText";
            this.localTimestamp = "0";
        }

        #endregion

        #region properties
        public string Section
        {
            set { this.section = value; }
            get { return this.section; }
        }

        public string ID
        {
            set { this.id = value; }
            get { return this.id; }
        }

        public string LocalText
        {
            set { this.localText = value; }
            get { return this.localText; }
        }

        public string LocalRefText
        {
            set { this.localRefText = value; }
            get { return this.localRefText; }
        }

        public string LocalTimestamp
        {
            get { return this.localTimestamp; }
            internal set { this.localTimestamp = value; }
        }
        public string RefText
        {
            set { this.refText = value; }
            get { return this.refText; }
        }

        /// <summary>
        /// Joins the upper-cased section and id, the same string Lng.calcHash hashes.
        /// </summary>
        public string HashID
        {
            get
            {
                return Section.ToUpper() + ID.ToUpper();
            }
        }

        /// <summary>
        /// Empty LocalText means Untranslated. Otherwise a null localRefText, or one equal to
        /// RefText, means Translated, and any other value means Obsolete. Deleted is never returned
        /// here, and a null LocalText is not empty, so it does not count as Untranslated.
        /// </summary>
        public TranslationStates TranslationState
        {
            get
            {
                if (this.LocalText == "")
                {
                    return TranslationStates.Untranslated;
                }
                else if (this.localRefText == null)
                {
                    return TranslationStates.Translated;
                }
                else if (this.localRefText == this.RefText)
                {
                    return TranslationStates.Translated;
                }
                else
                {
                    return TranslationStates.Obsolete;
                }
            }
        }

        public string TranslationStateAsString
        {
            get
            {
                return this.TranslationState.ToString("F");
            }
        }

        public string LocalTextValidationAsString
        {
            get
            {
                return "OK";
            }
        }

        /// <summary>
        /// Falls back to the reference text only when the item is Untranslated; Obsolete items
        /// still show their outdated translation.
        /// </summary>
        public string ResultText
        {
            get
            {
                if (TranslationState == TranslationStates.Untranslated)
                {
                    return RefText;
                }

                return LocalText;
            }
        }
        #endregion

        public override string ToString()
        {
            return this.section + "\n" + this.id + "\n" + this.localText + "\n--" + this.TranslationStateAsString + this.LocalTextValidationAsString + "\n--" + this.refText + "\n----";
        }




        #region IComparable<LngResourceItem> member
        /// <summary>
        /// Compares the concatenated strings with culture-sensitive comparison, so section "a" with
        /// id "bc" equals section "ab" with id "c".
        /// </summary>
        public int CompareTo(LngResourceItem other)
        {
            return (this.section + this.id).CompareTo(other.section + other.id);
        }
        #endregion

        #region IEquatable<LngResourceItem> member
        /// <summary>
        /// Ignores the local texts and the timestamp; a null argument throws.
        /// </summary>
        public bool Equals(LngResourceItem other)
        {
            return this.id == other.id && this.refText == other.refText && this.section == other.section;
        }
        #endregion

        #region Internal members
        public void SetLocalTimestamp(string timestamp)
        {
            this.localTimestamp = timestamp;
        }
        #endregion
    }
}
