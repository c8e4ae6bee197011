using PrintManager.HelperClasses;

namespace PrintManager.Entity
{
    /// <summary>
    /// What the dialogs show of the main window: its icon.
    /// </summary>
    internal static class MainWindowEntity
    {
        public static AppIcons AppIcon { get; set; }
    }
}

namespace PrintManager.ViewModel
{
    /// <summary>
    /// Program-wide state of the format dialogs: whether they work for the MS formats.
    /// </summary>
    internal static class AppData
    {
        public static bool MsMode { get; set; }
    }
}
