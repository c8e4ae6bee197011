namespace MelnoLia.MvvmLight.CultureManager
{
    using System.Collections.Generic;
    using System.Resources;

    /// <summary>
    /// Looks a text up in the string tables the program and its libraries register; a missing key
    /// gives the key itself.
    /// </summary>
    public static class Globalizer
    {
        private static readonly List<ResourceManager> tables = new List<ResourceManager>();

        public static void Register(ResourceManager table)
        {
            lock (tables)
            {
                if (!tables.Contains(table))
                    tables.Add(table);
            }
        }

        public static string GetResourceString(string key)
        {
            lock (tables)
            {
                foreach (ResourceManager table in tables)
                {
                    string text = table.GetString(key);
                    if (text != null)
                        return text;
                }
            }
            return key;
        }
    }
}
