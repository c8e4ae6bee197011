using System;

namespace MelnoLia.InternalDebug
{
    public enum PlatformType
    {
        Local,
        RemoteDesktop,
        RemoteDesktopMelnoLia
    }

    /// <summary>
    /// Tells on which kind of session the program runs.
    /// </summary>
    public static class PlatformInformation
    {
        public static PlatformType IsRunning
        {
            get
            {
                // Windows names remote sessions "RDP-Tcp#n"; other hosts run locally.
                string session = Environment.GetEnvironmentVariable("SESSIONNAME");
                return session != null && session.StartsWith("RDP-", StringComparison.OrdinalIgnoreCase) ? PlatformType.RemoteDesktop : PlatformType.Local;
            }
        }
    }
}
