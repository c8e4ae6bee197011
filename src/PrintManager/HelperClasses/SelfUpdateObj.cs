/*
 * Turns WebClient download events into this class's own status events and reads a downloaded
 * update-information file. Progress is forwarded as byte counts, and a finished download is
 * classed as cancelled, connection failure, other error or success. When the information download
 * completes, the file's second line is split into fields and the advertised version is compared
 * with App.AppVersion. CheckActualizationFinish then tells subscribers whether a newer version
 * exists. The constructor fixes temp-folder paths for an information file and an update
 * executable, which the two getters return.
 */
using PrintManager.HelperClasses.nastroje;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace PrintManager.HelperClasses
{
    public class SelfUpdateObj
    {
        private string availableVersion;
        private string downloadDestinationPath;
        readonly string urlInformationFile;
        private string updateFileUrl;
        private string updateReleaseDateTicks;
        private string manualUpdateUrl;
        private string updateInfoFile;
        private string updateExeFile;
        private WebClient webCl;

        /// <summary>
        /// Values are set explicitly. accessDenided is reported for a connection failure and
        /// innerError for every other error.
        /// </summary>
        public enum DownloadFinishStatus { userBreak = 0, innerError = 1, accessDenided = 2, downloadSuccessful = 3, versionActualy = 4 };
        public enum CheckStatus { OK = 0, Error = 1 };


        /// <summary>
        /// ReadOnly and Browsable only affect property grids and designers; code can still set the
        /// value.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public string AvailableVersion
        {
            get { return availableVersion; }
            set { availableVersion = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        public string DownloadDestinationPath
        {
            get { return downloadDestinationPath; }
            set { downloadDestinationPath = value; }
        }    
        
        /// <summary>
        /// Null until an information file has been parsed successfully, because the two URL
        /// properties are filled only then.
        /// </summary>
        public string UpdateFileUrl
        {
            get { return updateFileUrl; }
        }

        public string ManualUpdateUrl
        {
            get { return manualUpdateUrl; }
        }


        #region hadlovani udalosti
        public event DownloadStatus OnDownloadStatus;
        public event DownloadFinish OnDownloadFinish;
        public event CheckActualizationFinish OnCheckActualizationFinish;
        #endregion

        private void webCl_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            // WebClient reports TotalBytesToReceive as -1 when the size is unknown, and that value
            // is passed on unchanged.
            OnDownloadStatus?.Invoke(this, new DownloadStatusArgs(e.BytesReceived, e.TotalBytesToReceive));
        }

        private void webCl_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            DownloadFinishStatus stat;

            if(e.Cancelled)                         // download bylo zrušeno uživatelem
            {
                stat = DownloadFinishStatus.userBreak;
            }
            else if(e.Error!=null)
            {
               // This is an exact type test, so a class derived from WebException falls through to
               // innerError. Only ConnectFailure is singled out.
               if (e.Error.GetType() == typeof(WebException))
                {
                    var webE = (WebException)e.Error;

                    if (webE.Status == WebExceptionStatus.ConnectFailure)
                    {
                        stat = DownloadFinishStatus.accessDenided;
                    }
                    else
                    {

                        stat = DownloadFinishStatus.innerError;

                    }
                }
                else
                {
                    stat = DownloadFinishStatus.innerError;

                }
            }
            else
            {
                // Success returns here with an empty message, so it skips the shared error report
                // below.
                OnDownloadFinish?.Invoke(this, new DownloadFinishArgs(DownloadFinishStatus.downloadSuccessful, string.Empty));
                return;
            }
            // Reached only on cancel or error; on cancel e.Error is null.
            OnDownloadFinish?.Invoke(this, new DownloadFinishArgs(stat, e.Error?.Message));
        }

        private void UpdateInfo_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // Only a clean completion is parsed. Error and cancel each report Error with their
                // own message.
                if (e.Error == null && !e.Cancelled)
                {
                    String avVersion;
                    String ulrUpdate;
                    String releaseDateTicks;
                    String updateMethodStr;
                    String manualUpdateUrl;

                    // Must run before downloadDestinationPath is reassigned below, because the
                    // information file is read from that path.
                    GetUpdateInfoData(out avVersion, out ulrUpdate, out releaseDateTicks, out updateMethodStr, out manualUpdateUrl);

                    downloadDestinationPath = System.IO.Path.GetTempPath() + "pm.exe";

                    this.updateFileUrl = ulrUpdate;
                    this.updateReleaseDateTicks = releaseDateTicks;
                    this.manualUpdateUrl = manualUpdateUrl;
                    // CompareTo gives -1 only when the running version is older. Running 1.2.0
                    // against an advertised 1.3.0 passes "1.3.0" to subscribers, while an equal or
                    // newer running version passes null. A malformed version string throws and is
                    // reported by the catch.
                    if(new Version(App.AppVersion).CompareTo(new Version(avVersion)) == -1)
                    {
                        OnCheckActualizationFinish?.Invoke(this, new CheckActualizationFinishArgs(CheckStatus.OK, string.Empty, avVersion));
                    }
                    else
                    {
                        // This deletes the file at the pm.exe path just set. File.Delete does not
                        // throw when that file is absent.
                        File.Delete(this.downloadDestinationPath);
                        OnCheckActualizationFinish?.Invoke(this, new CheckActualizationFinishArgs(CheckStatus.OK, string.Empty, null));
                    }
                }
                else if (e.Error != null)
                {
                    File.Delete(this.downloadDestinationPath);
                    OnCheckActualizationFinish?.Invoke(this, new CheckActualizationFinishArgs(CheckStatus.Error, e.Error.Message, null));
                }
                else if (e.Cancelled)
                {
                    File.Delete(this.downloadDestinationPath);
                    OnCheckActualizationFinish?.Invoke(this, new CheckActualizationFinishArgs(CheckStatus.Error, "Download canceled", null));
                }
            }
            catch (Exception ex) //exception může nastat např v permissions ke smazání soubor
            {
                // Also catches parse failures, such as a file with fewer than two lines or fewer
                // than five fields, and reports them as Error with the exception's message.
                OnCheckActualizationFinish?.Invoke(this, new CheckActualizationFinishArgs(CheckStatus.Error, ex.Message, null));

            }
        }

        /// <summary>
        /// Reads the whole file at downloadDestinationPath and ignores its first line. The fields
        /// come from the second line in this order: version, update URL, release-date ticks, update
        /// method, manual-update URL. For example "1.3.0;a;b;c;d" yields version "1.3.0" and
        /// manual-update URL "d"; any extra fields are ignored.
        /// </summary>
        private void GetUpdateInfoData(out string avVersion, out string ulrUpdate, out string releaseDateTicks, out string updateMethodStr, out string manualUpdateUrl)
        {
            var readeMe = File.ReadAllLines(downloadDestinationPath);

            char[] delimiterChars = { ';' };

            var split = readeMe[1].Split(delimiterChars);
            avVersion = split[0];
            ulrUpdate = split[1];
            releaseDateTicks = split[2];
            updateMethodStr = split[3];
            manualUpdateUrl = split[4];
        }

        private void StartDownloadFileAsync(Uri uriPath, string tmpDownloadDestinationPath)
        {
        }

        /// <summary>
        /// GetTempPath ends with a separator, so plain concatenation gives a PrintManager subfolder
        /// of the temp folder.
        /// </summary>
        public SelfUpdateObj(string url)
        {
            urlInformationFile = url;

            //cesta k soubou s informacemi o updatu
            string tmpPath = System.IO.Path.GetTempPath();

            updateInfoFile = tmpPath + "PrintManager" + System.IO.Path.DirectorySeparatorChar + "pmUpdate.inf";
            updateExeFile = tmpPath + "PrintManager" + System.IO.Path.DirectorySeparatorChar + "pmUpdate.exe";
        }

        public void CheckForActualizationAsync()
        {
        }

        public void DownloadActualizationAsync()
        {
        }

        public void CancelDownload()
        {
        }

        /// <summary>
        /// Sender is typed as SelfUpdateObj, so handlers get the updater directly without casting.
        /// </summary>
        public delegate void DownloadStatus(SelfUpdateObj sender, DownloadStatusArgs args);
        public delegate void DownloadFinish(SelfUpdateObj sender, DownloadFinishArgs args);
        public delegate void CheckActualizationFinish(SelfUpdateObj sender, CheckActualizationFinishArgs args);

        public string GetUpdateInfoFile()
        {
            return updateInfoFile;
        }

        public string GetUpdateExeFile()
        {
            return updateExeFile;
        }

        public bool ExecuteActualization()
        {
            return true;
        }
    }
}
