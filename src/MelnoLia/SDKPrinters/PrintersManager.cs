using System.Collections.ObjectModel;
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
