/*
 * Holds the outcome flags of a licence query (renewal, upgrade, required uninstallation, required
 * renewal) together with an ErrorBase, filled either through the five-argument constructor or
 * property by property. It also carries a serial number and registration fields, where
 * serialnumber is a second name over the same SerialNumber storage.
 */
using MelnoLia.IO;

namespace Communication.Helpers
{
    internal class LicenceInfo
    {
        #region Private Fields

        private bool isUpgrading;
        private bool isRenewal;
        private bool requireUninstallation;
        private bool requireRenew;
        private ErrorBase error;
        #endregion

        #region Ctor
        /// <summary>
        /// Argument order differs from field order: isRenewal comes before isUpgrading, and
        /// requireDeinstallation is stored as requireUninstallation, so positional callers must
        /// match this order exactly.
        /// </summary>
        public LicenceInfo(bool isRenewal, bool isUpgrading, bool requireDeinstallation, bool requireRenew, ErrorBase error)
        {
            this.isRenewal = isRenewal;
            this.isUpgrading = isUpgrading;
            this.requireUninstallation = requireDeinstallation;
            this.requireRenew = requireRenew;
            this.error = error;
        }
        /// <summary>
        /// Leaves every flag false and Error, SerialNumber and the registration strings null.
        /// </summary>
        public LicenceInfo()
        {
        }
        #endregion

        #region Serialization handling
        public void Serialize(BinaryWriter bw)
        {
        }

        public static LicenceInfo Deserialize(BinaryReader br)
        {
            return null;
        }
        #endregion

        #region Overridden Methods
        public override string ToString()
        {
            return null;
        }
        #endregion

        #region Public Properties
        public bool IsUpgrading
        {
            get
            {
                return isUpgrading;
            }
            set
            {
                isUpgrading = value;
            }
        }
        public bool IsRenewal
        {
            get
            {
                return isRenewal;
            }
            set
            {
                isRenewal = value;
            }
        }
        public bool RequireUninstallation
        {
            get
            {
                return requireUninstallation;
            }
            set
            {
                requireUninstallation = value;
            }
        }
        public bool RequireRenew
        {
            get
            {
                return requireRenew;
            }
            set
            {
                requireRenew = value;
            }
        }
        public ErrorBase Error
        {
            get { return this.error; }
            set { this.error = value; }
        }

        public string SerialNumber { get; set; }

        // Registration data sent to the online deactivation service.
        public string firmname { get; set; }
        public string address { get; set; }
        public string dealerCode { get; set; }
        // The registration data's name for SerialNumber.
        public string serialnumber
        {
            // No separate field: setting serialnumber to "A1" makes SerialNumber return "A1", and
            // setting SerialNumber is likewise seen here.
            get { return SerialNumber; }
            set { SerialNumber = value; }
        }
        #endregion
    }
}
