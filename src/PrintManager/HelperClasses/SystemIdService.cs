using System;

namespace PrintManager.HelperClasses
{
    /// <summary>
    /// Id of this installation for the CALROREX service: made once and kept in the user settings.
    /// </summary>
    internal static class SystemIdService
    {
        public static string GenerateSystemId()
        {
            var settings = Properties.Settings.Default;
            if (string.IsNullOrEmpty(settings.CalrorexInstallationGuid))
            {
                settings.CalrorexInstallationGuid = Guid.NewGuid().ToString();
                settings.Save();
            }
            return settings.CalrorexInstallationGuid;
        }
    }
}
