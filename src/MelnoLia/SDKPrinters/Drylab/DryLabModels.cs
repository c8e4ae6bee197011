namespace MelnoLia.SDKPrinters.Drylab
{
    /// <summary>
    /// Status of a slave printer
    /// </summary>
    public enum SlavePrinterStatus
    {
        /// <summary>
        /// Offline is zero, so an unset status counts as offline, not ready.
        /// </summary>
        Offline = 0,
        Ready   = 1,
        Busy    = 2,
        Error   = 3,
    }
}
