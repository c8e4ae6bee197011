using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CALROREX.ApiModels;

namespace CALROREX.ApiClient
{
    public class CalrorexServiceClient : BaseCalrorexClient
    {
        public Task<CalrorexResult<HandshakeResponse>> HandshakeAsync(
            string clientVersion, CancellationToken ct = default(CancellationToken))
        {
            const string body =
                "{\"schemaVersion\":1,\"clientVersion\":1,\"capabilities\":0}";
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
            return SendAsync<List<string>>(
                HttpMethodKind.Get,
                CONT + "/" + translationVersion + P_AVAIL,
                null,
                d =>
                {
                    var list = new List<string>();
                    foreach (var o in List(d, "cultureNames"))
                    {
                        var s = o as string;
                        if (s != null) list.Add(s);
                    }
                    return list;
                }, ct);
        }

        public Task<CalrorexResult<TranslationData>> GetTranslationAsync(
            string translationVersion, string cultureName,
            CancellationToken ct = default(CancellationToken))
        {
            return SendAsync<TranslationData>(
                HttpMethodKind.Post,
                CONT + "/" + translationVersion + P_GET,
                CultureBody(translationVersion, cultureName),
                d =>
                {
                    var data = new TranslationData();
                    data.ETag = Str(d, "eTag");
                    data.Notifications = Str(d, "notifications");
                    data.Notice = Str(d, "notice");
                    foreach (var o in List(d, "items"))
                    {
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

        private static string CultureBody(string translationVersion, string cultureName)
        {
            return "{\"schemaVersion\":1,\"translationVersion\":\""
                + (translationVersion ?? "") + "\",\"cultureName\":\""
                + (cultureName ?? "") + "\",\"currentETag\":null}";
        }

        private static Dictionary<string, object> CaseInsensitive(Dictionary<string, object> d)
        {
            if (d == null) return null;
            var c = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var kv in d) c[kv.Key] = kv.Value;
            return c;
        }

        private static IEnumerable<object> List(Dictionary<string, object> d, string key)
        {
            return (d != null && d.ContainsKey(key) ? d[key] as IEnumerable<object>
                                                    : null) ?? new List<object>();
        }

        private static string Str(Dictionary<string, object> d, string key)
        {
            return d != null && d.ContainsKey(key) ? d[key] as string : null;
        }
    }
}
