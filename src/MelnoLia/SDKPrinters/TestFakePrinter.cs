using System;

namespace MelnoLia.SDKPrinters
{
    public class TestFakePrinter : Printer
    {
        private int? mediaRemainsCount = null;

        public TestFakePrinter(string printerName) : base(printerName)
        {
        }

        public override void Refresh()
        {
            // Each refresh draws a new count below the previous one, so the simulated media only
            // shrinks; once it reaches 0 a fresh media is loaded.
            if (mediaRemainsCount > 0) mediaRemainsCount = random.Next(mediaRemainsCount.Value);
            else mediaRemainsCount = random.Next(PrinterConstants.DEFAULT_MEDIA_PRINT_LIMIT);
            MediaRemains = mediaRemainsCount;

            // The fake printer is always idle and takes the next photo into its one free buffer.
            PrinterStatus = Enums.PrinterStatus.Idle;
            PrinterState = Enums.PrinterState.Ready;
            CurrentSpaceInBuffer = 1;
        }

        public override PrinterDriver PrinterDriver { get { return new FakePrinterDriver(); } }
        private Random random { get; } = new Random();

        /// <summary>
        /// Random number in 0..99999998, fixed per instance.
        /// </summary>
        public override string SerialNumber { get; protected set; } = Convert.ToString(new Random().Next(99999999));

        public override int? LifeCounter { get; protected set; } = 1024;
    }
}
