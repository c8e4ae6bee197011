/*
 * Static store for an application name. Initialize sets it and marks the class initialized. Until
 * then AppName is null and Initialized is false, and a later call overwrites the name.
 */
namespace WpfLicDialog
{
    static class Settings
    {
        private static string appName;

        #region public variables   *********************
        public static string AppName
        {
            get { return appName; }
            private set { appName = value; }
        }
        public static bool Initialized { get; private set; }
        #endregion  *************************************

        public static void Initialize(string aName)
        {
            AppName = aName;
            Initialized = true;
        }
    }
}
