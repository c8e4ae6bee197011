/*
 * Reorders MediaCfg items by drag and drop through the shared generic base control.
 */
using System.Windows;

namespace MobilePhotoKioskServer.KioskServer.Helpers
{
    public class MediaDragAndDropItemsControl : DragAndDropItemsControl<PrintManager.Model.MediaCfg>
    {


        public MediaDragAndDropItemsControl()
            : base()
        {

        }

    }
}
