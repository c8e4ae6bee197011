/*
 * Recognises subscription-renewal licence codes by their leading "FJ" plus separator, and strips
 * that prefix while leaving other codes unchanged.
 */
using System;
using WpfLicDialog.ViewModel;

namespace WpfLicDialog.Helpers
{
    internal static class LicenceCodeFormatter
    {
        public static bool IsSubscriptionRenew(string licenceCode)
        {
            if (String.IsNullOrEmpty(licenceCode))
                return false;

            // With the separator "-" the prefix is "FJ-", and the comparison is case-sensitive, so
            // a code starting "fj-" is not a renewal code.
            if (!licenceCode.StartsWith("FJ" +
                BaseViewModel.codeSeparator))
                return false;

            return true;
        }

        public static string RemoveSubscriptionRenewPrefix(string licenceCode)
        {
            // Null and empty input both give an empty string rather than null.
            if (String.IsNullOrEmpty(licenceCode))
                return String.Empty;

            if (IsSubscriptionRenew(licenceCode))
            {
                // This is Licence Renew Activate Code,
                // shortening to character after "FJ-"
                string renewPrefix =
                    "FJ" +
                    BaseViewModel.codeSeparator;

                // For "FJ-ABC12" the prefix length is 3, giving "ABC12".
                return
                    licenceCode.Substring(renewPrefix.Length);
            }

            return licenceCode;
        }
    }
}
