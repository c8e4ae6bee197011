/*
 * Opens a page either in an in-app browser window or with the system's default handler, chosen by
 * an app-config flag. Open first appends the user token from application settings as a query
 * parameter. Two properties look up localized texts for reporting a failed link.
 */
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Media.Animation;
using NLog;
using MelnoLia.Settings;
using MelnoLia.Settings.SettingsComponent;
using MelnoLia.WPF.AppConfigTools;
using MelnoLia.WPF.UserWindows;
using PrintManager.Model.Environment;
using PrintManager.ViewModel;

namespace PrintManager.HelperClasses
{
    internal static class WebGoService
    {
        private static string UserToken
        {
            get
            {
                return DefaultApplicationSettings.Instance.UserToken;
            }
        }

        public static void Open(string linkRefNameOrUrl)
        {
            Open(linkRefNameOrUrl, string.Empty);
        }

        public static void Open(string linkRefNameOrUrl, string extraParams)
        {
            // No separator or encoding is added. Base "page", token "T" and extras "&lang=en" give
            // "page?userToken=T&lang=en", so extras must start with their own ampersand.
            string url = string.Format("{0}?userToken={1}{2}", linkRefNameOrUrl, UserToken, extraParams);
            OpenWebBrowser(url);
        }

        public static void OpenWebBrowser(string url, string displayLink = null)
        {
            // A missing key or a value that bool.TryParse rejects both mean false. Only "true", in
            // any letter case, turns on the in-app browser.
            if (!AppConfigTools.TryGetStringValue("InternalBrowserActived", out string internalBrowserActived))
            {
                internalBrowserActived = false.ToString();
            }

            if (!bool.TryParse(internalBrowserActived, out bool internalBrowserActivedBool))
            {
                internalBrowserActivedBool = false;
            }

            if (internalBrowserActivedBool)
            {
                WebBrowserWindow.OpenBrowser(displayLink, url);
            }
            else
            {
                System.Diagnostics.Process.Start(url);
            }
        }

        public static string OpenLinkFailedFormatString
        {
            // TryFindResource returns null instead of throwing when the key is absent.
            get { return Application.Current.TryFindResource("OpenLinkFailed_FormatString").ToStringOrNull(); }
        }

        public static string OpenLinkFailedTitleString
        {
            get { return Application.Current.TryFindResource("OpenLinkFailed_TitleString").ToStringOrNull(); }
        }
    }
}
