/*
 * Simulates a DryLab printer for tests. Each Refresh sets MediaRemains to a random count, while
 * the driver, serial number and life counter are fixed or randomly drawn values.
 */
using MelnoLia.SDKPrinters.Drylab;
using System;

namespace MelnoLia.SDKPrinters
{
    public class TestDrylabFakePrinter : DryLabPrinter
    {
        /// <summary>
        /// Null until the first Refresh. The lifted null &gt; 0 test is false, so that first call
        /// draws from the default limit.
        /// </summary>
        private int? mediaRemainsCount = null;

        public TestDrylabFakePrinter(string printerName) : base(printerName)
        {
        }

        public override void Refresh()
        {
            // Each draw is below the last, so the count falls toward 0; at 0 a fresh media is loaded.
            if (mediaRemainsCount > 0) mediaRemainsCount = random.Next(mediaRemainsCount.Value);
            else mediaRemainsCount = random.Next(PrinterConstants.DEFAULT_MEDIA_PRINT_LIMIT);
            MediaRemains = mediaRemainsCount;
        }

        public override PrinterDriver PrinterDriver { get { return new FakePrinterDriver(); } }
        private Random random { get; } = new Random();

        public override string SerialNumber { get; protected set; } = Convert.ToString(new Random().Next(99999999));

        public override int? LifeCounter { get; protected set; } = 1024;
    }
}
