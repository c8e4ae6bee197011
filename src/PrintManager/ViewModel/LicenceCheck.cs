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

        /// <summary>
        /// The licence state the licence object reports, with the licence type the program reads.
        /// </summary>
        public class Licence : pt322wfd28jsw29.LicenceState
        {
            public LicType LicType { get; set; }
        }

        public class Result
        {
            public EStatus Status { get; set; }
            public Licence Licence { get; set; }
        }

        /// <summary>
        /// Asks the licence object to check the stored licence. Only an accepted check gives the
        /// Enable status and the licence; otherwise the status is NotEnable and no licence is given.
        /// Returns true when enabled.
        /// </summary>
        public static bool Check(this pt322wfd28jsw29 licenceObj, out Result result)
        {
            result = new Result { Status = EStatus.NotEnable };
            if (licenceObj == null || !licenceObj.Check(out pt322wfd28jsw29.CheckResult checkResult))
                return false;

            result.Status = EStatus.Enable;
            if (checkResult.Licence != null)
                result.Licence = new Licence
                {
                    LicType = LicType.LEASED,
                    ExpirationDate = checkResult.Licence.ExpirationDate,
                    WarnDate = checkResult.Licence.WarnDate,
                    DocumentsRemaining = checkResult.Licence.DocumentsRemaining,
                    SerialNumber = checkResult.Licence.SerialNumber
                };
            return true;
        }
    }
}
