using GalaSoft.MvvmLight;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// View model of the splash screen; the splash view binds nothing of it.
    /// </summary>
    internal class SplashViewModel : ViewModelBase
    {
    }
}
