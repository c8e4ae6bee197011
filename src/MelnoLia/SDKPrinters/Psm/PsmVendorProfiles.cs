/*
 * Declares the two vendor profiles, Epson and Fuji, as shared static instances built once at type
 * initialization, plus a directory lookup for a profile.
 */
using MelnoLia.SDKPrinters.Enums;
using MelnoLia.SDKPrinters.Fuji;

namespace MelnoLia.SDKPrinters.Psm
{
    internal static class PsmVendorProfiles
    {
        /// <summary>
        /// The object initializer sets only the three failure states; Fuji's adds
        /// InitializeAfterOpen and InitializeFlag.
        /// </summary>
        public static readonly PsmVendorProfile Epson = new PsmVendorProfile(
            string.Empty,
            new string[] { string.Empty, string.Empty },
            string.Empty,
            () => null)
        {
            SdkNotFoundState = PrinterState.PS277_EpsonSdkNotFound,
            SdkInitErrorState = PrinterState.PS278_EpsonSdkInitError,
            PrinterNotAvailableState = PrinterState.PS279_EpsonPrinterNotAvailable
        };

        /// <summary>
        /// Its path delegate, like Epson's, returns null when invoked.
        /// </summary>
        public static readonly PsmVendorProfile Fuji = new PsmVendorProfile(
            string.Empty,
            new string[] { string.Empty, string.Empty },
            string.Empty,
            () => null)
        {
            InitializeAfterOpen = true,
            InitializeFlag = 128,
            SdkNotFoundState = PrinterState.PS281_FujiSdkNotFound,
            SdkInitErrorState = PrinterState.PS282_FujiSdkInitError,
            PrinterNotAvailableState = PrinterState.PS283_FujiPrinterNotAvailable
        };

        /// <summary>
        /// Returns null for any profile, including null.
        /// </summary>
        public static string DefaultDirectory(PsmVendorProfile profile)
        {
            return null;
        }
    }
}
