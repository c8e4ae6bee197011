// Stand-in for the WCF named-pipe notification service that other programs call to notify the
// print manager: the WCF service host can't be had, so the stand-in only keeps its running state.
using NLog;

namespace PrintManager.Core
{
    public class WcfPipeServerNotifier
    {
        private static readonly Logger Logger = LogManager.GetLogger(nameof(WcfPipeServerNotifier));

        public static WcfPipeServerNotifier Instance { get; } = new WcfPipeServerNotifier();

        public bool IsRunning { get; private set; }

        public void StartPipeService()
        {
            IsRunning = true;
            Logger.Info("Pipe notification service started (stand-in)");
        }

        public void CloseNotificationService()
        {
            IsRunning = false;
            Logger.Info("Pipe notification service closed (stand-in)");
        }
    }
}
