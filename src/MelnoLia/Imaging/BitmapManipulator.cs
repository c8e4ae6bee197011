using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;

namespace MelnoLia.Imaging
{
    /// <summary>
    /// BitmapManipulator is set of helper static methods for easier manipulation with images like:
    /// - Smart high quality image resizing with auto scaling to image parent container.
    /// - Overlay images
    /// - Image rotating and flipping
    /// - Creating copy of image with desired pixel format
    /// - and more ...
    /// </summary>
    internal static class BitmapManipulator
    {
        #region Saving and converting

        /// <summary>
        /// Saves image as JPEG file with desired quality
        /// </summary>
        /// <param name="fileName">Name of file to save on disk</param>
        /// <param name="inputBmp">Input bitmap to encode</param>
        /// <param name="quality">Desired quality</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveAsJpeg(string fileName, Bitmap inputBmp, int quality)
        {
        }

        /// <summary>
        /// Saves image as JPEG file with desired quality and exif metadata.
        /// </summary>
        /// <param name="fileName">Name of file to save on disk</param>
        /// <param name="inputBmp">Input bitmap to encode</param>
        /// <param name="quality">Desired quality</param>
        /// <param name="exif">ExifInfo to add to output encoded image</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveAsJpeg(string fileName, Bitmap inputBmp, int quality, ExifInfo exif)
        {
        }

        /// <summary>
        /// Tries to find highest JPEG quality under max size limit. Beginning from quality with topQuality value, down to the 40.
        /// </summary>
        /// <param name="fileName">Name of file to save on disk.</param>
        /// <param name="inputBmp">Input bitmap to encode.</param>
        /// <param name="maxSizeInBytes">Limit of file size in bytes.</param>
        /// <param name="topQuality">Quality from where decreasing will start.</param>
        /// <param name="qualityStep">Quality decreasing step</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveAsJpeg(string fileName, Bitmap inputBmp, long maxSizeInBytes, int topQuality, int qualityStep)
        {
        }

        /// <summary>
        /// Tries to find highest JPEG quality under max size limit with metadata. Beginning from quality with topQuality value, down to the 40.
        /// </summary>
        /// <param name="fileName">Name of file to save on disk.</param>
        /// <param name="inputBmp">Input bitmap to encode.</param>
        /// <param name="maxSizeInBytes">Limit of file size in bytes.</param>
        /// <param name="topQuality">Quality from where decreasing will start.</param>
        /// <param name="qualityStep">Quality decreasing step</param>
        /// <param name="exif">ExifInfo to add to output encoded image</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveAsJpeg(string fileName, Bitmap inputBmp, long maxSizeInBytes, int topQuality, int qualityStep, ExifInfo exif)
        {
        }

        /// <summary>
        /// Saves image as JPEG to output stream with desired quality
        /// </summary>
        /// <param name="outputStream">Output stream to save to</param>
        /// <param name="inputBmp"></param>
        /// <param name="quality"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveAsJpeg(Stream outputStream, Bitmap inputBmp, int quality)
        {
        }

        /// <summary>
        /// Saves image as JPEG to output stream with desired quality and exif metadata
        /// </summary>
        /// <param name="outputStream">Output stream to save to</param>
        /// <param name="inputBmp"></param>
        /// <param name="quality"></param>
        /// <param name="exif"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveAsJpeg(Stream outputStream, Bitmap inputBmp, int quality, ExifInfo exif)
        {
        }

        /// <summary>
        /// Tries to find highest JPEG quality under max size limit. Beginning from quality with topQuality value, down to the 40.
        /// </summary>
        /// <param name="outputStream">Output stream to save to.</param>
        /// <param name="inputBmp">Input bitmap to encode.</param>
        /// <param name="maxSizeInBytes">Limit of file size in bytes.</param>
        /// <param name="topQuality">Quality from where decreasing will start.</param>
        /// <param name="qualityStep">Quality decreasing step.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveAsJpeg(Stream outputStream, Bitmap inputBmp, long maxSizeInBytes, int topQuality, int qualityStep)
        {
        }

        /// <summary>
        /// Tries to find highest JPEG quality under max size limit with metadata. Beginning from quality with topQuality value, down to the 40.
        /// </summary>
        /// <param name="outputStream">Output stream to save to.</param>
        /// <param name="inputBmp">Input bitmap to encode.</param>
        /// <param name="maxSizeInBytes">Limit of file size in bytes.</param>
        /// <param name="topQuality">Quality from where decreasing will start.</param>
        /// <param name="qualityStep">Quality decreasing step.</param>
        /// <param name="exif">ExifInfo to add to output encoded image.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveAsJpeg(Stream outputStream, Bitmap inputBmp, long maxSizeInBytes, int topQuality, int qualityStep, ExifInfo exif)
        {
        }

        /// <summary>
        /// Save image as TIFF
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="inputBmp"></param>
        /// <param name="compression"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveAsTiff(string fileName, Bitmap inputBmp, TiffCompressionEnum compression)
        {
        }

        /// <summary>
        /// Save image as TIFF with exif metadata
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="inputBmp"></param>
        /// <param name="compression"></param>
        /// <param name="exif"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveAsTiff(string fileName, Bitmap inputBmp, TiffCompressionEnum compression, ExifInfo exif)
        {
        }

        /// <summary>
        /// Saves image as tiff to output stream with desired compression type and exif metadata
        /// </summary>
        /// <param name="outputStream">Output stream to save to</param>
        /// <param name="inputBmp"></param>
        /// <param name="compression"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveAsTiff(Stream outputStream, Bitmap inputBmp, TiffCompressionEnum compression)
        {
        }

        /// <summary>
        /// Saves image as tiff to output stream with desired compression type and exif metadata
        /// </summary>
        /// <param name="outputStream">Output stream to save to</param>
        /// <param name="inputBmp"></param>
        /// <param name="compression"></param>
        /// <param name="exif"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveAsTiff(Stream outputStream, Bitmap inputBmp, TiffCompressionEnum compression, ExifInfo exif)
        {
        }

        /// <summary>
        /// Create Jpeg version (encode) of input image.
        /// </summary>
        /// <param name="inputBmp">Input Bitmap image to encode</param>
        /// <param name="quality">Compression quality 100=Max, 0=Min quality</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap ConvertToJpeg(Bitmap inputBmp, int quality)
        {
            return default(Bitmap);
        }

        /// <summary>
        /// Converts bitmap to top-down Bitmap
        /// </summary>
        /// <param name="inputBmp"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap ConvertToBitmap(Bitmap inputBmp)
        {
            return default(Bitmap);
        }

        /// <summary>
        /// Converts bitmap to Tiff with desired compression type
        /// </summary>
        /// <param name="inputBmp"></param>
        /// <param name="compression"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap ConvertToTiff(Bitmap inputBmp, TiffCompressionEnum compression)
        {
            return default(Bitmap);
        }

        /// <summary>
        /// Converts bitmap to Png format
        /// </summary>
        /// <param name="inputBmp"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap ConvertToPng(Bitmap inputBmp)
        {
            return default(Bitmap);
        }

        /// <summary>
        /// Returns the installed encoder matching the given MIME type, as used by the save and
        /// convert methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ImageCodecInfo findCodec(string mimeType)
        {
            return default(ImageCodecInfo);
        }
        #endregion
        #region bitmap resizing

        /// <summary>
        /// BitmapAddShadow - add soft shadow to source image.
        /// 
        /// returns Bitmap with Format32bppArgb.
        /// </summary>
        /// <param name="srcBmp"></param>
        /// <param name="shadowSize"></param>
        /// <param name="focusScales"></param>
        /// <param name="framedSrc"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap AddShadow(System.Drawing.Image srcBmp, int shadowSize, float focusScales, bool framedSrc)
        {
            return default(Bitmap);
        }


        /// <summary>
        /// This method returns zoom factor needed by '2nd' (smaller) size to be fixed (zoomed, fit or fill) 
        /// in '1st' (container) size.
        /// </summary>
        /// <param name="containerSize"></param>
        /// <param name="itemSize"></param>
        /// <param name="zoomMode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetZoomFactor(SizeF containerSize, SizeF itemSize, ZoomMode zoomMode = ZoomMode.FitIn)
        {
            return default(double);
        }

        /// <summary>
        /// This method returns rectangle needed by '2nd' (item) size to be fixed (zoomed, fit or fill) 
        /// in '1st' (container) size.
        /// </summary>
        /// <param name="containerSize">This size is usually size of imageView control.</param>
        /// <param name="itemSize">This is usual size of the image.</param>
        /// <param name="zoomMode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static RectangleF GetZoomRectF(out double factor, SizeF containerSize, SizeF itemSize, ZoomMode zoomMode = ZoomMode.FitIn)
        {
            factor = default(double);
            return default(RectangleF);
        }

        /// <summary>
        /// This method returns rectangle needed by '2nd' (item) size to be fixed (zoomed, fit or fill) 
        /// in '1st' (container) size.
        /// </summary>
        /// <param name="containerSize">This size is usually size of imageView control.</param>
        /// <param name="itemSize">This is usual size of the image.</param>
        /// <param name="zoomMode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static RectangleF GetZoomRectF(SizeF containerSize, SizeF itemSize, ZoomMode zoomMode = ZoomMode.FitIn)
        {
            return default(RectangleF);
        }

        /// <summary>
        /// This method returns rectangle needed by '2nd' (item) size to be fixed (zoomed, fit or fill) 
        /// in '1st' (container) size.
        /// </summary>
        /// <param name="containerSize">This size is usually size of imageView control.</param>
        /// <param name="itemSize">This is usual size of the image.</param>
        /// <param name="zoomMode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Rectangle GetZoomRect(out double factor, Size containerSize, Size itemSize, ZoomMode zoomMode = ZoomMode.FitIn)
        {
            factor = default(double);
            return default(Rectangle);
        }

        /// <summary>
        /// This method returns rectangle needed by '2nd' (item) size to be fixed (zoomed, fit or fill) 
        /// in '1st' (container) size.
        /// </summary>
        /// <param name="containerSize">This size is usually size of imageView control.</param>
        /// <param name="itemSize">This is usual size of the image.</param>
        /// <param name="zoomMode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Rectangle GetZoomRect(Size containerSize, Size itemSize, ZoomMode zoomMode = ZoomMode.FitIn)
        {
            return default(Rectangle);
        }

        /// <summary>
        /// Gets final size of zoomed image
        /// </summary>
        /// <param name="srcImageSize"></param>
        /// <param name="dstMaxSize"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Size GetZoomSize(Size srcImageSize, Size dstMaxSize, ZoomMode zoomMode = ZoomMode.FitIn)
        {
            return default(Size);
        }

        /// <summary>
        /// Gets size of zoomed image.
        /// </summary>
        /// <param name="srcImageSize">Size of source image.</param>
        /// <param name="dstMaxSize">Size of destination zoom box.</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Size GetZoomSize(Size srcImageSize, Size dstMaxSize)
        {
            return default(Size);
        }

        /// <summary>
        /// Resizes bitmap to fit in desired size and returns new Bitmap
        /// </summary>
        /// <param name="srcBmp"></param>
        /// <param name="dstMaxSize"></param>
        /// <param name="interpolationMode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap ZoomResize(Image srcBmp, Size dstMaxSize, InterpolationMode interpolationMode, Pen framePen)
        {
            return default(Bitmap);
        }

        /// <summary>
        /// Resizes bitmap to fit in desired size and returns new Bitmap in specified pixel format.
        /// </summary>
        /// <param name="srcBmp"></param>
        /// <param name="dstMaxSize"></param>
        /// <param name="interpolationMode"></param>
        /// <param name="pixelFormat"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap ZoomResize(Image srcBmp, Size dstMaxSize, InterpolationMode interpolationMode, Pen framePen, PixelFormat pixelFormat)
        {
            return default(Bitmap);
        }

        /// <summary>
        /// Resizes bitmap to fit in desired size. FillOut mode returns images in desired pixel format, rest of modes returns image in previous pixel format
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap ZoomResize(Image srcBmp, Size dstMaxSize, InterpolationMode interpolationMode, Pen framePen, PixelFormat pixelFormat, Brush bkBrush)
        {
            return default(Bitmap);
        }

        /// <summary>
        /// Draw image with auto resizing to desired container rectangle.
        /// </summary>
        /// <param name="srcBmp">Source image that needs to be drawn.</param>
        /// <param name="dstGraphic">Destination graphics</param>
        /// <param name="dstMaxRect">Destination maximal image draw rectangle.</param>
        /// <param name="imageAlign"></param>
        /// <param name="interpolationMode"></param>
        /// <param name="framePen">Source image frame.</param>
        /// <returns>Actual drawn image rectangle.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Rectangle ZoomDraw(Image srcBmp, Graphics dstGraphic, Rectangle dstMaxRect, ContentAlignment imageAlign, InterpolationMode interpolationMode, Pen framePen = null)
        {
            return default(Rectangle);
        }

        // Draw image (without zooming).
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Rectangle DrawImage(Image srcBmp, Graphics dstGraphic, Rectangle dstMaxRect, ContentAlignment imageAlign, Pen framePen = null)
        {
            return default(Rectangle);
        }

        /// <summary>
        /// Zooms + crops an image and returns image in high quality at target size.
        /// </summary>
        /// <param name="srcImage">SRC image.</param>
        /// <param name="dstImageSize">DST image W/H size.</param>
        /// <param name="pixelFormat">Format of destination image.</param>
        /// <param name="zoomMode">Zoom operation type.</param>
        /// <param name="interpolationMode">Interpolation algorithm.</param>
        /// <returns>An image with specified size.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap ZoomCrop(Image srcImage, Size dstImageSize, PixelFormat pixelFormat, ZoomMode zoomMode = ZoomMode.FitIn, InterpolationMode interpolationMode = InterpolationMode.HighQualityBicubic)
        {
            return default(Bitmap);
        }

        #endregion

        #region Overlaying

        /// <summary>
        /// Method used to overlap images. Second image will be ditherd (alpha channel enabled).
        /// </summary>
        /// <param name="img">Source image</param>
        /// <param name="overlayImg">Overlay image</param>
        /// <param name="overlayDrawRect">Overlay destination rectangle and mode</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddOverlay(Image img, Image overlayImg, Rectangle overlayDrawRect)
        {
        }
        #endregion

        #region Copy

        /// <summary>
        /// Create copy of input image with same pixel format.
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap MakeCopy(Bitmap src)
        {
            return default(Bitmap);
        }

        /// <summary>
        /// Create copy of input image with specified pixel format.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dstPixelFormat"></param>
        /// <param name="fillBackground"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap MakeCopy(Bitmap src, PixelFormat dstPixelFormat, bool fillBackground = true)
        {
            return default(Bitmap);
        }

        /// <summary>
        /// Copies only the srcRect region of srcBmp into a new bitmap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap MakeCopy(Bitmap srcBmp, Rectangle srcRect)
        {
            return default(Bitmap);
        }

        /// <summary>
        /// Copies the srcRect region into a new bitmap with the given pixel format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap MakeCopy(Bitmap srcBmp, Rectangle srcRect, PixelFormat dstPixelFormat)
        {
            return default(Bitmap);
        }
        #endregion

        #region Rotations

        /// <summary>
        /// Method returns EXIF orientation at which image is acquired. Returns NULL if not present.
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static RotateFlipType? GetOrientationFromEXIF(Image img)
        {
            return default(RotateFlipType?);
        }

        /// <summary>
        /// Method tries to autorotate input image if needed.
        /// </summary>
        /// <param name="onImage"></param>
        /// <param name="options"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AutoRotateIfNeeded(Image onImage, AutoRotateOptions options)
        {
        }

        /// <summary>
        /// exifSrc supplies the orientation metadata and onImage is the image that gets rotated, so
        /// the two may be different images.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AutoRotateIfNeeded(Image onImage, Image exifSrc, AutoRotateOptions options)
        {
        }

        /// <summary>
        /// Method tries to autorotate input image if needed.
        /// </summary>
        /// <param name="onImage">Where to rotate</param>
        /// <param name="autoRotateFromExif">Autorotate on EXIF orientation</param>
        /// <param name="rotateTypeForHorzPictures">Autorotate only horizontal pictures</param>
        /// <param name="rotateVertPictures">Autorotate only vertical pictures</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AutoRotateIfNeeded(
            Image onImage,
            bool autoRotateFromExif,
            RotateFlipType rotateTypeForHorzPictures, bool rotateVertPictures)
        {
        }

        /// <summary>
        /// Same as the overload above, but the EXIF orientation is read from exifSrc.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AutoRotateIfNeeded(
            Image onImage, Image exifSrc,
            bool autoRotateFromExif,
            RotateFlipType rotateTypeForHorzPictures, bool rotateVertPictures)
        {
        }

        #endregion

        #region image to byte array

        /// <summary>
        /// Converts bitmap to array of bytes.
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] ImageToByte(Image img)
        {
            return default(byte[]);
        }
        #endregion

        #region negative

        /// <summary>
        /// Inverts the pixel colours of bmp in place; the caller's bitmap is changed and nothing
        /// new is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void NegativeInplace(Bitmap bmp)
        {
        }
        #endregion

        #region enums

        /// <summary>
        /// TIFF compression choices; CCITT3 and CCITT4 are bilevel schemes.
        /// </summary>
        public enum TiffCompressionEnum
        {
            CCITT3,
            CCITT4,
            LZW,
            RLE,
            None,
            Unspecified
        }

        /// <summary>
        /// FitIn scales the whole item to fit inside the container and may leave margins; FillOut
        /// covers the whole container and may crop the item.
        /// </summary>
        public enum ZoomMode
        {
            FitIn,
            FillOut
        }
        #endregion
    }

}
