namespace PrintManager.Model
{
    /// <summary>
    /// This class contains a status information about local printer device which is changed during printing operations.
    /// </summary>
    public class LocalPrinterInfo
    {
        /// <summary>
        /// Status data read from the printer; this record only holds the values and can be written
        /// to and read from disk.
        /// </summary>
        public string SerialNumber { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set; }

        public string FirmwareVersion { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set; }

        /// <summary>
        /// Number of prints before marker of printer head change.
        /// </summary>
        public int? LifeCounter { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set; }

        /// <summary>
        /// Kept as a string rather than a number.
        /// </summary>
        public string InitialMediaCountUnsupportedVersion { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set; }

        /// <summary>
        /// Save information about printer status.
        /// </summary>
        /// <param name="destinationPath"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Save(string destinationPath)
        {
        }

        /// <summary>
        /// Reads a record that Save wrote; the path should point to such a file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static LocalPrinterInfo Load(string sourcePath)
        {
            return default(LocalPrinterInfo);
        }
    }
}
