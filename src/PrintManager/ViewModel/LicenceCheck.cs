using System;
using FentaLor;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// The licence check of the main view model: the result of a check of the licence object,
    /// with the licence it found.
    /// </summary>
    public static class LicenceCheck
    {
        public enum EStatus
        {
            NotEnable,
            Enable
        }

        public class Licence
        {
            public LicType LicType { get; set; }
            public DateTime ExpirationDate { get; set; }
            public DateTime WarnDate { get; set; }
            public int DocumentsRemaining { get; set; }
            public string SerialNumber { get; set; }
        }

        public class Result
        {
            public EStatus Status { get; set; }
            public Licence Licence { get; set; }
        }

        /// <summary>
        /// A licence is enabled only when the licence object holds a serial number and its
        /// subscription has not expired; otherwise the status is NotEnable and no licence is given.
        /// Returns true when enabled.
        /// </summary>
        public static bool Check(this pt322wfd28jsw29 licenceObj, out Result result)
        {
            result = new Result { Status = EStatus.NotEnable };
            if (licenceObj == null || string.IsNullOrEmpty(licenceObj.SNumber) || licenceObj.SubscriptionExpirateDate < DateTime.Today)
                return false;

            result.Status = EStatus.Enable;
            result.Licence = new Licence
            {
                LicType = LicType.LEASED,
                ExpirationDate = licenceObj.SubscriptionExpirateDate,
                WarnDate = licenceObj.SubscriptionExpirateDate.AddDays(-14),
                SerialNumber = licenceObj.SNumber
            };
            return true;
        }
    }
}
