using System.ComponentModel;

namespace PrintManager.Helpers
{
    public static class Consts
    {
        /// <summary>Marks the base type name of a media fed from the sheet tray.</summary>
        public const string KEY_SHEET = "Sheet";
    }

    public static class EnvironmentHelper
    {
        /// <summary>True while a designer hosts the code rather than the running program.</summary>
        public static bool IsDesignMode => LicenseManager.UsageMode == LicenseUsageMode.Designtime;
    }
}
