/*
 * Static helpers over byte arrays: TEA_Encrypt and TEA_Decrypt take data, key bytes and a loop
 * count and return nothing, while the buffer variants also take an explicit size and return a
 * separate byte array.
 */
namespace PrintManager.HelperClasses
{
    static class TeaCoders
    {
        /// <summary>
        /// Private to this class, so only the methods here can call it; the 2-byte counterpart
        /// below has the same parameter shape.
        /// </summary>
        static uint convert4Bytes(byte[] val, int shift)
        {
            return default(uint);
        }

        static uint convert2Bytes(byte[] val, int shift)
        {
            return default(uint);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void TEA_Encrypt(byte[] data, byte[] keyData, int tea_loop)
        {            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void TEA_Decrypt(byte[] data, byte[] keyData, int tea_loop)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] TEA_EncryptBuffer(byte[] buf, int bufSize, byte[] keyData, int tea_loop)
        {
            return default(byte[]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] TEA_DecryptBuffer(byte[] buf, int bufSize, byte[] keyData, int tea_loop)
        {
            return default(byte[]);
        }
    }
}
