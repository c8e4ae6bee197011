/*
 * Immutable pairing of a printer work mode with its display text, set once at construction.
 */
using MelnoLia.SDKPrinters;

namespace PrintManager.ViewModel
{
  internal sealed class WorkModeItem
  {
    public WorkModeItem(PrinterWorkMode mode, string text)
    {
      Mode = mode;
      Text = text;
    }

    public PrinterWorkMode Mode { get; }

    public string Text { get; }
  }
}
