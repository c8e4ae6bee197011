using System;
using System.Drawing;
using MelnoLia.SDKPrinters.HelperClasses;
using System.Windows;
using System.Runtime.CompilerServices;

namespace MelnoLia.SDKPrinters.Windows
{
    /// <summary>
    /// A print document for the Windows spooler.
    /// </summary>
    public class WinspoolPrintDocument : PrintDocument
    {
        #region "Properties"
        /// <summary>
        /// Stays null until a DEVMODE is assigned.
        /// </summary>
        private HDevmode currentDevmode = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Graphics StartPage(decimal? logicalDpi)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void EndPage(FileInfo fInfo = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void EndDocument()
        {
        }

        /// <summary>
        /// Reads are always true, and assignments do not change what is read.
        /// </summary>
        public override bool LandscapeMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Reads are always 0, whatever was assigned.
        /// </summary>
        public override short Copies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Only this class can set the handle; it reads IntPtr.Zero until then.
        /// </summary>
        public IntPtr Handle
        {
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ActionBeforeDispose()
        {
        }
        #endregion
    }
}
