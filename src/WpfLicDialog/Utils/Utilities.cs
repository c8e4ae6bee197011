using System;
using System.Globalization;
using System.Net.NetworkInformation;
using MelnoLia.MvvmLight.OS;
using WpfLicDialog.Properties;

namespace WpfLicDialog.Utils
{
    /// <summary>
    /// Texts and host actions of the licence dialogs.
    /// </summary>
    internal static class Utilities
    {
        /// <summary>
        /// The text of a resource value; a missing resource gives an empty text.
        /// </summary>
        internal static string GetResourceText(string resourceValue)
        {
            return resourceValue ?? string.Empty;
        }

        /// <summary>
        /// Joins the lines of a text into one line.
        /// </summary>
        internal static string NormalizeText(string text)
        {
            return string.Join(" ", (text ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)).Trim();
        }

        internal static bool CheckInternetConnection()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// Opens the mail program with a message to the support address.
        /// </summary>
        internal static void SendMessageToSupport(string address, string body)
        {
            ProcessOS.StartProcess(address + (address.Contains("?") ? "&" : "?") + "body=" + Uri.EscapeDataString(body ?? string.Empty));
        }
    }

    /// <summary>
    /// Texts of the deactivation window, read from the resources.
    /// </summary>
    internal static class StringHelpers
    {
        internal static string GetString(string key)
        {
            return Resources.ResourceManager.GetString(key, Resources.Culture) ?? key;
        }

        internal static string GetCurrentAppLanguage()
        {
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        }

        /// <summary>
        /// A value of the licence object as it is shown; protected values are not decoded.
        /// </summary>
        internal static string acm(this string value)
        {
            return value;
        }
    }

    /// <summary>
    /// Build switch: subscription-renewal mode and dongle-key support of the activation window.
    /// </summary>
    internal static class Switches
    {
        internal static bool LE = false;
    }

    internal enum BuyLinkOption
    {
        PurchaseUrlPath,
        SpecialOfferPurchaseUrlPath,
    }

    /// <summary>
    /// Fixed values and texts of the subscription renewal window.
    /// </summary>
    internal static class Constants
    {
        internal const string URL_REMOTE_SUPPORT_EXE_FILE = Helpers.RemoteSupportHelper.RemoteSupportConsoleFileName;
        internal const string MAILTO_SUPPORT = "mailto:?subject=";
        internal const string TopValComposedStr = "{0}";
        internal static string NEW_SUBSCRIPTION_RENEWAL_MAIL_SUBJECT => Uri.EscapeDataString(GetString("subscriptionRenewalWindowRenewalTitle"));
        internal static string SubsDesc => GetString("subscriptionRenewalWindowSubscriptionInfo");
        internal static string SubscriptionRenewalWindowRenewingBonusInfo => GetString("subscriptionRenewalWindowRenewingBonusInfo");
        internal static string SubscriptionRenewalWindowRenewingLongTermBunosInfo => GetString("subscriptionRenewalWindowRenewingLongTermBonusInfo");
        internal static string SubscriptionRenewalWindowSubscriptionBelow90Days => GetString("subscriptionRenewalWindowSubscriptionBelow90Days");
        internal static string SubscriptionRenewalWindowSubscriptionExpired => GetString("subscriptionRenewalWindowSubscriptionExpired");

        private static string GetString(string key)
        {
            return StringHelpers.GetString(key);
        }
    }
}
