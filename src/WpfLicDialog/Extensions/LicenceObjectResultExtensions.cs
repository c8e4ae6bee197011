/*
 * Maps a licence Result to a short English label for display, with a fallback text for any value
 * not listed.
 */
using static LicenceEngine.LicenceObject;

namespace WpfLicDialog.Extensions
{
    internal static class LicenceObjectResultExtensions
    {
        public static string GetDescription(this Result result)
        {
            switch (result)
            {
                case Result.NoErr: return "OK";
                case Result.NotEnoughTimePenetrated: return "Not Enough Time Penetrated";
                case Result.LicenceAlreadyExists: return "Licence Already Exists";
                case Result.InvalidActivationCode: return "Invalid Activation Code";
                case Result.ImagesMissing: return "Images Are Missing";
                // Any Result without its own case lands here, including undefined numeric values
                // cast to Result.
                default: return "Unknown Error";
            }
        }
    }
}
