namespace MelnoLia.MvvmLight.OS
{
    using System.Diagnostics;

    /// <summary>
    /// Opens a file, program or link with the program the system has for it.
    /// </summary>
    public static class ProcessOS
    {
        public static void StartProcess(string fileOrUrl)
        {
            Process.Start(fileOrUrl);
        }
    }
}
