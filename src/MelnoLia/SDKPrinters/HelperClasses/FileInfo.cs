using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace MelnoLia.SDKPrinters.HelperClasses
{
    [Serializable]
    public class FileInfo
    {
        public string OrderId { get; set; }
        public string OrgFileName { get; set; }
        public string FileNumber { get; set; }
        public string Date { get; set; }
        public string CustomerName { get; set; }
        public int FileWidth { get; set; }
        public int FileHeight { get; set; }
        public int Copies { get; set; }
        public string FrameFileName { get; set; }
        public bool AdobeRGBEmbeded { get; set; }
        public bool EndOfOrder { get; set; }


        public static FileInfo Load(string path)
        {
            var rawData = File.ReadAllBytes(path);
            var memStream = new MemoryStream(rawData);
            var binaryFormatter = new BinaryFormatter(null, new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.All));
            binaryFormatter.Binder = new FileInfoBinder();
            return (FileInfo)binaryFormatter.Deserialize(memStream);
        }

        private sealed class FileInfoBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(FileInfo).FullName)
                    return typeof(FileInfo);
                throw new SerializationException(string.Format("Unexpected type: {0}", typeName));
            }
        }

    }
}
