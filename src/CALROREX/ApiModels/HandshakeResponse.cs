/*
 * Holds the handshake reply's fields as raw strings; the client leaves any missing one null.
 */
namespace CALROREX.ApiModels
{
    public class HandshakeResponse
    {
        public string ServerTimeUtc { get; set; }
        public string ApiVersion { get; set; }
        public string Role { get; set; }
        public string MinSupportedClientVersion { get; set; }
    }
}
