using System;
using System.Collections.Generic;

namespace MelnoLia
{
    /// <summary>
    /// Hash id (hex digits without "0x") → item table of one resource, for fast lookups.
    /// </summary>
    internal class LngResourceDictionary : IDisposable
    {
        private Dictionary<string, LngResourceItem> items = new Dictionary<string, LngResourceItem>(StringComparer.OrdinalIgnoreCase);

        public LngResourceDictionary(LngResource resource)
        {
            foreach (var item in resource.Items)
                items[HashKey(item.Section, item.ID)] = item;
        }

        public static string HashKey(string section, string id)
        {
            string hash = Lng.calcHash(section, id);
            return hash.StartsWith("0x") ? hash.Substring(2) : hash;
        }

        public LngResourceItem Find(string hashKey)
        {
            LngResourceItem item;
            return items != null && items.TryGetValue(hashKey, out item) ? item : null;
        }

        public void Dispose()
        {
            items = null;
        }
    }
}
