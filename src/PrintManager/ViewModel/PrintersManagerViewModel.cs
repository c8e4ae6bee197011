using GalaSoft.MvvmLight;
using MelnoLia.SDKPrinters;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// Holds the SDK printers manager that printer discovery fills; the locator resolves it by
    /// ViewModelKey, which is the same for every instance.
    /// </summary>
    internal class PrintersManagerViewModel : ViewModelBase
    {
        public readonly PrintersManager printersMgr = PrintersManager.Default;

        public string ViewModelKey => nameof(PrintersManagerViewModel);
    }
}
