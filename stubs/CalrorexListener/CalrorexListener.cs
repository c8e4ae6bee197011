// Stand-in for the CALROREX translation web service, which cannot be reached here.
// A local HttpListener that answers the four routes the CALROREX client builds, with the JSON
// envelope it parses ({"success","error","data"}). It checks the client's X-KEY/X-SIG signature and
// serves the translation files of one folder (<culture>.txt, one "shortPathName=text" per line);
// a file's ETag is the SHA-1 of its bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace CalrorexListener
{
    public sealed class CalrorexListener : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        private readonly string folder, keyId, secret;
        private const int MinClientVersion = 1;

        public CalrorexListener(string prefix, string folder, string keyId, string secret)
        {
            listener.Prefixes.Add(prefix);
            this.folder = folder;
            this.keyId = keyId;
            this.secret = secret;
        }

        public void Start()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = await listener.GetContextAsync().ConfigureAwait(false); }
                    catch (Exception) { return; }
                    Handle(ctx);
                }
            });
        }

        private void Handle(HttpListenerContext ctx)
        {
            int status = 200;
            object reply;
            try
            {
                string body;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                if (!SignatureValid(ctx.Request, body))
                {
                    status = 401;
                    reply = Envelope(false, "Invalid signature", null);
                }
                else
                {
                    reply = Route(ctx.Request.Url.AbsolutePath, body == "" ? new Dictionary<string, object>() : json.Deserialize<Dictionary<string, object>>(body), ref status);
                }
            }
            catch (Exception e)
            {
                status = 400;
                reply = Envelope(false, e.Message, null);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(json.Serialize(reply));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        private object Route(string path, Dictionary<string, object> request, ref int status)
        {
            if (path == "/api/v1/handshake")
            {
                // A client whose major version ("1" or "1.2.3.4") is below the minimum supported one is refused.
                if (!request.TryGetValue("clientVersion", out object version) || !int.TryParse(Convert.ToString(version).Split('.')[0], out int clientVersion) || clientVersion < MinClientVersion)
                    return Envelope(false, "Client version not supported: " + version, null);
                return Envelope(true, null, new Dictionary<string, object>
                {
                    ["serverTimeUtc"] = DateTime.UtcNow.ToString("o"),
                    ["apiVersion"] = "1",
                    ["role"] = "Read",
                    ["minSupportedClientVersion"] = MinClientVersion.ToString(),
                });
            }
            string route = path.StartsWith("/api/v1/") ? path.Substring(path.LastIndexOf('/')) : null;
            if (route == "/available-translations")
            {
                var cultures = Directory.GetFiles(folder, "*.txt").Select(Path.GetFileNameWithoutExtension).OrderBy(c => c).ToArray();
                return Envelope(true, null, new Dictionary<string, object> { ["cultureNames"] = cultures });
            }
            if (route == "/get-translation" || route == "/get-translation-etag")
            {
                string culture = request.TryGetValue("cultureName", out object c) ? c as string : null;
                string file = Path.Combine(folder, Path.GetFileName(culture ?? "") + ".txt");
                if (string.IsNullOrEmpty(culture) || !File.Exists(file))
                    return Envelope(false, "Unknown culture: " + culture, null);
                byte[] content = File.ReadAllBytes(file);
                string eTag;
                using (var sha = SHA1.Create())
                    eTag = BitConverter.ToString(sha.ComputeHash(content)).Replace("-", "");
                if (route == "/get-translation-etag")
                    return Envelope(true, null, new Dictionary<string, object> { ["eTag"] = eTag });
                if (request.TryGetValue("currentETag", out object current) && eTag.Equals(current as string))
                    return Envelope(true, null, null);
                var items = Encoding.UTF8.GetString(content).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Where(l => l.Contains('='))
                    .Select((l, i) => new Dictionary<string, object>
                    {
                        ["priority"] = i,
                        ["shortPathName"] = l.Substring(0, l.IndexOf('=')),
                        ["translatedText"] = l.Substring(l.IndexOf('=') + 1),
                    }).ToArray();
                return Envelope(true, null, new Dictionary<string, object>
                {
                    ["eTag"] = eTag, ["notifications"] = null, ["notice"] = null, ["items"] = items,
                });
            }
            status = 404;
            return Envelope(false, "No route " + path, null);
        }

        /// <summary>X-SIG is Base64(HMAC-SHA256(secret, body + X-TS + X-NONCE)) for the key X-KEY.</summary>
        private bool SignatureValid(HttpListenerRequest request, string body)
        {
            if (request.Headers["X-KEY"] != keyId) return false;
            using (var mac = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
            {
                byte[] hash = mac.ComputeHash(Encoding.UTF8.GetBytes(body + request.Headers["X-TS"] + request.Headers["X-NONCE"]));
                return Convert.ToBase64String(hash) == request.Headers["X-SIG"];
            }
        }

        private static Dictionary<string, object> Envelope(bool success, string error, object data)
        {
            return new Dictionary<string, object> { ["success"] = success, ["error"] = error, ["data"] = data };
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
