using System;

namespace PrintManager.HelperClasses.nastroje
{
    public class DownloadStatusArgs : EventArgs
    {
        public DownloadStatusArgs(long received, long total)
        {
            Received = received;
            Total = total;
        }

        public long Received { get; }
        public long Total { get; }
    }

    public class DownloadFinishArgs : EventArgs
    {
        public DownloadFinishArgs(SelfUpdateObj.DownloadFinishStatus status, string message)
        {
            Status = status;
            Message = message;
        }

        public SelfUpdateObj.DownloadFinishStatus Status { get; }
        public string Message { get; }
    }

    public class CheckActualizationFinishArgs : EventArgs
    {
        public CheckActualizationFinishArgs(SelfUpdateObj.CheckStatus status, string message, string version)
        {
            Status = status;
            Message = message;
            Version = version;
        }

        public SelfUpdateObj.CheckStatus Status { get; }
        public string Message { get; }
        /// <summary>The newer version, or null when the program is up to date.</summary>
        public string Version { get; }
    }
}
