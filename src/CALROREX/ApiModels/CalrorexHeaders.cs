/*
 * Declares string constants for the v1 API's authentication header names and route paths, plus
 * plain property-only classes that carry request and response data. Each route has a request
 * class, and three routes also have a response class; the properties stay null until a caller or
 * serializer assigns them.
 */
using System.Collections.Generic;

namespace CALROREX.ApiModels
{
    /// <summary>Имена заголовков v1 аутентификации.</summary>
    public static class CalrorexHeaders
    {
        /// <summary>
        /// Client and server must use these exact strings, although HTTP compares header names
        /// without regard to case.
        /// </summary>
        public const string KeyId = "X-Key-Id";
        public const string InstallationId = "X-Installation-Id";
        public const string Timestamp = "X-Timestamp";
        public const string Nonce = "X-Nonce";
        public const string Signature = "X-Signature";
    }

    /// <summary>v1 пути.</summary>
    public static class CalrorexRoutes
    {
        /// <summary>
        /// Each path starts at the host root with the /api/v1 prefix, so changing a constant
        /// changes every URL built from it.
        /// </summary>
        public const string Handshake = "/api/v1/handshake";
        public const string AvailableTranslations = "/api/v1/available-translations";
        public const string GetTranslation = "/api/v1/get-translation";
        public const string GetTranslationETag = "/api/v1/get-translation-etag";
    }

    public class HandshakeRequest
    {
        public string ClientVersion { get; set; }
    }

    public class AvailableTranslationsRequest
    {
        public string TranslationVersion { get; set; }
    }

    public class AvailableTranslationsResponse
    {
        /// <summary>
        /// A list of culture name strings that stays null when the response lacks it.
        /// </summary>
        public List<string> CulturesName { get; set; }
    }

    public class GetTranslationRequest
    {
        public string TranslationVersion { get; set; }
        public string CultureName { get; set; }
    }

    public class GetTranslationResponse
    {
        public TranslationData Translation { get; set; }
    }

    public class GetTranslationETagRequest
    {
        public string TranslationVersion { get; set; }
        public string CultureName { get; set; }
    }

    public class GetTranslationETagResponse
    {
        public string TranslationETag { get; set; }
    }
}
