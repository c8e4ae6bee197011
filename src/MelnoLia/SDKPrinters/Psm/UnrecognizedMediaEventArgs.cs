/*
 * Immutable event data for a printer's paper report, with millimetre values and a short media code
 * derived from the raw fields.
 */
using System;

namespace MelnoLia.SDKPrinters.Psm
{
    public class UnrecognizedMediaEventArgs : EventArgs
    {
        public UnrecognizedMediaEventArgs(
            string printerName,
            PaperSourceKind source,
            int paperType,
            int widthTenthMm,
            int lengthTenthMm,
            int paperSize,
            string logAlias = null)
        {
            PrinterName = printerName;
            Source = source;
            PaperType = paperType;
            WidthTenthMm = widthTenthMm;
            LengthTenthMm = lengthTenthMm;
            PaperSize = paperSize;
            LogAlias = logAlias;
        }

        public string LogAlias { get; }

        /// <summary>
        /// Any non-null alias, even an empty one, switches to log mode.
        /// </summary>
        public bool IsLogMode => LogAlias != null;

        public string PrinterName { get; }

        public PaperSourceKind Source { get; }

        public int PaperType { get; }

        public int WidthTenthMm { get; }

        public int LengthTenthMm { get; }

        public int PaperSize { get; }

        /// <summary>
        /// For example 1524 tenths give 152.4 mm.
        /// </summary>
        public decimal WidthMm => (decimal)WidthTenthMm / 10m;

        public decimal LengthMm => (decimal)LengthTenthMm / 10m;

        public bool HasLength => LengthTenthMm > 0;

        /// <summary>
        /// Values up to 13200 yield PaperSize minus 10203, padded to two digits; for example 10215
        /// gives "12". The values 15249, 16249, 17249, 18249 and 19249 map to 2P, 3P, 4R, 5P and
        /// 6P, and anything else gives null.
        /// </summary>
        public string MediaCode => (PaperSize <= 16249)
            ? (PaperSize <= 15249
                ? (PaperSize <= 13200 ? (PaperSize - 10203).ToString("00") : (PaperSize == 15249 ? "2P" : null))
                : (PaperSize == 16249 ? "3P" : null))
            : (PaperSize <= 18249
                ? (PaperSize == 17249 ? "4R" : (PaperSize == 18249 ? "5P" : null))
                : (PaperSize == 19249 ? "6P" : null));
    }
}
