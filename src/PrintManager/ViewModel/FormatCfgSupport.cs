using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using MahApps.Metro.Controls.Dialogs;
using MelnoLia.Units;
using PrintManager.HelperClasses;
using PrintManager.Model;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// Requests the format editor sends to the program's messenger.
    /// </summary>
    internal enum MsgTokens
    {
        RemoveFormat,
        ShowPropertiesWindow,
        Calibrate
    }

    /// <summary>
    /// Helpers of the format editor: texts, confirmations and the panorama margin.
    /// </summary>
    internal class Util
    {
        public static Util Instance { get; } = new Util();

        /// <summary>
        /// A value for display; an empty value shows as "-".
        /// </summary>
        public string FormatOutputValue(string value)
        {
            return string.IsNullOrEmpty(value) ? "-" : value;
        }

        /// <summary>
        /// The smallest gap (mm) between panorama parts: the Citizen margin on both sides of the
        /// overlap.
        /// </summary>
        public decimal CalcPanoramaMinimumMargin(int overlay)
        {
            return Math.Max(0, overlay) + 2 * FormatCfg.CITIZEN_MARGIN_SIZE;
        }

        /// <summary>
        /// Starts the task, which asks the user and acts on the answer, without waiting for it.
        /// </summary>
        public void StartAppProgressAndMessage(Task<MessageDialogResult> task, object progress)
        {
            task.Start();
        }

        /// <summary>
        /// Asks the user through the main window's message dialog; the result completes with the
        /// chosen button.
        /// </summary>
        public TaskCompletionSource<MessageDialogResult> ShowConfirmDialog(string message, string title)
        {
            var result = new TaskCompletionSource<MessageDialogResult>();
            var dialog = new ShowMessageDialogMessage<MessageDialogResult>(title, message, "OK", "Cancel", null, r => result.TrySetResult(r));
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null)
                result.TrySetResult(MessageDialogResult.Negative);
            else
                dispatcher.BeginInvoke(new Action(() => Messenger.Default.Send(dialog)));
            return result;
        }

        public string GetTranslation(string key)
        {
            return Model.Settings.SetLanguageDictionary.FindResource(key);
        }
    }

    /// <summary>
    /// What the format editor shows of a format.
    /// </summary>
    internal static class FormatCfgExtensions
    {
        public static string GetRealFormatNameBySettings(this FormatCfg cfg, FormatType type, CitizenPanoramaTypes panoramaType, int overlay)
        {
            return cfg.RealSizeInfo;
        }

        public static string GetPropertiesPrintingResolution(this FormatCfg cfg, decimal dpi)
        {
            return dpi.ToString("0", CultureInfo.CurrentCulture) + " dpi";
        }

        public static string CreateAdjustmentPositionString(this FormatCfg cfg)
        {
            return cfg.PositionAdjustment.ToString();
        }

        public static string CreateAdjustmentSizeString(this FormatCfg cfg)
        {
            return cfg.SizeAdjustment.ToString();
        }

        /// <summary>
        /// The format's size in pixels at dpi.
        /// </summary>
        public static string CalcBaseSizeInPixels(this FormatCfg cfg, int dpi, FormatType type, CitizenPanoramaTypes panoramaType, int overlay)
        {
            return cfg.CorrectedSize.ConvertTo(Unit.Pixels(dpi)).ToString(0);
        }

        /// <summary>
        /// The printed image's size in pixels at dpi: the panorama size for panorama formats.
        /// </summary>
        public static string CalcRealImageSizeInPixels(this FormatCfg cfg, int dpi, FormatType type, CitizenPanoramaTypes panoramaType, int overlay)
        {
            var size = type == FormatType.PanoramaCitizenCX02 ? cfg.PanoramaCitizenFormatSize : cfg.CorrectedSize;
            return size.ConvertTo(Unit.Pixels(dpi)).ToString(0);
        }

        public static string GetFormatDisplayInfoString(this FormatCfg cfg)
        {
            return cfg.Type.ToString();
        }

        public static string GetPngMaskName(this FormatCfg cfg)
        {
            return Path.GetFileName(cfg.PngMaskPath);
        }

        /// <summary>
        /// Frees the format's frame images.
        /// </summary>
        public static void Dispose(this FormatCfg cfg)
        {
            cfg.LandscapeFrame?.Dispose();
            cfg.PortraitFrame?.Dispose();
        }

        /// <summary>
        /// The custom size (mm) with a new width or height typed by the user; a text that is not a
        /// number keeps that side.
        /// </summary>
        public static UnitSize? WithCustomSize(this FormatCfg cfg, string width, string height)
        {
            var size = cfg.CustomFormatSize?.ConvertTo(Unit.Mm) ?? UnitSize.ZeroMM();
            decimal w = size.Width.Value, h = size.Height.Value;
            if (decimal.TryParse(width, NumberStyles.Number, CultureInfo.CurrentCulture, out var newWidth))
                w = newWidth;
            if (decimal.TryParse(height, NumberStyles.Number, CultureInfo.CurrentCulture, out var newHeight))
                h = newHeight;
            return new UnitSize(w, h, Unit.Mm);
        }
    }
}
