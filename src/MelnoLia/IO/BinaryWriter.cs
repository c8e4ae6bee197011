/*
 * Extends System.IO.BinaryWriter with overloads for images, System.Drawing geometry and DateTime,
 * plus methods for a file signature and version whose FileSignature and FileVersion properties can
 * be set only inside this class.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace MelnoLia.IO
{
    public class BinaryWriter : System.IO.BinaryWriter
    {
        private bool isStreamPrivate;

        public string FileSignature { get; private set; }
        public int FileVersion { get; private set; }

        private ImageCodecInfo FindJPGEncoder()
        {
            return null;
        }

        /// <summary>
        /// Passes disposing straight to the base, so handling of the underlying stream follows
        /// System.IO.BinaryWriter's own rules.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public void WriteFileSignature(string signature) { }
        public void WriteFileVersion(int version) { }

        /// <summary>
        /// The cryptoTransform parameter is optional on both image overloads and defaults to null.
        /// </summary>
        public void Write(Image image, ICryptoTransform cryptoTransform = null)
        {
        }

        public void Write(Image image, ImageFormat format, ICryptoTransform cryptoTransform = null)
        {
        }

        public void Write(PointF point)
        {
        }

        public void Write(SizeF size)
        {
        }

        public void Write(RectangleF rect)
        {
        }

        public void Write(DateTime value)
        {
        }

        /// <summary>
        /// Every string written through this writer, including calls made by base class code,
        /// takes the base encoding, which the reader's ReadString reads back.
        /// </summary>
        public override void Write(string value)
        {
            // Delegating to the base keeps the standard length-prefixed string format.
            base.Write(value);
        }
    }
}
