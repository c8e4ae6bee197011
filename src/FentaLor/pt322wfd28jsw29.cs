/*
 * Holds licence-related state (references to a licence manager, a dongle key and secure storage,
 * plus serial number, dealer code, subscription expiry and features, activation and install keys,
 * and load status) and defines the Result status codes. Six of these values are published through
 * getter-only properties, so callers can read them but not replace them.
 */
using System;

namespace FentaLor
{
    public partial class pt322wfd28jsw29
    {
        private LIC3.LicenceManagment licManagment;
        private LIC3.RockeyDongleKey dongleKey;
        private LIC3.ISecureStorage secureStorage;
        /// <summary>
        /// An unassigned DateTime field holds DateTime.MinValue, so a zero-initialized instance
        /// reports that date for both the release date and the subscription expiry.
        /// </summary>
        private DateTime softwareReleaseDate;
        private string sNumber;
        private string dealerCode;
        private string additionalInfo;
        private DateTime subscriptionExpirateDate;
        private bool forceSubscriptionMode;
        private ushort subscriptedFeatures;
        private string activationCode;
        private ushort installKey;
        private ushort[] installKeyHistory;
        private bool isLoaded;
        private double fileVersion;
        private string externalKey;

        public string SNumber
        {
            get
            {
                return sNumber;
            }
        }

        public string DealerCode
        {
            get
            {
                return dealerCode;
            }
        }

        public string AdditionalInfo
        {
            get
            {
                return additionalInfo;
            }
        }

        public DateTime SubscriptionExpirateDate
        {
            get
            {
                return subscriptionExpirateDate;
            }
        }

        public ushort SubscriptedFeatures
        {
            get
            {
                return subscriptedFeatures;
            }
        }

        public DateTime SoftwareReleaseDate
        {
            get
            {
                return softwareReleaseDate;
            }
        }

        /// <summary>
        /// Status codes backed by explicit int values 0 through 14. Since OK is 0, a default Result
        /// value reads as OK.
        /// </summary>
        public enum Result : int
        {
            OK = 0,
            NotLoaded = 1,
            UnknowError = 2,
            SaveError = 3,
            LoadError = 4,
            LoadEmpty = 5,
            WrongSerialNumber = 6,
            WrongActivationCode = 7,
            ExpiredSubscription = 8,
            LicenceNotValid = 9,
            WrongDealerCode = 10,
            yf11al2z19sl13ah1v = 11,
            bh6nt34u4p10ef45 = 12,
            la0ph5ft2l59or2fw = 13,
            ng19v2fp25fsfr5i27 = 14,
        }
    }
}
