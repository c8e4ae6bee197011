namespace LIC3
{
    /// <summary>
    /// Specifies the source of the hardware key elements to be dumped to file.
    /// </summary>
    internal enum HardwareKeyElements
    {
        /// <summary>
        /// Numeric values are explicit, so a stored or dumped value keeps its meaning.
        /// </summary>
        CPU_BB = 0,
        WinSN_BB = 1,
        CPU_BB_MAC = 2,
        CPU_BB_MAC_OR_DK = 3,
        DongleKey = 4,
        ExternalKey = 5,
    }
}
