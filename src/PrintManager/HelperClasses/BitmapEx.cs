/*
 * Converts a GDI+ bitmap into a WPF BitmapImage by encoding it as BMP into a memory stream.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace PrintManager.HelperClasses
{
    public static class BitmapEx
    {
        public static BitmapImage ToBitmapImage(this Bitmap bitmap)
        {
            var ms = new MemoryStream();
            bitmap.Save(ms, ImageFormat.Bmp);
            var image = new BitmapImage();
            image.BeginInit();
            // Save leaves the stream at its end, so it is rewound; OnLoad decodes it fully at
            // EndInit.
            ms.Seek(0, SeekOrigin.Begin);
            image.StreamSource = ms;
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.EndInit();
            return image;
        }
    }

}
