using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace MelnoLia.PngMask
{
    /// <summary>
    /// Preview of a mask for the WPF views.
    /// </summary>
    public class PngMaskPreview
    {
        public PngMaskPreview(BitmapImage image)
        {
            Image = image;
        }

        public BitmapImage Image { get; }
    }

    public partial class PngMask
    {
        /// <summary>
        /// Asks for a PNG file and loads it as mask; null when the dialog is cancelled.
        /// </summary>
        public static PngMask GetPngMaskViaDialog()
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "PNG (*.png)|*.png" };
            return dialog.ShowDialog() == true ? new PngMask(dialog.FileName) : null;
        }
    }

    /// <summary>
    /// WPF side of the mask, kept apart so that PngMask itself loads without WPF.
    /// </summary>
    public static class PngMaskPreviewExtensions
    {
        /// <summary>
        /// The preview with the background painted in the given colour and each photo field
        /// labelled with its number.
        /// </summary>
        public static PngMaskPreview CreatePreviewImage(this PngMask mask, System.Windows.Media.Color background)
        {
            using (Bitmap bmp = mask.GetPreview())
            {
                mask.PaintBackground(bmp, System.Drawing.Color.FromArgb(background.A, background.R, background.G, background.B));
                using (var stream = new MemoryStream())
                {
                    bmp.Save(stream, ImageFormat.Png);
                    stream.Position = 0;
                    var image = new BitmapImage();
                    image.BeginInit();
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                    image.Freeze();
                    return new PngMaskPreview(image);
                }
            }
        }
    }
}
