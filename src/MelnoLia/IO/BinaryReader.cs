using System;
using System.Drawing;
using System.Security.Cryptography;

namespace MelnoLia.IO
{
    /// <summary>
    /// Shares its name with System.IO.BinaryReader, so code that imports both namespaces must
    /// qualify which one it means.
    /// </summary>
    public class BinaryReader : System.IO.BinaryReader
    {
        /// <summary>
        /// Only this class sets the signature; callers can read it but not change it.
        /// </summary>
        public string FileSignature { get; private set; }
        /// <summary>
        /// Only this class sets the version, so callers see it as read-only.
        /// </summary>
        public int FileVersion { get; private set; }

        /// <summary>
        /// Reads from the given stream through the base reader.
        /// </summary>
        public BinaryReader(System.IO.Stream input)
            : base(input)
        {
        }

        /// <summary>
        /// Reads the current fileSignature
        /// </summary>
        /// <returns></returns>
        public string ReadFileSignature()
        {
            return null;
        }

        /// <summary>
        /// The expected signature is passed in so each caller can state which file kind it accepts.
        /// </summary>
        public string ReadAndValidateSignature(string expectedSignature)
        {
            return null;
        }

        public int ReadFileVersion()
        {
            return 0;
        }

        /// <summary>
        /// Reads image
        /// </summary>
        /// <param name="cryptoTransform">a cryptoTransform that will be used to decrypt the image if the file is encrypted</param>
        /// <returns>the image readed</returns>
        public Image ReadImage(ICryptoTransform cryptoTransform = null)
        {
            return null;
        }

        /// <summary>
        /// Reads structure PointF
        /// </summary>
        /// <returns>structure PointF readed</returns>
        public PointF ReadPointF()
        {
            return default;
        }

        /// <summary>
        /// Reads structure SizeF
        /// </summary>
        /// <returns>structure SizeF readed</returns>
        public SizeF ReadSizeF()
        {
            return default;
        }

        /// <summary>
        /// Reads structure RectangleF
        /// </summary>
        /// <returns>structure RectangleF readed</returns>
        public RectangleF ReadRectangleF()
        {
            return default;
        }

        /// <summary>
        /// Reads DateTime
        /// </summary>
        /// <returns></returns>
        public DateTime ReadDateTime()
        {
            return default;
        }

        /// <summary>
        /// Overrides the base Dispose, so the base disposal runs only if called from here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
