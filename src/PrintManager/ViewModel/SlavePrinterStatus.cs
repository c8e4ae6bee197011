/*
 * Six internal slave printer states, numbered 0 to 5 in declared order.
 */
namespace PrintManager.ViewModel
{
    enum SlavePrinterStatus
    {
        Offline,
        PaperMismatch,
        StandAloneMode,
        Idle,
        Error,
        Warning
    }

}
