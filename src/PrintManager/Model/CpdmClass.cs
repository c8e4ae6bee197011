/*
 * Declares marshalable value types for a settings record that nests fixed tables of printers,
 * paper magazines and formats, plus a small language record, and static methods that pass these
 * records through byte arrays and files. Every string and array field carries a MarshalAs size, so
 * the unmanaged form of each record has a fixed length whatever the managed contents hold. The
 * file methods for the main record also take key bytes and a loop count, and both SaveToFile
 * overloads return true.
 */
#pragma warning disable

namespace PrintManager.Model
{
    class CpdmClass
    {
        /// <summary>
        /// One logger named "C", shared by this class and any subclass because it is protected
        /// static.
        /// </summary>
        protected static readonly NLog.Logger Logger = NLog.LogManager.GetLogger("C");
        
        #region Publics

        /// <summary>
        /// Seven distinct format-type codes numbered 1 to 7; 0 is not among them.
        /// </summary>
        public const int CPDM_FMT_TYPE_SINGLEPRINT = 1;
        public const int CPDM_FMT_TYPE_PASSPORT = 2;
        public const int CPDM_FMT_TYPE_INDEXPRINT = 3;
        public const int CPDM_FMT_TYPE_AUTOAPS = 4;
        public const int CPDM_FMT_TYPE_AUTOAPS_C = 5;
        public const int CPDM_FMT_TYPE_AUTOAPS_H = 6;
        public const int CPDM_FMT_TYPE_AUTOAPS_P = 7;

        #endregion

        #region Structs

        /// <summary>
        /// With no StructLayout attribute C# uses sequential layout with ANSI strings, so this
        /// record marshals to a 4-byte ID plus a 128-byte inline name, 132 bytes in all.
        /// </summary>
        public struct TCPDM_PRINTER
        {
            public int ID;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 128)]
            public string Name;
        }

        /// <summary>
        /// These sizes fix how many slots the main record embeds, whatever PrinterCount or
        /// PapMagCount say.
        /// </summary>
        const int MAX_PRINTERS_FOR_CPDM = 10;
        const int MAX_PAPERMAGAZINE_FOR_CPDM = 128;

        public struct TCPDM_MAINSETTINGS
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
            public string CPDMType;

            public int License;
            public int I2EMode;
            public int PrinterCount;

            /// <summary>
            /// Ten inline 132-byte printers take 1320 bytes; the count field before it is separate
            /// from this fixed slot count.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = MAX_PRINTERS_FOR_CPDM)]
            public TCPDM_PRINTER[] Printer;

            public int PapMagCount;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = MAX_PAPERMAGAZINE_FOR_CPDM)]
            public TCPDM_PAPMAG[] PapMag;

            public int FormatCount;
            /// <summary>
            /// 512 formats of 888 bytes make 454,656 bytes, so the main record marshals to 499,548
            /// bytes: 44 for the type and three ints, 1320 printers, 4, 43,520 magazines, 4, then
            /// the formats.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 512)]
            public TCPDM_FORMAT[] Formats;

            public void Init()
            {
            }
        }

        /// <summary>
        /// Marshals to 340 bytes: four ints, a 64-byte name, a 256-byte profile path and one more
        /// int.
        /// </summary>
        public struct TCPDM_PAPMAG
        {
            public int ID;
            public int mmPapWidth;
            public int PapMagNo;

            public int PrinterID;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
            public string Name;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
            public string ICCProfileFileName;

            public int ICCProfileIntent;
        }

        /// <summary>
        /// Marshals to 888 bytes: fourteen ints and inline strings of 64, 256 and 512 bytes.
        /// </summary>
        public struct TCPDM_FORMAT
        {
            public int ID;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
            public string Name;

            public int mmWidth;
            public int mmHeight;

            public int FmtType;
            public int PapMag_ID;
            public int dpiCPDMResolution;

            public int PassportPicPerPageCount;
            public int mmPassportPicWidth;
            public int mmPassportPicHeight;
            public int mmPassportPicDistance;

            public int IndexPrintPicPerPageCount;
            public int mmIndexWidth;
            public int mmIndexHeight;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
            public string ICCProfileFileName;

            public int ICCProfileIntent;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 512)]
            public string DestinationPath;
        }

        /// <summary>
        /// Marshals to a single 4-byte inline field, the smallest record here.
        /// </summary>
        public struct TCPDM_LNG
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 4)]
            public string Region;
        }

        #endregion

        #region api

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] GetAsBytes(TCPDM_MAINSETTINGS str)
        {
            return default(byte[]);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] GetAsBytes(TCPDM_LNG str)
        {
            return default(byte[]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TCPDM_MAINSETTINGS GetFromBytes(byte[] arr)
        {
            return default(TCPDM_MAINSETTINGS);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SaveToFile(string path, TCPDM_LNG lng)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SaveToFile(
            string path,
            TCPDM_MAINSETTINGS str,
            byte[] keyData,
            int teaLoop)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TCPDM_MAINSETTINGS LoadFromFile(
        string path,
        byte[] keyData,
        int teaLoop)
        {
            return default(TCPDM_MAINSETTINGS);
        }

        #endregion
    }
}
