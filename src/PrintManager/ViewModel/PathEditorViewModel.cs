using GalaSoft.MvvmLight;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// View model exposed by the locator for a path editor; no view binds a member of it.
    /// </summary>
    internal class PathEditorViewModel : ViewModelBase
    {
    }
}
