namespace MelnoLia.SDKPrinters
{
    /// <summary>
    /// Builds the printer of a driver for the Windows printer of the given name.
    /// </summary>
    public delegate Printer PrinterFactoryFunction(string printerName);

    /// <summary>
    /// The driver of the test printers: the catalogue row PrinterDrivers.MelnoLiaTest.
    /// </summary>
    public class FakePrinterDriver : PrinterDriver
    {
        public FakePrinterDriver()
            : base(PrinterDrivers.MelnoLiaTest.DriverName, PrinterDrivers.MelnoLiaTest.Brand, PrinterDrivers.MelnoLiaTest.Model,
                PrinterDrivers.MelnoLiaTest.Factory, PrinterDrivers.MelnoLiaTest.ConnectionType)
        {
        }
    }
}
