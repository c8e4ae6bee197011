/*
 * Keeps a communication key and a region key current through the CALROREX API, either on demand
 * via RefreshCommKey or from a background thread run by StartAutoRefresh. The key step uses the
 * POS configuration's CALROREX credentials and a queue's rendering intent converted to a
 * gamut-match value. refreshTokenSource is the shared state: non-null means a loop was started,
 * and StopAutoRefresh cancels and clears it. The loop refreshes at once, then every ten seconds
 * while AutoRefresh is true.
 */
using System;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using MelnoLia.MvvmLight.Observable;
using CALROREX.ApiClient;
using CALROREX.HardwareLayer;
using static PrintManager.Model.CpdmClass;

namespace PrintManager.Model
{
    /// <summary>
    /// Hooking the serial communicator with the new CALROREX API
    /// </summary>
    class CalrorexComminication : DependencyObservableObject
    {
        /// <summary>
        /// Values match the Windows LCS_GM_* gamut-match constants, and the numeric value is what
        /// gets passed to the key generator.
        /// </summary>
        private enum GamutMappingIntent : Int32
        {
            LCS_GM_ABS_COLORIMETRIC = 0x00000008,
            LCS_GM_BUSINESS = 0x00000001,
            LCS_GM_GRAPHICS = 0x00000002,
            LCS_GM_IMAGES = 0x00000004,
        }

        CancellationTokenSource refreshTokenSource = null;
        Thread refreshThread = null;
        /// <summary>
        /// Latest keys. Each is assigned only when its generator call returns, so a failed refresh
        /// leaves the previous key in place.
        /// </summary>
        byte[] key = null;
        byte[] region = null;

        public bool AutoRefresh
        {
            get;
            set;
        }

        public CalrorexComminication() : base()
        {

        }
                
        /// <summary>
        /// Relative colorimetric maps to graphics, saturation to business and perceptual to images.
        /// Absolute colorimetric and any unlisted value fall back to absolute.
        /// </summary>
        private GamutMappingIntent convertToLCSIntent( IccIntent intent)
        {
            switch (intent)
            {
                case IccIntent.RelativeColorimetric:
                    return GamutMappingIntent.LCS_GM_GRAPHICS;
                case IccIntent.Saturation:
                    return GamutMappingIntent.LCS_GM_BUSINESS;
                case IccIntent.Perceptual:
                    return GamutMappingIntent.LCS_GM_IMAGES;
                case IccIntent.AbsoluteColorimetric:
                default:
                    return GamutMappingIntent.LCS_GM_ABS_COLORIMETRIC;
            }
            
        }

        private TCPDM_MAINSETTINGS generateMainSettings()
        {
            return CalrorexResultToResult.ToTCPDM_MAINSETTINGS( CalrorexApi.Current.BaseSettings);
        }

        private TCPDM_LNG generateRegionSettings()
        {
            return CalrorexResultToResult.ToTCPDM_LNG(CalrorexApi.Current.RegionSettings);
        }


        private void RefreshLoop(CancellationToken token)
        {
            RefreshCommKey();
            while (!token.IsCancellationRequested)
            {

                // Cancel signals this wait handle, so the wait returns early instead of running
                // out the ten seconds.
                token.WaitHandle.WaitOne(10000);
                // After a cancel wakes the wait, this check still runs once before the loop
                // condition exits, so one more refresh can happen while AutoRefresh is true.
                if(AutoRefresh)
                    RefreshCommKey();
            }

        }

        public void StartAutoRefresh()
        {
            if (refreshTokenSource != null) // refresh thread already working
            {
                return;
            }

            refreshTokenSource = new CancellationTokenSource();
            CancellationToken token = refreshTokenSource.Token;

            // A background thread, so the loop does not keep the program alive after it closes.
            refreshThread = new Thread(new ThreadStart(() => { RefreshLoop(token); })) { IsBackground = true };

            refreshThread.Start();

        }

        public void StopAutoRefresh()
        {
            if( refreshTokenSource == null)
            {
                return;
            }
            refreshTokenSource.Cancel();

            // Clearing the source lets a later StartAutoRefresh create a fresh thread. The old
            // thread is not joined.
            refreshTokenSource = null;
        }



        public void RefreshCommKey()
        {
            try
            {



                if( PrinterAPI.AppInterface.Instance.Properties == null)
                {
                    return;
                }

                if(PrinterAPI.AppInterface.Instance.Properties.PosConfiguration == null)
                {
                    return;
                }

                IccIntent intent = IccIntent.AbsoluteColorimetric;

                // With the spooler enabled, the intent comes from the spooler queue, and a missing
                // spooler queue skips the key step. Otherwise the first active queue supplies it.
                if (PrinterAPI.AppInterface.Instance.Properties.PosConfiguration.PrintSpoolerEnabled)
                {
                    if( PrinterAPI.AppInterface.Instance.QueueCfgs.GalvobexQueue == null)
                    {
                        return;
                    }
                    intent = PrinterAPI.AppInterface.Instance.QueueCfgs.GalvobexQueue.RenderingIntent;
                }
                else
                {
                    intent = PrinterAPI.AppInterface.Instance.QueueCfgs.Queues.FirstOrDefault(p => p.Active).RenderingIntent;
                }

                key = CalrorexApi.Current.Communication.GenerateComKey(PrinterAPI.AppInterface.Instance.Properties.PosConfiguration.CalrorexEmail, PrinterAPI.AppInterface.Instance.Properties.PosConfiguration.CalrorexPassword, 1, (Int32)convertToLCSIntent(intent));
            }
            catch(Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            // The region key is built even when the key step returned early or failed; a failure
            // there must not end the refresh thread.
            try
            {
                region = CalrorexApi.Current.Communication.GenerateComKeyLang(1);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

    }
}
