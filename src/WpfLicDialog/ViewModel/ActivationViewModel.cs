/*
 * Drives a multi-page licence dialog. It holds the current page key in a
 * PageNavigator<ActivationState>, bindable input and error-message properties for each page, and
 * lazily built RelayCommands whose actions call the private step methods. Most steps clear the
 * current page's error, check their input, then run LicObject calls, often inside a Task whose
 * sibling continuations log faults and reset BusyProvider.IsBusy. Outcomes go through showError,
 * which writes the current page's message or opens the Error page, or through a page change or an
 * assignment of OnActivationFinishedSuccessfuly. The constructor builds the navigator and picks
 * the start page from ActivationMode, and any step that touches LicObject needs an instance passed
 * to the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Communication.Helpers;
using MelnoLia.MvvmLight.Observable;
using WpfLicDialog.Messaging;
using WpfLicDialog.Model.Enums;
using WpfLicDialog.Properties;
using WpfLicDialog.Utils;
using WpfLicDialog.View;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using MelnoLia.MvvmLight.Adapter;
using MelnoLia.MvvmLight.Components;
using MelnoLia.MvvmLight.Messaging;

namespace WpfLicDialog.ViewModel
{
    internal partial class ActivationViewModel : BaseViewModel, IDisposable
    {
        private bool isEvdeRix = false;

        /// <summary>
        /// When true, prepareActivation requires a serial number at least
        /// LicObject.SerialNumberLength characters long before it calls the licence object; when
        /// false that check is skipped entirely.
        /// </summary>
        private bool activateChoiceIsUsingSerialNumber;
        private string activateChoiceSerialNumber;
        private string activateChoiceDealerCode;
        /// <summary>
        /// Each page with its own inline message has one of these error fields. showError fills and
        /// clearErrors empties only the one for the current page, and IsError reads that same one,
        /// so a message stays set while the user is on other pages.
        /// </summary>
        private string activateChoiceErrorMessage;

        private string upgradeSerialNumber;
        private string upgradeErrorMessage;

        private string renewSerialNumber;
        private string renewErrorMessage;

        private string deactivateSerialNumber;
        private string deactivateErrorMessage;

        private string registrationErrorMessage;

        private string offlineActivationErrorMessage;
        private string offlineActivationCode;

        /// <summary>
        /// Starts as an empty instance, so RegistrationAddressData is not null until something
        /// assigns through its setter.
        /// </summary>
        private ActivationAddressData registrationAddressData = new ActivationAddressData();

        /// <summary>
        /// Last licence info fetched by verifyLicenceInfo, kept with the serial number it belongs
        /// to, so the upgrade path only asks again when UpgradeSerialNumber changes.
        /// </summary>
        private LicenceInfo licenceInfo = null;

        /// <summary>
        /// Backing fields for the lazily created commands; their names don't always match the
        /// public properties: commandActivateNow backs CommandActivateWelcomeNext,
        /// commandStartActivation backs CommandActivateChoiceNext, commandDeactivate backs
        /// CommandDeactivateNext, commandRegister backs CommandRegisterNext,
        /// commandVerifyRenewalCode backs CommandRenewVerifyCode and commandUndoState backs
        /// CommandBack.
        /// </summary>
        private RelayCommand commandCancel;
        private RelayCommand commandActivateNow;
        private RelayCommand commandStartActivation;
        private RelayCommand commandRemoteSupport;
        private RelayCommand commandMailToSupport;
        private RelayCommand commandRestart;
        private RelayCommand commandUpgradeNext;
        private RelayCommand commandDeactivate;
        private RelayCommand commandRenewNext;
        private RelayCommand commandRegister;
        private RelayCommand commandUndoState;
        private RelayCommand commandWindowClosing;
        private RelayCommand commandVerifyRenewalCode;
        private RelayCommand commandOfflineActivationNext;
        private RelayCommand commandFinish;
        private RelayCommand commandOfflineActivationLink;
        private string windowTitle;
        /// <summary>
        /// Written by deactivateLicenceRefresh, which empties it first and sets it on failure; it
        /// is not one of the messages IsError looks at.
        /// </summary>
        private string refreshErrorMessage;
        private bool isRenewalCodeVerified;
        private bool deactivationActionOccured;

        /// <summary>
        /// Callback slot of the nested delegate type. upgradeLicenceTask points it at
        /// AfterUpgradeTask and deactivateLicenceTask points it at AfterDeactivationTask once their
        /// server calls succeed.
        /// </summary>
        public ActivationViewModel.ActivationFinishedSuccessfuly OnActivationFinishedSuccessfuly { get; set; }
        /// <summary>
        /// Raised by restart with this view model as sender and empty EventArgs, immediately before
        /// the close-window message goes out.
        /// </summary>
        public EventHandler OnRestartRequest { get; set; }

        /// <summary>
        /// Set once by the constructor. It picks the renew window title in showActivateChoice and,
        /// outside Activation mode, makes Renew the start page.
        /// </summary>
        public bool IsSubscriptionRenewalMode { get; private set; }
        /// <summary>
        /// Comes from the constructor argument, which defaults to Activation. It chooses the start
        /// page and is the value deactivateLicence switches on.
        /// </summary>
        public ActivationMode ActivationMode { get; private set; }

        /// <summary>
        /// Reset to false on entering the Renew or Deactivate page. It becomes true only at the end
        /// of verifyRenewalCode, after every check and the deactivation code generation have
        /// passed. The setter notifies, so bound controls follow the change.
        /// </summary>
        public bool IsRenewalCodeVerified
        {
            get
            {
                return this.isRenewalCodeVerified;
            }
            private set
            {
                this.isRenewalCodeVerified = value;
                this.RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Taken in the constructor from the same switch value as IsSubscriptionRenewalMode.
        /// </summary>
        public bool IsDongleKeySupport { get; private set; }

        /// <summary>
        /// The licence object behind every check and server call. The parameterless constructor
        /// leaves it null, and only showError(ErrorBase) and Dispose test for that, so the command
        /// paths need an instance passed to the other constructor.
        /// </summary>
        public FentaLor.pt322wfd28jsw29 LicObject { get; private set; }

        /// <summary>
        /// Created fresh for each view model. sendCloseWindowMessage sends the close message with
        /// its Token, which ties the request to this instance.
        /// </summary>
        public UniqueToken CloseWindowToken { get; private set; }

        /// <summary>
        /// Built in the constructor. Paths either set IsBusy directly or wrap their work in
        /// StartBusyTask. Several background paths set it to true inside the task and back to false
        /// from a continuation that runs however the task ends.
        /// </summary>
        public BusyProvider BusyProvider { get; private set; }
        public ErrorViewModel ErrorViewModel { get; private set; }
        /// <summary>
        /// Backing field for PageNavigator. The current page, the page history used by CommandBack
        /// and the last stored Exception all live in this object.
        /// </summary>
        private PageNavigator<ActivationState> pageNavigator;

        /// <summary>
        /// A page change on the navigator is raised as a change of this property, and so of IsError.
        /// </summary>
        public PageNavigator<ActivationState> PageNavigator
        {
            get { return this.pageNavigator; }
            private set { this.SetWithNestedDependency(ref this.pageNavigator, value); }
        }

        public string WindowTitle
        {
            get
            {
                return this.windowTitle;
            }
            set
            {
                this.windowTitle = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Turned on by showRegistration. The setter notifies, so bindings see the change.
        /// </summary>
        public bool IsEvdeRix
        {
            get { return this.isEvdeRix; }
            set 
            {
                this.isEvdeRix = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// True when the current page's own error message is non-empty, otherwise false. The
        /// DependsOn list makes a change of the navigator or of any of the six messages re-raise
        /// IsError. Example: on Renew with RenewErrorMessage "x" it is true even if
        /// ActivateChoiceErrorMessage is empty; on Success or ActivateWelcome it is false whatever
        /// the messages hold.
        /// </summary>
        [DependsOn("PageNavigator", "ActivateChoiceErrorMessage", "UpgradeErrorMessage", "RenewErrorMessage", "DeactivateErrorMessage", "RegistrationErrorMessage", "OfflineActivationErrorMessage")]
        public bool IsError
        {
            get
            {
                switch (this.PageNavigator.CurrentPageKey)
                {
                    case ActivationState.ActivateChoice:
                        return !string.IsNullOrEmpty(this.ActivateChoiceErrorMessage);
                    case ActivationState.Upgrade:
                        return !string.IsNullOrEmpty(this.UpgradeErrorMessage);
                    case ActivationState.Renew:
                        return !string.IsNullOrEmpty(this.RenewErrorMessage);
                    case ActivationState.Deactivate:
                        return !string.IsNullOrEmpty(this.DeactivateErrorMessage);
                    case ActivationState.Registration:
                        return !string.IsNullOrEmpty(this.RegistrationErrorMessage);
                    case ActivationState.OfflineActivation:
                        return !String.IsNullOrEmpty(this.OfflineActivationErrorMessage);
                    default:
                        return false;
               }
            }
        }

        /// <summary>
        /// Starts true. showRenew, showDeactivate and showExpiredSubscription set it to false, and
        /// CommandCancel and CommandWindowClosing put it back to true before doing anything else.
        /// </summary>
        private bool hideDeactivateCode = true;

        public bool HideDeactivateCode
        {
            get 
            {
                return this.hideDeactivateCode;
            }
            set 
            {
                this.hideDeactivateCode = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Typed by the user on the ActivateChoice page. generateLicenceCodeResult may also
        /// overwrite it, together with ActivateChoiceDealerCode, with values read from LicObject
        /// before it opens Registration.
        /// </summary>
        public string ActivateChoiceSerialNumber
        {
            get
            {
                return this.activateChoiceSerialNumber;
            }
            set
            {
                this.activateChoiceSerialNumber = value;
                this.RaisePropertyChanged();
            }
        }

        public string ActivateChoiceDealerCode
        {
            get
            {
                return this.activateChoiceDealerCode;
            }
            set
            {
                this.activateChoiceDealerCode = value;
                this.RaisePropertyChanged();
            }
        }

        public bool ActivateChoiceIsUsingSerialNumber
        {
            get 
            {
                return this.activateChoiceIsUsingSerialNumber;
            }
            set 
            {
                this.activateChoiceIsUsingSerialNumber = value;
                this.RaisePropertyChanged();
            }
        }

        public string ActivateChoiceErrorMessage
        {
            get 
            {
                return this.activateChoiceErrorMessage;
            }
            set 
            {
                this.activateChoiceErrorMessage = value;
                this.RaisePropertyChanged();
            }
        }

        public string RefreshErrorMessage
        {
            get 
            {
                return this.refreshErrorMessage;
            }
            set 
            {
                this.refreshErrorMessage = value;
                this.RaisePropertyChanged(); 
            }
        }

        public string UpgradeSerialNumber
        {
            get
            {
                return this.upgradeSerialNumber;
            }
            set
            {
                this.upgradeSerialNumber = value;
                this.RaisePropertyChanged();
            }
        }

        public string UpgradeErrorMessage
        {
            get
            {
                return this.upgradeErrorMessage;
            }
            set
            {
                this.upgradeErrorMessage = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The serial number used by verifyRenewalCode and renewLicenceTask, and also by
        /// deactivateLicenceRefresh.
        /// </summary>
        public string RenewSerialNumber
        {
            get
            {
                return this.renewSerialNumber;
            }
            set
            {
                this.renewSerialNumber = value;
                this.RaisePropertyChanged();
            }
        }

        public string RenewErrorMessage
        {
            get
            {
                return this.renewErrorMessage;
            }
            set
            {
                this.renewErrorMessage = value;
                this.RaisePropertyChanged();
            }
        }

        private string renewMessage;
        /// <summary>
        /// Holds LicObject.DeactivationCode once verifyRenewalCode succeeds; renewLicenceTask reads
        /// it back for the server call.
        /// </summary>
        public string RenewMessage
        {
            get 
            {
                return this.renewMessage;
            }
            set 
            {
                this.renewMessage = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Passed unchanged to LicObject.deactivateLicence.Execute by deactivateLicenceTask.
        /// </summary>
        public string DeactivateSerialNumber
        {
            get
            {
                return this.deactivateSerialNumber;
            }
            set
            {
                this.deactivateSerialNumber = value;
                this.RaisePropertyChanged();
            }
        }

        public string DeactivateErrorMessage
        {
            get
            {
                return this.deactivateErrorMessage;
            }
            set
            {
                this.deactivateErrorMessage = value;
                this.RaisePropertyChanged();
            }
        }

        public ActivationAddressData RegistrationAddressData
        {
            get
            {
                return this.registrationAddressData;
            }
            set
            {
                this.registrationAddressData = value;
                this.RaisePropertyChanged();
            }
        }

        public string RegistrationErrorMessage
        {
            get
            {
                return this.registrationErrorMessage;
            }
            set
            {
                this.registrationErrorMessage = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Passed whole to activate by activateOffline, so it goes through the same steps in
        /// activate as the code that startActivation supplies.
        /// </summary>
        public string OfflineActivationCode
        {
            get
            {
                return this.offlineActivationCode;
            }
            set
            {
                this.offlineActivationCode = value;
                this.RaisePropertyChanged();
            }
        }

        public string OfflineActivationErrorMessage
        {
            get
            {
                return this.offlineActivationErrorMessage;
            }
            set
            {
                this.offlineActivationErrorMessage = value;
                this.RaisePropertyChanged();
            }
        }

        private RelayCommand commandDeactivateRefresh;

        /// <summary>
        /// Runs deactivateLicenceRefresh under BusyProvider.StartBusyTask; the outcome shows only
        /// in RefreshErrorMessage.
        /// </summary>
        public RelayCommand CommandDeactivateRefresh
        {
            get
            {
                if (this.commandDeactivateRefresh == null)
                    this.commandDeactivateRefresh = new RelayCommand(() =>
                        {
                            this.BusyProvider.StartBusyTask(() =>
                            {
                                this.deactivateLicenceRefresh();
                            });
                        });
                return this.commandDeactivateRefresh;
            }
        }

        /// <summary>
        /// Next on the ActivateWelcome page: moves to ActivateChoice, with the window title chosen
        /// by IsSubscriptionRenewalMode.
        /// </summary>
        public RelayCommand CommandActivateWelcomeNext
        {
            get
            {
                if (this.commandActivateNow == null)
                    this.commandActivateNow = new RelayCommand(() =>
                        {
                            this.showActivateChoice();
                        });
                return this.commandActivateNow;
            }
        }

        /// <summary>
        /// Next on the ActivateChoice page: starts the activation chain in prepareActivation.
        /// </summary>
        public RelayCommand CommandActivateChoiceNext
        {
            get
            {
                if (this.commandStartActivation == null)
                    this.commandStartActivation = new RelayCommand(() =>
                        {
                            this.prepareActivation();
                        });
                return this.commandStartActivation;
            }
        }

        /// <summary>
        /// Next on the Upgrade page: validates the serial number and starts the background upgrade.
        /// </summary>
        public RelayCommand CommandUpgradeNext
        {
            get
            {
                if (this.commandUpgradeNext == null)
                    this.commandUpgradeNext = new RelayCommand(() =>
                        {
                            this.upgradeLicence();
                        });
                return this.commandUpgradeNext;
            }
        }

        /// <summary>
        /// Verify button on the Renew page. It checks RenewSerialNumber and, on success, fills
        /// RenewMessage and sets IsRenewalCodeVerified.
        /// </summary>
        public RelayCommand CommandRenewVerifyCode
        {
            get
            {
                if (this.commandVerifyRenewalCode == null)
                    this.commandVerifyRenewalCode = new RelayCommand(() =>
                        {
                            this.verifyRenewalCode();
                        });
                return this.commandVerifyRenewalCode;
            }
        }

        /// <summary>
        /// Next on the Renew page: sends the serial number and RenewMessage to the server in the
        /// background.
        /// </summary>
        public RelayCommand CommandRenewNext
        {
            get 
            {
                if (this.commandRenewNext == null)
                    this.commandRenewNext = new RelayCommand(() =>
                        {
                            this.renewLicenceTask();
                        });
                return this.commandRenewNext;
            }
        }

        /// <summary>
        /// Next on the Deactivate page. It calls deactivateLicenceTask directly, so the current
        /// page's error is not cleared first, as deactivateLicence would do.
        /// </summary>
        public RelayCommand CommandDeactivateNext
        {
            get
            {
                if (this.commandDeactivate == null)
                    this.commandDeactivate = new RelayCommand(() =>
                        {
                            this.deactivateLicenceTask();
                        });
                return this.commandDeactivate;
            }
        }

        /// <summary>
        /// Next on the Registration page: runs register, which picks the trial path or the
        /// address-data path.
        /// </summary>
        public RelayCommand CommandRegisterNext
        {
            get
            {
                if (this.commandRegister == null)
                    this.commandRegister = new RelayCommand(() =>
                        {
                            this.register();
                        });

                return this.commandRegister;
            }
        }

        /// <summary>
        /// Next on the OfflineActivation page: runs activateOffline with the typed code.
        /// </summary>
        public RelayCommand CommandOfflineActivationNext
        {
            get
            {
                if (this.commandOfflineActivationNext == null)
                    this.commandOfflineActivationNext = new RelayCommand(() =>
                        {
                            this.activateOffline();
                        });
                return this.commandOfflineActivationNext;
            }
        }

        /// <summary>
        /// Opens the OfflineActivation page from whichever page offers the link.
        /// </summary>
        public RelayCommand CommandOfflineActivationLink
        {
            get
            {
                if (this.commandOfflineActivationLink == null)
                    this.commandOfflineActivationLink = new RelayCommand(() =>
                        {
                            this.showOfflineActivation();
                        });
                return this.commandOfflineActivationLink;
            }
        }

        public RelayCommand CommandRemoteSupport
        {
            get
            {
                if (this.commandRemoteSupport == null)
                    this.commandRemoteSupport = new RelayCommand(() =>
                        {
                            startRemoteSupport();
                        });
                return this.commandRemoteSupport;
            }
        }

        /// <summary>
        /// Builds a support message from the last exception stored on PageNavigator and hands it to
        /// Utilities.SendMessageToSupport.
        /// </summary>
        public RelayCommand CommandMailToSupport
        {
            get
            {
                if (this.commandMailToSupport == null)
                    this.commandMailToSupport = new RelayCommand(() =>
                        {
                            this.mailToSupport();
                        });
                return this.commandMailToSupport;
            }
        }

        /// <summary>
        /// Returns to ActivateWelcome through restartActivation. Unlike CommandCancel on
        /// DeactivationSuccess, it neither raises OnRestartRequest nor closes the window.
        /// </summary>
        public RelayCommand CommandRestart
        {
            get
            {
                if (this.commandRestart == null)
                    this.commandRestart = new RelayCommand(() =>
                        {
                            this.restartActivation();
                        });
                return this.commandRestart;
            }
        }

        /// <summary>
        /// Resets HideDeactivateCode first. On DeactivationSuccess, cancelling goes through
        /// restart, so OnRestartRequest is raised before the close message; on any other page the
        /// window is only asked to close.
        /// </summary>
        public RelayCommand CommandCancel
        {
            get
            {
                if (this.commandCancel == null)
                    this.commandCancel = new RelayCommand(() =>
                        {
                            this.HideDeactivateCode = true;

                            if (this.PageNavigator.CurrentPageKey == ActivationState.DeactivationSuccess)
                            {
                                this.restart();
                            }
                            else
                            {
                                this.sendCloseWindowMessage();
                            }
                        });
                return this.commandCancel;
            }
        }

        /// <summary>
        /// Leaves all page data and messages as they are and lets the navigator choose the previous
        /// page.
        /// </summary>
        public RelayCommand CommandBack
        {
            get
            {
                if (this.commandUndoState == null)
                    this.commandUndoState = new RelayCommand(() =>
                        {
                            this.PageNavigator.GoToPreviousPage();
                        });
                return this.commandUndoState;
            }
        }

        /// <summary>
        /// Runs when the window is closing. Like CommandCancel, it resets HideDeactivateCode and
        /// calls restart on DeactivationSuccess, but on other pages it sends no close message.
        /// </summary>
        public RelayCommand CommandWindowClosing
        {
            get
            {
                if (this.commandWindowClosing == null)
                    this.commandWindowClosing = new RelayCommand(() =>
                        {
                            this.HideDeactivateCode = true;

                            if (this.PageNavigator.CurrentPageKey == ActivationState.DeactivationSuccess)
                            {
                                this.restart();
                            }
                        });
                return this.commandWindowClosing;
            }
        }

        /// <summary>
        /// Only sends the close message; it raises no restart event, even after a deactivation.
        /// </summary>
        public RelayCommand CommandFinish
        {
            get
            {
                if (this.commandFinish == null)
                    this.commandFinish = new RelayCommand(() =>
                        {
                            this.finishActivation();
                        });
                return this.commandFinish;
            }
        }

        /// <summary>
        /// Its only caller here passes no argument, so GoToPage receives false as its second
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void showActivateChoice(bool clearHistory = false)
        {
            if (this.IsSubscriptionRenewalMode)
                this.WindowTitle = WindowTitleRenew;
            else
                this.WindowTitle = WindowTitleActivation;
            
            this.PageNavigator.GoToPage(ActivationState.ActivateChoice, clearHistory);
        }

        /// <summary>
        /// Activation entry point for the ActivateChoice page. Example with a SerialNumberLength of
        /// 16: a 15-character entry while ActivateChoiceIsUsingSerialNumber is true stops here with
        /// the invalid-serial message; a 16- or 20-character entry passes, because only a minimum
        /// is checked. Next, the result of pt407i15ba5oz24c44 picks one of three ways. Two results
        /// end in a critical error, yf11al2z19sl13ah1v goes straight to generateLicenceCodeResult
        /// with a null code, and any other result fetches address data in the background before
        /// startActivation runs.
        /// </summary>
        private void prepareActivation()
        {
            this.clearErrors();

            if (this.ActivateChoiceIsUsingSerialNumber && 
                (this.ActivateChoiceSerialNumber == null || this.ActivateChoiceSerialNumber.Length < LicObject.SerialNumberLength))
            {
                this.showError(ActivationWindow_InvalidSerialNumber);
                this.BusyProvider.IsBusy = false;
                return;
            }

            this.BusyProvider.IsBusy = true;

            FentaLor.pt322wfd28jsw29.Result result = this.LicObject.pt407i15ba5oz24c44();

            // isCritical is true, so these results open the Error page with the help link command
            // rather than setting ActivateChoiceErrorMessage.
            if (result == FentaLor.pt322wfd28jsw29.Result.la0ph5ft2l59or2fw || result == FentaLor.pt322wfd28jsw29.Result.ng19v2fp25fsfr5i27)
            {
                this.showError(ActivationWindow_GenerateLicenceCodeFailed, true);
                this.BusyProvider.IsBusy = false;
                return;
            }
            if (result == FentaLor.pt322wfd28jsw29.Result.yf11al2z19sl13ah1v)
            {
                this.generateLicenceCodeResult(result, null);
                this.BusyProvider.IsBusy = false;
                return;
            }

            // The four ContinueWith calls hang off the same task, not off each other, so each one
            // runs or is skipped by its own option. On completion, IsBusy is cleared and
            // startActivation runs as separate continuations with no set order between them. On a
            // fault, errorAction logs the inner exceptions and the generic line is logged as well,
            // because NotOnRanToCompletion covers both faults and cancellation.
            Task<ActivationAddressData> task = new Task<ActivationAddressData>(this.getActivationAddressData);
            task.ContinueWith(t => this.errorAction(t, "Error getting address data"), TaskContinuationOptions.OnlyOnFaulted);
            task.ContinueWith(t => this.BusyProvider.IsBusy = false, TaskContinuationOptions.OnlyOnRanToCompletion);
            task.ContinueWith(t => Logger.Error("Unknown error occured") , TaskContinuationOptions.NotOnRanToCompletion);
            task.ContinueWith(t => this.startActivation(), TaskContinuationOptions.OnlyOnRanToCompletion);
            task.Start();
        }

        /// <summary>
        /// Runs as a continuation once the address-data task completes. Any result other than
        /// yf11al2z19sl13ah1v becomes a critical error. Otherwise the code read from
        /// LicObject.ln30q9ss9buxi31.il120zve12hc18aal24 goes into generateLicenceCodeResult, which
        /// calls activate for that result.
        /// </summary>
        private void startActivation()
        {
            FentaLor.pt322wfd28jsw29.Result result = this.LicObject.pt391u9ypej219340();

            if (result != FentaLor.pt322wfd28jsw29.Result.yf11al2z19sl13ah1v)
            {
                this.showError(ActivationWindow_GenerateLicenceCodeFailed, true);
                this.BusyProvider.IsBusy = false;
                return;
            }
            this.generateLicenceCodeResult(result, LicObject.ln30q9ss9buxi31.il120zve12hc18aal24);
            this.BusyProvider.IsBusy = false;
        }

        /// <summary>
        /// Acts on two results and ignores all others. bh6nt34u4p10ef45 copies the serial number
        /// and dealer code held by LicObject into the ActivateChoice properties and opens
        /// Registration. yf11al2z19sl13ah1v tries activate with the given code and runs
        /// AfterActivationTask only when activate returns true.
        /// </summary>
        private void generateLicenceCodeResult(FentaLor.pt322wfd28jsw29.Result result, string code)
        {
            switch (result)
            {
                case FentaLor.pt322wfd28jsw29.Result.bh6nt34u4p10ef45:
                    {
                        this.ActivateChoiceSerialNumber = LicObject.ly7ig16in1mo30ak;
                        this.ActivateChoiceDealerCode = LicObject.ch19d76xy436421;
                        this.showRegistration();
                    }
                    break;

                case FentaLor.pt322wfd28jsw29.Result.yf11al2z19sl13ah1v:
                    {
                        bool activationSuccess = this.activate(code);
                        if (activationSuccess)
                            this.AfterActivationTask();
                    }
                    break;
            }
        }

        /// <summary>
        /// Refreshes the cached licenceInfo only when there is none or it belongs to a different
        /// serial number. Example: with the cache holding serial "A", UpgradeSerialNumber "A" makes
        /// no call, while "B" asks the server. A null response leaves the cache unchanged.
        /// </summary>
        private void verifyLicenceInfo()
        {
            if (this.licenceInfo == null ||
                this.licenceInfo.SerialNumber != this.UpgradeSerialNumber)
            {
                LicenceInfoCallResult response = this.LicObject.verifyLicenceInfo.Execute(this.UpgradeSerialNumber);
                if (response != null)
                {
                    this.licenceInfo = response.Data.LicenceInfo;
                }
            }
        }

        /// <summary>
        /// The Upgrade page uses the renew window title.
        /// </summary>
        private void showUpgrade()
        {
            this.WindowTitle = WindowTitleRenew;
            this.PageNavigator.GoToPage(ActivationState.Upgrade);
        }

        /// <summary>
        /// Rejects only a null or empty serial number, with no length rule, before handing off. The
        /// last continuation uses TaskContinuationOptions.None, so IsBusy returns to false whether
        /// the task completes, faults or is cancelled. That also covers the early returns inside
        /// upgradeLicenceTask.
        /// </summary>
        private void upgradeLicence()
        {
            this.clearErrors();

            if (string.IsNullOrEmpty(this.UpgradeSerialNumber))
            {
                this.showError(ActivationWindow_InvalidSerialNumber);
                return;
            }

            Task task = new Task(this.upgradeLicenceTask);
            task.ContinueWith(t => this.errorAction(t, "Error getting address data"), TaskContinuationOptions.OnlyOnFaulted);
            task.ContinueWith(t => Logger.Error("Unknown error occured"), TaskContinuationOptions.NotOnRanToCompletion);
            task.ContinueWith(t => this.BusyProvider.IsBusy = false, TaskContinuationOptions.None);
            task.Start();
        }

        /// <summary>
        /// Runs on the background task and sets IsBusy itself. Without an internet connection, the
        /// generic error goes to the current page. Otherwise the cached licence info is refreshed
        /// and, if any was found, its serial number must pass pt369c5dlfkcy43630; when no info came
        /// back, that check is skipped. The update call counts as a success only with CorrectCall
        /// and non-null Data. Only then is the upgrade callback stored, before
        /// proceedNextLicencePhase receives the returned code.
        /// </summary>
        private void upgradeLicenceTask()
        {
            this.BusyProvider.IsBusy = true;

            if (!Utilities.CheckInternetConnection())
            {
                this.showError(Global_UnexpectedError);
                return;
            }

            this.verifyLicenceInfo();

            if (this.licenceInfo != null)
            {
                //If it was not a valid serial number do not proceed
                if (!this.LicObject.pt369c5dlfkcy43630(this.licenceInfo.SerialNumber))
                {
                    // Writes the upgrade message directly instead of going through showError; on
                    // the Upgrade page the effect is the same.
                    this.UpgradeErrorMessage = ActivateWindow_InvalidPreviousSerialNumber;
                    return;
                }
            }

            UpdateLicenceInfoCallResult response = this.LicObject.updateLicenceInfo.Execute(this.UpgradeSerialNumber);
            if (response.CorrectCall && response.Data != null)
            {
                this.OnActivationFinishedSuccessfuly = this.AfterUpgradeTask;
                this.LicObject.proceedNextLicencePhase(response.Data.Code);
            }
            else
            {
                this.showError(ActivateWindow_UpgradeFailed);
            }
        }

        /// <summary>
        /// Resets IsRenewalCodeVerified so a verification from an earlier visit doesn't carry over,
        /// clears HideDeactivateCode and switches to the renew title before opening Renew.
        /// </summary>
        private void showRenew()
        {
            this.IsRenewalCodeVerified = false;
            this.HideDeactivateCode = false;
            this.WindowTitle = WindowTitleRenew;
            this.PageNavigator.GoToPage(ActivationState.Renew);
        }
       
        /// <summary>
        /// Four checks run in order inside a busy task, and the first failure shows its message and
        /// stops. The serial number must be exactly LicObject.SerialNumberLength long, unlike the
        /// minimum in prepareActivation: with a length of 16, both 15 and 17 characters fail. Then
        /// pt369c5dlfkcy43630 and pt409yavnv7d25743 must accept it, and GenerateDeactivationCode
        /// must succeed; its argument is true only when this runs on the Deactivate page. On
        /// success, IsRenewalCodeVerified becomes true and RenewMessage takes
        /// LicObject.DeactivationCode.
        /// </summary>
        private void verifyRenewalCode()
        {
            this.clearErrors();

            this.BusyProvider.StartBusyTask(() =>
            {
                if (this.renewSerialNumber == null || this.renewSerialNumber.Length != LicObject.SerialNumberLength)
                {
                    this.showError(ActivationWindow_InvalidSerialNumber);
                    return;
                }

                if (!this.LicObject.pt369c5dlfkcy43630(this.renewSerialNumber))
                {
                    this.showError(ActivateWindow_InvalidRenewalCode);
                    this.BusyProvider.IsBusy = false;
                    return;
                }

                if (!this.LicObject.pt409yavnv7d25743(this.renewSerialNumber))
                {
                    this.showError(ActivateWindow_RenewalFailed);
                    this.BusyProvider.IsBusy = false;
                    return;
                }

                if (!this.LicObject.GenerateDeactivationCode(this.PageNavigator.CurrentPageKey == ActivationState.Deactivate))
                {
                    this.showError(ActivateWindow_InvalidDeactivateCode);
                    this.BusyProvider.IsBusy = false;
                    return;
                }
                this.IsRenewalCodeVerified = true;
                this.RenewMessage = this.LicObject.DeactivationCode;
            });
        }

        /// <summary>
        /// Clears the current page's error, then in a background task sends RenewSerialNumber and
        /// RenewMessage to activateLicence. A reply counts only with CorrectCall and non-null Data.
        /// Its code must be accepted by the two-argument unch39jj35m4ebiw0i9541 and yield
        /// yf11al2z19sl13ah1v before AfterActivationTask runs. A rejected call or another result
        /// shows the renewal-failed text; a code the check refuses shows the fixed English message
        /// instead.
        /// </summary>
        private void renewLicenceTask()
        {
            this.clearErrors();

            Task task = new Task(() =>
                {
                    this.BusyProvider.IsBusy = true;

                    // The second argument is the deactivation code made by verifyRenewalCode.
                    ActivateLicenceCallResult response = this.LicObject.activateLicence.Execute(this.RenewSerialNumber, this.RenewMessage);
                    if (response.CorrectCall && response.Data != null)
                    {
                        FentaLor.pt322wfd28jsw29.Result result;
                        if (unch39jj35m4ebiw0i9541(response.Data.Code, out result))
                        {
                            if (result == FentaLor.pt322wfd28jsw29.Result.yf11al2z19sl13ah1v)
                            {
                                this.AfterActivationTask();
                            }
                            else
                            {
                                this.showError(ActivateWindow_RenewalFailed);
                            }
                        }
                        else
                        {
                            this.showError("Invalid activation code sent from licence server.");
                        }
                    }
                    else
                    {
                        this.showError(ActivateWindow_RenewalFailed);
                    }
                });
            task.ContinueWith(t => this.errorAction(t, "Error getting address data"), TaskContinuationOptions.OnlyOnFaulted);
            task.ContinueWith(t => Logger.Error("Unknown error occured"), TaskContinuationOptions.NotOnRanToCompletion);
            task.ContinueWith(t => this.BusyProvider.IsBusy = false, TaskContinuationOptions.None);
            task.Start();
        }

        /// <summary>
        /// Applies the same resets as showRenew, but for the Deactivate page.
        /// </summary>
        private void showDeactivate()
        {
            this.IsRenewalCodeVerified = false;
            this.HideDeactivateCode = false;
            this.WindowTitle = WindowTitleRenew;
            this.PageNavigator.GoToPage(ActivationState.Deactivate);
        }

        /// <summary>
        /// Clears the current page's error, then runs deactivateLicenceTask in Activation and Usage
        /// modes; in any other mode nothing further happens.
        /// </summary>
        private void deactivateLicence()
        {
            this.clearErrors();

            switch (this.ActivationMode)
            {
                case ActivationMode.Activation: 
                    this.deactivateLicenceTask();
                    break;

                case ActivationMode.Usage:
                    this.deactivateLicenceTask();
                    break;
            }
        }

        /// <summary>
        /// Checks RenewSerialNumber, not DeactivateSerialNumber, with ch19al5nqeiowdra. The message
        /// is emptied first, so a later success removes an earlier failure text.
        /// </summary>
        private void deactivateLicenceRefresh()
        {
            this.RefreshErrorMessage = string.Empty;
            if (!LicObject.ch19al5nqeiowdra(this.RenewSerialNumber))
            {
                this.RefreshErrorMessage = ActivateWindow_GetRegistrationData;
            }
        }

        /// <summary>
        /// Background deactivation. LicObject.il18i2i4r340f23e9 must be true before any call is
        /// made. The deactivate reply must then have CorrectCall, non-null Data and a code accepted
        /// by the one-argument unch39jj35m4ebiw0i9541. On that success only IsBusy is cleared and
        /// OnActivationFinishedSuccessfuly is pointed at AfterDeactivationTask; no page change
        /// happens here. Each failure shows the deactivate-failed text on the current page.
        /// </summary>
        private void deactivateLicenceTask()
        {
            Task task = new Task(() =>
                {
                    this.BusyProvider.IsBusy = true;

                    if (LicObject.il18i2i4r340f23e9)
                    {
                        DeactivateLicenceCallResult response = this.LicObject.deactivateLicence.Execute(this.DeactivateSerialNumber);
                        if (response.CorrectCall && response.Data != null)
                        {
                            if (unch39jj35m4ebiw0i9541(response.Data.Code))
                            {
                                this.BusyProvider.IsBusy = false;
                                this.OnActivationFinishedSuccessfuly = this.AfterDeactivationTask;
                            }
                            else
                            {
                                this.showError(ActivateWindow_DeactivateFailed);
                            }
                        }
                        else
                        {
                            this.showError(ActivateWindow_DeactivateFailed);
                        }
                    }
                    else
                    {
                        this.showError(ActivateWindow_DeactivateFailed);
                    }
                });
            task.ContinueWith(t => this.errorAction(t, "Error getting address data"), TaskContinuationOptions.OnlyOnFaulted);
            task.ContinueWith(t => Logger.Error("Unknown error occured"), TaskContinuationOptions.NotOnRanToCompletion);
            task.ContinueWith(t => this.BusyProvider.IsBusy = false, TaskContinuationOptions.None);
            task.Start();
        }

        private void showRegistration()
        {
            this.WindowTitle = WindowTitleActivation;
            // This writes the field directly, so no change notification goes out for it. Only
            // IsEvdeRix notifies.
            this.hideProgressBar = false;
            this.IsEvdeRix = true;
            this.PageNavigator.GoToPage(ActivationState.Registration);
        }

        /// <summary>
        /// When IsTrialActivation is true, the background work is downloadActivateLicenceInfoTask.
        /// Otherwise address data is fetched first and, only if that task completes, the finished
        /// task is handed to downloadActivateLicenceInfo. In both branches the last continuation
        /// clears IsBusy however the task ends.
        /// </summary>
        private void register()
        {
            this.clearErrors();

            if (this.IsTrialActivation)
            {
                Task task = new Task(this.downloadActivateLicenceInfoTask);
                task.ContinueWith(t => this.errorAction(t, "Error getting address data"), TaskContinuationOptions.OnlyOnFaulted);
                task.ContinueWith(t => Logger.Error("Unknown error occured"), TaskContinuationOptions.NotOnRanToCompletion);
                task.ContinueWith(t => this.BusyProvider.IsBusy = false, TaskContinuationOptions.None);
                task.Start();
            }
            else
            {
                Task<ActivationAddressData> task = new Task<ActivationAddressData>(this.getActivationAddressData);
                task.ContinueWith(t => this.errorAction(t, "Error getting address data"), TaskContinuationOptions.OnlyOnFaulted);
                task.ContinueWith(t => Logger.Error("Unknown error occured"), TaskContinuationOptions.NotOnRanToCompletion);
                task.ContinueWith(t => this.BusyProvider.IsBusy = false, TaskContinuationOptions.None);
                task.ContinueWith(this.downloadActivateLicenceInfo, TaskContinuationOptions.OnlyOnRanToCompletion);
                task.Start();
            }
        }
 
        /// <summary>
        /// Applies an activation code and reports whether it took effect. The progress text goes
        /// through showError: on a page with its own message property it lands there and makes
        /// IsError true, and on any other page it opens the Error page. If unch39jj35m4ebiw0i9541
        /// accepts the code, pt417w6oo2xf9i8c is tried first and activateFindLicence next if
        /// needed; either returning true is enough. Example: result yf11al2z19sl13ah1v with the
        /// first step false and the second true gives the success log text and returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool activate(string activationCode)
        {
            try
            {
                this.showError("Activating...");

                bool activated = false;
                FentaLor.pt322wfd28jsw29.Result result;
                if (unch39jj35m4ebiw0i9541(activationCode, out result))
                {
                    // in case we have empty lic file in LocalAppData
                    if (!activated)
                    {
                        activated = pt417w6oo2xf9i8c(activationCode);
                    }

                    // in case we have lic file in AppDir or other locations
                    if (!activated)
                    {
                        activated = this.activateFindLicence(activationCode);
                    }

                    // Only the log text depends on the result. A true from either activation step
                    // is returned even when the result differs from yf11al2z19sl13ah1v.
                    if (result != FentaLor.pt322wfd28jsw29.Result.yf11al2z19sl13ah1v)
                        this.MessageForException = "Licence_EventLog, Decrypting: Failure";
                    else if (activated)
                        this.MessageForException = "Licence_EventLog, Decrypting: Success;";
                    else
                        this.MessageForException = "Licence_EventLog, Decrypting: Success, Activation: Failure";
                    this.LogMessage("Licence_Activation");
                }
                else
                {
                    this.MessageForException = "Licence_EventLog, Decrypting: Failure";
                    this.LogMessage("Licence_Activation");
                }

                return activated;
            }
            catch (Exception ex)
            {
                Logger.Error("Activation exception from " + this.MessageForException, ex);
                this.MessageForException = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Clears HideDeactivateCode and opens the expired-subscription page with the navigator's
        /// second argument set to true.
        /// </summary>
        private void showExpiredSubscription()
        {
            this.HideDeactivateCode = false;
            this.WindowTitle = WindowTitleActivation;
            this.PageNavigator.GoToPage(ActivationState.ExpriedSubscription, true);
        }

        private void showOfflineActivation()
        {
            this.WindowTitle = WindowTitleActivation;
            this.PageNavigator.GoToPage(ActivationState.OfflineActivation);
        }

        /// <summary>
        /// In a background task the typed code goes to activate: success runs AfterActivationTask,
        /// failure shows the invalid-code message. IsBusy is cleared inside the task and again by
        /// the final continuation, which also runs when a fault skips the inner line.
        /// </summary>
        private void activateOffline()
        {
            this.clearErrors();

            Task task = new Task(() =>
                {
                    this.BusyProvider.IsBusy = true;

                    bool activated = this.activate(this.OfflineActivationCode);
                    if (activated)
                        this.AfterActivationTask();
                    else
                        this.showError(ActivateWindow_InvalidActivationCode);

                    this.BusyProvider.IsBusy = false;
                });
            task.ContinueWith(t => this.errorAction(t, "Error getting address data"), TaskContinuationOptions.OnlyOnFaulted);
            task.ContinueWith(t => Logger.Error("Unknown error occured"), TaskContinuationOptions.NotOnRanToCompletion);
            task.ContinueWith(t => this.BusyProvider.IsBusy = false, TaskContinuationOptions.None);
            task.Start();
        }

        private void showSuccessScreen()
        {
            this.WindowTitle = WindowTitleActivation;
            this.PageNavigator.GoToPage(ActivationState.Success);
        }

        /// <summary>
        /// Goes back to ActivateWelcome with the navigator's second argument true; typed values and
        /// stored error messages are kept.
        /// </summary>
        private void restartActivation()
        {
            this.PageNavigator.GoToPage(ActivationState.ActivateWelcome, true);
        }

        private void finishActivation()
        {
            this.sendCloseWindowMessage();
        }

        /// <summary>
        /// Raises OnRestartRequest only when a handler is attached; the close message is sent
        /// either way.
        /// </summary>
        private void restart()
        {
            if (this.OnRestartRequest != null)
                this.OnRestartRequest(this, new EventArgs());
            this.sendCloseWindowMessage();
        }

        /// <summary>
        /// Sends a CloseWindowMessage carrying this view model through MessagingProvider.Instance,
        /// using CloseWindowToken's Token.
        /// </summary>
        private void sendCloseWindowMessage()
        {
            MelnoLia.MvvmLight.Adapter.MessagingProvider.Instance.Send(new CloseWindowMessage(this), this.CloseWindowToken.Token);
        }

        /// <summary>
        /// Uses PageNavigator.Exception, which showError(ErrorBase) stores for connection errors,
        /// to build the support text. It fills the SupportMail setting with
        /// LicObject.li16l0iup56i4b8d as format argument 0.
        /// </summary>
        private void mailToSupport()
        {
            string message = this.LicObject.getRegistrationErrorInfo(this.PageNavigator.Exception);
            Utils.Utilities.SendMessageToSupport(string.Format(Properties.Settings.Default.SupportMail, this.LicObject.li16l0iup56i4b8d), message);
        }

        private void activateByWebSite()
        {
        }

        #region Helpers

        /// <summary>
        /// Null is ignored. For a ConnectionError that carries an exception, the exception is
        /// stored on PageNavigator for mailToSupport and the critical error link, and is passed to
        /// LicObject.HandleException when a licence object exists. The message is then shown as a
        /// non-critical error.
        /// </summary>
        private void showError(Communication.Helpers.ErrorBase error)
        {
            if (error == null)
                return;

            if (error is Communication.Helpers.ConnectionError)
            {
                Communication.Helpers.ConnectionError connectionError = (Communication.Helpers.ConnectionError)error;
                if (connectionError.Exception != null)
                {
                    this.PageNavigator.Exception = connectionError.Exception;
                    if (this.LicObject != null)
                    {
                        this.LicObject.HandleException(connectionError.Exception);
                    }
                }
            }
            
            this.showError(error.Message);
        }

        /// <summary>
        /// Non-critical messages go to the own property of ActivateChoice, Upgrade, Renew,
        /// Deactivate, Registration or OfflineActivation. Any other page jumps to the Error page,
        /// and ErrorMessage is set on the page object that GoToPage returns. Critical messages
        /// always open the Error page, after adding a help link command and setting the navigator's
        /// caption. Example: showError("x") on Renew sets RenewErrorMessage, while showError("x",
        /// true) on Renew opens the Error page instead.
        /// </summary>
        private void showError(string message, bool isCritical = false)
        {
            if (!isCritical)
                switch (this.PageNavigator.CurrentPageKey)
                {
                    case ActivationState.ActivateChoice:
                        this.ActivateChoiceErrorMessage = message;
                        break;
                    case ActivationState.Upgrade:
                        this.UpgradeErrorMessage = message;
                        break;
                    case ActivationState.Renew:
                        this.RenewErrorMessage = message;
                        break;
                    case ActivationState.Deactivate:
                        this.DeactivateErrorMessage = message;
                        break;
                    case ActivationState.Registration:
                        this.RegistrationErrorMessage = message;
                        break;
                    case ActivationState.OfflineActivation:
                        this.OfflineActivationErrorMessage = message;
                        break;
                    default:
                        this.PageNavigator.GoToPage(ActivationState.Error).ErrorMessage = message;
                        break;
                }
            else
            {
                // Each critical call adds another command to ErrorViewModelCustomCommands,
                // carrying the registration error info built from the stored exception.
                this.ErrorViewModel.ErrorViewModelCustomCommands.Add(new ErrorExternalLinkCommand(Utilities.NormalizeText(NeedAHelp), this.LicObject.getRegistrationErrorInfo(this.PageNavigator.Exception)));
                this.PageNavigator.ExceptionCaption = Utilities.NormalizeText(NeedAHelp);
                this.PageNavigator.GoToPage(ActivationState.Error).ErrorMessage = message;
            }
        }

        /// <summary>
        /// Empties the current page's message. On a page without its own message property it
        /// navigates to the Error page instead of clearing anything, so calling it from
        /// ActivateWelcome or Success changes the page.
        /// </summary>
        private void clearErrors()
        {
            switch (this.PageNavigator.CurrentPageKey)
            {
                case ActivationState.ActivateChoice:
                    this.ActivateChoiceErrorMessage = string.Empty;
                    break;
                case ActivationState.Upgrade:
                    this.UpgradeErrorMessage = string.Empty;
                    break;
                case ActivationState.Renew:
                    this.RenewErrorMessage = string.Empty;
                    break;
                case ActivationState.Deactivate:
                    this.DeactivateErrorMessage = string.Empty;
                    break;
                case ActivationState.Registration:
                    this.RegistrationErrorMessage = string.Empty;
                    break;
                case ActivationState.OfflineActivation:
                    this.OfflineActivationErrorMessage = string.Empty;
                    break;
                default:
                    this.PageNavigator.GoToPage(ActivationState.Error);
                    break;
            }
        }

        /// <summary>
        /// Logs every inner exception of a faulted task under the given text. It shows nothing to
        /// the user, so a fault leaves the current page and its messages as they were.
        /// </summary>
        private void errorAction(Task task, string message)
        {
            if (task.Exception != null)
                foreach (Exception e in task.Exception.InnerExceptions)
                {
                    Logger.Error(message, e);
                }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// PreferredConstructor marks this constructor for the MvvmLight SimpleIoc container. It
        /// chains to the main constructor with a null licence object and the default Activation
        /// mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [PreferredConstructor]
        public ActivationViewModel() : this(null) { }

        /// <summary>
        /// The navigator is created and linked to IsError before the start page is chosen, because
        /// GoToPage and the IsError getter both need it. A null licenceObject leaves LicObject
        /// unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActivationViewModel(FentaLor.pt322wfd28jsw29 licenceObject, ActivationMode mode = ActivationMode.Activation)
        {
            this.ErrorViewModel = new ErrorViewModel();
            this.IsSubscriptionRenewalMode = Switches.LE;
            this.IsDongleKeySupport = Switches.LE;
            this.CloseWindowToken = new UniqueToken();

            if (licenceObject != null)
            {
                this.LicObject = licenceObject;
            }

            this.ActivationMode = mode;

            this.BusyProvider = new BusyProvider(5000);

            this.PageNavigator = new PageNavigator<ActivationState>();
            // The string must match the IsError property name; renaming IsError without changing
            // it would stop page changes from re-raising IsError.
            this.PageNavigator.RegisterMVVMPropertyAccess(new MVVMAccessPropertyInfo("IsError"));
            this.WindowTitle = WindowTitleActivation;

            // Start page: Activation mode keeps ActivateWelcome. Other modes give Renew in
            // subscription renewal mode; outside that mode, Deactivation gives
            // DeactivationSuccess, NumberOfDevicesRenewal keeps ActivateWelcome, and both use the
            // renew title. Example: Deactivation mode outside renewal mode opens
            // DeactivationSuccess titled WindowTitleRenew.
            ActivationState state = ActivationState.ActivateWelcome;
            if (this.ActivationMode != ActivationMode.Activation)
            {
                // In renewal mode the title set above stays WindowTitleActivation; only the other
                // branch switches to WindowTitleRenew.
                if (this.IsSubscriptionRenewalMode)
                {
                    state = ActivationState.Renew;
                }
                else
                {
                    switch (this.ActivationMode)
                    {
                        case ActivationMode.NumberOfDevicesRenewal:
                            break;
                        case ActivationMode.Deactivation:
                            state = ActivationState.DeactivationSuccess;
                            break;
                    }
                    this.WindowTitle = WindowTitleRenew;
                }
            }

            this.PageNavigator.GoToPage(state, true);
        }

        /// <summary>
        /// Adds nothing to the base cleanup; the licence object is released only by Dispose.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Cleanup()
        {
            base.Cleanup();
        }

        /// <summary>
        /// Disposes the licence object that the constructor took from the caller, so that object
        /// must not be used after this view model is disposed. Without a licence object, nothing
        /// happens.
        /// </summary>
        public void Dispose()
        {
            if (this.LicObject != null)
                this.LicObject.Dispose();
        }
        #endregion

        #region Validations

        /// <summary>
        /// The button captions are fixed English strings, while the texts below come through
        /// Utilities.GetResourceText.
        /// </summary>
        public string CancelButton
        {
            get { return "Cancel"; }
        }

        public string NextButton
        {
            get { return "Next"; }
        }

        public string RestartButton
        {
            get { return "Restart"; }
        }

        public string FinishButton
        {
            get { return "Finish"; }
        }

        public string ActivateNowButton
        {
            get { return "Activate now"; }
        }

        ////Screen 1
        public string WelcomeTitle
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_WelcomeTitle); }
        }

        public string WelcomeAttention
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_WelcomeAttention); }
        }

        public string WelcomeActivateNowDesc
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_WelcomeActivateButton); }
        } 

        public string WelcomeActivateButton
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_WelcomeActivateButton); }
        }

        public string WelcomeActivateNowActDesc
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_WelcomeActivateNowActButton); }
        }

        public string WelcomeActivateCancelDesc
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_WelcomeActivateCancelButton); }
        }
       

        ////Screen 2
        public string ActivateChoiceTitle
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_ActivateChoice_Title); }
        }

        public string ActivateChoiceCaption
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_ActivateChoice_Caption); }
        }

        public string ActivateChoiceSerialNoDesc
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_ActivateChoice_ActivateSerialNo); }
        }

        public string ActivateChoiceDongleChoice
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_ActivateChoice_ActivateDongle); }
        }

        public string ActivateChoiceDongleDesc
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_ActivateChoice_ActivateDongle); }
        }

        //Screen 3
        public string RefreshTitle
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Refresh_Title); }
        }

        public string RefreshCaption
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Refresh_Caption); }
        }

        public string RefreshDescription
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Refresh_Description); }
        }

        //ScreenDongle
        public string DongleKeyTitle
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_DongleKey_Title); }
        }

        public string DongleKeyDesc
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_DongleKey_Description); }
        }

        public string DongleKeyDongleKeyOneText
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_DongleKey_DongleKey1); }
        }

        public string DongleKeyDongleKeySecondText
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_DongleKey_DongleKey2); }
        }
        public string DongleKeyDongleKeyThirdText
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_DongleKey_DongleKey3); }
        }

        //Screen Upgrade
        public string UpgradeTitle
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Upgrade_Title); }
        }

        public string UpgradeDescription
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Upgrade_Message); }
        }

        public string UpgradeInstruction
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Upgrade_Instrunction); }
        }

        public string UpgradeStepInput
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Upgrade_StepTwo); }
        }

        //Screen Renew
        public string RenewTitle
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Renew_Title); }
        }

        public string RenewDescription
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Renew_Description); }
        }

        public string RenewInstruction
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Renew_Instruction); }
        }

        public string RenewCaption
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Renew_StepThreeCaption); }
        }

        //Screen Deactivation
        public string DeactivationTitle
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Deactivation_Title); }
        }

        public string DeactivationDescription
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Deactivation_Description); }
        }

        public string DeactivationInstruction
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Deactivation_Instruction); }
        }

        public string DeactivationCaption
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Deactivation_Caption); }
        }

        ///////Screen 5
        public string RegistTitle
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Registration_Title); }
        }

        public string RegistInstruction
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Registration_Instruction); }
        }

        public string RegistName
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Registration_Name); }
        }

        public string RegistCompany
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Registration_Company); }
        }

        public string RegistCountry
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Registration_Country); }
        }

        public string RegistPostalCode
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Registration_PostalCode); }
        }

        public string RegistCity
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Registration_City); }
        }

        public string RegistAddress
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Registration_BillingAddress); }
        }

        public string RegistVat
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Registration_VatNumber); }
        }

        public string RegistEmail
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_Registration_Email); }
        }


        ////Screen 1E
        public string ExpiredTitle
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_ExpiredSubscription_Title); }
        }

        /// <summary>
        /// Used by critical showError, passed through Utilities.NormalizeText, both as the help
        /// link text and as the navigator's ExceptionCaption.
        /// </summary>
        public string NeedAHelp
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_NeedAHelp); }
        }

        ////Screen 2S
        public string OfflineTitle
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_OfflineActivation_Title); }
        }
        


        public string OfflineActDesc
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_OfflineActivation_VisitPage); }
        }

        public string OfflineCapt
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_OfflineActivation_Caption); }
        }

        public string OfflineStepTwo
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_OfflineActivation_StepTwo); }
        }
        public string OfflineStepThree
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_OfflineActivation_StepThree); }
        }

        public string OfflineStepThreeCaption
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_OfflineActivation_StepThreeCaption); }
        }

 

        ////Screen S
        public string ActSuccessTitle
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_ActivationSuccess_Title); }
        }

        public string ActSuccessDesc
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_ActivationSuccess_Description); }
        }

        public string ActSuccessDeactivationDesc
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_ActivationSuccess_DeactivationDesc); }
        }

        public string ActSuccessDeactivationAtt
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_ActivationSuccess_DeactivationAttention); }
        }

        public string RefSuccessTitle
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_RefreshSuccess_Title); }
        }

        public string RefSuccessDesc
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_RefreshSuccess_Description); }
        }

        public string RefSuccessDeactInfo
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_RefreshSuccess_DeactivationInfo); }
        }
        public string RefSuccessDeactAtt
        {
            get { return Utilities.GetResourceText(Resources.ActivationWindow_RefreshSuccess_DeactivationAttention); }
        }

        /////Screen E

        public string ActivationWindow_InvalidSerialNumber
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivationWindow_InvalidSerialNumber); }
        }

        /// <summary>
        /// Like the other message properties here, this reads the resource on every get, so each
        /// showError call receives the text as it stands at that moment.
        /// </summary>
        public string Global_UnexpectedError
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.Global_UnexpectedError); }
        }

        public string ActivationWindow_GenerateLicenceCodeFailed
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivationWindow_GenerateLicenceCodeFailed); }
        }

        public string ActivateWindow_InvalidPreviousSerialNumber
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivateWindow_InvalidPreviousSerialNumber); }
        }

        public string ActivateWindow_UpgradeFailed
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivateWindow_UpgradeFailed); }
        }

        public string ActivateWindow_InvalidRenewalCode
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivateWindow_InvalidRenewalCode); }
        }

        public string ActivateWindow_RenewalFailed
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivateWindow_RenewalFailed); }
        }

        public string ActivateWindow_InvalidDeactivateCode
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivateWindow_InvalidDeactivateCode); }
        }

        public string ActivateWindow_DeactivateFailed
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivateWindow_DeactivateFailed); }
        }

        public string ActivateWindow_GetRegistrationData
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivateWindow_GetRegistrationData); }
        }

        public string ActivateWindow_InvalidActivationCode
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivateWindow_InvalidActivationCode); }
        }

        public string ActivateWindow_ExpiredSubscription
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivateWindow_ExpiredSubscription); }
        }

        public string OfflineActivationError
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivateWindow_OfflineActivationError); }
        }

        public string AlreadyDeactivatedButtonText
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivationWindow_NumberOfDevices_AlreadyDeactivated); }
        }

        public string PleaseDeactivateItFirstText
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivationWindow_PleaseDeactivateItFirst); }
        }

        /// <summary>
        /// One of the two window titles that the show methods and the constructor switch between.
        /// </summary>
        public string WindowTitleActivation
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivationWindow_ActivationWindowTitle); }
        }

        public string OnflineExceptionMessage
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivationWindow_Onfline_ExceptionMessage); }
        }

        public string VerifyButton
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivationWindow_Verify_Button); }
        }

        /// <summary>
        /// Used for Upgrade, Renew and Deactivate, for ActivateChoice in renewal mode, and for the
        /// constructor's non-renewal start pages outside Activation mode.
        /// </summary>
        public string WindowTitleRenew
        {
            get { return Utilities.GetResourceText(WpfLicDialog.Properties.Resources.ActivationWindow_RenewWindowTitle); }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void downloadActivateLicenceInfo(Task<Communication.Helpers.ActivationAddressData> task)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void activationAddressDataLoaded(Task<Communication.Helpers.ActivationAddressData> task)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void activationAddressDataFailed(Task<Communication.Helpers.ActivationAddressData> task)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void processActivateLicenceInfo(Task<Communication.Helpers.ActivationActivateLicenceInfo> task)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void activateLicenceInfoLoaded(Task<Communication.Helpers.ActivationActivateLicenceInfo> task)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void activateLicenceInfoFailed(Task<Communication.Helpers.ActivationActivateLicenceInfo> task)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void downloadActivateLicenceInfoTask()
        {
        }

        /// <summary>
        /// Logs LicObject.StringResource22 as an error and returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool logLicenceError()
        {
            Logger.Error(this.LicObject.StringResource22);
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void emptyAction()
        {
        }
    }
}
