// Stand-in for the CALROREX hardware layer: the point-of-sale printer configuration and the
// device communication keys of a product that can't be had here. No POS configuration exists, so
// no device key is built; the region key of a missing device is empty. Compiled into the
// PrintManager program, because its types carry the program's IccIntent and CPDM records.
using System.Collections.Generic;
using PrintManager.Model;

namespace CALROREX.HardwareLayer
{
    public class CalrorexApi
    {
        public static CalrorexApi Current { get; } = new CalrorexApi();

        public object BaseSettings => null;

        public object RegionSettings => null;

        public CalrorexCommunication Communication { get; } = new CalrorexCommunication();
    }

    public class CalrorexCommunication
    {
        public byte[] GenerateComKey(string email, string password, int version, int intent) => new byte[0];

        public byte[] GenerateComKeyLang(int version) => new byte[0];
    }

    internal static class CalrorexResultToResult
    {
        public static CpdmClass.TCPDM_MAINSETTINGS ToTCPDM_MAINSETTINGS(object settings) => default(CpdmClass.TCPDM_MAINSETTINGS);

        public static CpdmClass.TCPDM_LNG ToTCPDM_LNG(object settings) => default(CpdmClass.TCPDM_LNG);
    }

    public static class PrinterAPI
    {
        /// <summary>The POS application's interface; it has no properties here.</summary>
        public class AppInterface
        {
            public static AppInterface Instance { get; } = new AppInterface();

            public AppProperties Properties => null;

            public QueueConfigurations QueueCfgs { get; } = new QueueConfigurations();
        }

        public class AppProperties
        {
            public PosConfiguration PosConfiguration { get; set; }
        }

        public class PosConfiguration
        {
            public bool PrintSpoolerEnabled { get; set; }
            public string CalrorexEmail { get; set; }
            public string CalrorexPassword { get; set; }
        }

        public class QueueConfigurations
        {
            public QueueCfg GalvobexQueue { get; set; }
            public List<QueueCfg> Queues { get; } = new List<QueueCfg>();
        }

        public class QueueCfg
        {
            public bool Active { get; set; }
            public IccIntent RenderingIntent { get; set; }
        }
    }
}
