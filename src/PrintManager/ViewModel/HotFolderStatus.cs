/*
 * Internal hot folder states, numbered 0 to 3, with Disabled at 0.
 */
namespace PrintManager.ViewModel
{
    enum HotFolderStatus
    {
        Disabled,
        Enabled,
        EnabledAndRunning,
        EnabledAndStopped
    }
}
