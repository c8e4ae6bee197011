using System;
using MelnoLia.Units;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// Keeps the custom format's size and resolution consistent: the resolution is corrected so
    /// that the longest edge is a whole number of pixels, and a size is corrected to whole pixels
    /// at a given resolution.
    /// </summary>
    internal static class Toolkit
    {
        private const decimal MmPerInch = 25.4M;

        /// <summary>
        /// The resolution, at least minDpi, corrected so the longest edge of size is a whole number
        /// of pixels. A size without length keeps the resolution.
        /// </summary>
        public static decimal CorrectDpiResolution(UnitSize size, decimal dpi, UnitKind pixelKind, decimal minDpi)
        {
            dpi = Math.Max(dpi, minDpi);
            decimal edgeInch = longestEdgeMm(size) / MmPerInch;
            if (edgeInch <= 0)
                return dpi;

            decimal pixels = Math.Max(1, Math.Round(edgeInch * dpi, MidpointRounding.AwayFromZero));
            return pixels / edgeInch;
        }

        public static decimal CorrectDpiResolution(UnitSize size, float dpi, UnitKind pixelKind, decimal minDpi)
        {
            return CorrectDpiResolution(size, (decimal)dpi, pixelKind, minDpi);
        }

        /// <summary>
        /// The size in millimetres with each side rounded to whole pixels at dpi.
        /// </summary>
        public static UnitSize CorrectSizeResolution(UnitSize size, int dpi)
        {
            var mm = size.ConvertTo(Unit.Mm);
            if (dpi <= 0)
                return mm;

            return new UnitSize(toWholePixels(mm.Width.Value, dpi), toWholePixels(mm.Height.Value, dpi), Unit.Mm);
        }

        private static decimal toWholePixels(decimal mm, int dpi)
        {
            decimal pixels = Math.Round(mm / MmPerInch * dpi, MidpointRounding.AwayFromZero);
            return Math.Round(pixels / dpi * MmPerInch, 2);
        }

        private static decimal longestEdgeMm(UnitSize size)
        {
            var mm = size.ConvertTo(Unit.Mm);
            return Math.Max(mm.Width.Value, mm.Height.Value);
        }
    }
}

namespace PrintManager.ViewModel
{
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Checks a number typed by the user.
    /// </summary>
    internal static class ValidationTools
    {
        public static bool ValidateDecimalValue(string text, out string message)
        {
            message = null;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var value)
                || decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
                if (value > 0)
                    return true;
                message = "The value must be greater than 0.";
                return false;
            }

            message = "Not a number.";
            return false;
        }
    }

    /// <summary>
    /// Whether the custom format dialog checks the width and height against the minimal size.
    /// </summary>
    internal static class ValidationConstants
    {
        public const bool ValidateFolderFormatWidth = true;
        public const bool ValidateFolderFormatHeight = true;
    }

    /// <summary>
    /// Texts of the custom format dialog: a translation from the program's language resources, or
    /// the English text.
    /// </summary>
    internal static class LocalizationStrings
    {
        private static readonly Dictionary<string, string> english = new Dictionary<string, string>
        {
            { "CustomFormatViewModel.FormatNameString", "Format name" },
            { "CustomFormatViewModel.FormatSizeString", "Format size" },
            { "CustomFormatViewModel.DpiString", "Resolution (dpi)" },
            { "CustomFormatViewModel.OkButtonString", "OK" },
            { "CustomFormatViewModel.CancelButtonString", "Cancel" },
            { "CustomFormatViewModel.OpenButtonString", "Browse..." },
            { "CustomFormatViewModel.DestinationPathString", "Destination folder" },
            { "CustomFormatViewModel.FormatSizeValueGreaterString", "The value must be greater than {0}" },
            { "CustomFormatViewModel.FormatSizeValueSmallerString", "The value must be smaller than {0}" },
            { "CustomFormatViewModel.DpiValueGreaterString", "The resolution must be greater than {0} dpi" },
            { "CustomFormatViewModel.FormatNameNeedValueString", "The format needs a name" },
            { "CustomFormatViewModel.DefineCustomFormatString", "Define custom format" },
            { "CustomFormatViewModel.DimensionsString", "Dimensions" },
        };

        public static string GetValue(string key)
        {
            string text = Model.Settings.SetLanguageDictionary.FindResource(key);
            return text == key && english.TryGetValue(key, out var value) ? value : text;
        }
    }
}
