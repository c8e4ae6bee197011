using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MelnoLia.MvvmLight.Observable;
using NLog;

namespace MelnoLia.SDKPrinters
{
  public class PrintersManager : DependencyObservableObject
  {
    /// <summary>
    /// Must be assigned before use, as it is readonly.
    /// </summary>
    private readonly Logger logger; //Provide logger object for logging
    private bool isRefreshing = false;   //Are we in refresh process
    private bool isRun = false;    //Are we in the execution process
    /// <summary>
    /// The printer list lives in an ObservableCollection, so bound views must change it on the UI
    /// thread.
    /// </summary>
    public ObservableCollection<Printer> Printers { get; } = new ObservableCollection<Printer>();

    /// <summary>
    /// The manager that Printer.GetAvailablePrinters fills.
    /// </summary>
    public static PrintersManager Default { get; } = new PrintersManager();

    public PrintersManager()
    {
      logger = LogManager.GetLogger(nameof(PrintersManager));
    }

    /// <summary>
    /// Lists the Windows printers over WMI, finds the catalogue driver of each by its driver name
    /// and builds the printers not yet known through the driver's factory. Returns the printers
    /// of this listing; those built now have IsNewPrinter set.
    /// </summary>
    public Printer[] RefreshPrinters()
    {
      var found = new List<Printer>();
      lock (Printers)
      {
        isRefreshing = true;
        try
        {
          foreach (var info in WmiPrinterInfo.GetPrinters())
          {
            // The WMI list can name a printer twice.
            if (found.Any(p => p.PrinterName == info.PrinterName))
              continue;
            var printer = Printers.FirstOrDefault(p => p.PrinterName == info.PrinterName);
            if (printer != null)
            {
              printer.IsNewPrinter = false;
            }
            else
            {
              var driver = PrinterDrivers.FindDriver(info.DriverName ?? "", info.ConnectionType);
              printer = driver.Factory?.Invoke(info.PrinterName);
              if (printer == null)
              {
                logger.Info("No printer class for '{0}' (driver '{1}')", info.PrinterName, info.DriverName);
                continue;
              }
              printer.IsNewPrinter = true;
              printer.DriverName = info.DriverName;
              printer.PortName = info.PortName;
              printer.ConnectionType = info.ConnectionType;
              Printers.Add(printer);
              logger.Info("Printer '{0}' added as {1}", info.PrinterName, driver.DriverName);
            }
            found.Add(printer);
          }
        }
        finally
        {
          isRefreshing = false;
        }
      }
      return found.ToArray();
    }

    #region palīgkonstantes
    // palīgkonsantes DeviceID noskaidrošanai no MS filter printera
    private static string FilePrinterString { get; }
    /// <summary>
    /// Marker strings used to work out the DeviceID from a filter printer.
    /// </summary>
    private static string MsFrontierString { get; }
    private static string DryLabString { get; }
    #endregion
  }
}
