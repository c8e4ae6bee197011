using System.Diagnostics;
using System.Windows.Media;

namespace PrintManager.Logic
{
    /// <summary>
    /// Small helpers of the views: opening a link and writing a colour as text.
    /// </summary>
    internal static class Utils
    {
        /// <summary>
        /// Opens the url with the shell; an empty url is ignored.
        /// </summary>
        public static void RunUrl(string url)
        {
            if (!string.IsNullOrWhiteSpace(url))
                Process.Start(url);
        }

        /// <summary>
        /// The colour as #AARRGGBB, the form ColorConverter reads back.
        /// </summary>
        public static string ColorToString(Color color)
        {
            return color.ToString();
        }
    }
}
