using MelnoLia.SDKPrinters.Epson;
using System;

namespace MelnoLia.SDKPrinters
{
    public class TestFakePrinter : Printer
    {
        private int? mediaRemainsCount = null;

        public override void Refresh()
        {
            base.Refresh();
            // Each refresh draws a new count below the previous one, so the simulated media only
            // shrinks; once it reaches 0, Next(0) keeps returning 0.
            if (mediaRemainsCount.HasValue) mediaRemainsCount = random.Next(mediaRemainsCount.Value);
            else mediaRemainsCount = random.Next(PrinterConstants.DEFAULT_MEDIA_PRINT_LIMIT);
        }

        public override PrinterDriver PrinterDriver { get { return new FakePrinterDriver(); } }
        private Random random { get; } = new Random();

        /// <summary>
        /// Random number in 0..99999998, fixed per instance.
        /// </summary>
        public string SerialNumber { get; } = Convert.ToString(new Random().Next(99999999));

        public int? LifeCounter { get; } = 1024;
    }
}
