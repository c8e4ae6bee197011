using MelnoLia.SDKPrinters.DNP;
using MelnoLia.SDKPrinters.Drylab;
using MelnoLia.SDKPrinters.Epson;
using System;

namespace MelnoLia.SDKPrinters
{
    /// <summary>
    /// Unlike TestFakePrinter, Refresh here does not call base.Refresh.
    /// </summary>
    public class TestDrylabFakePrinter : DryLabPrinter
    {
        private int? mediaRemainsCount = null;

        public override void Refresh()
        {
            // Each draw is below the last, so the count falls toward 0 and then stays at 0.
            if (mediaRemainsCount.HasValue) mediaRemainsCount = random.Next(mediaRemainsCount.Value);
            else mediaRemainsCount = random.Next(PrinterConstants.DEFAULT_MEDIA_PRINT_LIMIT);
        }

        public override PrinterDriver PrinterDriver { get { return new FakePrinterDriver(); } }
        private Random random { get; } = new Random();

        /// <summary>
        /// Random number in 0..99999998, set once per instance.
        /// </summary>
        public string SerialNumber { get; } = Convert.ToString(new Random().Next(99999999));

        public int? LifeCounter { get; } = 1024;
    }
}
