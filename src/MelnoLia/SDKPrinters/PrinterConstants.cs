namespace MelnoLia.SDKPrinters
{
    public static class PrinterConstants
    {
        /// <summary>
        /// Prints a fresh media of the test printers allows.
        /// </summary>
        public const int DEFAULT_MEDIA_PRINT_LIMIT = 400;
    }
}
