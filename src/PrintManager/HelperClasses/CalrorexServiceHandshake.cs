/*
 * Makes one handshake call to the CALROREX service with the app version and logs the outcome. It
 * turns either a thrown call or a non-OK reply into an InvalidOperationException, and there is no
 * retry.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using CALROREX.ApiClient;
using NLog;

namespace PrintManager.HelperClasses
{
    /// <summary>
    /// Runs the startup handshake with the CALROREX API.
    /// </summary>
    internal static class CalrorexServiceHandshake
    {
        private static readonly Logger Logger = LogManager.GetLogger("CALROREX_HANDSHAKE");

        /// <summary>
        /// Queries the CALROREX service's runtime version.
        ///
        /// Returns normally on success. Throws InvalidOperationException if the
        /// service is unreachable.
        /// </summary>
        public static async Task RunAsync()
        {
            string lastError = null;
            CalrorexResult<CALROREX.ApiModels.HandshakeResponse> result = null;

            try
            {
                // ConfigureAwait(false) lets the rest of the method continue off the caller's
                // context, which the logging and the throw below do not need.
                result = await CalrorexConnection.CreateClient().HandshakeAsync(App.AppVersion).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
            }

            if (result != null && result.IsOk)
            {
                Report($"CALROREX service ready (version {result.Value.ApiVersion})");
                return;
            }

            // A non-OK reply replaces lastError with its own message. When the call threw, result
            // stays null and the exception text is kept.
            if (result != null)
            {
                lastError = result.Message;
            }
            Report($"CALROREX handshake failed: {lastError}", true);

            throw new InvalidOperationException(
                $"CALROREX service did not respond. Last error: {lastError}");
        }

        private static void Report(string message, bool warn = false)
        {
            // Every message is traced. The Action<string> on the warn branch gives the conditional
            // a delegate type that both Logger method groups convert to.
            Trace.WriteLine(message);
            (warn ? new Action<string>(Logger.Warn) : Logger.Info)(message);
        }
    }
}
