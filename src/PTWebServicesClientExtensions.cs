/*
 * Configures outgoing WCF web-service calls over HTTPS: one method adds a process-wide server
 * certificate callback through ServicePointManager, and an extension method gives a ClientBase
 * client a client certificate. The certificate is built once from embedded bytes and a password
 * into the static clientCert cache and reused for every later client. When it cannot be built,
 * each call falls back to a lookup in the local machine's personal certificate store.
 */
using System;
using System.Net;
using System.Net.Security;
using System.ServiceModel;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using MelnoLia.Develop;

internal static class PTWebServicesClientExtensions
{
    /// <summary>
    /// Registers the server certificate validation callback. This method must be called only once per application execution
    /// preferably at the beginning before any request.
    /// </summary>
    internal static void DisableServerCertificateValidation()
    {
        // The handler accepts a server certificate only when sslPolicyErrors is None, so chain or
        // name errors still reject it; += appends, so each extra call adds another handler.
        ServicePointManager.ServerCertificateValidationCallback += delegate (object s,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        { return sslPolicyErrors == SslPolicyErrors.None; };
    }

    private static readonly byte[] clientCertRaw = Convert.FromBase64String(StringObfuscatorQR.Decrypt("qmASmw5tKD09XKuqBJ8NZ1Du56bIKqGu/+n/MNOAw5Y0Fg4kNaTDAn2cKh9RRJTK+4UjIWstiD5Mk2fiIMtXgwRRylKp4pXLGZt5Bh2wWRAsdnsHlt7chOPnjsFrbrGWy0RbZnElvLqvvNT/cx9S0Kz22uTX+YnkJ3yX4g+6rAKfCgK2tMk4Vhsi03Slt3BOtAr3Z88Ld6jccSleTcmwusXztE67Wy+By3TJlupuYUJXGA6ac1WN7fZ03xX3bWBvpyJUUe+Wwg90gcFh2hiESmn8k92pcjwieua+DS9RhQc+uUvsVYqKNI8TjSgYIdDIT8fXGMtLoK+hMo4XlPYP2ln2eaJm0Byt7USLdG9AY/DLPFLqY+C0IRX/2t6NwAvZQCPvEe8xyH5rm0BqNy/2GwmQk/IxSKeSXLshtSFjOb48mg4mpai/+FoXEXGQWodeh/rs7TjOblsQQSybgHx1z/48ISqO4ff7G0rOhqF+YFohDAmF7e6ppqHzJGLXVi+tL29a5IKLuieJqZphXAUy/IvYTbyN7ujTZJ5b8CkGql01juoArOgobLSBV69u6SN56vfp61ePNMBlPtPnOEUZIs4e6SgBhBBQ+tgImVfjHap3ME00qhip5GFrGlG5RPoGlKI7Nh0vw9Osv5bJWwhk4GcautD9hz4rwtB42xulvVW7j+MAL8+5avDCV5RndGZr2e1v3ZsuggdyaB1zFh0xUBbbaWE22B1wVDzQSUms38oynTVVi3zGbLfT0LAG+soiwtXJROUOg7v+lSK2o3mTXhhdU4dv7N8T/f3wrthPHSQExyFLBU2mEDWwqgc7BrUfTjqBkuB/1FkQ9Jl17AFKV/JxTu8NEq19PshrfV/vVwjHZ012HTTba9J1xAdijMluhnDLXj27CtEcYH3IH/X75FRcmQufcHpKn4NRzcEqjJcWDl1vKohsh80NnbqXde2oU/LJxqlYEShrmomaSJJZ6U8GgxeGBE4nh66SXH6qrSgJh7kGf6RdKzpGdDO8lyhIONwHZaLF/OFwsH3fOr57BPsR6nkWZJDpxtkfwAdIy+B3scudwmbTF5v+u6M+1k3OSbIJvcGEArxJSRd2GXaC+a7CYtDCbzrVWhPUK9aUQlp8DoA73su1BuJuh/g7zgaOGVFPKtp3bPrzDin"));
    private static readonly string clientCertPwd = StringObfuscatorQR.Decrypt("+IDRqzFWAJqjLUYV8Vu2ovetwjLoapWX7P+QjDpccue2NWiBBr9Iog==");
    /// <summary>
    /// Shared by all clients; stays null until a build succeeds, so a failed password conversion is
    /// retried on the next call.
    /// </summary>
    private static X509Certificate2 clientCert;

    internal static void ApplyPTClientCertificate<T>(this ClientBase<T> client)
        where T : class
    {
        if (client == null)
        {
            throw new ArgumentNullException(nameof(client));
        }

        // Case-insensitive comparison, so "HTTPS" also matches; bindings with any other scheme are
        // left unchanged.
        if (string.Compare(client.Endpoint.Binding.Scheme, "https", true) == 0)
        {
            // A certificate already set on the client is never replaced.
            if (client.ClientCredentials.ClientCertificate.Certificate == null)
            {
                if (clientCert == null)
                {
                    SecureString secureString;
                    if (PixelSecureString.ConvertToSecureString(clientCertPwd, out secureString))
                    {
                        // If this constructor throws, the exception reaches the caller and nothing
                        // is cached.
                        clientCert = new X509Certificate2(clientCertRaw, secureString);
                    }
                }

                if (clientCert != null)
                {
                    client.ClientCredentials.ClientCertificate.Certificate = clientCert;
                }
                else
                {
                    // Reached only when no cached certificate exists; the subject name to search
                    // for is decrypted on each such call.
                    client.ClientCredentials.ClientCertificate.SetCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectName, StringObfuscatorQR.Decrypt("4RvgRV+wNERp99QnGzKhUb=="));
                }
            }
        }
    }
}
