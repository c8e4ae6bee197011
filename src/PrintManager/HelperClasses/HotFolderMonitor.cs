using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.MvvmLight.ObservableExtensions;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Drylab;
using MelnoLia.SDKPrinters.Enums;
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
        /// The running monitors: a dry-lab monitor hands its files to the monitors of its slave
        /// printers.
        /// </summary>
        private static readonly List<HotFolderMonitor> runningMonitors = new List<HotFolderMonitor>();

        /// <summary>Pause between two looks at the hot folders.</summary>
        private const int RefreshIntervalMs = 1000;

        /// <summary>
        /// Printer is get-only, so this constructor is the only place it can be set.
        /// </summary>
        public HotFolderMonitor(Printer printer)
        {
            Printer = printer;
            alreadyPrinted = new List<string>();
            erroredFiles = new List<string>();
            supportedExtensions = new[] { ".jpg", ".jpeg", ".png", ".bmp", ".tif", ".tiff" };
            endDocumentTimeout = 30000;
            logger = LogManager.GetLogger(nameof(HotFolderMonitor));
            DryLabQueueWaiting = new Dictionary<string, List<string>>();
            DryLabQueueInProgress = new Dictionary<string, List<string>>();
            failoverActiveIndex = new Dictionary<string, int>();
            orderSpoolInfo = new TrulyObservableCollection<FlatFormatInfo>();
        }

        /// <summary>
        /// A monitor for the printer of this configuration; Start() starts it with it.
        /// </summary>
        public HotFolderMonitor(PrinterCfg printerCfg) : this(printerCfg?.PrinterSdk)
        {
            this.printerCfg = printerCfg;
        }

        /// <summary>
        /// A file still being written is locked; it waits for the next round.
        /// </summary>
        private static bool isFileLocked(string filePath)
        {
            try
            {
                using (File.Open(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        private bool IsDryLab => printerCfg?.DryLabPrinters?.Count > 0;

        private void watcherLoop(CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                IsRefreshing = true;
                try
                {
                    foreach (var format in OrderSpoolInfo.ToList())
                    {
                        if (cancellationToken.IsCancellationRequested)
                            break;
                        var folder = format.FormatCfg.HotFolderPath;
                        var files = Directory.Exists(folder)
                            ? Directory.GetFiles(folder)
                                .Where(f => supportedExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                                .Where(f => !alreadyPrinted.Contains(f) && !erroredFiles.Contains(f))
                                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList()
                            : new List<string>();
                        if (IsDryLab)
                        {
                            addToQueue(format, files);
                            continue;
                        }
                        format.WaitingFiles = files.Count;
                        // Held printing, a stopped printer or a sheet format without the sheet feeder
                        // leave the files waiting.
                        if (files.Count == 0 || IsHolded || IsPrinterStopped(Printer) || IsSheetFormat(format) && !printerCfg.EnableSheetFeeder)
                            continue;
                        var ready = files.Where(f => !isFileLocked(f)).ToList();
                        if (ready.Count > 0)
                            sendToPrint(format, ready, false);
                    }
                    if (!IsDryLab && !IsHolded && !IsPrinterStopped(Printer))
                        printFromDryLabs(cancellationToken);
                    CurrentlyWaitingFiles = OrderSpoolInfo.Sum(f => f.WaitingFiles);
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "Hot folder " + PrinterHotFolder);
                }
                IsRefreshing = false;
                cancellationToken.WaitHandle.WaitOne(RefreshIntervalMs);
            }
        }

        /// <summary>
        /// Prints one image as one page of the open document: turned to the page's orientation,
        /// covering the page, with the format's overlay frame over it.
        /// </summary>
        private bool printFile(string file, FormatCfg formatCfg, int cnt)
        {
            try
            {
                using (var image = loadImage(file))
                {
                    Graphics g = printDocument.StartPage(formatCfg.PrintingDpi);
                    if (g == null)
                        throw new InvalidOperationException("The printer gave no page to draw on");
                    var page = g.VisibleClipBounds;
                    if ((image.Width > image.Height) != (page.Width > page.Height))
                        image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    // The image covers the page keeping its proportions; what sticks out is cut
                    // evenly on both sides.
                    float scale = Math.Max(page.Width / image.Width, page.Height / image.Height);
                    g.DrawImage(image, page.X + (page.Width - image.Width * scale) / 2, page.Y + (page.Height - image.Height * scale) / 2, image.Width * scale, image.Height * scale);
                    var frame = page.Width > page.Height ? formatCfg.LandscapeFrame : formatCfg.PortraitFrame;
                    if (frame != null)
                        g.DrawImage(frame, page);
                    printDocument.EndPage(new MelnoLia.SDKPrinters.HelperClasses.FileInfo
                    {
                        OrderId = printDocument.DocumentName,
                        OrgFileName = Path.GetFileName(file),
                        FileNumber = cnt.ToString(),
                        Date = DateTime.Now.ToString("s"),
                        FileWidth = image.Width,
                        FileHeight = image.Height,
                        Copies = 1
                    });
                }
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Unable to print " + file);
                return false;
            }
        }

        /// <summary>
        /// Prints the images of an index format on one page, in a grid of nearly square cells.
        /// </summary>
        private bool printTemplate(string[] files, FormatCfg formatCfg, int cnt)
        {
            try
            {
                Graphics g = printDocument.StartPage(formatCfg.PrintingDpi);
                if (g == null)
                    throw new InvalidOperationException("The printer gave no page to draw on");
                var page = g.VisibleClipBounds;
                int cols = (int)Math.Ceiling(Math.Sqrt(files.Length));
                int rows = (int)Math.Ceiling(files.Length / (double)cols);
                float w = page.Width / cols, h = page.Height / rows;
                for (int i = 0; i < files.Length; i++)
                {
                    using (var image = loadImage(files[i]))
                    {
                        float scale = Math.Min(w / image.Width, h / image.Height);
                        g.DrawImage(image, page.X + i % cols * w, page.Y + i / cols * h, image.Width * scale, image.Height * scale);
                    }
                }
                printDocument.EndPage(new MelnoLia.SDKPrinters.HelperClasses.FileInfo { OrderId = printDocument.DocumentName, FileNumber = cnt.ToString(), Date = DateTime.Now.ToString("s"), Copies = 1 });
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Unable to print the index of " + string.Join(", ", files));
                return false;
            }
        }

        /// <summary>
        /// Reads the image into memory, so the file is not kept locked and can be deleted.
        /// </summary>
        private static Bitmap loadImage(string file)
        {
            using (var ms = new MemoryStream(File.ReadAllBytes(file)))
            using (var img = Image.FromStream(ms))
                return new Bitmap(img);
        }

        private string buildOrderIdForHotFolder(FlatFormatInfo format)
        {
            return $"{printerCfg.PrinterDirectoryName}_{format.FormatCfg.Name}_{DateTime.Now:yyyyMMddHHmmssfff}";
        }

        /// <summary>
        /// The files of one order: those still present, in name order.
        /// </summary>
        private List<string> getToPrint(FlatFormatInfo format, List<string> files, string printerName, string orderId)
        {
            var toPrint = files.Where(File.Exists).ToList();
            logger.Info($"Order {orderId}: {toPrint.Count} file(s) of format {format.FormatCfg.Name} to {printerName}");
            return toPrint;
        }

        private static bool IsPrinterStopped(Printer p)
        {
            return p != null && (p.PrinterStatus == PrinterStatus.Offline || p.PrinterStatus == PrinterStatus.Error);
        }

        private static HotFolderMonitor findRunningMonitor(string printerName)
        {
            lock (runningMonitors)
                return runningMonitors.FirstOrDefault(m => m.printerCfg?.Name == printerName);
        }

        /// <summary>
        /// Balanced: every slave printer takes work. Failover: only the first slave in the list
        /// whose monitor runs unheld and whose printer is not stopped.
        /// </summary>
        private bool IsCallerUpForFailover(DryLabPrinter dryLabPrinter, PrinterCfg callPrinter, FlatFormatInfo callFormat)
        {
            var mode = dryLabPrinter?.PrintMode ?? printerCfg.PrintMode;
            if (mode != DryLabPrintMode.Failover)
                return true;
            var slaves = printerCfg.DryLabPrinters.ToList();
            for (int i = 0; i < slaves.Count; i++)
            {
                var monitor = findRunningMonitor(slaves[i].PrinterName);
                if (monitor == null || monitor.IsHolded || IsPrinterStopped(monitor.Printer))
                    continue;
                failoverActiveIndex[callFormat.FormatCfg.Name] = i;
                return slaves[i].PrinterName == callPrinter.Name;
            }
            return false;
        }

        /// <summary>
        /// Queues the dry-lab printer's new files, the ones neither waiting nor handed out yet; only
        /// those are checked for a lock, so a file a slave is printing is left alone.
        /// </summary>
        private void addToQueue(FlatFormatInfo format, List<string> fileList)
        {
            lock (DryLabQueueWaiting)
            {
                var key = format.FormatCfg.Name;
                if (!DryLabQueueWaiting.TryGetValue(key, out var waiting))
                    DryLabQueueWaiting[key] = waiting = new List<string>();
                foreach (var file in fileList)
                    if (!waiting.Contains(file) && !DryLabQueueInProgress.Values.Any(l => l.Contains(file)) && !isFileLocked(file))
                        waiting.Add(file);
                format.WaitingFiles = waiting.Count;
            }
        }

        /// <summary>
        /// Public so another monitor can hand a file back to the waiting queue of this one during
        /// failover. A file that was printed is gone from the hot folder and leaves the queues; one
        /// that was not waits again behind the others.
        /// </summary>
        public void SendBackToWaitingIfNotPrinted(PrinterCfg callPrinter, FlatFormatInfo callFormat, string file)
        {
            lock (DryLabQueueWaiting)
            {
                if (DryLabQueueInProgress.TryGetValue(callPrinter.Name, out var inProgress))
                    inProgress.Remove(file);
                if (!File.Exists(file))
                    return;
                var key = callFormat.FormatCfg.Name;
                if (!DryLabQueueWaiting.TryGetValue(key, out var waiting))
                    DryLabQueueWaiting[key] = waiting = new List<string>();
                waiting.Add(file);
            }
        }

        /// <summary>
        /// Public so another monitor can ask this one for work; the chosen format and file come
        /// back through the out parameters. The file is handed out once, to the asking printer.
        /// </summary>
        public bool IsSthToPrint(PrinterCfg callPrinter, FlatFormatInfo callFormat, out FormatCfg destFormatCfg, out string file)
        {
            // C# requires out parameters to be assigned on every return path, so both are set
            // before returning.
            destFormatCfg = null;
            file = null;
            lock (DryLabQueueWaiting)
            {
                var key = callFormat.FormatCfg.Name;
                if (IsHolded || !DryLabQueueWaiting.TryGetValue(key, out var waiting) || waiting.Count == 0
                    || !IsCallerUpForFailover(Printer as DryLabPrinter, callPrinter, callFormat))
                    return false;
                file = waiting[0];
                waiting.RemoveAt(0);
                if (!DryLabQueueInProgress.TryGetValue(callPrinter.Name, out var inProgress))
                    DryLabQueueInProgress[callPrinter.Name] = inProgress = new List<string>();
                inProgress.Add(file);
                destFormatCfg = OrderSpoolInfo.FirstOrDefault(f => f.FormatCfg.Name == key)?.FormatCfg;
                return true;
            }
        }

        /// <summary>
        /// As a slave printer: prints what the running dry-lab monitors that list this printer
        /// hand out for its formats. A file this printer failed on goes back for another printer,
        /// and the printer asks no more this round.
        /// </summary>
        private void printFromDryLabs(CancellationToken cancellationToken)
        {
            List<HotFolderMonitor> dryLabs;
            lock (runningMonitors)
                dryLabs = runningMonitors.Where(m => m != this && m.IsDryLab && m.printerCfg.DryLabPrinters.Any(k => k.PrinterName == printerCfg.Name)).ToList();
            foreach (var dryLab in dryLabs)
                foreach (var format in OrderSpoolInfo.ToList())
                    while (!cancellationToken.IsCancellationRequested && !IsHolded
                        && dryLab.IsSthToPrint(printerCfg, format, out FormatCfg destFormatCfg, out string file))
                    {
                        if (!erroredFiles.Contains(file))
                            sendToPrint(format, new List<string> { file }, true);
                        dryLab.SendBackToWaitingIfNotPrinted(printerCfg, format, file);
                        if (File.Exists(file))
                            break;
                    }
        }

        private bool IsSheetFormat(FlatFormatInfo format)
        {
            var media = format.FormatCfg.ParentMedia;
            return media?.BaseTypeName != null && media.IsSheet;
        }

        /// <summary>
        /// Prints the files as one order (one document): a printed file is deleted from the hot
        /// folder, a file that fails goes to the errored list and stays.
        /// </summary>
        private void sendToPrint(FlatFormatInfo format, List<string> fileList, bool isFromDryLab)
        {
            var formatCfg = format.FormatCfg;
            string orderId = buildOrderIdForHotFolder(format);
            var toPrint = getToPrint(format, fileList, printerCfg.Name, orderId);
            if (toPrint.Count == 0)
                return;
            format.IsCurrentlyActive = true;
            try
            {
                printDocument = PrintHelper.CreatePrintDocument(printerCfg, formatCfg, orderId);
                printDocument.IsFromDryLab = isFromDryLab;
                bool isIndex = formatCfg.Type == FormatType.Index || formatCfg.Type == FormatType.VirtualIndex;
                int perPage = isIndex ? Math.Max(1, formatCfg.IndexThumbnailCount) : 1;
                int cnt = 0;
                for (int i = 0; i < toPrint.Count && !IsHolded; i += perPage)
                {
                    var pageFiles = toPrint.Skip(i).Take(perPage).ToArray();
                    bool printed = isIndex ? printTemplate(pageFiles, formatCfg, ++cnt) : printFile(pageFiles[0], formatCfg, ++cnt);
                    foreach (var file in pageFiles)
                    {
                        if (printed)
                        {
                            formatCfg.FormatStatisticsCfg.TodayPrint++;
                            formatCfg.FormatStatisticsCfg.TotalPrint++;
                            // Only a printed file that can't be deleted is remembered, so a later
                            // file of the same name prints again.
                            if (!deleteFile(file))
                                alreadyPrinted.Add(file);
                        }
                        else
                            erroredFiles.Add(file);
                        if (!isFromDryLab)
                            format.WaitingFiles = Math.Max(0, format.WaitingFiles - 1);
                    }
                }
                formatCfg.FormatStatisticsCfg.TodayFormat++;
                formatCfg.FormatStatisticsCfg.TotalFormat++;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Order " + orderId + " failed");
                erroredFiles.AddRange(toPrint.Where(f => File.Exists(f) && !alreadyPrinted.Contains(f) && !erroredFiles.Contains(f)));
            }
            finally
            {
                endDocument();
                format.IsCurrentlyActive = false;
            }
        }

        private bool deleteFile(string file)
        {
            try
            {
                File.Delete(file);
                return true;
            }
            catch (Exception ex)
            {
                logger.Warn(ex, "Printed file stays in the hot folder: " + file);
                return false;
            }
        }

        /// <summary>
        /// Ends the open document; one that does not end within endDocumentTimeout is left to the
        /// printer.
        /// </summary>
        private void endDocument()
        {
            var doc = printDocument;
            printDocument = null;
            if (doc == null)
                return;
            var ending = Task.Run(() => { doc.EndDocument(); doc.Dispose(); });
            if (!ending.Wait(endDocumentTimeout))
                logger.Warn("The document " + doc.DocumentName + " did not end in time");
        }

        /// <summary>
        /// Starts watching the printer's formats; holdPrinting is passed in at start, so a monitor
        /// can begin in the held state.
        /// </summary>
        public void Start(PrinterCfg printerCfg, bool holdPrinting)
        {
            Stop();
            PrinterCfg = printerCfg;
            PrinterHotFolder = Path.Combine(printerCfg.Parent.HotFolderBasePath, printerCfg.PrinterDirectoryName);
            OrderSpoolInfo = new TrulyObservableCollection<FlatFormatInfo>(printerCfg.Formats.Select(f => new FlatFormatInfo { FormatCfg = f }));
            foreach (var format in OrderSpoolInfo)
                Directory.CreateDirectory(format.FormatCfg.HotFolderPath);
            IsHolded = holdPrinting;
            cancellationTokenSource = new CancellationTokenSource();
            var token = cancellationTokenSource.Token;
            lock (runningMonitors)
                runningMonitors.Add(this);
            IsRunning = true;
            watchTask = Task.Factory.StartNew(() => watcherLoop(token), token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        /// <summary>
        /// Starts the monitor with its printer configuration, or lets a held one print again.
        /// </summary>
        public void Start()
        {
            if (IsRunning)
                IsHolded = false;
            else
                Start(printerCfg, false);
        }

        /// <summary>
        /// Holds printing; the hot folders are still watched and counted.
        /// </summary>
        public void Hold()
        {
            IsHolded = true;
        }

        public void Stop()
        {
            if (!IsRunning)
                return;
            cancellationTokenSource.Cancel();
            try
            {
                watchTask?.Wait(endDocumentTimeout);
            }
            catch (AggregateException ex)
            {
                logger.Error(ex, "Hot folder watch ended with an error");
            }
            lock (runningMonitors)
                runningMonitors.Remove(this);
            IsRunning = false;
        }

        public bool IsRefreshing
        {
            get { return isRefreshing; }
            set { isRefreshing = value; RaisePropertyChanged(nameof(IsRefreshing)); }
        }

        public bool IsHolded
        {
            get { return isHolded; }
            set { isHolded = value; RaisePropertyChanged(nameof(IsHolded)); }
        }

        public bool IsRunning
        {
            get { return isRun; }
            set { isRun = value; RaisePropertyChanged(nameof(IsRunning)); }
        }

        public PrinterCfg PrinterCfg
        {
            get { return printerCfg; }
            // The setter is private, so only this class can replace the printer configuration.
            private set { printerCfg = value; RaisePropertyChanged(nameof(PrinterCfg)); }
        }

        public string PrinterHotFolder
        {
            get { return printerHotFolder; }
            set { printerHotFolder = value; RaisePropertyChanged(nameof(PrinterHotFolder)); }
        }

        public int CurrentlyWaitingFiles
        {
            get { return currentlyWaitingFiles; }
            // The setter is private; outside code can read the waiting count but not change it.
            private set
            {
                if (currentlyWaitingFiles == value)
                    return;
                currentlyWaitingFiles = value;
                RaisePropertyChanged(nameof(CurrentlyWaitingFiles));
            }
        }

        /// <summary>
        /// Get-only auto-property; it can be set only in the constructor and stays fixed for the
        /// life of the monitor.
        /// </summary>
        public Printer Printer { get; }

        public TrulyObservableCollection<FlatFormatInfo> OrderSpoolInfo
        {
            get { return orderSpoolInfo; }
            set { orderSpoolInfo = value; RaisePropertyChanged(nameof(OrderSpoolInfo)); }
        }
    }
}
