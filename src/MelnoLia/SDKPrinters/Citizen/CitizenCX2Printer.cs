/*
 * Sets the printer's panorama mode asynchronously. SetPanoramaMode checks its arguments and that
 * an SDK is present, and stores the index, count and optional overlap in fields. It then runs a
 * thread-pool task that sets the state to Request, replaces it with the result of
 * sendPanoramaCommands, and reports success only when that result is Ready. setPanoramaMode
 * repeats the send with whatever the fields already hold.
 */
using System;
using System.Threading.Tasks;
using MelnoLia.SDKPrinters.Exceptions;
using System.Runtime.CompilerServices;

namespace MelnoLia.SDKPrinters.Citizen
{
    public partial class CitizenCX2Printer : CitizenPrinter
    {
        /// <summary>
        /// None is the starting value. Request lasts only while sendPanoramaCommands runs, and only
        /// Ready counts as success.
        /// </summary>
        private enum PanoramaState { None, Request, Ready, Error };

        private int panoramaIndex;
        private int panoramaCount;
        private int? overlapHundredOfInches;
        private PanoramaState panoramaState = PanoramaState.None;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Refresh()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<bool> SetPanoramaMode(int panoIndex, int panoCount, int? panoOverlapHundredOfInches)
        {
            // Count must be 2 or 3 and index must run from 1 to count. So (1,2) and (3,3) pass,
            // while (3,2), (0,2) and (1,4) throw ArgumentException.
            if (panoIndex < 1 || panoCount < 2 || panoCount > 3 || panoIndex > panoCount)
                throw new ArgumentException();
            // Arguments are checked first, so bad arguments give ArgumentException even when no
            // SDK is active.
            if (SDK == null)
                throw new PrinterNotActiveExceptions();

            // These fields are written before the task starts, so they keep the new values even if
            // the send fails.
            panoramaIndex = panoIndex;
            panoramaCount = panoCount;
            overlapHundredOfInches = panoOverlapHundredOfInches;

            return await Task.Run(() =>
            {
                this.panoramaState = PanoramaState.Request;
                this.panoramaState = this.sendPanoramaCommands();

                return this.panoramaState == PanoramaState.Ready;
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<bool> setPanoramaMode()
        {
            return await Task.Run(() =>
            {
                panoramaState = PanoramaState.Request;
                panoramaState = this.sendPanoramaCommands();

                return panoramaState == PanoramaState.Ready;
            });
        }

        internal override CitizenSDKWrapper SDK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => sdk;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly CitizenSDKWrapper sdk = null;
        public override PrinterDriver PrinterDriver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => null;
        }

        public override PrinterMedia[] SupportedMedias
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => null;
        }
    }
}
