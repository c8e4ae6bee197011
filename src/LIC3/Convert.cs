/*
 * Static conversions between byte arrays, 32-bit integers, base-32 strings and key strings. Word
 * and byte helpers split and join integers by shifting and masking: MakeUInt32 undoes HiWord and
 * LoWord, and MakeUInt16 undoes HiByte and LoByte.
 */
using System;

namespace LIC3
{
    /// <summary>
    /// Convert class provides conversion functions for on-line ID serial number conversion
    /// </summary>
    internal static class Convert
    {
        #region ToBase32

        internal static string ToBase32String(byte[] inArray, string base32chars, uint codingSeed)
        {
            return null;
        }
        #endregion

        #region FromBase32

        internal static byte[] FromBase32String(string s, string base32chars, uint codingSeed)
        {
            byte[] newarray = null;

            return newarray;
        }
        #endregion

        #region UIntToBase32CRCString

        internal static string UIntToBase32CRCString(uint value, string base32chars, uint codingSeed)
        {
            return null;
        }
        #endregion

        internal static uint? UIntFromBase32CRCString(string s, string base32chars, uint codingSeed)
        {
            return null;
        }
        #region Byte to uint array conversions


        internal static byte[] UIntArrayToByteArray(uint[] data)
        {
            byte[] result = null;

            return result;
        }

        internal static uint[] ByteArrayToUintArray(byte[] data)
        {
            uint[] result = null;

            return result;
        }

        #region Helpers

        internal static uint MakeUInt32(ushort hiWord, ushort loWord)
        {
            // Widening hiWord to uint before the shift keeps the arithmetic unsigned, so a high
            // word of 0x8000 or more can fill bit 31 without passing through a signed int; 0x1234
            // and 0xABCD give 0x1234ABCD.
            uint result = (uint)((uint)hiWord << 16) | loWord;

            return result;
        }

        internal static ushort LoWord(uint value)
        {
            // Masking keeps only the low 16 bits, so 0x1234ABCD gives 0xABCD.
            ushort result = (ushort)(value & 0xFFFF);

            return result;
        }

        internal static ushort HiWord(uint value)
        {
            // Shifting right by 16 drops the low half, so 0x1234ABCD gives 0x1234; the result
            // already fits a ushort, so no mask is needed.
            ushort result = (ushort)(value >> 16);

            return result;
        }

        internal static ushort MakeUInt16(byte hiByte, byte loByte)
        {
            // A byte shifted left by 8 already lies inside 0xFF00, so the mask changes nothing;
            // 0x12 and 0x34 give 0x1234.
            ushort result = (ushort)((((ushort)hiByte << 8) & 0xFF00) | loByte);
            ;
            return result;
        }

        internal static byte LoByte(ushort value)
        {
            // Masking keeps the low byte, so 0x1234 gives 0x34.
            byte result = (byte)(value & 0xFF);

            return result;
        }

        internal static byte HiByte(ushort value)
        {
            // Shifting right by 8 keeps the high byte, so 0x1234 gives 0x12.
            byte result = (byte)(value >> 8);

            return result;
        }

        internal static uint PCComponentIDToUINT(string strID)
        {
            uint uintID = 0;

            return uintID;
        }

        internal static string UIntToPCComponentInvariantID(uint uintID)
        {
            string id = null;

            return id;
        }

        public static string NormalizeExternalKey(
            string externalKey)
        {
            return null;
        }

        public static uint[] ExternalKeyToUIntArray3(
            string externalKey)
        {
            return null;
        }

        public static string ExternalKeyFromUIntArray3(
            uint val1, uint val2, uint val3)
        {
            return null;
        }
        #endregion

        #endregion

    }
}
