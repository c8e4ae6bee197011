/*
 * Forwards activation calls to the LicenceObject supplied at construction and hands back its
 * Result unchanged, so callers can turn it into text with GetDescription.
 */
using System.Windows.Forms;
using WpfLicDialog.Properties;
using static LicenceEngine.LicenceObject;

namespace WpfLicDialog.Model
{
    internal class LicenceActivator
    {
        private readonly LicenceEngine.LicenceObject licenceObj;

        public LicenceActivator(LicenceEngine.LicenceObject licenceObject)
        {
            licenceObj = licenceObject;
        }

        public Result Activate(string coreLicenceCode, string activateCode, bool suppressSubscriptionValidation)
        {
            return licenceObj.ActivateLabCustomWork(coreLicenceCode, activateCode, suppressSubscriptionValidation);
        }

        /// <summary>
        /// The dealer code, serial number and callback pass unchanged to StartActivation.
        /// </summary>
        public Result StartActivation(string dealerCode, string sNumber, LicCodeGenAsyncResult callback)
        {
            return licenceObj.StartActivation(dealerCode, sNumber, callback);
        }
    }
}
