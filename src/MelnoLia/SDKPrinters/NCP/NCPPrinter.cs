namespace MelnoLia.SDKPrinters.NCP
{
    /// <summary>
    /// Print quality warning reported by an NCP slave printer of a DryLab.
    /// </summary>
    public enum QualityWarning
    {
        Nothing
    }

    /// <summary>
    /// Base of the NCP printers that work as DryLab slaves: their alarm and quality state.
    /// </summary>
    public abstract class NCPPrinter : Printer
    {
        protected NCPPrinter(string printerName) : base(printerName)
        {
        }

        public bool HasPrinterAlarm { get; protected set; }

        public QualityWarning QualityWarning { get; protected set; } = QualityWarning.Nothing;
    }
}
