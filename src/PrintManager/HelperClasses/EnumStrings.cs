namespace PrintManager.HelperClasses
{
    /// <summary>
    /// Texts of the model's enum members, looked up by key through LocalizedDescription.
    /// </summary>
    public class EnumStrings
    {
        public static string CitizenPanorama_x2_WithSpace => "x2 (with 3mm space)";
        public static string CitizenPanorama_x3_WithSpace => "x3 (with 3mm space)";
        public static string CitizenPanorama_x2 => "x2";
        public static string CitizenPanorama_x3 => "x3";
        public static string FormatTypeStandard => "Standard";
        public static string FormatTypePanoramaCitizenCX02 => "Panorama (Citizen CX-02)";
        public static string FormatTypeDynamic => "Dynamic";
        public static string FormatTypeVirtualFile => "Virtual file";
        public static string FormatTypeIndex => "Index";
        public static string IccIntentPreceptual => "Perceptual";
        public static string IccIntentRelativeColorimetric => "Relative colorimetric";
        public static string IccIntentSaturation => "Saturation";
        public static string IccIntentAbsoluteColorimetric => "Absolute colorimetric";
        public static string IccManagementTypeDisabled => "Disabled";
        public static string IccManagementTypePrinterManagesColors => "Printer manages colors";
        public static string IccManagementTypeThisSoftwareManagesColors => "This software manages colors";
        public static string LayoutLocationTypes_Center => "Center";
        public static string LayoutLocationTypes_LeftTopCorner => "Left top corner";
        public static string LayoutType_FitToPage => "Fit to page";
        public static string LayoutType_Custom => "Custom";
        public static string MediaTypeBuildIn => "Built-in";
        public static string MediaTypeCustom => "Custom";
    }
}
