using System;
using System.Linq;
using MelnoLia.SDKPrinters;
using PrintManager.Model;

namespace PrintManager.ViewModel
{
    internal static class CommonConst
    {
        /// <summary>
        /// Name of the custom media kept for paper the printer does not report.
        /// </summary>
        public const string UnknowPaper = "Unknown paper";
    }

    internal static class SelectMediaExtensions
    {
        /// <summary>
        /// Makes the printer media whose name starts the display name the current roll or sheet
        /// media; a display name without such a media changes nothing.
        /// </summary>
        public static void ChangeCurrentMedia(this PrinterCfg printer, string displayName, MediaSourceType source)
        {
            var media = printer.PrinterSdk?.SupportedMedias?.FirstOrDefault(m => m.Name != null && displayName != null
                && displayName.StartsWith(m.Name + " ", StringComparison.OrdinalIgnoreCase));
            if (media == null)
                return;

            if (source == MediaSourceType.Roll)
                printer.PrinterSdk.CurrentMedia = media;
            else
                printer.PrinterSdk.SheetCurrentMedia = media;
        }

        /// <summary>
        /// Gives the printer media the stored media's name.
        /// </summary>
        public static void Copy2Media(this MediaCfg mediaCfg, PrinterMedia media)
        {
            if (media != null)
                media.Name = mediaCfg.Name;
        }
    }
}

namespace PrintManager.ViewModel
{
    internal static class CfgHelper
    {
        /// <summary>
        /// The printers configured in the program's settings.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<PrinterCfg> GetPrintersFromCurrentGroups()
        {
            return ((App)System.Windows.Application.Current).settings.PrintersCfg;
        }
    }
}
