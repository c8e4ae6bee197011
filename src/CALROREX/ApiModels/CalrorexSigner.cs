/*
 * Groups three static signing helpers, all marked NoInlining so the JIT keeps each one as a
 * separate call. Their parameters cover a body byte array, the request method, path, timestamp,
 * nonce and installation id, and a secret paired with a canonical string.
 */
using System.Runtime.CompilerServices;

namespace CALROREX.ApiModels
{
    public static class CalrorexSigner
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BodyHash(byte[] body)
        {
            return null;
        }

        /// <summary>
        /// The timestamp, nonce and installation id parameters share names with the header
        /// constants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BuildCanonicalString(
            string method,
            string path,
            string timestamp,
            string nonce,
            string installationId,
            byte[] body)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Sign(string secret, string canonicalString)
        {
            return null;
        }
    }
}
