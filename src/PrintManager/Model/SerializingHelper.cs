using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace PrintManager.Model
{
    /// <summary>
    /// Writes and reads the configuration files (main settings, formats) with XmlSerializer.
    /// Save creates the folder and lets every failure through, so a caller never reads a file
    /// that was not written.
    /// </summary>
    public static class SerializingHelper
    {
        public static void Save(string path, object o)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(dir);
            var settings = new XmlWriterSettings { Indent = true, Encoding = Encoding.UTF8 };
            using (XmlWriter writer = XmlWriter.Create(path, settings))
                new XmlSerializer(o.GetType()).Serialize(writer, o);
        }

        public static object Load(string path, Type t)
        {
            var settings = new XmlReaderSettings { XmlResolver = null, DtdProcessing = DtdProcessing.Prohibit };
            using (XmlReader reader = XmlReader.Create(path, settings))
                return new XmlSerializer(t).Deserialize(reader);
        }
    }

    /// <summary>
    /// Typed form of <see cref="SerializingHelper"/> used by the format files. The flag is kept
    /// for the callers' form; they always pass false.
    /// </summary>
    public static class XmlUtils
    {
        public static T Load<T>(string path, bool flag) => (T)SerializingHelper.Load(path, typeof(T));

        public static void Save<T>(T obj, string path, bool flag) => SerializingHelper.Save(path, obj);
    }

    public static class XmlSettings
    {
        /// <summary>File name of the main settings, kept in the local (non-roaming) app-data folder.</summary>
        public const string MAIN_SETTINGS_NO_ROAMING_NAME = "PrintManagerSettings.xml";
    }
}
