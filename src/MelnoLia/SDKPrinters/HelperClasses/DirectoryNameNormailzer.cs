/*
 * A static helper that takes a naming pattern along with order, printer, media, file, date and
 * size details, and returns null for every input.
 */
using System;

namespace MelnoLia.SDKPrinters.HelperClasses
{
    public static class DirectoryNameNormailzer
    {
        public static string GenerateFromPattern(string pattern, string orderId, string printerPath, string printer, 
            string media, string format, string orgFileName, int number, int? subNumber, DateTime dateTime, string orderNo,
            MelnoLia.Units.UnitSize size, int copies)
        {
            return null;
        }
    }
}
