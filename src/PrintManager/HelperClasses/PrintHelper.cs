using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Windows;
using PrintManager.Model;

namespace PrintManager.HelperClasses
{

    public static class PrintHelper
    {
        public static PrintDocument CreatePrintDocument(FormatCfg formatCfg,string orderId)
        {
            return CreatePrintDocument(formatCfg.ParentMedia.ParentPrinter, formatCfg, orderId);
        }

        /// <summary>
        /// A spooler document named by the order for the printer's device: its physical name, else
        /// the SDK printer's name, else the configured name.
        /// </summary>
        public static PrintDocument CreatePrintDocument(PrinterCfg printerCfg, FormatCfg formatCfg, string orderId)
        {
            string printerName = !string.IsNullOrEmpty(printerCfg.PhysicalName) ? printerCfg.PhysicalName
                : printerCfg.PrinterSdk?.PrinterName ?? printerCfg.Name;
            return new WinspoolPrintDocument(printerName, orderId) { Copies = 1 };
        }
    }
}
