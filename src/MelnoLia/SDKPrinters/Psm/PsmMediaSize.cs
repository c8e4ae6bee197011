/*
 * Compares paper sizes in centimetres, counting values up to 0.1 cm apart as the same.
 */
using System;

namespace MelnoLia.SDKPrinters.Psm
{
    public static class PsmMediaSize
    {
        public static readonly decimal ToleranceCm = 0.1m;

        public static bool SameCm(decimal firstCm, decimal secondCm) =>
            Math.Abs(firstCm - secondCm) <= PsmMediaSize.ToleranceCm;
    }
}
