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
