/*
 * Prints through the Windows spooler by rendering each page on an in-memory 24-bit bitmap and
 * copying it to a printer device context. The first StartPage opens the device context and starts
 * the document, and each StartPage returns a fresh white Graphics. EndPage stretches the bitmap
 * over the whole printable area once per copy and frees it. EndDocument closes the document and
 * releases the handle, and disposal calls it too.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using MelnoLia.SDKPrinters.HelperClasses;
using System.Runtime.CompilerServices;

namespace MelnoLia.SDKPrinters.Windows
{
    public class WinspoolPrintDocument : PrintDocument
    {
        #region "Properties"
        /// <summary>
        /// Null when no devmode has been set, in which case the device context is created with the
        /// printer's default settings.
        /// </summary>
        private HDevmode currentDevmode = null;

        private Bitmap page;
        private Graphics pageGraphics;

        public WinspoolPrintDocument(string printerName, string documentName)
            : base(printerName, documentName)
        {
        }

        /// <summary>
        /// Opens the printer and the document on the first page. The page is drawn on a bitmap at
        /// the logical resolution (the device's when null) and sent to the printer at EndPage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Graphics StartPage(decimal? logicalDpi)
        {
            // The device context and document are opened only once. Later pages reuse Handle until
            // EndDocument clears it.
            if (Handle == IntPtr.Zero)
            {
                Handle = Gdi32.CreateDC("WINSPOOL", PrinterName, null, currentDevmode?.Handle ?? IntPtr.Zero);
                if (Handle == IntPtr.Zero)
                    throw new Win32Exception(Marshal.GetLastWin32Error(), "Can not open the printer " + PrinterName);
                var info = new Gdi32.DOCINFO { cbSize = Marshal.SizeOf(typeof(Gdi32.DOCINFO)), lpszDocName = DocumentName };
                if (Gdi32.StartDoc(Handle, ref info) <= 0)
                    throw new Win32Exception(Marshal.GetLastWin32Error(), "Can not start the document " + DocumentName);
            }
            if (Gdi32.StartPage(Handle) <= 0)
                throw new Win32Exception(Marshal.GetLastWin32Error(), "Can not start a page of " + DocumentName);

            decimal deviceDpiX = Gdi32.GetDeviceCaps(Handle, Gdi32.LOGPIXELSX);
            decimal deviceDpiY = Gdi32.GetDeviceCaps(Handle, Gdi32.LOGPIXELSY);
            decimal dpiX = logicalDpi ?? deviceDpiX;
            decimal dpiY = logicalDpi ?? deviceDpiY;
            // Scales the device size by logical over device DPI, with the cast truncating. For
            // example, a printable width of 2400 at 300 device DPI with logicalDpi 150 gives a
            // bitmap 1200 pixels wide.
            int width = (int)(Gdi32.GetDeviceCaps(Handle, Gdi32.HORZRES) * dpiX / deviceDpiX);
            int height = (int)(Gdi32.GetDeviceCaps(Handle, Gdi32.VERTRES) * dpiY / deviceDpiY);

            page = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            page.SetResolution((float)dpiX, (float)dpiY);
            pageGraphics = Graphics.FromImage(page);
            pageGraphics.Clear(Color.White);
            // A landscape page is drawn turned by a quarter onto the device page.
            if (LandscapeMode)
            {
                // After the translation and rotation, a point (x, y) drawn by the caller lands at
                // (width - y, x) on the bitmap.
                pageGraphics.TranslateTransform(width, 0);
                pageGraphics.RotateTransform(90);
            }

            IsPageOpened = true;
            LastAccessTick = DateTime.Now.Ticks;
            return pageGraphics;
        }

        /// <summary>
        /// Sends the page drawn since StartPage to the printer, once for each copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void EndPage(FileInfo fInfo = null)
        {
            if (!IsPageOpened)
                return;

            // The Graphics is disposed before LockBits so that all drawing is finished on the
            // bitmap that gets read.
            pageGraphics.Dispose();
            var bits = page.LockBits(new Rectangle(0, 0, page.Width, page.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                // A negative height marks the rows as top-down, as LockBits gives them.
                var header = new Gdi32.BITMAPINFOHEADER { biSize = 40, biWidth = page.Width, biHeight = -page.Height, biPlanes = 1, biBitCount = 24 };
                // A Copies value of 0 or less still prints one copy. The first copy uses the page
                // opened by StartPage, and each later copy opens its own page.
                for (int copy = 0; copy < Math.Max((short)1, Copies); copy++)
                {
                    // The short-circuiting order starts a page, fills the full device area, then
                    // ends the page. The first failing call aborts all remaining copies.
                    if ((copy > 0 && Gdi32.StartPage(Handle) <= 0)
                        || Gdi32.StretchDIBits(Handle, 0, 0, Gdi32.GetDeviceCaps(Handle, Gdi32.HORZRES), Gdi32.GetDeviceCaps(Handle, Gdi32.VERTRES),
                            0, 0, page.Width, page.Height, bits.Scan0, ref header, Gdi32.DIB_RGB_COLORS, Gdi32.SRCCOPY) == 0
                        || Gdi32.EndPage(Handle) <= 0)
                        throw new Win32Exception(Marshal.GetLastWin32Error(), "Can not print a page of " + DocumentName);
                }
            }
            finally
            {
                // The finally block runs even after a failed copy, so the bitmap is always
                // released and the page is marked closed.
                page.UnlockBits(bits);
                page.Dispose();
                page = null;
                IsPageOpened = false;
                LastAccessTick = DateTime.Now.Ticks;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void EndDocument()
        {
            // With no open document there is nothing to end. Repeated calls after the first are
            // therefore harmless.
            if (Handle == IntPtr.Zero)
                return;
            try
            {
                // Flushes a page that is still open. EndPage returns at once when none is open.
                EndPage();
                Gdi32.EndDoc(Handle);
            }
            finally
            {
                // The handle is freed and cleared even if EndPage or EndDoc throws, so the next
                // StartPage opens a new document.
                Gdi32.DeleteDC(Handle);
                Handle = IntPtr.Zero;
            }
        }

        public override bool LandscapeMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => base.LandscapeMode;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => base.LandscapeMode = value;
        }

        public override short Copies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => base.Copies;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => base.Copies = value;
        }

        public IntPtr Handle
        {
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ActionBeforeDispose()
        {
            // Disposal ends any open document so that its handle is released.
            EndDocument();
        }
        #endregion
    }
}
