/*
 * Declares static P/Invoke bindings to exports of the native PrintSystem.dll, plus two wrappers
 * that catch exceptions from their native calls. Each extern method forwards its arguments to the
 * native export of the same name, so all behavior and result codes come from the DLL. The runtime
 * loads the library on the first call to any of these methods, not when the class is first used,
 * and keeps it loaded for the process. The managed side keeps no state between calls.
 */
using System;
using System.Runtime.InteropServices;

namespace PrintManager
{
    /// <summary>
    /// Every member is static, so the class is used without creating an instance.
    /// </summary>
    class LoadDll
    {
        /// <summary>
        /// Every import below shares this library name, so changing it retargets all of them; a
        /// missing file surfaces as DllNotFoundException at the first call rather than at startup.
        /// </summary>
        private const string _dllName = "PrintSystem.dll";

        /// <summary>
        /// No CallingConvention is set here, so the platform default applies (Winapi, which is
        /// StdCall on 32-bit Windows); the declared convention must match how the export is built,
        /// or the stack is left unbalanced on x86.
        /// </summary>
        [DllImport(_dllName, EntryPoint = "Print_Init")]
        public static extern void Print_Init();

        [DllImport(_dllName, EntryPoint = "Print_Release")]
        public static extern void Print_Release();

        /// <summary>
        /// The ipfun delegate is marshaled to a native function pointer, and the garbage collector
        /// does not track that native copy, so the caller must keep the delegate referenced for as
        /// long as native code may invoke it; linuxip is passed as a null-terminated ANSI string,
        /// which is the DllImport default.
        /// </summary>
        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_SetAutoIP(int nIPType, string linuxip, SetIPFun ipfun);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_LoadFile(string filepath);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_StartPrint(string filename);

        [DllImport(_dllName)]
        public static extern void Print_PausePrint();

        [DllImport(_dllName)]
        public static extern void Print_StopPrint();

        [DllImport(_dllName)]
        public static extern void Print_StableTest();

        [DllImport(_dllName)]
        public static extern void Print_InkUpDown(int status);

        [DllImport(_dllName)]
        public static extern void Print_HeadFlashSpray(int head);

        [DllImport(_dllName)]
        public static extern void Print_HeadInkDraw(int head);

        [DllImport(_dllName)]
        public static extern void Print_HeadMove(int ntype, int npos);

        [DllImport(_dllName)]
        public static extern void Print_PaperMove(int npos);

        [DllImport(_dllName)]
        public static extern void Print_InkMove(int ntype, int npos);

        [DllImport(_dllName)]
        public static extern void Print_HMotorMove(int npos);

        /// <summary>
        /// Unlike Print_HMotorMove above, this import is declared Cdecl, because each import's
        /// convention has to match its own export.
        /// </summary>
        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_VMotorMove(int npos);

        [DllImport(_dllName)]
        public static extern void Print_HHeadPosCheck(int head);

        [DllImport(_dllName)]
        public static extern void Print_VHeadPosCheck(int head);

        [DllImport(_dllName)]
        public static extern void Print_HeadStatusCheck(int head);

        [DllImport(_dllName)]
        public static extern void Print_HeadStatusClear(int head);

        [DllImport(_dllName)]
        public static extern void Print_HeadDobulePrintCheck(int nSpeed, int head);

        [DllImport(_dllName)]
        public static extern void Print_HeadMovepaperCheck(int nSpeed, int head, int npos);

        /// <summary>
        /// The array is pinned and passed as a pointer to its first element only for the duration
        /// of the call; nlength tells the native side how many ints to read, so it must not exceed
        /// data.Length.
        /// </summary>
        [DllImport(_dllName)]
        public static extern void Print_HeadTestFunction(int[] data, int nlength);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_StartPrintInfo(int nWidth, int nHeight);

        /// <summary>
        /// By default bool is marshaled as a 4-byte Win32 BOOL, and ulong as a 64-bit unsigned
        /// value regardless of whether the process is 32- or 64-bit.
        /// </summary>
        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_OneLineDataInput(ulong nData, int nCurLine, bool IsLast);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_OneLineDataInputColor(ulong pRvoid, ulong pGvoid, ulong pBvoid, int nCurLine, bool IsLast);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_PaperMotorMove(int ntype);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_GetMachineStatus();
        
        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_GetDeviceEnabled();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_HeadChannelCheck(int nSpeed, int nhead, int nCurValue);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_VHeadDisCheck12(int nType);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_HHeadDisCheck12(int nType);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_HHeadDisPrecisionCheck12(int nType, int nSpeed,int nwucha);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_GetRasterPos();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_GetPrintStatus();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_GetFile();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_SendFileName(string filename);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_GetCurPrintPass();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_GetBigShaChar(int bigInt);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_GetSmallShaChar(int SmallInt);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_GetWidth();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_GetAbove();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_GetBelow();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_GetPTHeadPosition();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_GetTYPEHeadPosition();
        
        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_GetTYPECount();

        /// <summary>
        /// Both arguments are passed by reference, so the native side writes its results straight
        /// into the caller's variables.
        /// </summary>
        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_GetPTNext(ref int x,ref int y);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_GetTYPENext(ref int x, ref int y);

        /// <summary>
        /// The string is converted to the ANSI code page before the call, so characters outside
        /// that code page do not reach the native side unchanged.
        /// </summary>
        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_GetBigShaCharInt(string str);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_SendEncryInfo(int nprinttime, int nprintlength);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_GetJiaMiStatus();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_SendmessagetoLinux();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_SendWangDuanmessagetoLinux(string strwangduanA);
        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_SendHandmessagetoLinux(string ip);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_CheckMachinePassword(string password);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Print_SendCodeMessage(string password);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_AutoCaiZhi();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_MoZhanUp(int nValue);
        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_MoZhanDown();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_XiMo(int nCode);

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Print_XiFeng(int nCode);

        /// <summary>
        /// Forwards to Print_SendFileName and discards any exception, including
        /// DllNotFoundException or EntryPointNotFoundException on first use, so the caller gets no
        /// sign that the call failed.
        /// </summary>
        public static void VAT_Print_SendFileName(string filename)
        {
            try
            {
                Print_SendFileName(filename);
            }
            catch (Exception)
            {                
            }
        }

        public static int VAT_Print_GetFile()
        {
            try
            {
                return Print_GetFile();
            }
            catch (Exception)
            {                
                // On failure this path returns 1, which the caller cannot tell apart from a native
                // result of 1.
                return 1;
            }
        }

    }
}
