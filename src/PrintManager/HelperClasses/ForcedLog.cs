/*
 * Turns trace-level logging on or off, keeps that choice in the app settings, and lets callers
 * write info or warning messages that pass even while trace is off. EnableTrace and DisableTrace
 * act only when the stored flag differs from the requested state. They then switch logging, save
 * the settings and open a trace message window unless TraceMessageView reports one already open.
 * ForceInfo and ForceWarn log directly while the flag is set. Otherwise they go through Write,
 * which turns trace on for a single call and off again.
 */
using NLog;
using System.Windows;

namespace PrintManager.HelperClasses
{
    public static class ForcedLog
    {
        public const string PropertyName = "ForceTrace";

        public static void DisableTrace()
        {
            if (((App)Application.Current).settings.EnableTraceLogLevel)
            {
                LoggingConfiguration.DisableTrace();
                ((App)Application.Current).settings.EnableTraceLogLevel = false;
                ((App)Application.Current).settings.Save();

                // The new window is owned by the main window; no second one opens while IsOpened
                // is true.
                if (!TraceMessageView.IsOpened)
                {
                    TraceMessageView traceMessageView = new TraceMessageView();

                    traceMessageView.Owner = Application.Current.MainWindow;

                    traceMessageView.Show();
                    traceMessageView.Activate();
                }
            }
        }

        public static void EnableTrace()
        {
            if (!((App)Application.Current).settings.EnableTraceLogLevel)
            {
                LoggingConfiguration.EnableTrace();
                ((App)Application.Current).settings.EnableTraceLogLevel = true;
                ((App)Application.Current).settings.Save();

                if (!TraceMessageView.IsOpened)
                {
                    TraceMessageView traceMessageView = new TraceMessageView();

                    traceMessageView.Owner = Application.Current.MainWindow;
                    traceMessageView.Show();
                    traceMessageView.Activate();
                }
            }
        }

        /// <summary>
        /// Extension method on a Logger. When trace is already enabled, the message goes out at
        /// Info directly, without toggling the configuration.
        /// </summary>
        public static void ForceInfo(this Logger logger, string message)
        {
            if (((App)Application.Current).settings.EnableTraceLogLevel)
            {
                logger.Info(message);
            }
            else
            {
                Write(logger, LogLevel.Info, message);
            }
        }
        public static void ForceWarn(this Logger logger, string message)
        {
            if (((App)Application.Current).settings.EnableTraceLogLevel)
            {
                logger.Warn(message);
            }
            else
            {
                Write(logger, LogLevel.Warn, message);
            }
        }

        /// <summary>
        /// Brackets one log call with an enable and a disable, so the message gets through while
        /// the stored setting stays unchanged. A level outside the six listed logs nothing, but the
        /// two toggles still run.
        /// </summary>
        private static void Write(Logger logger, LogLevel level, string message)
        {
            LoggingConfiguration.EnableTrace();

            if (level == LogLevel.Trace)
            {
                logger.Trace(message);
            }
            else if (level == LogLevel.Debug)
            {
                logger.Debug(message);
            }
            else if (level == LogLevel.Info)
            {
                logger.Info(message);
            }
            else if (level == LogLevel.Warn)
            {
                logger.Warn(message);
            }
            else if (level == LogLevel.Error)
            {
                logger.Error(message);
            }
            else if (level == LogLevel.Fatal)
            {
                logger.Fatal(message);
            }

            LoggingConfiguration.DisableTrace(false);
        }
    }
}
