// Runs the CALROREX listener stand-in (stubs/CalrorexListener): "serve" keeps it listening;
// "example [culture]" also runs the CALROREX client against it and prints the cultures and a
// translation. The service address is the setting CalrorexServiceUrl (App.config), on this machine.
using System;
using System.Configuration;
using System.IO;
using CALROREX.ApiClient;

namespace CalrorexListener
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var settings = ConfigurationManager.AppSettings;
            string url = settings["CalrorexServiceUrl"], keyId = settings["CalrorexKeyId"], secret = settings["CalrorexSecret"];
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "translations");
            using (var listener = new CalrorexListener(url, folder, keyId, secret))
            {
                listener.Start();
                if (args.Length > 0 && args[0] == "serve")
                {
                    Console.WriteLine("CALROREX stand-in listening on " + url + " (Enter stops it)");
                    Console.ReadLine();
                    return 0;
                }
                string culture = args.Length > 1 ? args[1] : "de-DE";
                using (var client = new CalrorexServiceClient(url, keyId, Environment.MachineName, secret))
                {
                    var handshake = client.HandshakeAsync("1").Result;
                    Console.WriteLine("Handshake: " + handshake.Status + (handshake.IsOk ? ", API " + handshake.Value.ApiVersion + ", role " + handshake.Value.Role : " " + handshake.Message));
                    var cultures = client.GetAvailableTranslationsAsync("1").Result;
                    Console.WriteLine("Cultures: " + (cultures.IsOk ? string.Join(", ", cultures.Value) : cultures.Status + " " + cultures.Message));
                    var translation = client.GetTranslationAsync("1", culture).Result;
                    if (!translation.IsOk)
                    {
                        Console.WriteLine("Translation " + culture + ": " + translation.Status + " " + translation.Message);
                        return 1;
                    }
                    Console.WriteLine("Translation " + culture + " (ETag " + translation.Value.ETag + "):");
                    foreach (var item in translation.Value.Items)
                        Console.WriteLine("  " + item.ShortPathName + " = " + item.TranslatedText);
                    var eTag = client.GetTranslationETagAsync("1", culture).Result;
                    Console.WriteLine("ETag check: " + (eTag.IsOk && eTag.Value == translation.Value.ETag ? "current" : eTag.Status + " " + eTag.Message));
                    return cultures.IsOk ? 0 : 1;
                }
            }
        }
    }
}
