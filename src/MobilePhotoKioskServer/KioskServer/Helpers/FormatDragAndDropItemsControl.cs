/*
 * Reorders FormatCfg items by drag and drop; all behavior comes from the generic base control.
 */
namespace MobilePhotoKioskServer.KioskServer.Helpers
{
    public class FormatDragAndDropItemsControl : DragAndDropItemsControl<PrintManager.Model.FormatCfg>
    {
        public FormatDragAndDropItemsControl()
            : base()
        {

        }

    }
}
