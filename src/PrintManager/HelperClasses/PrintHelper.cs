using MelnoLia.SDKPrinters;
using PrintManager.Model;

namespace PrintManager.HelperClasses
{

    public static class PrintHelper
    {
        public static PrintDocument CreatePrintDocument(FormatCfg formatCfg,string orderId)
        {
            return null;
        }

        public static PrintDocument CreatePrintDocument(PrinterCfg printerCfg, FormatCfg formatCfg, string orderId)
        {
            return null;
        }
    }
}
