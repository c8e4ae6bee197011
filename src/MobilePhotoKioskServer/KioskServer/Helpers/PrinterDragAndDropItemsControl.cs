using PrintManager.Model;

namespace MobilePhotoKioskServer.KioskServer.Helpers
{
  /// <summary>The control responsible for the drag and drop layout for the printer panel.</summary>
  public class PrinterDragAndDropItemsControl : DragAndDropItemsControl<PrinterCfg>
  {
  }
}
