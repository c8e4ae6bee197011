using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MelnoLia
{
    /// <summary>
    /// One XML language file:
    /// &lt;Language culture="de-DE" version="1"&gt;&lt;Item section="S" id="I" timestamp="0"&gt;
    /// &lt;Ref&gt;reference&lt;/Ref&gt;&lt;LocalRef&gt;translated from&lt;/LocalRef&gt;&lt;Text&gt;translation&lt;/Text&gt;&lt;/Item&gt;&lt;/Language&gt;
    /// </summary>
    internal class LanguageFile
    {
        public LanguageFile(string path) : this(path, File.ReadAllText(path))
        {
        }

        public LanguageFile(string path, string xmlText)
        {
            Path = path;
            XElement root = XDocument.Parse(xmlText).Root;
            CultureCode = (string)root.Attribute("culture") ?? "";
            Version = (string)root.Attribute("version") ?? "";
            Items = root.Elements("Item").Select(e =>
            {
                var item = new LngResourceItem((string)e.Attribute("section") ?? "", (string)e.Attribute("id") ?? "", (string)e.Element("Ref") ?? "");
                item.LocalRefText = (string)e.Element("LocalRef");
                item.LocalText = (string)e.Element("Text") ?? item.LocalText;
                item.LocalTimestamp = (string)e.Attribute("timestamp") ?? "0";
                return item;
            }).ToList();
        }

        public string Path { get; }
        public string CultureCode { get; }
        public string Version { get; }
        public List<LngResourceItem> Items { get; }

        public static void Save(string path, string cultureCode, string version, IEnumerable<LngResourceItem> items)
        {
            new XDocument(new XElement("Language", new XAttribute("culture", cultureCode ?? ""), new XAttribute("version", version ?? ""),
                items.Select(i => new XElement("Item", new XAttribute("section", i.Section ?? ""), new XAttribute("id", i.ID ?? ""), new XAttribute("timestamp", i.LocalTimestamp ?? "0"),
                    new XElement("Ref", i.RefText), i.LocalRefText == null ? null : new XElement("LocalRef", i.LocalRefText), new XElement("Text", i.LocalText))))).Save(path);
        }
    }
}
