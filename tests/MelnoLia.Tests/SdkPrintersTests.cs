using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Citizen;
using MelnoLia.SDKPrinters.Enums;
using MelnoLia.SDKPrinters.Utils;
using MelnoLia.SDKPrinters.Windows;
using Xunit;

namespace MelnoLia.Tests
{
    public class SdkPrintersTests
    {
        private static Printer MakeTestPrinter()
        {
            var printer = PrinterDrivers.MelnoLiaTest.Factory("Test printer");
            for (int i = 0; i < 100 && !printer.IsReadyToPrint; i++)
                Thread.Sleep(50);
            return printer;
        }

        /// <summary>A printer of a catalogue row that lists its work modes (Generic and Log, Log first).</summary>
        private sealed class Sld800Printer : Printer
        {
            public Sld800Printer() : base("SL-D800") { StopAutoRefresh(); }
            public override void Refresh() { }
            public override PrinterDriver PrinterDriver => PrinterDrivers.EPSON_SLD800;

            public void Report(PrinterStatus status, PrinterState state, int space)
            {
                PrinterStatus = status;
                PrinterState = state;
                CurrentSpaceInBuffer = space;
            }
        }

        [Fact]
        public void TestPrinterFromItsCatalogueRowBecomesReadyWithResourceTexts()
        {
            var printer = MakeTestPrinter();
            try
            {
                Assert.IsType<TestFakePrinter>(printer);
                Assert.True(printer.IsReadyToPrint);
                Assert.Equal("Idle", printer.PrinterStatusText);
                Assert.Equal("Idle", printer.PrinterStateText);
                Assert.True(printer.IsPlaceForNextPhoto());
                Assert.Equal(1, printer.GetSpaceInBuffer(false));
                Assert.InRange(printer.MediaRemains.Value, 0, PrinterConstants.DEFAULT_MEDIA_PRINT_LIMIT);
                Assert.Equal("PT-TP", printer.PrinterModelText);
                Assert.NotNull(printer.SerialNumber);
            }
            finally
            {
                printer.StopAutoRefresh();
            }
            Assert.False(printer.AutoRefresh);
        }

        [Fact]
        public void StatusChangesAreNotifiedAndAFullBufferTakesNoPhoto()
        {
            var printer = new Sld800Printer();
            var changed = new List<string>();
            printer.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            printer.Report(PrinterStatus.GS103_Printing, PrinterState.PS105_Printing, 2);

            Assert.Contains(nameof(Printer.PrinterStatus), changed);
            Assert.Contains(nameof(Printer.PrinterStateText), changed);
            Assert.Contains(nameof(Printer.CurrentSpaceInBuffer), changed);
            Assert.Equal("Printing", printer.PrinterStatusText);
            Assert.False(printer.IsReadyToPrint);
            Assert.True(printer.IsPlaceForNextPhoto());

            printer.Report(PrinterStatus.GS103_Printing, PrinterState.PS105_Printing, 0);
            Assert.False(printer.IsPlaceForNextPhoto());
        }

        [Fact]
        public void EnumNamesOfBothVocabulariesReadTheSameText()
        {
            Assert.Equal("LimitedIdle", PrinterState.ReadyM.GetText());
            Assert.Equal(PrinterState.PS520_Error.GetText(), PrinterState.Error.GetText());
            Assert.Equal("Offline", PrinterStatus.Offline.GetText());
            Assert.Equal("Unknown", PrinterStatus.None.GetText());
        }

        [Fact]
        public void WorkModeFollowsTheDriverAndDropsUnsupportedModes()
        {
            var printer = new Sld800Printer();
            Assert.Equal(PrinterWorkMode.Log, printer.DefaultWorkMode);
            Assert.Equal(PrinterWorkMode.Log, printer.WorkMode);
            printer.WorkMode = PrinterWorkMode.Generic;
            Assert.Equal(PrinterWorkMode.Generic, printer.WorkMode);
            printer.WorkMode = PrinterWorkMode.Sdk;
            Assert.Equal(PrinterWorkMode.Generic, printer.WorkMode);

            // A driver without a list allows only the default mode.
            var test = PrinterDrivers.MelnoLiaTest.Factory("Test printer");
            test.StopAutoRefresh();
            test.WorkMode = PrinterWorkMode.Sdk;
            Assert.Equal(PrinterWorkMode.Generic, test.WorkMode);
        }

        [Fact]
        public void CompatibleWithComparesModels()
        {
            var printer = new Sld800Printer();
            Assert.True(printer.CompatibleWith(PrinterModel.SLD800));
            // SLD800 (22) and SL1000 (21) share bits, yet are other models.
            Assert.False(printer.CompatibleWith(PrinterModel.SL1000));
        }

        [Fact]
        public void CitizenMediaPatternMatchesAndHashesAlike()
        {
            var media = new CitizenMedia("PC6", "PC6-A", CitizenPaperType.NormalPaper);
            var pattern = new CitizenMedia("PC6", "", CitizenPaperType.NormalPaper);
            Assert.True(media.Equals(pattern));
            Assert.Equal(media.GetHashCode(), pattern.GetHashCode());
            Assert.Contains(pattern, new HashSet<PrinterMedia> { media });
            Assert.False(media.Equals(new CitizenMedia("PC6", "PC6-B", CitizenPaperType.NormalPaper)));
            Assert.False(media.Equals(new CitizenMedia("PC6", "PC6-A", CitizenPaperType.Sticker)));
        }

        [Fact]
        public void DiscoveryResolvesDriversThroughTheCatalogue()
        {
            // Under Mono WMI lists no printer, and discovery must not fail on it.
            Assert.Empty(Printer.GetAvailablePrinters());

            var driver = PrinterDrivers.FindDriver("TEST PRINTER", ConnectionTypes.Local);
            Assert.Same(PrinterDrivers.MelnoLiaTest, driver);
            Assert.Same(PrinterDrivers.Other, PrinterDrivers.FindDriver("No such driver", ConnectionTypes.Local));
            Assert.Null(PrinterDrivers.Other.Factory);
            Assert.Same(PrinterDrivers.VIRTUAL_GENERIC, PrinterDrivers.FindDriver(PrinterModel.VIRTUAL_GENERIC, ConnectionTypes.Local));
            // The Network-only row is skipped for a local printer.
            Assert.Same(PrinterDrivers.FUJI_DX100_NET, PrinterDrivers.FindDriver(PrinterModel.DX100, ConnectionTypes.Network));
        }

        [Fact]
        public void PrintDocumentSendsEachPageAndCopyToThePrinter()
        {
            var dir = Path.Combine(Path.GetTempPath(), "sdkprinters-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("GDI32_STUB_DIR", dir);
            try
            {
                using (var doc = new WinspoolPrintDocument("Test printer", "order"))
                {
                    // Drawn at 150 dpi on the 300 dpi device: the square doubles.
                    var g = doc.StartPage(150m);
                    Assert.True(doc.IsPageOpened);
                    g.FillRectangle(Brushes.Black, 0, 0, 100, 100);
                    doc.EndPage();
                    Assert.False(doc.IsPageOpened);

                    doc.LandscapeMode = true;
                    doc.Copies = 2;
                    g = doc.StartPage(null);
                    g.FillRectangle(Brushes.Black, 0, 0, 100, 100);
                }

                var pages = Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                Assert.Equal(new[] { "Test_printer_order_1.bmp", "Test_printer_order_2.bmp", "Test_printer_order_3.bmp" }, pages);
                using (var first = new Bitmap(Path.Combine(dir, pages[0])))
                using (var landscape = new Bitmap(Path.Combine(dir, pages[1])))
                {
                    Assert.Equal(Color.Black.ToArgb(), first.GetPixel(190, 190).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), first.GetPixel(210, 10).ToArgb());
                    // The landscape top left corner lies at the device page's top right.
                    Assert.Equal(Color.Black.ToArgb(), landscape.GetPixel(first.Width - 10, 10).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), landscape.GetPixel(10, 10).ToArgb());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("GDI32_STUB_DIR", null);
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }
    }
}
