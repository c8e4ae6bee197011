using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FentaLor;
using MelnoLia.MvvmLight.ObservableExtensions;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Citizen;
using MelnoLia.SDKPrinters.Drylab;
using MelnoLia.Units;
using PrintManager.Core;
using PrintManager.Model;
using PrintManager.ViewModel;
using Xunit;

namespace PrintManager.Tests
{
    /// <summary>
    /// The view models' logic that loads no WPF type: the licence check, the stored licences, the
    /// printer panels' hot-folder commands and texts, the custom format's resolution rules and the
    /// unknown-paper catalog.
    /// </summary>
    [Collection("PrintManager statics")]
    public class ViewModelTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pm-vm-" + Guid.NewGuid().ToString("N"));
        private readonly Settings settings;

        public ViewModelTests()
        {
            ProgramSettingsManager.SettingsFolder = folder;
            settings = new Settings { HotFolderBasePath = Path.Combine(folder, "hot"), PrintersCfg = new TrulyObservableCollection<PrinterCfg>() };
        }

        public void Dispose()
        {
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private PrinterCfg printer(string name)
        {
            var p = new PrinterCfg { Name = name, Parent = settings };
            var media = new MediaCfg { Name = "Glossy", ParentPrinter = p };
            media.Formats = new TrulyObservableCollection<FormatCfg> { new FormatCfg { Name = "10x15", ParentMedia = media, CustomFormatSize = new UnitSize(10, 15, Unit.Cm) } };
            p.Medias = new TrulyObservableCollection<MediaCfg> { media };
            settings.PrintersCfg.Add(p);
            return p;
        }

        [Fact]
        public void LicenceCheck_WithoutAStoredLicence_EndsNotEnabledAndGivesNoLicence()
        {
            using (var licence = new pt322wfd28jsw29())
            {
                bool enabled = licence.Check(out LicenceCheck.Result result);

                Assert.False(enabled);
                Assert.Equal(LicenceCheck.EStatus.NotEnable, result.Status);
                Assert.Null(result.Licence);
            }
        }

        [Fact]
        public void ConfSetting_SavedLicencesAreLoadedAgain()
        {
            var setting = new ConfSetting { FullProgramName = "PM" };
            setting.Licenses.Add(new LicenceEntry { Type = LicType.DOCUMENT, DocumentsRemaining = 3, WarnSmsCount = 10, ExpirationDate = new DateTime(2030, 1, 2) });

            setting.Save();
            var loaded = ConfSetting.Load();

            Assert.Equal("PM", loaded.FullProgramName);
            var entry = Assert.Single(loaded.Licenses);
            Assert.Equal(LicType.DOCUMENT, entry.Type);
            Assert.Equal(3, entry.DocumentsRemaining);
            Assert.Equal(new DateTime(2030, 1, 2), entry.ExpirationDate);
        }

        [Fact]
        public void PrinterPanel_StartAndHoldCommandsDriveTheHotFolderMonitor()
        {
            var vm = new PrinterViewModel(printer("P1"));
            try
            {
                Assert.True(vm.ShowHotFolder);
                Assert.Equal(HotFolderStatus.EnabledAndStopped, vm.HotFolderStatus);
                Assert.True(vm.StartWatcherPrintCommand.CanExecute(null));
                Assert.False(vm.HoldWatcherPrintCommand.CanExecute(null));

                vm.StartWatcherPrintCommand.Execute(null);

                Assert.Equal(HotFolderStatus.EnabledAndRunning, vm.HotFolderStatus);
                Assert.False(vm.DisableHotFolder);
                Assert.Equal(Path.Combine(folder, "hot", "P1"), vm.HotFolderMonitor.PrinterHotFolder);
                Assert.Equal("10x15", Assert.Single(vm.WaitingInfo).Name);
                Assert.True(vm.HoldWatcherPrintCommand.CanExecute(null));

                vm.HoldWatcherPrintCommand.Execute(null);

                Assert.True(vm.HotFolderMonitor.IsHolded);
                Assert.True(vm.StartWatcherPrintCommand.CanExecute(null));
                bool waitingRaised = false;
                vm.PropertyChanged += (s, e) => waitingRaised |= e.PropertyName == nameof(vm.WaitingInfo);
                File.WriteAllBytes(Path.Combine(vm.PrinterCfg.Formats[0].HotFolderPath, "a.png"), new byte[1]);
                for (int i = 0; i < 100 && !waitingRaised; i++)
                    System.Threading.Thread.Sleep(100);
                Assert.True(waitingRaised, "the waiting list was not refreshed");
                Assert.Equal(1, Assert.Single(vm.WaitingInfo).Quantity);
                Assert.Equal("10x15", vm.FormatsString);
            }
            finally { vm.StopWatcher(); }
            Assert.False(vm.HotFolderMonitor.IsRunning);
        }

        [Fact]
        public void PrinterPanels_ReadTheirOwnPrinterConfiguration()
        {
            var cfg = printer("P1");
            cfg.PrintMode = DryLabPrintMode.Balanced;

            var fileVm = new GenericFilePrinterViewModel(cfg);
            var dryLabVm = new DryLabPrinterViewModel(cfg);

            var format = Assert.Single(fileVm.Formats);
            Assert.Equal("Glossy", format.Name);
            Assert.Equal(cfg.Medias[0].DestinationPath, format.DestPath);
            Assert.Equal(dryLabVm.BalancedPrintingModeString, dryLabVm.PrintingModeString);
        }

        [Fact]
        public void CitizenPanel_MediaUsageLevelFollowsTheGaugeThresholds()
        {
            var device = new TestFakePrinter("C1");
            var vm = new CitizenPrinterViewModel(device);

            device.CurrentMedia = new CitizenMedia("1", "1", default(CitizenPaperType)) { UsedPercentage = 70 };
            Assert.Equal(MediaStatusLevel.High, vm.MediaUsageLevel);
            device.CurrentMedia = new CitizenMedia("2", "2", default(CitizenPaperType)) { UsedPercentage = 55 };
            Assert.Equal(MediaStatusLevel.Medium, vm.MediaUsageLevel);
            device.CurrentMedia = new CitizenMedia("3", "3", default(CitizenPaperType)) { UsedPercentage = 40 };
            Assert.Equal(MediaStatusLevel.Low, vm.MediaUsageLevel);
            device.CurrentMedia = null;
            Assert.Equal(MediaStatusLevel.Unknown, vm.MediaUsageLevel);
        }

        [Fact]
        public void CustomFormat_ResolutionAndSizeAreKeptToWholePixels()
        {
            var size = new UnitSize(100, 50, Unit.Mm);

            decimal dpi = Toolkit.CorrectDpiResolution(size, 0m, UnitKind.Pixels, 100);
            var corrected = Toolkit.CorrectSizeResolution(size, 300);

            Assert.True(dpi >= 100);
            Assert.Equal(decimal.Round(100 / 25.4m * dpi), 100 / 25.4m * dpi, 6);
            decimal widthPixels = corrected.Width.Value / 25.4m * 300;
            Assert.True(Math.Abs(widthPixels - decimal.Round(widthPixels)) < 0.1m);
            Assert.Equal(1181m, decimal.Round(widthPixels));

            // A Dpi that is empty or no integer is reported by validation, not thrown.
            var vm = new VirtualFormatViewModel(size, "A", "", false);
            foreach (string typed in new[] { "", "300.5" })
            {
                vm.Dpi = typed;
                Assert.False(vm.ValidateAll());
                Assert.NotNull(vm[nameof(vm.Dpi)]);
            }
            // an edited size recomputes the emptied Dpi
            vm.Dpi = "";
            vm.Width = "120";
            Assert.True(int.TryParse(vm.Dpi, out _));
            vm.Dpi = "";
            vm.Height = "60";
            Assert.True(int.TryParse(vm.Dpi, out _));
        }

        [Fact]
        public void UnknownPaper_AssignAliasAddsTheCodeAndReportsTheReplacedAlias()
        {
            var doc = new XDocument(new XElement("windPaper",
                new XElement("paper", new XAttribute("name", "Lustre"), new XAttribute("source", "Roll")),
                new XElement("paper", new XAttribute("name", "Lustre"), new XAttribute("source", "Sheet"))));

            Assert.True(UnknownEpsonPaperViewModel.AssignAlias(doc, "12", "Lustre", false, "L1", out string previous));
            Assert.Null(previous);
            Assert.True(UnknownEpsonPaperViewModel.AssignAlias(doc, "12", "Lustre", false, "L2", out previous));
            Assert.Equal("L1", previous);
            Assert.False(UnknownEpsonPaperViewModel.AssignAlias(doc, "12", "Matte", false, "L3", out previous));

            var roll = doc.Root.Elements("paper").First();
            Assert.Equal("L2", Assert.Single(roll.Elements("alias")).Attribute("name").Value);
            Assert.Empty(doc.Root.Elements("paper").Last().Elements("alias"));
        }
    }
}
