using System;
using System.Linq;
using System.Security.Cryptography;

namespace LIC3
{
    /// <summary>
    /// Lightweight integer CRC implementation
    /// </summary>
    internal static class Hash
    {
        #region MD5
        internal static uint MD5_TruncTo32bit(byte[] key, byte[] data)
        {
            return 0u;
        }

        internal static byte[] MD5(byte[] key, byte[] data)
        {
            byte[] result = null;

            return result;
        }
        #endregion

        #region Barelly CRC 
        #region 32bit CRC
        /// <summary>
        /// Calculate 32bit reminder of 32 bit CRC (integer CRC) 
        /// </summary>
        /// <param name="data">Byte[] array to CRC</param>
        /// <param name="startIndex">Start index in Byte[] array to start</param>
        /// <param name="length">Length to CRC calculated from start index</param>
        /// <returns>32 bit CRC integer</returns>
        /// 
        internal static uint CRC32bit(byte[] data, int startIndex, int length)
        {
            return 0;
        }

        /// <summary>
        /// Covers data from index 0 for length bytes.
        /// </summary>
        internal static uint CRC32bit(byte[] data, int length)
        {
            
            return CRC32bit(data, 0, length);
        }

        internal static uint CRC32bit(params byte[] data)
        {
            // Covers the whole array; a null array throws here on data.Length.
            return CRC32bit(data, 0, data.Length);
        }

        /// <summary>
        /// The b1 to b4 outputs receive the bytes of the CRC value.
        /// </summary>
        internal static uint CRC32bit(byte[] data, int startIndex, int length,
            out byte b1, out byte b2, out byte b3, out byte b4)
        {
            uint crc = 0;
            b1 = b2 = b3 = b4 = 0;

            return crc;
        }

        internal static uint CRC32bit(byte[] data, int length,
            out byte b1, out byte b2, out byte b3, out byte b4)
        {
            
            return CRC32bit(data, 0, length, out b1, out b2, out b3, out b4);
        }

        internal static uint CRC32bit(byte[] data,
            out byte b1, out byte b2, out byte b3, out byte b4)
        {
            
            // Covers the whole array; a null array throws on data.Length.
            return CRC32bit(data, 0, data.Length, out b1, out b2, out b3, out b4);
        }
        #endregion

        #region 24bit CRC
        /// <summary>
        /// Calculate 24bit reminder of lo 24bits of 32 bit CRC (integer CRC)
        /// </summary>
        /// <param name="data">Byte[] array to CRC</param>
        /// <param name="startIndex">Start index in Byte[] array to start</param>
        /// <param name="length">Length to CRC calculated from start index</param>
        internal static void CRC24bit(byte[] data, int startIndex, int length,
            out byte b1, out byte b2, out byte b3)
        {
            b1 = b2 = b3 = 0;
            return;
        }

        internal static void CRC24bit(byte[] data, int length,
            out byte b1, out byte b2, out byte b3)
        {
            CRC24bit(data, 0, length, out b1, out b2, out b3);
        }

        internal static void CRC24bit(byte[] data, out byte b1, out byte b2, out byte b3)
        {
            // Covers the whole array; a null array throws on data.Length.
            CRC24bit(data, 0, data.Length, out b1, out b2, out b3);
        }
        #endregion

        #region 16bit CRC
        /// <summary>
        /// Calculate 16bit reminder of lo 16bits of 32 bit CRC (integer CRC)
        /// </summary>
        /// <param name="data">Byte[] array to CRC</param>
        /// <param name="startIndex">Start index in Byte[] array to start</param>
        /// <param name="length">Length to CRC calculated from start index</param>
        internal static void CRC16bit(byte[] data, int startIndex, int length,
            out byte b1, out byte b2)
        {
            b1 = b2 = 0;
            return;
        }

        internal static void CRC16bit(byte[] data, int length,
            out byte b1, out byte b2)
        {
            CRC16bit(data, 0, length, out b1, out b2);
        }

        internal static void CRC16bit(byte[] data, out byte b1, out byte b2)
        {
            // Covers the whole array; a null array throws on data.Length.
            CRC16bit(data, 0, data.Length, out b1, out b2);
        }
        #endregion

        #region 8 bit CRC
        internal static byte CRC8bit(byte[] data, int startIndex, int length)
        {
            return 0;
        }

        internal static byte CRC8bit(byte[] data, int length)
        {
            
            return CRC8bit(data, 0, length);
        }

        internal static byte CRC8bit(params byte[] data)
        {
            // Covers the whole array; with params, calling it with no arguments passes an empty
            // array.
            return CRC8bit(data, 0, data.Length);
        }
        #endregion
        #endregion

    }
}
