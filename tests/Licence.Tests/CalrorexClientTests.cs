using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CALROREX.ApiClient;
using Xunit;

namespace Licence.Tests
{
    /// <summary>
    /// The CALROREX translation client against the local listener stand-in (stubs/CalrorexListener).
    /// </summary>
    public class CalrorexClientTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "calrorex-" + Guid.NewGuid().ToString("N"));
        private readonly string url;
        private readonly CalrorexListener.CalrorexListener listener;

        public CalrorexClientTests()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "de-DE.txt"), "MainWindow.Title=Druckmanager\nSettings.Language=Sprache\n");
            File.WriteAllText(Path.Combine(folder, "fr-FR.txt"), "MainWindow.Title=Gestionnaire\n");
            url = "http://127.0.0.1:" + FreePort() + "/";
            listener = new CalrorexListener.CalrorexListener(url, folder, "key", "secret");
            listener.Start();
        }

        [Fact]
        public void TranslationDownload_ListsCulturesAndFetchesPackWithItsETag()
        {
            using (var client = new CalrorexServiceClient(url, "key", "installation", "secret"))
            {
                var handshake = client.HandshakeAsync("1").Result;
                Assert.True(handshake.IsOk, handshake.Message);
                Assert.Equal("1", handshake.Value.ApiVersion);

                var cultures = client.GetAvailableTranslationsAsync("1").Result;
                Assert.True(cultures.IsOk, cultures.Message);
                Assert.Equal(new[] { "de-DE", "fr-FR" }, cultures.Value);

                var translation = client.GetTranslationAsync("1", "de-DE").Result;
                Assert.True(translation.IsOk, translation.Message);
                Assert.Equal(2, translation.Value.Items.Count);
                Assert.Equal("Settings.Language", translation.Value.Items[1].ShortPathName);
                Assert.Equal("Sprache", translation.Value.Items[1].TranslatedText);

                var eTag = client.GetTranslationETagAsync("1", "de-DE").Result;
                Assert.Equal(translation.Value.ETag, eTag.Value);

                var unchanged = client.GetTranslationAsync("1", "de-DE", translation.Value.ETag).Result;
                Assert.True(unchanged.IsOk, unchanged.Message);
                Assert.Null(unchanged.Value);
            }
        }

        [Fact]
        public void FailedCalls_ReportTheirStatusInsteadOfThrowing()
        {
            using (var client = new CalrorexServiceClient(url, "key", "installation", "wrong secret"))
                Assert.Equal(CalrorexStatus.HttpError, client.HandshakeAsync("1").Result.Status);

            using (var client = new CalrorexServiceClient(url, "key", "installation", "secret"))
            {
                var unknown = client.GetTranslationAsync("1", "xx-XX").Result;
                Assert.Equal(CalrorexStatus.ApiError, unknown.Status);
                Assert.Contains("xx-XX", unknown.Message);
            }

            using (var client = new CalrorexServiceClient("http://127.0.0.1:" + FreePort() + "/", "key", "installation", "secret"))
                Assert.Equal(CalrorexStatus.NetworkError, client.GetAvailableTranslationsAsync("1").Result.Status);
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            listener.Dispose();
            Directory.Delete(folder, true);
        }
    }
}
