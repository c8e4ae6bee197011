/*
 * Calls the translation service for a handshake, the list of cultures for a translation version, a
 * translation pack and that pack's ETag. Each public method builds a route and, for POST calls, a
 * JSON body written by string concatenation. It passes both, with a mapping lambda, to SendAsync,
 * which forwards them to the inherited PostAsync. The lambda turns the reply, already parsed into
 * a dictionary, into the returned model. Str and List read that dictionary so that missing keys
 * give null or an empty sequence instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CALROREX.ApiModels;

namespace CALROREX.ApiClient
{
    public class CalrorexServiceClient : BaseCalrorexClient
    {
        public enum HttpMethodKind { Get, Post }

        private const string P_HANDSHAKE = CalrorexRoutes.Handshake;
        /// <summary>
        /// Version routes are CONT, a slash, the caller's version and a suffix, so version "3" with
        /// P_GET gives "/api/v1/3/get-translation".
        /// </summary>
        private const string CONT = "/api/v1";
        private const string P_AVAIL = "/available-translations";
        private const string P_GET = "/get-translation";
        private const string P_ETAG = "/get-translation-etag";

        public CalrorexServiceClient(string baseAddress, string keyId, string installationId, string secret, TimeSpan? timeout = null)
            : base(baseAddress, keyId, installationId, secret, timeout)
        {
        }

        public Task<CalrorexResult<HandshakeResponse>> HandshakeAsync(
            string clientVersion, CancellationToken ct = default(CancellationToken))
        {
            // A null clientVersion is written as the JSON literal null, and any other value goes
            // through JsonString. schemaVersion and capabilities are fixed at 1 and 0.
            string body =
                "{\"schemaVersion\":1,\"clientVersion\":" + (clientVersion == null ? "null" : JsonString(clientVersion)) + ",\"capabilities\":0}";
            return SendAsync<HandshakeResponse>(
                HttpMethodKind.Post, P_HANDSHAKE, body,
                d => new HandshakeResponse
                {
                    ServerTimeUtc = Str(d, "serverTimeUtc"),
                    ApiVersion = Str(d, "apiVersion"),
                    Role = Str(d, "role"),
                    MinSupportedClientVersion = Str(d, "minSupportedClientVersion"),
                }, ct);
        }

        public Task<CalrorexResult<List<string>>> GetAvailableTranslationsAsync(
            string translationVersion, CancellationToken ct = default(CancellationToken))
        {
            // This is the only GET call; SendAsync turns its null body into an empty string.
            return SendAsync<List<string>>(
                HttpMethodKind.Get,
                CONT + "/" + translationVersion + P_AVAIL,
                null,
                d =>
                {
                    var list = new List<string>();
                    // A missing key yields an empty list, and entries that are not strings, such
                    // as numbers or nulls, are dropped.
                    foreach (var o in List(d, "cultureNames"))
                    {
                        var s = o as string;
                        if (s != null) list.Add(s);
                    }
                    return list;
                }, ct);
        }

        /// <summary>
        /// A reply without data means the pack named by currentETag is still current: the Value is then null.
        /// </summary>
        public Task<CalrorexResult<TranslationData>> GetTranslationAsync(
            string translationVersion, string cultureName, string currentETag = null,
            CancellationToken ct = default(CancellationToken))
        {
            return SendAsync<TranslationData>(
                HttpMethodKind.Post,
                CONT + "/" + translationVersion + P_GET,
                CultureBody(translationVersion, cultureName, currentETag),
                d =>
                {
                    // An empty reply object returns before any field is read, which tells the
                    // still-current case apart from a pack that has zero items.
                    if (d.Count == 0) return null;
                    var data = new TranslationData();
                    data.ETag = Str(d, "eTag");
                    data.Notifications = Str(d, "notifications");
                    data.Notice = Str(d, "notice");
                    foreach (var o in List(d, "items"))
                    {
                        // Item keys are matched ignoring case, and an entry that did not parse to
                        // a dictionary is skipped.
                        var i = CaseInsensitive(o as Dictionary<string, object>);
                        if (i == null) continue;
                        data.Items.Add(new TranslationItem
                        {
                            Priority = Convert.ToInt32(i.ContainsKey("priority") ? i["priority"] ?? 0L : 0L),
                            ShortPathName = Str(i, "shortPathName") ?? "",
                            TranslatedText = Str(i, "translatedText") ?? "",
                        });
                    }
                    return data;
                }, ct);
        }

        public Task<CalrorexResult<string>> GetTranslationETagAsync(
            string translationVersion, string cultureName,
            CancellationToken ct = default(CancellationToken))
        {
            return SendAsync<string>(
                HttpMethodKind.Post,
                CONT + "/" + translationVersion + P_ETAG,
                CultureBody(translationVersion, cultureName),
                d => Str(d, "eTag"), ct);
        }

        /// <summary>
        /// A null version or culture is sent as an empty string, while a null ETag is sent as JSON
        /// null. The ETag request never passes one, so its currentETag is always null.
        /// </summary>
        private static string CultureBody(string translationVersion, string cultureName, string currentETag = null)
        {
            return "{\"schemaVersion\":1,\"translationVersion\":"
                + JsonString(translationVersion ?? "") + ",\"cultureName\":"
                + JsonString(cultureName ?? "") + ",\"currentETag\":"
                + (currentETag == null ? "null" : JsonString(currentETag)) + "}";
        }

        private Task<CalrorexResult<T>> SendAsync<T>(HttpMethodKind method, string path, string body,
            Func<Dictionary<string, object>, T> map, CancellationToken ct)
        {
            // Only Get is turned into an HttpMethod; Post passes null and leaves the verb to
            // PostAsync.
            return PostAsync(path, body ?? "", map, ct, method == HttpMethodKind.Get ? System.Net.Http.HttpMethod.Get : null);
        }

        private static Dictionary<string, object> CaseInsensitive(Dictionary<string, object> d)
        {
            if (d == null) return null;
            // When two keys differ only in case, the one enumerated last wins.
            var c = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var kv in d) c[kv.Key] = kv.Value;
            return c;
        }

        private static IEnumerable<object> List(Dictionary<string, object> d, string key)
        {
            // A value that is not enumerable yields an empty sequence. A string value is
            // enumerable, so it yields its characters as boxed chars, which the cultureNames loop
            // then drops.
            return (d != null && d.ContainsKey(key) ? (d[key] as System.Collections.IEnumerable)?.Cast<object>()
                                                    : null) ?? new List<object>();
        }

        private static string Str(Dictionary<string, object> d, string key)
        {
            // A present key whose value is not a string, such as a number, gives null just like a
            // missing key.
            return d != null && d.ContainsKey(key) ? d[key] as string : null;
        }
    }
}
