using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using MelnoLia.MvvmLight.ObservableExtensions;
using MelnoLia.SDKPrinters.Drylab;
using MelnoLia.Units;
using PrintManager.Core;
using PrintManager.HelperClasses;
using PrintManager.Model;
using Xunit;

namespace PrintManager.Tests
{
    /// <summary>
    /// The hot-folder monitor printing through the gdi32 printer stand-in, whose pages land as BMP
    /// files named after the printer in GDI32_STUB_DIR.
    /// </summary>
    [Collection("PrintManager statics")]
    public class HotFolderMonitorTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pm-hot-" + Guid.NewGuid().ToString("N"));
        private readonly string pages;
        private readonly Settings settings;

        public HotFolderMonitorTests()
        {
            ProgramSettingsManager.SettingsFolder = folder;
            pages = Path.Combine(folder, "pages");
            Directory.CreateDirectory(pages);
            Environment.SetEnvironmentVariable("GDI32_STUB_DIR", pages);
            settings = new Settings { HotFolderBasePath = Path.Combine(folder, "hot"), PrintersCfg = new TrulyObservableCollection<PrinterCfg>() };
        }

        public void Dispose()
        {
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private PrinterCfg printer(string name)
        {
            var p = new PrinterCfg { Name = name, PhysicalName = name, Parent = settings };
            var media = new MediaCfg { Name = "Glossy", ParentPrinter = p };
            var format = new FormatCfg { Name = "10x15", ParentMedia = media, CustomFormatSize = new UnitSize(10, 15, Unit.Cm) };
            media.Formats = new TrulyObservableCollection<FormatCfg> { format };
            p.Medias = new TrulyObservableCollection<MediaCfg> { media };
            settings.PrintersCfg.Add(p);
            return p;
        }

        private static string drop(PrinterCfg p, string name)
        {
            string dir = p.Formats[0].HotFolderPath;
            string tmp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            using (var bmp = new Bitmap(60, 40))
            {
                using (var g = Graphics.FromImage(bmp))
                    g.Clear(Color.Red);
                bmp.Save(tmp, ImageFormat.Png);
            }
            string file = Path.Combine(dir, name);
            File.Move(tmp, file);
            return file;
        }

        private static bool waitFor(Func<bool> condition, int ms = 20000)
        {
            for (int waited = 0; waited < ms; waited += 100)
            {
                if (condition())
                    return true;
                Thread.Sleep(100);
            }
            return condition();
        }

        private int pagesOf(string printerName) => Directory.GetFiles(pages, printerName + "_*.bmp").Length;

        [Fact]
        public void NewImage_IsPrintedOnThePrinterAndLeavesTheHotFolder()
        {
            var p1 = printer("P1");
            var monitor = new HotFolderMonitor(p1.PrinterSdk);
            monitor.Start(p1, false);
            try
            {
                Assert.Equal(Path.Combine(folder, "hot", "P1"), monitor.PrinterHotFolder);
                string file = drop(p1, "a.png");

                Assert.True(waitFor(() => !File.Exists(file)), "the image was not printed");
                Assert.Equal(1, pagesOf("P1"));
                Assert.Equal(1, p1.Formats[0].FormatStatisticsCfg.TotalPrint);

                drop(p1, "a.png");
                Assert.True(waitFor(() => !File.Exists(file)), "a new image of the same name was not printed");
                Assert.Equal(2, pagesOf("P1"));
            }
            finally { monitor.Stop(); }
            Assert.False(monitor.IsRunning);
        }

        [Fact]
        public void HeldMonitor_CountsWaitingImagesAndPrintsThemWhenStartedAgain()
        {
            var p1 = printer("P1");
            var monitor = new HotFolderMonitor(p1);
            monitor.Start(p1, true);
            try
            {
                string file = drop(p1, "a.png");
                File.WriteAllText(Path.Combine(p1.Formats[0].HotFolderPath, "notes.txt"), "no image");

                Assert.True(waitFor(() => monitor.CurrentlyWaitingFiles == 1), "the waiting image was not counted");
                Assert.Equal(1, monitor.OrderSpoolInfo.Single().WaitingFiles);
                Assert.True(File.Exists(file));
                Assert.Equal(0, pagesOf("P1"));

                monitor.Start();

                Assert.False(monitor.IsHolded);
                Assert.True(waitFor(() => !File.Exists(file) && monitor.CurrentlyWaitingFiles == 0), "the image was not printed after Start");
                Assert.Equal(1, pagesOf("P1"));
                Assert.True(File.Exists(Path.Combine(p1.Formats[0].HotFolderPath, "notes.txt")));
            }
            finally { monitor.Stop(); }
        }

        [Fact]
        public void LockedImage_WaitsAndUnreadableImage_StaysWithoutBlockingTheOthers()
        {
            var p1 = printer("P1");
            var monitor = new HotFolderMonitor(p1);
            monitor.Start(p1, true);
            try
            {
                string broken = Path.Combine(p1.Formats[0].HotFolderPath, "a.jpg");
                File.WriteAllText(broken, "not an image");
                string locked = drop(p1, "b.png");
                string good = drop(p1, "c.png");
                using (File.Open(locked, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    monitor.Start();
                    Assert.True(waitFor(() => !File.Exists(good)), "the good image was not printed");
                    Assert.True(File.Exists(locked));
                }
                Assert.True(waitFor(() => !File.Exists(locked)), "the released image was not printed");
                Thread.Sleep(1500);
                Assert.True(File.Exists(broken));
                Assert.Equal(2, pagesOf("P1"));
            }
            finally { monitor.Stop(); }
        }

        [Fact]
        public void DryLabFailover_SendsToTheFirstSlaveUpAndToTheNextWhileItIsHeld()
        {
            var s1 = printer("S1");
            var s2 = printer("S2");
            var dryLab = printer("D");
            dryLab.IsVirtualPrinter = true;
            dryLab.PrintMode = DryLabPrintMode.Failover;
            dryLab.DryLabPrinters = new TrulyObservableCollection<PrinterKeyDef> { new PrinterKeyDef { PrinterName = "S1" }, new PrinterKeyDef { PrinterName = "S2" } };
            var monitors = new[] { s1, s2, dryLab }.Select(p => new HotFolderMonitor(p)).ToArray();
            foreach (var m in monitors)
                m.Start();
            try
            {
                string first = drop(dryLab, "a.png");
                Assert.True(waitFor(() => !File.Exists(first)), "the dry-lab image was not printed");
                Assert.Equal(1, pagesOf("S1"));
                Assert.Equal(0, pagesOf("S2"));

                monitors[0].Hold();
                string second = drop(dryLab, "b.png");
                Assert.True(waitFor(() => !File.Exists(second)), "the image was not printed by the next slave");
                Assert.Equal(1, pagesOf("S1"));
                Assert.Equal(1, pagesOf("S2"));
                Assert.Equal(0, pagesOf("D"));
            }
            finally
            {
                foreach (var m in monitors)
                    m.Stop();
            }
        }
    }
}
