namespace PrintManager.Resources
{
    /// <summary>
    /// Texts of the format settings (English). A translation in the program's language resources,
    /// under the same name, takes their place.
    /// </summary>
    internal static class Resources
    {
        private static string text(string key, string english)
        {
            string translated = Model.Settings.SetLanguageDictionary.FindResource(key);
            return translated == key ? english : translated;
        }

        public static string ErrMsg_ImportFileTitle => text(nameof(ErrMsg_ImportFileTitle), "Select a file");
        public static string ErrMsg_FormatNameEmptyOrInvalid => text(nameof(ErrMsg_FormatNameEmptyOrInvalid), "The format name is empty or not valid.");
        public static string ErrMsg_FormatTypeUnknown => text(nameof(ErrMsg_FormatTypeUnknown), "The format type is not supported.");
        public static string ErrMsg_InvalidDpiValue => text(nameof(ErrMsg_InvalidDpiValue), "The resolution is not valid.");
        public static string ErrMsg_CorrectInformation => text(nameof(ErrMsg_CorrectInformation), "Please correct the information.");
        public static string Spooler_DpiListEmpty => text(nameof(Spooler_DpiListEmpty), "The printer reports no resolution.");

        public static string Format_Adjustment => text(nameof(Format_Adjustment), "Adjustment");
        public static string Format_BaseFormatSize => text(nameof(Format_BaseFormatSize), "Base size: {0}");
        public static string Format_BasicFormat => text(nameof(Format_BasicFormat), "Basic format");
        public static string Format_Border => text(nameof(Format_Border), "Border");
        public static string Format_CitizenPanorama => text(nameof(Format_CitizenPanorama), "Panorama");
        public static string Format_CitizenPanoramaGapShow => text(nameof(Format_CitizenPanoramaGapShow), "Gap at {0} dpi, minimum {1}");
        public static string Format_FormatSize => text(nameof(Format_FormatSize), "Format size");
        public static string Format_Frameless => text(nameof(Format_Frameless), "Frameless");
        public static string Format_Layout => text(nameof(Format_Layout), "Layout");
        public static string Format_LeaveWithoutSavingMessage => text(nameof(Format_LeaveWithoutSavingMessage), "Changes were not saved.");
        public static string Format_LeaveWithoutSavingQuestion => text(nameof(Format_LeaveWithoutSavingQuestion), "Leave without saving?");
        public static string Format_Location => text(nameof(Format_Location), "Location");
        public static string Format_Name => text(nameof(Format_Name), "Name");
        public static string Format_Normal => text(nameof(Format_Normal), "Normal");
        public static string Format_PanoramaCitizenFormatNeeded => text(nameof(Format_PanoramaCitizenFormatNeeded), "The panorama needs a panorama format of the printer.");
        public static string Format_Panorama_Gap => text(nameof(Format_Panorama_Gap), "Gap");
        public static string Format_Panorama_Overlay => text(nameof(Format_Panorama_Overlay), "Overlay");
        public static string Format_Panorama_Type => text(nameof(Format_Panorama_Type), "Panorama type");
        public static string Format_PositionAdjustment => text(nameof(Format_PositionAdjustment), "Position: ");
        public static string Format_PrinterProperties => text(nameof(Format_PrinterProperties), "Printer properties");
        public static string Format_PrintingResolution => text(nameof(Format_PrintingResolution), "Resolution: {0}");
        public static string Format_RealFormatName => text(nameof(Format_RealFormatName), "Printer format: ");
        public static string Format_RealImageSize => text(nameof(Format_RealImageSize), "Image size: {0}");
        public static string Format_RealSize => text(nameof(Format_RealSize), "Real size");
        public static string Format_Resolution => text(nameof(Format_Resolution), "Resolution");
        public static string Format_Size => text(nameof(Format_Size), "Size");
        public static string Format_SizeAdjustment => text(nameof(Format_SizeAdjustment), "Size: ");
        public static string Format_Title => text(nameof(Format_Title), "Format");
        public static string Format_Type => text(nameof(Format_Type), "Format type");
        public static string FormatCfg_CalibrateButton => text(nameof(FormatCfg_CalibrateButton), "Calibrate");
        public static string ThumbnailCount => text(nameof(ThumbnailCount), "Thumbnails");

        public static string RemoveFormat_MsgTxt => text(nameof(RemoveFormat_MsgTxt), "Remove this format?");
        public static string RemoveFormat_MsgTitle => text(nameof(RemoveFormat_MsgTitle), "Remove format");
        public static string RemoveFrame_MsgTxt => text(nameof(RemoveFrame_MsgTxt), "Remove this frame?");
        public static string RemoveFrame_MsgTitle => text(nameof(RemoveFrame_MsgTitle), "Remove frame");
        public static string Media_Title => text(nameof(Media_Title), "Media");
        public static string Printer_PropertiesTitle => text(nameof(Printer_PropertiesTitle), "Properties");
        public static string PngMask_Title => text(nameof(PngMask_Title), "Foreground mask");
        public static string PngMask_Info => text(nameof(PngMask_Info), "A PNG image whose transparent fields take the photos.");
        public static string PngMask_ContentLimit => text(nameof(PngMask_ContentLimit), "Fields beyond the mask limit are not used.");
        public static string DpiList_Dpi => text(nameof(DpiList_Dpi), "Resolution (dpi)");
        public static string Colon => ":";
    }
}
