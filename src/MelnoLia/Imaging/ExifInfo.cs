namespace MelnoLia.Imaging
{
    /// <summary>
    /// EXIF metadata handed to the BitmapManipulator savers.
    /// </summary>
    internal class ExifInfo
    {
    }

    /// <summary>
    /// Options of BitmapManipulator.AutoRotateIfNeeded.
    /// </summary>
    internal enum AutoRotateOptions
    {
        None = 0
    }
}
