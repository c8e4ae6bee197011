/*
 * Drives a licence deactivation dialog as an MVVM view model. On construction it copies the dealer
 * code, serial number and deactivation code from the licence object, then checks the licence
 * asynchronously through OnlineDeactivationService and, if the licence is accepted, asks the
 * licence object to generate codes. The Deactivate Now command switches PageNavigator to the
 * Deactivating page and sends the company name, address, dealer code and serial number to the
 * service. A success result leads to the manual success page and a true report through
 * OnDeactivationFinishedSuccessfuly. Failures are turned into localized text shown through
 * ErrorViewModel, while BusyProvider carries the progress status and CloseWindowToken closes the
 * window.
 */
using Communication.Helpers;
using Communication.Services;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using MelnoLia.MvvmLight.Components;
using System;
using System.Text;
using System.Threading.Tasks;
using WpfLicDialog.Helpers;
using WpfLicDialog.Messaging;
using WpfLicDialog.Model.Enums;
using WpfLicDialog.Utils;

namespace WpfLicDialog.ViewModel
{
    internal class DeactivationViewModel : BaseViewModel
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetLogger(nameof(DeactivationViewModel));

        /// <summary>
        /// Supplies company name, address, dealer code, serial number and deactivation code, and
        /// receives the GenerateLicenceCodes and DeactivateLicence calls; only the parameterized
        /// constructor assigns it.
        /// </summary>
        private readonly FentaLor.pt322wfd28jsw29 licenceObject;
        private string deactivationCode;
        private string dealerCode;
        private string serialNumber;

        #region Commands
        RelayCommand commandRestartDeactivation;
        RelayCommand commandWindowClosing;
        RelayCommand commandDeactivateNow;
        RelayCommand commandCancel;
        RelayCommand commandFinish;
        #endregion

        #region Other
        private BusyProvider busyProvider;
        private UniqueToken closeWindowToken;
        private PageNavigator<DeactivationState> pageNavigator;
        private ErrorViewModel errorViewModel;
        /// <summary>
        /// Starts false and is the value Finish passes to OnDeactivationFinishedSuccessfuly.
        /// </summary>
        private bool isDeactivated;

        /// <summary>
        /// Every invoke in this class uses the null-conditional operator, so with no handler
        /// assigned the report is simply skipped.
        /// </summary>
        public delegate void DeactivationFinishedSuccessfuly(bool success);
        public DeactivationFinishedSuccessfuly OnDeactivationFinishedSuccessfuly { set; get; }
        #endregion

        #region Ctor

        /// <summary>
        /// The parameterless constructor used by the IoC container sets nothing, so licenceObject,
        /// BusyProvider, PageNavigator and ErrorViewModel stay null and no verification runs.
        /// </summary>
        [PreferredConstructor]
        public DeactivationViewModel()
        {
            // IoC
        }



        /// <summary>
        /// The helpers must be created before initalizeOnlineDeactivation, because verification
        /// writes to BusyProvider and may call showError on ErrorViewModel during the constructor.
        /// </summary>
        public DeactivationViewModel(FentaLor.pt322wfd28jsw29 licenceObject)
        {
            this.licenceObject = licenceObject;

            this.BusyProvider = new BusyProvider();
            this.CloseWindowToken = new UniqueToken();
            this.PageNavigator = new PageNavigator<DeactivationState>();
            this.ErrorViewModel = new ErrorViewModel();

            // verifyLicenceInfo is async void, so the constructor returns as soon as the service
            // call is awaited, with the busy indicator still set.
            this.initalizeOnlineDeactivation();
        }
        #endregion

        #region Commands


        #region DeactivateNowCommand
        /// <summary>
        /// Each command is built on first read and then reused; its canExecute lambda returns true,
        /// so no command ever disables its button.
        /// </summary>
        public RelayCommand CommandDeactivateNow => this.commandDeactivateNow ?? (this.commandDeactivateNow = new RelayCommand(this.startDeactivateProcess, () => { return true; }));
        #endregion

        #region DeactivationCancelCommand
        /// <summary>
        /// Cancel and window closing both run sendCloseWindowMessage, so neither reports anything
        /// through OnDeactivationFinishedSuccessfuly, unlike Finish.
        /// </summary>
        public RelayCommand CommandCancel => this.commandCancel ?? (this.commandCancel = new RelayCommand(this.sendCloseWindowMessage, () => { return true; }));
        #endregion

        #region DeactivationFinishCommand
        public RelayCommand CommandFinish => this.commandFinish ?? (this.commandFinish = new RelayCommand(this.finishDeactivation, () => { return true; }));
        #endregion

        #region RestartDeactivationCommand
        /// <summary>
        /// Restart returns to the welcome page and clears the error but keeps the edited dealer
        /// code and serial number.
        /// </summary>
        public RelayCommand CommandRestartDeactivation => this.commandRestartDeactivation ?? (this.commandRestartDeactivation = new RelayCommand(this.restartDeactivation, () => { return true; }));
        #endregion

        #region WindowClosingCommand
        public RelayCommand CommandWindowClosing => this.commandWindowClosing ?? (this.commandWindowClosing = new RelayCommand(this.sendCloseWindowMessage, () => { return true; }));
        #endregion
        #endregion

        #region Properties

        #region CloseWindowToken
        /// <summary>
        /// Exposed so the view can react when sendCloseWindowMessage cancels the token; cancelling
        /// it is the only way this class asks for the window to close.
        /// </summary>
        public UniqueToken CloseWindowToken
        {
            get => this.closeWindowToken;
            set => Set(() => this.CloseWindowToken, ref this.closeWindowToken, value);
        }
        #endregion

        #region BusyProvider
        public BusyProvider BusyProvider
        {
            set => Set(() => this.BusyProvider, ref this.busyProvider, value);
            get => busyProvider;
        }
        #endregion

        #region PageNavigator
        public PageNavigator<DeactivationState> PageNavigator
        {
            get => this.pageNavigator;
            set => Set(() => this.PageNavigator, ref this.pageNavigator, value);
        }
        #endregion

        #region ErrorViewModel
        public ErrorViewModel ErrorViewModel
        {
            set => Set(() => this.ErrorViewModel, ref this.errorViewModel, value);
            get => this.errorViewModel;
        }
        #endregion

        #region DealerCode
        /// <summary>
        /// Gets or sets the dealer code.
        /// </summary>
        /// <value>The dealer code.</value>
        public string DealerCode
        {
            // The setter goes through Set, so bindings are notified; deactivateLicenceTask reads
            // this property, so a value edited by the user replaces the one loaded from the
            // licence object.
            get
            {
                return this.dealerCode;
            }

            set
            {
                this.Set(() => this.DealerCode, ref this.dealerCode, value);
            }
        }
        #endregion

        #region SerialNumber
        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>The serial number.</value>
        public string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }

            set
            {
                this.Set(() => this.SerialNumber, ref this.serialNumber, value);
            }
        }
        #endregion

        #region DeactivationCode
        /// <summary>
        /// Gets or sets the deactivation code.
        /// </summary>
        /// <value>The deactivation code.</value>
        public string DeactivationCode
        {
            get
            {
                return this.deactivationCode;
            }

            set
            {
                this.Set(() => this.DeactivationCode, ref this.deactivationCode, value);
            }
        }
        #endregion
        #endregion

        #region String properties
        /// <summary>
        /// Each getter looks its text up again through StringHelpers on every read and raises no
        /// change notification of its own.
        /// </summary>
        public string DeactivateNowButton { get { return StringHelpers.GetString("DeactivateNowButton"); } }
        public string CancelButton { get { return StringHelpers.GetString("CancelButton"); } }
        public string FinishButton { get { return StringHelpers.GetString("FinishButton"); } }
        public string WindowTitle { get { return StringHelpers.GetString("DeactivationWindow_Title"); } }
        public string DeactivateTitle { get { return StringHelpers.GetString("DeactivateWindow_Title"); } }
        public string DeactivateDescription { get { return StringHelpers.GetString("DeactivateWindow_Desc"); } }
        public string DeactivateInfo { get { return StringHelpers.GetString("DeactivateWindow_Info"); } }
        public string DeactivateCancelDesc { get { return StringHelpers.GetString("DeactivateWindow_BottomDesc"); } }
        public string ManSuccessTitle { get { return StringHelpers.GetString("DeactivateWindow_SuccessTitle"); } }
        public string ManSuccessCaption { get { return StringHelpers.GetString("DeactivateWindow_SuccessTitle_Caption"); } }
        public string ManSuccessAtt { get { return StringHelpers.GetString("DeactivateWindow_SuccessTitle_Att"); } }
        public string ManSuccessDesc { get { return StringHelpers.GetString("DeactivateWindow_SuccessTitle_Desc"); } }
        public string AutoSuccessTitle { get { return StringHelpers.GetString("DeactivateWindow_SuccessTitle_Active"); } }
        public string DeactivateWindow_DeactivateFailed { get { return StringHelpers.GetString("DeactivateWindow_DeactivateFailed"); } }
        public string Global_UnexpectedError { get { return StringHelpers.GetString("Global_UnexpectedError"); } }
        public string DeactivationWindow_GenerateLicenceCodeFailed { get { return StringHelpers.GetString("DeactivationWindow_GenerateLicenceCodeFailed"); } }
        public string OnflineExceptionMessage { get { return StringHelpers.GetString("OnlineExceptionMessage"); } }
        #endregion

        #region Methods

        #region Commands/Button logic
        private void sendCloseWindowMessage()
        {
            // Close Window
            this.CloseWindowToken.Cancel();
        }

        /// <summary>
        /// The page is switched and the old error cleared before the request starts, so a failure
        /// during the request shows its message on the Deactivating page.
        /// </summary>
        private void startDeactivateProcess()
        {
            // Preparation
            this.PageNavigator.CurrentPage = DeactivationState.Deactivating;
            this.ErrorViewModel.HasError = false;

            // Try to deactivate online
            this.deactivateOnlineLicence();
        }

        /// <summary>
        /// deactivateLicenceTask runs synchronously up to its first await and then this method
        /// returns; its Task&lt;bool&gt; result is not read here.
        /// </summary>
        private void deactivateOnlineLicence()
        {
            // Deactivate Licence
            this.deactivateLicenceTask();
        }

        /// <summary>
        /// Needs a company name; otherwise it shows NoLicenceInfo and returns false before the busy
        /// indicator is set. Only the GenuineAdvantageValidationSuccess result counts as success.
        /// </summary>
        private async Task<bool> deactivateLicenceTask()
        {
            // Check if licence exists
            if (string.IsNullOrWhiteSpace(this.licenceObject.CompanyName.acm() + ""))
            {
                this.showError(StringHelpers.GetString("NoLicenceInfo"));
                return false;
            }

            // Start Busy
            this.BusyProvider.Status = StringHelpers.GetString("DeactivateInProccess");
            this.BusyProvider.IsBusy = true;

            // Fill Licence Info
            LicenceInfo licenceInfo = new LicenceInfo
            {
                firmname = this.licenceObject.CompanyName.acm(),
                address = this.licenceObject.CompanyAddress.acm(),
                dealerCode = this.DealerCode,
                serialnumber = this.SerialNumber,
            };

            // The using declaration disposes the service when the method ends, which is after the
            // awaited call has completed.
            using var onlineDeactivationService = new OnlineDeactivationService();

            var activationStatus = await onlineDeactivationService.DeactivateAsync(licenceInfo, StringHelpers.GetCurrentAppLanguage());

            // Lets check if the deactivation was success
            if (activationStatus.result != FentaLor.pt322wfd28jsw28a.GenuineAdvantageValidationSuccess)
            {
                // Deactivation has failed
                this.BusyProvider.IsBusy = false;

                // Try to display localize message
                var localizeResult = activationStatus.message;
                // Four known results are replaced by localized texts and any other keeps the
                // service's own message; for example SerialNumberFormatInvalid shows the
                // DeactivateFailed text, a new line, then the OnlineErrorWrongSerialNumber text.
                switch (activationStatus.result)
                {
                    case FentaLor.pt322wfd28jsw28a.DealerCodeFormatInvalid:
                        localizeResult = StringHelpers.GetString("OnlineErrorWrongDealerCode");
                        break;
                    case FentaLor.pt322wfd28jsw28a.GenuineAdvantageKeyFormatInvalid:
                        localizeResult = StringHelpers.GetString("OnlineErrorWrongGenKey");
                        break;
                    case FentaLor.pt322wfd28jsw28a.SerialNumberFormatInvalid:
                        localizeResult = StringHelpers.GetString("OnlineErrorWrongSerialNumber");
                        break;
                    case FentaLor.pt322wfd28jsw28a.LicenceNotFound:
                        localizeResult = StringHelpers.GetString("OnlineErrorWrongLicence");
                        break;
                }

                // The busy indicator was already cleared above, so the error is shown without the
                // progress overlay.
                this.showError(this.DeactivateWindow_DeactivateFailed + Environment.NewLine + localizeResult);
                return false;
            }

            // Success
            this.BusyProvider.IsBusy = false;
            // isDeactivated is set only here, so on this path showSuccessScreen takes the manual
            // branch, shows ManualSuccess and reports success to the caller without touching the
            // local licence.
            this.isDeactivated = true;
            this.showSuccessScreen(this.isDeactivated);
            return true;
        }
        #endregion

        #region Licence Logic

        #region initalizeOnlineDeactivation
        /// <summary>
        /// Runs once from the constructor; the three codes are copied before verification so the
        /// fields are already filled while the check is in progress.
        /// </summary>
        private void initalizeOnlineDeactivation()
        {
            // Fill in information
            this.DealerCode = this.licenceObject.DealerCode.acm();
            this.SerialNumber = this.licenceObject.SerialNumber.acm();
            // This value can later be replaced by generateLicenceCodeResult if code generation
            // succeeds.
            this.DeactivationCode = this.licenceObject.DeactivationCode.acm();

            // Try verify
            this.verifyLicenceInfo();
        }

        #region generateLicenceCodeResult
        /// <summary>
        /// Callback given to GenerateLicenceCodes. On OK it stores the code in DeactivationCode;
        /// otherwise it shows, for example, the GenerateLicenceCodeFailed text, a new line and the
        /// result name in parentheses.
        /// </summary>
        private void generateLicenceCodeResult(FentaLor.pt322wfd28jsw29.Result result, string code)
        {
            // Check
            if (result != FentaLor.pt322wfd28jsw29.Result.OK)
            {
                // Generating Code has failed
                this.showError(this.DeactivationWindow_GenerateLicenceCodeFailed + Environment.NewLine + "(" + result.ToString() + ")");
            }
            else
            {
                // Success
                this.DeactivationCode = code;
            }
        }
        #endregion
        #endregion

        #endregion

        #region UI Page logic
        /// <summary>
        /// Called from the constructor. It calls the service's DeactivateAsync with the same
        /// LicenceInfo fields as deactivateLicenceTask, then requires a success result and a
        /// licence type other than LicenseUpgradeStarter before generating codes.
        /// </summary>
        private async void verifyLicenceInfo()
        {
            // Start Busy
            this.BusyProvider.Status = StringHelpers.GetString("VerificationInprogress");
            this.BusyProvider.IsBusy = true;

            // Fill Licence Info
            LicenceInfo licenceInfo = new LicenceInfo
            {
                firmname = this.licenceObject.CompanyName.acm(),
                address = this.licenceObject.CompanyAddress.acm(),
                dealerCode = this.DealerCode,
                serialnumber = this.SerialNumber,
            };

            using var onlineDeactivationService = new OnlineDeactivationService();
            var activationStatus = await onlineDeactivationService.DeactivateAsync(licenceInfo, StringHelpers.GetCurrentAppLanguage());

            // Lets check if the verify was success
            if (activationStatus.result != FentaLor.pt322wfd28jsw28a.GenuineAdvantageValidationSuccess)
            {
                // Invalid
                // Try to display localize message
                var localizeResult = activationStatus.message;
                // Same mapping as in deactivateLicenceTask, but here the text is prefixed by
                // OnflineExceptionMessage and a blank line instead of the DeactivateFailed text.
                switch (activationStatus.result)
                {
                    case FentaLor.pt322wfd28jsw28a.DealerCodeFormatInvalid:
                        localizeResult = StringHelpers.GetString("OnlineErrorWrongDealerCode");
                        break;
                    case FentaLor.pt322wfd28jsw28a.GenuineAdvantageKeyFormatInvalid:
                        localizeResult = StringHelpers.GetString("OnlineErrorWrongGenKey");
                        break;
                    case FentaLor.pt322wfd28jsw28a.SerialNumberFormatInvalid:
                        localizeResult = StringHelpers.GetString("OnlineErrorWrongSerialNumber");
                        break;
                    case FentaLor.pt322wfd28jsw28a.LicenceNotFound:
                        localizeResult = StringHelpers.GetString("OnlineErrorWrongLicence");
                        break;
                }

                // The busy flag is cleared on each exit path before an error is shown or code
                // generation starts.
                this.BusyProvider.IsBusy = false;
                this.showError(this.OnflineExceptionMessage +
                    Environment.NewLine + Environment.NewLine +
                    localizeResult
                );

                return;
            }

            // Lets check the license type
            if (activationStatus.licenseType == FentaLor.pt322wfd28jsw29.LicenseType.LicenseUpgradeStarter)
            {
                // License Invalid
                this.BusyProvider.IsBusy = false;
                this.showError(this.OnflineExceptionMessage +
                    Environment.NewLine + Environment.NewLine +
                    StringHelpers.GetString("InvalidLicenseTypeForDeactivation")
                );

                return;
            }

            // Verification success
            this.BusyProvider.IsBusy = false;


            // Generate Licence Codes (Activation and DeactivationCode)
            this.licenceObject.GenerateLicenceCodes(this.generateLicenceCodeResult, activationStatus);
        }
        #endregion

        #region Automatic deactivation
        /// <summary>
        /// Starts the busy indicator and then asks the licence object to deactivate locally;
        /// deactivateCallback clears the busy flag again and reports the outcome.
        /// </summary>
        private void deactivate()
        {
            // Start Busy
            this.BusyProvider.Status = StringHelpers.GetString("DeactivateInProccess");
            this.BusyProvider.IsBusy = true;

            // Deactivate licence
            this.licenceObject.DeactivateLicence(this.deactivateCallback);
        }

        /// <summary>
        /// Callback for DeactivateLicence. On OK it shows the SuccessOnline page and reports true;
        /// on any other result it shows the DeactivateFailed text with the result name in
        /// parentheses.
        /// </summary>
        private void deactivateCallback(FentaLor.pt322wfd28jsw29.Result result, string uninstallCode)
        {
            // Stop Busy
            this.BusyProvider.IsBusy = false;

            // Check
            if (result != FentaLor.pt322wfd28jsw29.Result.OK)
            {
                // Deactivation has failed
                this.showError(this.DeactivateWindow_DeactivateFailed + Environment.NewLine + "(" + result.ToString() + ")");
            }
            else
            {
                // Show success screen
                this.PageNavigator.CurrentPage = DeactivationState.SuccessOnline;
                this.OnDeactivationFinishedSuccessfuly?.Invoke(true);
            }
        }
        #endregion

        #region showSuccessScreen (Automatic/Manual)
        /// <summary>
        /// True selects the SuccessManual page and reports true at once; false selects
        /// SuccessOnline and leaves the report to deactivateCallback after the local licence has
        /// been deactivated.
        /// </summary>
        private void showSuccessScreen(bool manual)
        {
            // Success Screen
            this.PageNavigator.CurrentPage = manual ? DeactivationState.SuccessManual : DeactivationState.SuccessOnline;

            // Automatic deactivation? - Deactivate the local licence
            if (manual == false)
            {
                this.licenceObject.DeactivateLicence(this.deactivateCallback);
            }
            else
            {
                // Needs to be called manually;
                this.OnDeactivationFinishedSuccessfuly?.Invoke(true);
            }
        }
        #endregion

        private void finishDeactivation()
        {
            // Close Window
            this.sendCloseWindowMessage();
            // Reports false when the user closes via Finish without a successful deactivation.
            // After a successful run the caller may already have been told true by
            // showSuccessScreen or deactivateCallback, so it can receive true more than once.
            this.OnDeactivationFinishedSuccessfuly?.Invoke(this.isDeactivated);
        }

        /// <summary>
        /// Unlike showWelcome it also clears ErrorViewModel.HasError, so an earlier failure message
        /// does not stay on the welcome page.
        /// </summary>
        private void restartDeactivation()
        {
            // Restart = Clear Page
            this.PageNavigator.CurrentPage = DeactivationState.DeactivateWelcome;
            this.ErrorViewModel.HasError = false;
        }

        private void showWelcome()
        {
            // Show Welcome Page
            this.PageNavigator.CurrentPage = DeactivationState.DeactivateWelcome;
        }

        /// <summary>
        /// The message is set before HasError, so a view that appears when HasError becomes true
        /// already has the new text.
        /// </summary>
        private void showError(string message)
        {
            this.ErrorViewModel.ErrorMessage = message;
            this.ErrorViewModel.HasError = true;
        }
        #endregion
    }
}
