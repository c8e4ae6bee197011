// Stand-in for the update server client of the print manager: the update server can't be had, so
// the start-up check always finds no newer version. The local parts (deleting a downloaded setup
// file, closing the AutoUpdateMon helper) do their work.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using NLog;

namespace PrintManager.Core
{
    public static class AutoUpdateManager
    {
        private static readonly Logger Logger = LogManager.GetLogger(nameof(AutoUpdateManager));

        /// <summary>Where a downloaded setup of a newer version is kept until it has run.</summary>
        public static string NewSetupFilePath { get; set; } = Path.Combine(Path.GetTempPath(), "PrintManager", "pmUpdate.exe");

        public static void DeleteNewSetupFileFromModel()
        {
            try
            {
                if (File.Exists(NewSetupFilePath))
                    File.Delete(NewSetupFilePath);
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "Unable to delete the setup file " + NewSetupFilePath);
            }
        }

        /// <summary>
        /// The update server is not reachable here: the check reports that no update is available.
        /// </summary>
        public static Task<bool> CheckForUpdatesAtStartupAsync()
        {
            Logger.Info("Update check: no update server, no newer version");
            return Task.FromResult(false);
        }

        public static void CloseAutoUpdateMinApp()
        {
            foreach (var p in Process.GetProcessesByName("AutoUpdateMon"))
            {
                try { p.CloseMainWindow(); }
                catch (Exception ex) { Logger.Warn(ex, "Unable to close AutoUpdateMon"); }
            }
        }
    }
}
