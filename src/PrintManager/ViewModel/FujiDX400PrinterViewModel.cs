using PrintManager.Model;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// Printer panel of the Fuji DX400 (FujiDX400PrinterView); it shows the members of
    /// PrinterViewModel.
    /// </summary>
    internal class FujiDX400PrinterViewModel : PrinterViewModel
    {
        public FujiDX400PrinterViewModel(PrinterCfg cfg) : base(cfg)
        {
        }
    }
}
