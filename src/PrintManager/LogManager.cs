/*
 * Wraps three exports of the native VAT_ShowLogMs.dll, initialize, send a head and message pair,
 * and release, each behind a static method.
 */
using System;
using System.Runtime.InteropServices;

namespace PrintManager
{
    class LogManager
    {
        private const string _dllName = "VAT_ShowLogMs.dll";

        [DllImport(_dllName, EntryPoint = "Init_ShowLog")]
        private static extern void Init_ShowLog();

        [DllImport(_dllName, CallingConvention = CallingConvention.Cdecl)]
        private static extern void SendLogMessage(string strHead, string strMessage);

        [DllImport(_dllName, EntryPoint = "Release_ShowLog")]
        private static extern void Release_ShowLog();

        //初始化日志
        public static void InitShowLog()
        {
            try
            {
                Init_ShowLog();
            }
            catch (Exception)
            {                
            }
        }

        //发送日志
        public static void LogMessage(string head,string message)
        {
            try
            {
                // The prefix is the local date and time down to milliseconds, followed by two
                // spaces and then the text.
                message = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff  ") + message;
                SendLogMessage(head, message);
            }
            catch (Exception)
            {
            }
        }

        //关闭日志
        public static void ReleaseShowLog()
        {
            try
            {
                Release_ShowLog();
            }
            catch (Exception ex)
            {
                // Unlike the other two wrappers, this one passes the failure on to the caller.
                throw ex;
            }
        }
    }
}
