using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.MvvmLight.ObservableExtensions;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Drylab;
using PrintManager.Model;

namespace PrintManager.HelperClasses
{
    /// <summary>
    /// Watches a printer hot folder and sends the found files to print.
    /// </summary>
    internal class HotFolderMonitor : DependencyObservableObject
    {
        private Task watchTask;
        private bool isRefreshing;
        private bool isRun;
        private bool isHolded;
        private TrulyObservableCollection<FlatFormatInfo> orderSpoolInfo;
        private CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Readonly fixes only the list reference; its contents can still change after
        /// construction.
        /// </summary>
        private readonly List<string> alreadyPrinted;
        private readonly List<string> erroredFiles;
        private readonly string[] supportedExtensions;
        private int currentlyWaitingFiles;
        private string printerHotFolder;
        private PrinterCfg printerCfg;
        private PrintDocument printDocument;
        private int endDocumentTimeout;
        private readonly Logger logger;
        /// <summary>
        /// Two maps keyed by string: one holds files waiting for a dry-lab printer, the other holds
        /// files already handed to one.
        /// </summary>
        private Dictionary<string, List<string>> DryLabQueueWaiting;
        private Dictionary<string, List<string>> DryLabQueueInProgress;
        /// <summary>
        /// Readonly map keyed by string that holds an int index for failover; only the reference is
        /// fixed.
        /// </summary>
        private readonly Dictionary<string, int> failoverActiveIndex;

        /// <summary>
        /// Printer is get-only, so this constructor is the only place it can be set.
        /// </summary>
        public HotFolderMonitor(Printer printer)
        {
        }

        private static bool isFileLocked(string filePath)
        {
            return true;
        }

        private void watcherLoop(CancellationToken cancellationToken)
        {
        }

        private bool printFile(string file, FormatCfg formatCfg, int cnt)
        {
            return true;
        }

        private bool printTemplate(string[] files, FormatCfg formatCfg, int cnt)
        {
            return true;
        }

        private string buildOrderIdForHotFolder(FlatFormatInfo format)
        {
            return null;
        }

        private List<string> getToPrint(FlatFormatInfo format, List<string> files, string printerName, string orderId)
        {
            return null;
        }

        private static bool IsPrinterStopped(Printer p)
        {
            return true;
        }

        private bool IsCallerUpForFailover(DryLabPrinter dryLabPrinter, PrinterCfg callPrinter, FlatFormatInfo callFormat)
        {
            return true;
        }

        private void addToQueue(FlatFormatInfo format, List<string> fileList)
        {
        }

        /// <summary>
        /// Public so another monitor can hand a file back to the waiting queue of this one during
        /// failover.
        /// </summary>
        public void SendBackToWaitingIfNotPrinted(PrinterCfg callPrinter, FlatFormatInfo callFormat, string file)
        {
        }

        /// <summary>
        /// Public so another monitor can ask this one for work; the chosen format and file come
        /// back through the out parameters.
        /// </summary>
        public bool IsSthToPrint(PrinterCfg callPrinter, FlatFormatInfo callFormat, out FormatCfg destFormatCfg, out string file)
        {
            // C# requires out parameters to be assigned on every return path, so both are set
            // before returning.
            destFormatCfg = null;
            file = null;
            return true;
        }

        private bool IsSheetFormat(FlatFormatInfo format)
        {
            return true;
        }

        private void sendToPrint(FlatFormatInfo format, List<string> fileList, bool isFromDryLab)
        {
        }

        /// <summary>
        /// holdPrinting is passed in at start, so a monitor can begin in the held state.
        /// </summary>
        public void Start(PrinterCfg printerCfg, bool holdPrinting)
        {
        }

        public void Stop()
        {
        }

        public bool IsRefreshing
        {
            get { return true; }
            set { }
        }

        public bool IsHolded
        {
            get { return true; }
            set { }
        }

        public bool IsRunning
        {
            get { return true; }
            set { }
        }

        public PrinterCfg PrinterCfg
        {
            get { return null; }
            // The setter is private, so only this class can replace the printer configuration.
            private set { }
        }

        public string PrinterHotFolder
        {
            get { return null; }
            set { }
        }

        public int CurrentlyWaitingFiles
        {
            get { return 0; }
            // The setter is private; outside code can read the waiting count but not change it.
            private set { }
        }

        /// <summary>
        /// Get-only auto-property; it can be set only in the constructor and stays fixed for the
        /// life of the monitor.
        /// </summary>
        public Printer Printer { get; }

        public TrulyObservableCollection<FlatFormatInfo> OrderSpoolInfo
        {
            get { return null; }
            set { }
        }
    }
}
