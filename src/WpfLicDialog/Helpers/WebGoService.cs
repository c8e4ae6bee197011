using System.Windows;
using System;
using System.Windows.Controls;

namespace WpfLicDialog.Helpers
{
    internal static class WebGoService
    {
        public static void Open(string linkRefNameOrURL)
        {
            Open(linkRefNameOrURL, null);
        }

        public static void Open(string linkRefNameOrURL, string extraParams)
        {
            string baseURL =
                "";

            if (String.IsNullOrEmpty(linkRefNameOrURL))
            {
                if (String.IsNullOrEmpty(extraParams))
                    linkRefNameOrURL = baseURL;
                else
                    linkRefNameOrURL = baseURL + extraParams;
            }
            else
            {
                if (String.IsNullOrEmpty(extraParams))
                    extraParams = String.Empty;

                string url = linkRefNameOrURL;

                // Any exception from opening the browser is caught and dropped, so callers never
                // see a failure.
                try
                {
                    if (url.ToUpper().StartsWith("HTTP"))
                    {
                        WebGoService.OpenWebBrowser(url);
                    }
                    else
                    {
                        WebGoService.OpenWebBrowser("http://" + url);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public static void OpenWebBrowser(string url, string displayLink = null)
        {
        }
    }
}
