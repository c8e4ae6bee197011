using System;
using System.Collections.Generic;
using System.IO;
using PrintManager.Core;
using PrintManager.Model;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// Kinds of stored licence.
    /// </summary>
    public enum LicType
    {
        LEASED,
        MEASURED,
        DOCUMENT,
        UNLIMITED
    }

    /// <summary>
    /// One licence entry kept in the program's configuration.
    /// </summary>
    public class LicenceEntry
    {
        public LicType Type { get; set; }
        public DateTime ExpirationDate { get; set; }
        public DateTime WarnDate { get; set; }
        public int DocumentsRemaining { get; set; }
        public int WarnSmsCount { get; set; }
    }

    /// <summary>
    /// Program names and the stored licences, saved as XML in the settings folder.
    /// </summary>
    public class ConfSetting
    {
        public static string FilePath => Path.Combine(ProgramSettingsManager.SettingsFolder, "ConfDataSet.xml");

        public string BaseProgramName { get; set; } = "Print Manager";
        public string FullProgramName { get; set; } = "Print Manager";
        public string ProgramPostfix { get; set; } = string.Empty;
        public List<LicenceEntry> Licenses { get; set; } = new List<LicenceEntry>();

        public static ConfSetting Load()
        {
            if (!File.Exists(FilePath))
                return new ConfSetting();

            return (ConfSetting)SerializingHelper.Load(FilePath, typeof(ConfSetting));
        }

        public void Save()
        {
            SerializingHelper.Save(FilePath, this);
        }
    }

    /// <summary>
    /// The printers table; TableChanged is raised when its content changes.
    /// </summary>
    public class ConfPrinters
    {
        public event EventHandler TableChanged;

        public void OnTableChanged() => TableChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The program's configuration data: settings with the stored licences, and the printers table.
    /// </summary>
    public static class ConfDataSet
    {
        public static ConfSetting Setting { get; set; } = ConfSetting.Load();

        public static ConfPrinters Printers { get; } = new ConfPrinters();
    }
}
