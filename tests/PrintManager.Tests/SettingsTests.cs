using System;
using System.IO;
using System.Linq;
using MelnoLia.MvvmLight.ObservableExtensions;
using MelnoLia.SDKPrinters;
using MelnoLia.Units;
using PrintManager.Core;
using PrintManager.Model;
using Xunit;

namespace PrintManager.Tests
{
    /// <summary>
    /// The settings model's files: the main settings file, and the printers with their medias and
    /// formats. (Settings.Initialize and Reload read App, a WPF type, so Mono can't run them.)
    /// </summary>
    [Collection("PrintManager statics")]
    public class SettingsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pm-settings-" + Guid.NewGuid().ToString("N"));

        public SettingsTests()
        {
            ProgramSettingsManager.SettingsFolder = folder;
            Settings.MainSettingsPath = null;
        }

        public void Dispose()
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void Save_WritesTheMainSettingsFileAndTheNewPrinters()
        {
            var settings = new Settings { HotFolderBasePath = "/hot", AutoStart = true, BCLCulture = "de-DE", PrintersCfg = new TrulyObservableCollection<PrinterCfg>() };
            settings.LanguageETags.Add(new LanguageETag { LanguageCode = "de-DE", ETag = "e1" });
            settings.PrintersCfg.Add(new PrinterCfg { Name = "Found", PhysicalName = "Found" });

            settings.Save();

            Assert.Equal(Path.Combine(folder, XmlSettings.MAIN_SETTINGS_NO_ROAMING_NAME), Settings.MainSettingsPath);
            var stored = (Settings)SerializingHelper.Load(Settings.MainSettingsPath, typeof(Settings));
            Assert.Equal("/hot", stored.HotFolderBasePath);
            Assert.True(stored.AutoStart);
            Assert.Equal("de-DE", stored.BCLCulture);
            Assert.Equal("e1", Assert.Single(stored.LanguageETags).ETag);
            settings.ReloadPrinters();
            Assert.Equal("Found", Assert.Single(settings.PrintersCfg).PhysicalName);
        }

        [Fact]
        public void ReloadPrinters_LoadsTheSavedPrintersWithTheirMediasAndFormatsInListOrder()
        {
            var settings = new Settings { HotFolderBasePath = Path.Combine(folder, "hot"), PrintersCfg = new TrulyObservableCollection<PrinterCfg>() };
            var second = new PrinterCfg { Name = "P2", IndexOnList = 1, Parent = settings };
            var first = new PrinterCfg { Name = "P1", IndexOnList = 0, Parent = settings, PhysicalName = "Device 1" };
            second.Save();
            first.Save();
            var media = new MediaCfg { Name = "Glossy", ParentPrinter = first };
            first.Medias = new TrulyObservableCollection<MediaCfg>();
            media.Save();
            string formats = Path.Combine(first.DestinationPath, "Glossy");
            new FormatCfg { Name = "10x20", IndexOnList = 1, SourcePath = Path.Combine(formats, "a.xml"), CustomFormatSize = new UnitSize(10, 20, Unit.Cm) }.Save();
            new FormatCfg { Name = "10x15", IndexOnList = 0, SourcePath = Path.Combine(formats, "b.xml"), CustomFormatSize = new UnitSize(10, 15, Unit.Cm) }.Save();

            settings.ReloadPrinters();

            Assert.Equal(new[] { "P1", "P2" }, settings.PrintersCfg.Select(p => p.Name));
            var loaded = settings.PrintersCfg[0];
            Assert.Equal("Device 1", loaded.PhysicalName);
            Assert.False(loaded.IsModified);
            var loadedMedia = Assert.Single(loaded.Medias);
            Assert.Equal("Glossy", loadedMedia.Name);
            Assert.Equal(new[] { "10x15", "10x20" }, loadedMedia.Formats.Select(f => f.Name));
            Assert.Equal(new[] { "10x15", "10x20" }, loaded.Formats.Select(f => f.Name));
            var format = loadedMedia.Formats[0];
            Assert.Equal(15m, format.CustomFormatSize.Value.Height.Value);
            Assert.Equal(Path.Combine(folder, "hot", "P1", "Glossy", "10x15"), format.HotFolderPath);
            Assert.Empty(settings.PrintersCfg[1].Medias);
        }

        [Fact]
        public void PrinterFile_KeepsTheWorkModeThatWasSet()
        {
            var settings = new Settings { PrintersCfg = new TrulyObservableCollection<PrinterCfg>() };
            var driver = typeof(PrinterDrivers).GetProperties().Select(p => p.GetValue(null)).OfType<PrinterDriver>().First(d => d.SupportedWorkModes.Count > 1 && d.Brand != PrinterBrand.Other && d.Model != PrinterModel.Other);
            var printer = new PrinterCfg { Name = "P1", Parent = settings, PrinterModel = driver.Model, PrinterBrand = driver.Brand };
            var mode = driver.SupportedWorkModes.Last();
            printer.WorkMode = mode;
            printer.Save();

            settings.ReloadPrinters();

            Assert.Equal(mode, settings.PrintersCfg.Single().WorkMode);
        }

        [Fact]
        public void WorkMode_StaysUnsetWhenNoDriverServesTheConfiguredPrinter()
        {
            var printer = new PrinterCfg { Name = "P1", PrinterModel = PrinterModel.Other, PrinterBrand = PrinterBrand.Other };

            printer.WorkMode = PrinterWorkMode.Sdk;

            Assert.Null(printer.WorkMode);
            Assert.Null(printer.WorkModeXml);
        }
    }
}
