namespace PrintManager.ViewModel
{
    /// <summary>
    /// Describes a group of waiting files in a hot folder: name, path, quantity and markup flag.
    /// </summary>
    internal class HotFolderInfoItem
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the path.
        /// </summary>
        /// <value>
        /// The path.
        /// </value>
        public string Path { get; set; }

        /// <summary>
        /// Gets the quantity of this folder.
        /// </summary>
        /// <value>
        /// The quantity.
        /// </value>
        public int Quantity { get; set; }

        /// <summary>
        /// Indicates if these files are flagged as markup.
        /// </summary>
        /// <value>
        /// <c>true</c> if markup; otherwise, <c>false</c>.
        /// </value>
        public bool Markup { get; set; } = true;

        /// <summary>
        /// Indicates that quantity should be shown.
        /// </summary>
        /// <value>
        /// <c>true</c> if [show quantity]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowQuantity => !Markup;

        /// <summary>
        /// Initializes a new instance of the <see cref="HotFolderInfoItem"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="path">The path.</param>
        /// <param name="quantity">The quantity.</param>
        /// <param name="markup">if set to <c>true</c> [markup].</param>
        public HotFolderInfoItem(string name, string path, int quantity, bool markup)
        {
            // The constructor argument overrides the Markup default of true, so the default
            // applies only if a caller sets properties directly.
            Name = name;
            Path = path;
            Quantity = quantity;
            // Markup also decides ShowQuantity: a markup group hides its count in the waiting
            // list.
            Markup = markup;
        }

        /// <summary>
        /// Returning Name lets lists that show the item without a template display its name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
