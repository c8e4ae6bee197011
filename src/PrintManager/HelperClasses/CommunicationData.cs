using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using NLog;
using PrintManager.Core.CommonSupport;

namespace PrintManager.HelperClasses
{
    /// <summary>
    /// Saves and loads asynchronous communications
    /// </summary>
    public class CommunicationData
    {
        protected static readonly Logger Logger = LogManager.GetLogger(nameof(CommunicationData));

        private DateTime? lastUpdateCheckDate;
        private DateTime checkDate;
        private bool firstPass;

        #region Methods

        /// <summary>
        /// Create communication checking data and update data from file if exists
        /// </summary>
        public static CommunicationData FromFile()
        {
            CommunicationData commModel;
            try
            {
                // Check for saved local settings
                FileInfo file = new FileInfo(String.Concat(FileIO.GetDataPath(), @"\communication.dat"));
                if (file.Exists)
                {
                    // Local setting file was found
                    Logger.Debug(() => "Loading local communication data");
                    using (FileStream sr = new FileStream(file.FullName, FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(CommunicationData));
                        // DTD processing is prohibited while reading the file.
                        using (XmlReader xmlReader = new XmlTextReader(sr) { DtdProcessing = DtdProcessing.Prohibit })
                        {
                            commModel = serializer.Deserialize(xmlReader) as CommunicationData;
                        }
                        if (commModel == null)
                        {
                            // This early return skips setting firstPass, unlike the other paths.
                            return new CommunicationData();
                        }
                    }
                }
                else
                {
                    // No local setting file, use defaults
                    Logger.Debug(() => "No local communication data found, using defaults");
                    commModel = new CommunicationData();
                }
                // firstPass is a private field, so XmlSerializer never stores it; it is set here
                // after loading so the first check runs on startup.
                commModel.firstPass = true;
            }
            catch (Exception ex)
            {
                Logger.Warn(() => $"Unable to load local communication data: {ex.Message}");
                commModel = new CommunicationData();
            }
            return commModel;
        }

        /// <summary>
        /// Save data to local file
        /// </summary>
        public void SaveChanges()
        {
            // The data folder may not exist yet on first save.
            if (!Directory.Exists(FileIO.GetDataPath()))
            {
                Directory.CreateDirectory(FileIO.GetDataPath());
            }

            FileInfo file = new FileInfo(String.Concat(FileIO.GetDataPath(), @"\communication.dat"));
            // FileMode.Create truncates, so the file holds only this save.
            using (FileStream sw = new FileStream(file.FullName, FileMode.Create, FileAccess.ReadWrite))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CommunicationData));
                using (XmlWriter xmlWriter = new XmlTextWriter(sw, null))
                {
                    serializer.Serialize(xmlWriter, this);
                }
            }
        }

        /// <summary>
        /// Clear data
        /// </summary>
        public void Clear()
        {
            // Clearing means stamping the last check as now, not nulling it.
            LastUpdateCheckDate = DateTime.Now;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The last time we checked for software updates
        /// </summary>
        public DateTime? LastUpdateCheckDate
        {
            get => lastUpdateCheckDate;
            set => lastUpdateCheckDate = value;
        }

        /// <summary>
        /// Last date that we checked for information / updates
        /// </summary>
        public DateTime CheckDate
        {
            get => checkDate;
            set => checkDate = value;
        }

        /// <summary>
        /// Did the program just start (force a check on startup)
        /// </summary>
        public bool FirstPass
        {
            // Always true while a debugger is attached.
            get => Debugger.IsAttached || firstPass;
            set => firstPass = value;
        }

        #endregion
    }
}
