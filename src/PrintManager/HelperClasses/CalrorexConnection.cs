/*
 * Gathers the service address, key id, secret and installation id, and builds a new
 * CalrorexServiceClient from them on every CreateClient call. The address comes from the
 * CalrorexServiceUrl app setting and falls back to a fixed default.
 */
using System;
using System.Text;
using CALROREX.ApiClient;

namespace PrintManager.HelperClasses
{
    internal static class CalrorexConnection
    {
        public static readonly string ServiceUrl = System.Configuration.ConfigurationManager.AppSettings["CalrorexServiceUrl"] ?? "https://calrorex-server.example/";
        public const string KeyId = "YOUR_KEY_ID";



        private static readonly byte[] PartA = Encoding.UTF8.GetBytes("YOUR_SHARED_SECRET");

        private static readonly byte[] PartB = new byte[PartA.Length];

        /// <summary>
        /// Rebuilds the secret by XORing PartA with PartB byte by byte, since both have the same
        /// length, then decodes it as UTF-8. The scratch buffer is cleared afterwards, even if
        /// decoding throws.
        /// </summary>
        public static string GetSecret()
        {
            var buf = new byte[PartA.Length];
            for (int i = 0; i < buf.Length; i++) buf[i] = (byte)(PartA[i] ^ PartB[i]);
            try { return Encoding.UTF8.GetString(buf); }
            finally { Array.Clear(buf, 0, buf.Length); }
        }

        public static string GetInstallationId()
        {
            return SystemIdService.GenerateSystemId();
        }

        public static CalrorexServiceClient CreateClient()
        { return new CalrorexServiceClient(ServiceUrl, KeyId, GetInstallationId(), GetSecret()); }
    }
}
