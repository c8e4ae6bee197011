// Stand-in for the update-check client: the maker's update server is not rebuilt, so Register
// only records the registration locally (in Registered) and contacts nothing.
using System.Collections.Generic;

namespace UpdateCheck
{
    /// <summary>What the program reports about itself when it registers for update checks.</summary>
    public class PrintManagerInfo
    {
        public string Name { get; set; }
        public string BaseAppName { get; set; }
        public string Version { get; set; }
        public string DateTime { get; set; }
        public string LicenceKey { get; set; }
    }

    public class UpdateCheckClient
    {
        public static List<PrintManagerInfo> Registered { get; } = new List<PrintManagerInfo>();

        public void Register(PrintManagerInfo info)
        {
            lock (Registered)
                Registered.Add(info);
        }
    }
}
