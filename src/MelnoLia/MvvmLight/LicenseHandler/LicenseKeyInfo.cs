namespace MelnoLia.LicenseHandler
{
    using System;

    public enum ProgramLicenseTypes
    {
        PROF_AVFIO,
        PROF_AVFIO_3YEARS,
    }

    /// <summary>
    /// What the caller knows of a subscription licence, handed to the renewal dialog.
    /// </summary>
    public class LicenseKeyInfo
    {
        public DateTime? ExpirationDate { get; set; }
        public bool HasExpired { get; set; }
        public ProgramLicenseTypes LicenseType { get; set; }
        public string RenewalUrl { get; set; }
    }
}
