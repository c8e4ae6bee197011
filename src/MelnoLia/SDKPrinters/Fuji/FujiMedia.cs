namespace MelnoLia.SDKPrinters.Fuji
{
    /// <summary>
    /// Media loaded in a Fuji ink printer: print counts, the ink levels of the ink set, the
    /// maintenance cartridge and the paper description.
    /// </summary>
    public class FujiMedia : PrinterMedia
    {
        public int PrinterMaxPrint { get; set; }
        public int PrinterRemainPrint { get; set; }
        public int PrinterRemainFullPrint { get; set; }

        public string Color1Desc { get; set; }
        public string Color2Desc { get; set; }

        public double YellowInk { get; set; }
        public double BlackInk { get; set; }
        public double CyanInk { get; set; }
        public double MagentaInk { get; set; }
        public double PinkInk { get; set; }
        public double SkyBlueInk { get; set; }
        public double MaintenanceCartridge { get; set; }

        public string PaperType { get; set; }
        public string PaperFinishType { get; set; }
        public string PaperTypeName { get; set; }
        public string InkSetName { get; set; }
    }

    /// <summary>
    /// Driver of a Fuji ink printer; the company code selects how the paper is described.
    /// </summary>
    public class FujiPrinterDriver : PrinterDriver
    {
        public FujiPrinterDriver(string driverName, PrinterModel printerModel, PrinterFactoryFunction factory, string companyCode)
            : base(driverName, PrinterBrand.FUJIFILM, printerModel, factory)
        {
            CompanyCode = companyCode;
        }

        public string CompanyCode { get; }
    }
}
