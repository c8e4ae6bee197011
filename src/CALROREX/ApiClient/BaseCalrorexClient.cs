/*
 * Provides a base for API clients that send JSON requests signed with HMAC-SHA256 over one
 * HttpClient and turn each outcome into a CalrorexResult instead of throwing. Derived clients call
 * PostAsync with a path, a pre-serialized body and a mapper. It signs the body plus a timestamp
 * and nonce, adds key and installation headers, sends the request, checks the HTTP status and then
 * the JSON "success" flag, and hands the "data" object to the mapper.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace CALROREX.ApiClient
{
    public abstract class BaseCalrorexClient : IDisposable
    {
        /// <summary>
        /// Created once in the constructor, shared by every request, and released only by Dispose.
        /// </summary>
        private readonly HttpClient http;
        /// <summary>
        /// keyId and installationId travel as plain headers; secret is never sent and only keys the
        /// HMAC.
        /// </summary>
        private readonly string keyId;
        private readonly string installationId;
        private readonly string secret;

        /// <summary>
        /// One serializer parses responses and quotes strings for all instances; the raised
        /// MaxJsonLength lets large responses parse instead of hitting the default limit.
        /// </summary>
        private static readonly JavaScriptSerializer json = new JavaScriptSerializer
        {
            MaxJsonLength = Int32.MaxValue
        };

        public Action<string> Log { get; set; }

        /// <summary>
        /// new Uri throws unless baseAddress is absolute; request paths resolve against it, and
        /// without a timeout requests stop after 20 seconds.
        /// </summary>
        protected BaseCalrorexClient(string baseAddress, string keyId, string installationId, string secret, TimeSpan? timeout = null)
        {
            var handler = new HttpClientHandler();

            http = new HttpClient(handler)
            {
                BaseAddress = new Uri(baseAddress),
                Timeout = timeout ?? TimeSpan.FromSeconds(20),
            };

            this.keyId = keyId;
            this.installationId = installationId;
            this.secret = secret;
        }

        /// <summary>
        /// method defaults to POST. For GET no content is attached, but the signature is still
        /// computed over jsonBody.
        /// </summary>
        protected async Task<CalrorexResult<T>> PostAsync<T>(string path, string jsonBody, Func<Dictionary<string, object>, T> map, CancellationToken ct, HttpMethod method = null)
        {
            try
            {
                // Ticks render as digits only, so character count equals UTF-8 byte count, which
                // the buffer sizing below relies on.
                var timestamp = DateTime.UtcNow.Ticks.ToString();
                var nonce = Guid.NewGuid().ToString("N");

                var payloadBytes = Encoding.UTF8.GetBytes(jsonBody);
                var secretBytes = Encoding.UTF8.GetBytes(secret);
                byte[] hash;
                using (var rng = RandomNumberGenerator.Create())
                using (var mac = new System.Security.Cryptography.HMACSHA256(secretBytes))
                {
                    // For body "{}", an 18-digit timestamp and the 32-hex-digit nonce, the buffer
                    // is 2 + 18 + 32 = 52 bytes, laid out as body, timestamp, nonce.
                    var buffer = new byte[payloadBytes.Length + timestamp.Length + nonce.Length];
                    Buffer.BlockCopy(payloadBytes, 0, buffer, 0, payloadBytes.Length);
                    Encoding.UTF8.GetBytes(timestamp).CopyTo(buffer, payloadBytes.Length);
                    Encoding.UTF8.GetBytes(nonce).CopyTo(buffer, payloadBytes.Length + timestamp.Length);

                    hash = mac.ComputeHash(buffer);
                }

                var req = new HttpRequestMessage(method ?? HttpMethod.Post, path)
                {
                    Content = method == HttpMethod.Get ? null : new StringContent(jsonBody, Encoding.UTF8, "application/json")
                };
                req.Headers.Add("X-TS", timestamp);
                req.Headers.Add("X-NONCE", nonce);
                req.Headers.Add("X-SIG", Convert.ToBase64String(hash));
                req.Headers.Add("X-KEY", keyId);
                req.Headers.Add("X-INST", installationId);

                Log?.Invoke($"POST {path} TS={timestamp} NONCE={nonce} KEY={keyId} INST={installationId} Body={jsonBody}");

                using (var response = await http.SendAsync(req, ct).ConfigureAwait(false))
                {
                    var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    // A non-success status returns HttpError with code, reason and raw body,
                    // without parsing JSON.
                    if (!response.IsSuccessStatusCode)
                    {
                        Log?.Invoke($"HTTP {(int)response.StatusCode} {response.ReasonPhrase}: {text}");
                        return Fail<T>(CalrorexStatus.HttpError, $"HTTP {(int)response.StatusCode} {response.ReasonPhrase}: {text}");
                    }

                    var parsed = json.Deserialize<Dictionary<string, object>>(text);
                    // Only a JSON boolean true counts; a missing key or a string "true" is treated
                    // as failure.
                    var success = parsed.TryGetValue("success", out var s) && s is bool b && b;

                    if (!success)
                    {
                        // A missing error key gives "Unknown"; an explicit null gives a null
                        // message.
                        var err = parsed.TryGetValue("error", out var e) ? e?.ToString() : "Unknown";
                        Log?.Invoke($"API error: {err}");
                        return Fail<T>(CalrorexStatus.ApiError, err);
                    }

                    // A missing or non-object data value (an array, for instance) reaches the
                    // mapper as an empty dictionary.
                    var data = parsed.TryGetValue("data", out var d) && d is Dictionary<string, object> dict
                        ? dict
                        : new Dictionary<string, object>();
                    // Exceptions from map, or from Deserialize on malformed text, fall to the
                    // general catch and become NetworkError.
                    var result = map(data);

                    Log?.Invoke($"Success: data keys=[{string.Join(",", data.Keys)}]");
                    return CalrorexResult<T>.Ok(result);
                }
            }
            catch (TaskCanceledException tace)
            {
                // HttpClient reports its own Timeout as TaskCanceledException, so a timeout and a
                // cancelled ct both land here.
                Log?.Invoke($"Timeout/Cancel: {tace.Message}");
                return Fail<T>(CalrorexStatus.Timeout, tace.Message);
            }
            catch (OperationCanceledException oce)
            {
                // TaskCanceledException derives from OperationCanceledException, so this catch
                // must stay after it.
                Log?.Invoke($"Cancelled: {oce.Message}");
                return Fail<T>(CalrorexStatus.Timeout, oce.Message);
            }
            catch (Exception e)
            {
                Log?.Invoke($"Network error: {e.Message}");
                return Fail<T>(CalrorexStatus.NetworkError, e.Message);
            }
        }

        private CalrorexResult<T> Fail<T>(CalrorexStatus status, string message)
        {
            return CalrorexResult<T>.Fail(status, message);
        }

        /// <summary>
        /// Returns a quoted, escaped literal: a"b becomes "a\"b". Null gives an empty string, not
        /// null.
        /// </summary>
        protected static string JsonString(string value)
        {
            if (value == null)
            {
                return "";
            }

            return json.Serialize(value);
        }

        public void Dispose()
        {
            http?.Dispose();
        }
    }
}
