namespace PrintManager.HelperClasses
{
    /// <summary>
    /// Keys of the texts of the paper dialogs (the unknown-paper report and the MS format import);
    /// each key is its English text.
    /// </summary>
    internal static partial class Language
    {
        public const string SelectFormatView_OkButton = "OK";
        public const string SelectFormatView_CancelButton = "Cancel";
        public const string SelectFormatView_ImportFromMS = "Import from MS";
        public const string SelectFormatView_Code = "Code";
        public const string SelectFormatView_Size = "Size";
        public const string SelectFOrmatView_HeaderMS = "Unknown paper";
        public const string SelectFOrmatView_SourceText = "The printer reports a paper that is not in the paper catalog.";
        public const string SelectFOrmatView_ReplaceAlias = "The code is assigned to the catalog paper chosen below.";
        public const string SelectFOrmatView_AddButton = "Add";
        public const string SelectFOrmatView_Entry = "Catalog entry";
        public const string SelectFOrmatView_Source_MS = "Roll";
        public const string CassetteRoll_MS = "Cassette";
        public const string SelectFOrmatView_String_UnknownPaperName = "Enter the name of the paper.";
        public const string SelectFOrmatView_String_CatalogPaperLabel = "Catalog paper";
        public const string SelectFOrmatView_String_AssignLogCode = "Choose the catalog paper the code belongs to.";
        public const string SelectFOrmatView_String_ReplaceAliasFormat = "The code was assigned; it replaces the alias {0}.";
        public const string SelectFOrmatView_String_ConfigFolderNotFoundFormat = "The printer's configuration folder {0} was not found.";
        public const string SelectFOrmatView_String_CannotReadCatalog = "The paper catalog cannot be read.";
        public const string SelectFOrmatView_String_CatalogDamagedFormat = "The paper catalog {0} is damaged.";
        public const string SelectFOrmatView_String_AlreadyInCatalog = "The paper is already in the catalog.";
        public const string SelectFOrmatView_String_CatalogCreatedAndAdded = "The paper catalog was created and the paper added.";
        public const string SelectFOrmatView_String_PaperAdded = "The paper was added to the catalog.";
        public const string SelectFOrmatView_String_NoWritePermissionFormat = "No permission to write {0}.";
        public const string SelectFOrmatView_String_CannotSaveFormat = "The catalog cannot be saved: {0}";
        public const string SelectFOrmatView_String_LogCodeAssigned = "The code was assigned to the catalog paper.";
        public const string SelectFOrmatView_String_PaperNotInCatalogFileFormat = "The paper is not in the catalog file {0}.";
        public const string AddMSToCatalogView_Format = "Format";
        public const string AddMSToCatalogView_Source = "Source";
        public const string AddMSToCatalogView_Roll = "Roll";
        public const string AddMSToCatalogView_Code = "Code";
        public const string AddMSToCatalogView_Size = "Size";
        public const string AddMSToCatalogView_PaperName = "Paper name";
        public const string AddMSToCatalogView_PaperType = "Paper type";
        public const string AddMSToCatalogView_Entry = "Entry";
        public const string AddMSToCatalogView_Add = "Add to catalog";
        public const string AddMSToCatalogView_Close = "Close";
    }
}
