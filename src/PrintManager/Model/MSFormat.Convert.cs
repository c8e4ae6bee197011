using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace PrintManager.Model
{
    /// <summary>
    /// Unit helpers of the format files: sizes in dots at a resolution, shown in centimetres.
    /// </summary>
    public partial class MSFormat
    {
        /// <summary>Centimetres of a side of <paramref name="px"/> dots at <paramref name="dpi"/> dots per inch.</summary>
        private static double convertCmd(int px, double dpi) => px / dpi * 2.54;

        /// <summary>Centimetres of <paramref name="value"/> dots at <paramref name="dpcm"/> dots per centimetre.</summary>
        private static double convertDpcm(double value, double dpcm) => value / dpcm;

        /// <summary>
        /// Reads "width x height" from the file's comments; text without two numbers gives 0 x 0.
        /// </summary>
        private static (double width, double height) getDimensionsFromInfo(string info)
        {
            var m = Regex.Match(info ?? "", @"(\d+(?:[.,]\d+)?)\s*[xX×]\s*(\d+(?:[.,]\d+)?)");
            if (!m.Success)
                return (0, 0);
            return (double.Parse(m.Groups[1].Value.Replace(',', '.'), CultureInfo.InvariantCulture),
                double.Parse(m.Groups[2].Value.Replace(',', '.'), CultureInfo.InvariantCulture));
        }
    }
}
