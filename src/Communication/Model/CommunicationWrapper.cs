using Communication.Helpers;

namespace Communication.Model
{
    /// <summary>
    /// Builds Base64-encoded licence requests and decodes the server's answers, with Commands
    /// naming each request type.
    /// </summary>
    internal static class CommunicationWrapper
    {
        #region Commands

        /// <summary>
        /// Values are explicit: administration commands start at 1 and licence commands at 0x1001,
        /// and the members after each count up. Inserting a member in the middle shifts the code of
        /// every member after it.
        /// </summary>
        public enum Commands
        {
            CheckServer = 1,
            PingMethod,

            /// <summary>
            /// The following members are therefore LicGetAddressData = 0x1002 through
            /// LicUpgradeLicence = 0x1006.
            /// </summary>
            LicActivateLicence = 0x1001,
            LicGetAddressData,
            LicGetLicenceInfo,
            LicRenewLicence,
            LicUninstallLicence,
            LicUpgradeLicence,
        }
        #endregion

        #region Public Static Methods
        /// <summary>
        /// ActivateLicense
        /// </summary>
        /// <param name="licenceCode">Licence code</param>
        /// <param name="addressData">ActivationAddressData</param>
        /// <param name="cultureName">CultureName to obtain localized error messages</param>
        /// <returns>Base64 encoded string</returns>
        public static string ActivateLicenseToBase64(string licenceCode, ActivationAddressData addressData, string cultureName)
        {
            return null;
        }
        /// <summary>
        /// Request to obtain AddressData
        /// </summary>
        /// <param name="licenceCode">Licence code</param>
        /// <param name="cultureName">CultureName to obtain localized error messages</param>
        /// <returns>AddressData Base64</returns>
        public static string GetAddressDataToBase64(string licenceCode, string cultureName)
        {
            return null;
        }

        public static string GetLicenceInfoToBase64(string licenceCode, string cultureName)
        {
            return null;
        }

        /// <summary>
        /// Renew the license
        /// </summary>
        /// <param name="licenceCode">Licence code</param>
        /// <param name="renewalCode">Renewal code</param>
        /// <param name="cultureName">CultureName to obtain localized error messages</param>
        /// <returns>Base64 encoded string</returns>
        public static string RenewLicenceToBase64(string licenceCode, string renewalCode, string cultureName)
        {
            return null;
        }

        /// <summary>
        /// Uninstall the license
        /// </summary>
        /// <param name="licenceCode">Licence code</param>
        /// <param name="uninstallCode">Uninstallation license code</param>
        /// <param name="cultureName">CultureName to obtain localized error messages</param>
        /// <returns>Base64 encoded string</returns>
        public static string UninstallLicenceToBase64(string licenceCode, string uninstallCode, string cultureName)
        {
            return null;
        }

        /// <summary>
        /// Upgrade the license
        /// </summary>
        /// <param name="licenceCode">Licence code</param>
        /// <param name="upgradeSerialNumber">Upgrade license code</param>
        /// <param name="cultureName">CultureName to obtain localized error messages</param>
        /// <returns>Base64 encoded string</returns>
        public static string UpgradeLicenceToBase64(string licenceCode, string upgradeSerialNumber, string cultureName)
        {
            return null;
        }
        #endregion

        #region Administration methods
        public static string CheckServerAvailabilityToBase64()
        {
            return null;
        }
        #endregion

        #region Public Static Methods
        /// <summary>
        /// expectAnswer names the command whose answer the caller expects, which picks the type
        /// that is decoded.
        /// </summary>
        public static object Decode(string base64Source, Commands expectAnswer)
        {
            return null;
        }
        #endregion
    }
}
