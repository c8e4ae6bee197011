namespace MelnoLia.SDKPrinters
{    
    /// <summary>
    /// Define the interfaz for file catalog to load media.
    /// </summary>
    public interface IFileMediaCatalog
    {
        /// <summary>
        /// Load catalog of supporting medias from file.
        /// </summary>
        /// <param name="filePath">Path of medias file</param>
        void LoadSupportedMediasFromFile(string filePath);

        /// <summary>
        /// Path of the medias file last loaded.
        /// </summary>
        string CatalogPath { get; }
    }
}
