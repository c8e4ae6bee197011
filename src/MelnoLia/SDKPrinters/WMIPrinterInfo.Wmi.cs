using System;
using System.Collections.Generic;
using System.Management;

namespace MelnoLia.SDKPrinters
{
    public partial class WmiPrinterInfo
    {
        private WmiPrinterInfo(ManagementBaseObject printer)
        {
            PrinterName = printer["Name"] as string;
            DriverName = printer["DriverName"] as string;
            PortName = printer["PortName"] as string;
            Attributes = (WindowsPrinterAttributes)Convert.ToInt32(printer["Attributes"] ?? 0);
            DetectedErrorState = (WMIDetectedErrorState)Convert.ToInt32(printer["DetectedErrorState"] ?? 0);
            PrinterStatus = (WMIPrinterStatus)Convert.ToInt32(printer["PrinterStatus"] ?? 0);
            ConnectionType = Attributes.HasFlag(WindowsPrinterAttributes.Network) ? ConnectionTypes.Network : ConnectionTypes.Local;
        }

        private static List<WmiPrinterInfo> GetWmiPrinterInfoFromManagementObjectCollection(ManagementObjectCollection printers)
        {
            var list = new List<WmiPrinterInfo>();
            foreach (ManagementBaseObject printer in printers)
            {
                using (printer)
                    list.Add(new WmiPrinterInfo(printer));
            }
            return list;
        }
    }

    /// <summary>
    /// Bits of the Win32_Printer Attributes property.
    /// </summary>
    [Flags]
    public enum WindowsPrinterAttributes
    {
        Queued = 0x1,
        Direct = 0x2,
        Default = 0x4,
        Shared = 0x8,
        Network = 0x10,
        Hidden = 0x20,
        Local = 0x40,
        EnableDevQ = 0x80,
        KeepPrintedJobs = 0x100,
        DoCompleteFirst = 0x200,
        WorkOffline = 0x400,
        EnableBidi = 0x800,
        RawOnly = 0x1000,
        Published = 0x2000
    }

    /// <summary>
    /// Values of the Win32_Printer DetectedErrorState property.
    /// </summary>
    public enum WMIDetectedErrorState
    {
        Unknown = 0,
        Other = 1,
        NoError = 2,
        LowPaper = 3,
        NoPaper = 4,
        LowToner = 5,
        NoToner = 6,
        DoorOpen = 7,
        Jammed = 8,
        Offline = 9,
        ServiceRequested = 10,
        OutputBinFull = 11
    }
}
