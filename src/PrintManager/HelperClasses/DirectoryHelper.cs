using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.HelperClasses;
using System.Security.AccessControl;
using NLog;

namespace PrintManager.HelperClasses
{
    /// <summary>
    /// Static class to handle file naming problems
    /// </summary>
    static class DirectoryHelper
    {
        /// <summary>
        /// Public static mutable field, so one count is shared by every caller in the process.
        /// </summary>
        public static int successValids = 0;

        /// <summary>
        /// Normalize an file name
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <returns>Returns a file name normalized</returns>
        public static string NormalizeFileName(string fileName)
        {
            return null;
        }

        /// <summary>
        /// Normalize an folder name
        /// </summary>
        /// <param name="directoryName">The folder name</param>
        /// <returns>Returns a folder name normalized</returns>
        public static string NormalizeSingleDirectoryName(string directoryName)
        {
            return null;
        }

        /// <summary>
        /// Normalize an directory name
        /// </summary>
        /// <param name="directoryName">The directory name</param>
        /// <param name="isRelative">Whether the directory name is relative</param>
        /// <returns>Returns a directory name normalized</returns>
        public static string NormalizeDirectoryName(string directoryName, bool isRelative = false)
        {
            return null;
        }

        /// <summary>
        /// Copies a directory to a destination; copySubDirs is passed in by the caller rather than
        /// fixed here.
        /// </summary>
        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
        }
    }
}
