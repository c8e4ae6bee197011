/*
 * Describes one selectable language by a name and a display name, both fixed at construction, plus
 * a changeable IsLocal flag.
 */
namespace PrintManager.ViewModel
{
    internal class LanguageItem
    {
        #region Persistents
        private readonly string name;
        private readonly string displayName;
        private bool isLocal;
        #endregion

        #region Constructors
        public LanguageItem(string name, string displayName, bool isLocal)
        {
            this.name = name;
            this.displayName = displayName;
            this.isLocal = isLocal;
        }
        #endregion

        #region Public Propeties
        public string Name
        {
            get { return name; }
        }

        public string DisplayName
        {
            get { return displayName; }
        }

        public bool IsLocal
        {
            get { return isLocal; }
            set { isLocal = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Ordinal, case-sensitive comparison with the stored name: "cs" matches "cs" but not "CS".
        /// </summary>
        public bool Is(string name)
        {
            return this.name == name;
        }
        public override string ToString()
        {
            // For name "cs" and display name "Czech" this gives "cs, Czech".
            return string.Concat(name, ", ", displayName);
        }
        #endregion

    }
}
