using System;
using System.Runtime.InteropServices;

namespace MelnoLia.SDKPrinters.Windows
{
    /// <summary>
    /// The gdi32 printer device context calls WinspoolPrintDocument uses. Under Mono,
    /// MelnoLia.dll.config maps gdi32 to the stand-in stubs/gdi32.
    /// </summary>
    internal static class Gdi32
    {
        public const int HORZRES = 8;
        public const int VERTRES = 10;
        public const int LOGPIXELSX = 88;
        public const int LOGPIXELSY = 90;
        public const uint DIB_RGB_COLORS = 0;
        public const uint SRCCOPY = 0x00CC0020;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DOCINFO
        {
            public int cbSize;
            public string lpszDocName;
            public string lpszOutput;
            public string lpszDatatype;
            public uint fwType;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct BITMAPINFOHEADER
        {
            public uint biSize;
            public int biWidth;
            public int biHeight;
            public ushort biPlanes;
            public ushort biBitCount;
            public uint biCompression;
            public uint biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public uint biClrUsed;
            public uint biClrImportant;
        }

        [DllImport("gdi32", EntryPoint = "CreateDCW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr CreateDC(string driver, string device, string output, IntPtr devmode);

        [DllImport("gdi32", EntryPoint = "StartDocW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        public static extern int StartDoc(IntPtr hdc, ref DOCINFO info);

        [DllImport("gdi32", SetLastError = true)]
        public static extern int StartPage(IntPtr hdc);

        [DllImport("gdi32")]
        public static extern int GetDeviceCaps(IntPtr hdc, int index);

        [DllImport("gdi32", SetLastError = true)]
        public static extern int StretchDIBits(IntPtr hdc, int xDest, int yDest, int destWidth, int destHeight, int xSrc, int ySrc,
            int srcWidth, int srcHeight, IntPtr bits, ref BITMAPINFOHEADER bmi, uint usage, uint rop);

        [DllImport("gdi32", SetLastError = true)]
        public static extern int EndPage(IntPtr hdc);

        [DllImport("gdi32", SetLastError = true)]
        public static extern int EndDoc(IntPtr hdc);

        [DllImport("gdi32")]
        public static extern bool DeleteDC(IntPtr hdc);
    }
}
