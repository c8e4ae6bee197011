/*
 * Lists the configured media that have a destination path as format rows for a view of a
 * file-writing printer. Each row carries the translated Name and Path captions. The caption and
 * heading strings are translated texts with environment variables expanded.
 */
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MelnoLia.MvvmLight.Observable;
using System.Collections.Generic;
using System;
using MelnoLia.SDKPrinters;
using PrintManager.Model;
using System.Collections.ObjectModel;
using System.Windows;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// the view model of the generic file printer
    /// </summary>
    class GenericFilePrinterViewModel : PrinterViewModel
    {
        #region Constructors

        /// <summary>
        /// Usa SDKPrinters with GenericFile Variant
        /// </summary>
        /// <param name="printerSdk">Printer from SDKPrinters with GenericFile
        /// Variant</param>

        public GenericFilePrinterViewModel(Printer printerSdk) : base(printerSdk)
        {
        }

        /// <summary>
        /// usa PrinterCfg with card information
        /// </summary>
        /// <param name="cfg">printer cfg with card information</param>
        [GalaSoft.MvvmLight.Ioc.PreferredConstructor]
        public GenericFilePrinterViewModel(PrinterCfg cfg) : base(cfg)
        {
        }
        #endregion

        #region CustomViewModel

        #region Fields

        /// <summary>
        /// A single collection instance is kept and refilled on every read of Formats, so a binding
        /// always holds the same object.
        /// </summary>
        private readonly ObservableCollection<GenericFormatInfo> formats = new ObservableCollection<GenericFormatInfo>();

        #endregion

        #region Properties

        /// <summary>
        /// One row per media entry. The captions are copied into each row so a row template can
        /// show them without reaching back to the view model.
        /// </summary>
        public class GenericFormatInfo
        {

            public GenericFormatInfo(string name, string destPath, string nameStr, string pathStr)
            {
                Name = name;
                DestPath = destPath;
                NameString = nameStr;
                PathString = pathStr;
            }

            public string Name { get; set; }

            public string DestPath { get; set; }

            public string NameString { get; set; }

            public string PathString { get; set; }
        }

        [DependsOn("PrinterCfg.Medias")]
        public ObservableCollection<GenericFormatInfo> Formats
        {
            get
            {
                // Clearing and refilling raises Reset and Add change notifications on each read,
                // even when the media list has not changed.
                this.formats.Clear();

                // Entries with a null DestinationPath are left out, but an empty path is kept. The
                // query is deferred, so Count() and the loop each run it once. No matches leave
                // the collection empty.
                IEnumerable<MediaCfg> medias = this.PrinterCfg.Medias.Where(m => m.DestinationPath != null);
                if (medias.Count() > 0)
                {
                    foreach (MediaCfg media in medias)
                    {
                        this.formats.Add(new GenericFormatInfo(media.Name, media.DestinationPath, this.NameString, this.PathString));
                    }
                }

                return this.formats;
            }
        }

        public String DefinedFormatsString
        {
            get
            {
                // Environment-variable names written as %NAME% in the translated text are replaced
                // by their values. Names that are not defined stay as written.
                return Environment.ExpandEnvironmentVariables(PrintManager.Properties.Translations.Default.GenericFilePrinterUI_DefinedFormatsText);
            }
        }

        public String NoDefinedFormatsString
        {
            get
            {
                return Environment.ExpandEnvironmentVariables(PrintManager.Properties.Translations.Default.GenericFilePrinterUI_NoDefinedFormatsText);
            }
        }

        public String NameString
        {
            get
            {
                return Environment.ExpandEnvironmentVariables(PrintManager.Properties.Translations.Default.GenericFilePrinterUI_NameText);
            }
        }

        public String PathString
        {
            get
            {
                return Environment.ExpandEnvironmentVariables(PrintManager.Properties.Translations.Default.GenericFilePrinterUI_PathText);
            }
        }

        #endregion

        #endregion
    }
}
