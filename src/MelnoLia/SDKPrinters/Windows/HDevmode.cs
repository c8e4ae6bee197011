using System;

namespace MelnoLia.SDKPrinters.Windows
{
    /// <summary>
    /// Owner of a driver DEVMODE kept in a global memory handle (winspool DocumentProperties,
    /// kernel32 GlobalAlloc). Windows-only; the code that would fill it is not in this build.
    /// </summary>
    internal class HDevmode
    {
        public IntPtr Handle { get; }
    }
}
