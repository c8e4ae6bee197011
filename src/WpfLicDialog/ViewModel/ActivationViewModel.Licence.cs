using Communication.Helpers;
using WpfLicDialog.Model.Enums;

namespace WpfLicDialog.ViewModel
{
    /// <summary>
    /// The activation steps that hand activation codes and address lookups to the licence object.
    /// </summary>
    internal partial class ActivationViewModel
    {
        public delegate void ActivationFinishedSuccessfuly();

        private bool hideProgressBar;

        public bool IsTrialActivation { get; private set; }

        public string MessageForException { get; set; }

        private void AfterActivationTask()
        {
            this.showSuccessScreen();
        }

        private void AfterUpgradeTask()
        {
            this.showSuccessScreen();
        }

        private void AfterDeactivationTask()
        {
            this.PageNavigator.GoToPage(ActivationState.DeactivationSuccess, true);
        }

        private void LogMessage(string eventName)
        {
            Logger.Info(eventName + ": " + this.MessageForException);
        }

        /// <summary>
        /// Asks the licence server for the address data of the licence code being activated.
        /// </summary>
        private ActivationAddressData getActivationAddressData()
        {
            return this.LicObject.getActivationAddressData(this.ActivateChoiceSerialNumber) ?? new ActivationAddressData();
        }

        private bool unch39jj35m4ebiw0i9541(string code)
        {
            return this.unch39jj35m4ebiw0i9541(code, out FentaLor.pt322wfd28jsw29.Result result);
        }

        /// <summary>
        /// Processes an activation code; true when the licence object could read it.
        /// </summary>
        private bool unch39jj35m4ebiw0i9541(string code, out FentaLor.pt322wfd28jsw29.Result result)
        {
            return this.LicObject.ProcessActivationCode(code, out result);
        }

        private bool pt417w6oo2xf9i8c(string code)
        {
            return this.LicObject.InstallActivationCode(code);
        }

        private bool activateFindLicence(string code)
        {
            return this.LicObject.InstallActivationCode(code);
        }
    }
}
