/*
 * Lists printers by querying the WMI Win32_Printer class on the local machine and turns each
 * result into a WmiPrinterInfo with name, driver, port, attributes and status. GetPrinters runs
 * each fetch under a static lock and stores the result in the static cache. It returns the caller
 * a separate array. GetPrintersAsync runs the same call on the thread pool. WMI failures are
 * logged at debug level rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using NLog;

namespace MelnoLia.SDKPrinters
{
    public partial class WmiPrinterInfo
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(WmiPrinterInfo).Name);
        private static Stopwatch cacheStopwatch = new Stopwatch();
        private static List<WmiPrinterInfo> cache = new List<WmiPrinterInfo>();
        private static readonly object cacheLock = new object();

        /// <summary>
        /// The where clause is added to the query verbatim as a WQL condition. For example, "Name =
        /// 'X'" gives "SELECT * FROM Win32_Printer WHERE Name = 'X'".
        /// </summary>
        private static List<WmiPrinterInfo> acquireWmiData(string whereClause = null)
        {
            string sql = "SELECT * FROM Win32_Printer";
            if (!string.IsNullOrWhiteSpace(whereClause))
            {
                sql += " WHERE " + whereClause;
            }

            try
            {
                List<WmiPrinterInfo> wmiPrinterInfo = null;
                // The scope targets the local machine's root\CIMV2 namespace. The timeout keeps a
                // stalled WMI service from blocking the caller for more than ten seconds per
                // operation.
                ManagementScope managementScope = new ManagementScope(@"\\.\root\CIMV2", null);
                managementScope.Options.Timeout = TimeSpan.FromSeconds(10);  // 10 sec.

                // Very slow
                using (ManagementClass printersClass = new ManagementClass(managementScope, new ManagementPath("Win32_Printer"), null))
                {
                    // Fast query
                    using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(managementScope, new SelectQuery(sql)))
                        wmiPrinterInfo = GetWmiPrinterInfoFromManagementObjectCollection(managementObjectSearcher.Get());

                    // This has its own try block so that failing to list class instances still
                    // returns what the searcher found.
                    try
                    {
                        // Instances from the class are used only when an unfiltered query returned nothing.
                        if (wmiPrinterInfo.Count == 0 && string.IsNullOrWhiteSpace(whereClause))
                            wmiPrinterInfo.AddRange(GetWmiPrinterInfoFromManagementObjectCollection(printersClass.GetInstances()));
                    }
                    catch (Exception e)
                    {
                        Logger.Debug(e, "Can not access to Win32_Printer");
                    }
                }

                return wmiPrinterInfo;

            }
            catch (Exception e)
            {
                // Any failure in building the scope, running the query or converting the results
                // ends here and yields an empty list.
                Logger.Debug(e, "Exception in 'acquireWmiData()'");
                return new List<WmiPrinterInfo>();
            }
        }

        /// <summary>
        /// The cacheTimout value is in milliseconds and is compared with the stopwatch's elapsed
        /// time.
        /// </summary>
        public static WmiPrinterInfo[] GetPrinters(string whereClause = null, long cacheTimout = 1000)
        {
            lock (cacheLock)
            {
                // The stopwatch only runs during a fetch, which holds the lock, so this branch is
                // not taken; it is reset before returning, so results are never served from cache.
                if (cacheStopwatch.IsRunning && cacheStopwatch.ElapsedMilliseconds < cacheTimout)
                {
                    if (cache == null)
                    {
                        Logger.Warn("Cache is locked by another thread - return empty list");
                        return new WmiPrinterInfo[0];
                    }
                }

                // The stopwatch is restarted before the fetch and reset after it, so it only runs
                // while the lock is held.
                cacheStopwatch.Restart();
                cache = acquireWmiData(whereClause);

                // Copying to an array means a later fetch that replaces the cache does not change
                // what this caller already holds.
                WmiPrinterInfo[] retValues = cache.ToArray();

                cacheStopwatch.Reset();

                return retValues;
            }
        }

        public static Task<WmiPrinterInfo[]> GetPrintersAsync(string whereClause = null, long cacheTimout = 1000)
        {
            // Runs the blocking WMI query on the thread pool; the static cache and stopwatch are
            // guarded by a lock in GetPrinters.
            return Task.Run(() => GetPrinters(whereClause, cacheTimout));
        }

        public string PrinterName { get; private set; }
        public string DriverName { get; private set; }
        public string PortName { get; private set; }
        public WindowsPrinterAttributes Attributes { get; private set; }
        public WMIDetectedErrorState DetectedErrorState { get; private set; }
        public WMIPrinterStatus PrinterStatus { get; private set; } 
        public ConnectionTypes ConnectionType { get; }

        /// <summary>
        /// Only the Offline error state counts here. PrinterStatus is not consulted.
        /// </summary>
        public bool IsOffline => DetectedErrorState == WMIDetectedErrorState.Offline ? true : false;
        public override string ToString()
        {
            // Lines are separated with "\n" rather than Environment.NewLine, unlike
            // PrinterDriver.ToString.
            return "Printer name: " + PrinterName + "\n"
            + "Driver Name: " + DriverName + "\n"
            + "Port Name: " + PortName + "\n"
            + "Window printer attributes: " + Attributes + "\n"
            + "Detected Error State: " + DetectedErrorState + "\n"
            + "Printer Status: " + PrinterStatus + "\n";
        }
    }
}
