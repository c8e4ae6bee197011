/*
 * Starts the remote support console through the shell and reports whether a file was found. It
 * looks first in the current directory and then under Resources/Tools/Remote.
 */
using System.Diagnostics;
using WpfLicDialog.Messaging;

namespace WpfLicDialog.Helpers
{
    internal class RemoteSupportHelper
    {
        public const string RemoteSupportConsoleFileName = "rsg.exe";

        internal static bool OpenRemoteSupportGateway()
        {
            // Both paths are relative, so they resolve against the process's current directory
            // rather than the executable's folder.
            if ((!System.IO.File.Exists(RemoteSupportConsoleFileName)) &&
               (!System.IO.File.Exists($"Resources/Tools/Remote/{RemoteSupportConsoleFileName}")))
                return false;

            var proc = new Process();
            proc.StartInfo.FileName =
              System.IO.File.Exists(RemoteSupportConsoleFileName)
                ? RemoteSupportConsoleFileName
                : $"Resources/Tools/Remote/{RemoteSupportConsoleFileName}";
            proc.StartInfo.UseShellExecute = true;
            proc.StartInfo.CreateNoWindow = true;
            proc.Start();

            // True only means Start was called; the method does not wait for the process to exit.
            return true;
        }
    }
}
