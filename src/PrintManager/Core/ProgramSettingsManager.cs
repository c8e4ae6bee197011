using System;
using System.IO;

namespace PrintManager.Core
{
    /// <summary>
    /// Where the program keeps its files: the main settings file, the printer configurations and
    /// the default hot folder all lie under this per-user folder.
    /// </summary>
    public static class ProgramSettingsManager
    {
        public static string SettingsFolder { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PrintManager");
    }
}
