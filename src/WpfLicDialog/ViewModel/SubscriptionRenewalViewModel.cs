/*
 * Drives a subscription renewal dialog from one license record. The constructor with arguments
 * stores the license, creates the page navigator and close token, then calls initialize, which
 * uses the days until expiry to pick the page, the texts, the action-button lock and the purchase
 * link. Commands are created on first read and send button clicks to handlers. These handlers
 * start an OS process, call delegates the host assigns, or raise CloseRequested with this
 * instance's token. Label properties read a resource string on every get.
 */
namespace WpfLicDialog.ViewModel
{
    using GalaSoft.MvvmLight.CommandWpf;
    using MelnoLia.MvvmLight.Observable;
    using WpfLicDialog.Model;
    using WpfLicDialog.Model.Enums;
    using GalaSoft.MvvmLight.Ioc;
    using System;
    using MelnoLia.MvvmLight.Components;
    using MelnoLia.MvvmLight.Messaging;
    using WpfLicDialog.Utils;
    using WpfLicDialog.Messaging;
    using WpfLicDialog.Services;
    using WpfLicDialog.View;
    using MelnoLia.LicenseHandler;
    using MelnoLia.MvvmLight.CultureManager;
    using GalaSoft.MvvmLight.Messaging;

    
    internal class SubscriptionRenewalViewModel : BaseViewModel
    {
        bool isRenewingBonus;
        string contactDetails;
        string expirationInformation;
        string renewingBonusInfo;
        string buyRenewalLink;
        /// <summary>
        /// Each command field stays null until its property is first read, and then holds the
        /// RelayCommand built there.
        /// </summary>
        RelayCommand commandMailToSupport;
        RelayCommand commandBuyRenewal;
        RelayCommand commandActivateRenewal;
        RelayCommand commandRenew;
        RelayCommand commandCancel;
        RelayCommand commandRemoteSupport;
        /// <summary>
        /// initialize clears this in the bonus branch and sets it again when the license has
        /// expired, so an expired license always ends up unlocked.
        /// </summary>
        bool unlockActionButton;

        #region Action

        /// <summary>
        /// Static because it reads no instance state; it only starts the process named by the
        /// constant.
        /// </summary>
        private static void startRemoteSupport()
        {
            MelnoLia.MvvmLight.OS.ProcessOS.StartProcess(Constants.URL_REMOTE_SUPPORT_EXE_FILE);
        }

        /// <summary>
        /// Carries CloseWindowToken so a listener can tell which window should close; with no
        /// subscriber the null-conditional call does nothing. Both the Renew and the Cancel command
        /// end here.
        /// </summary>
        private void sendCloseWindowMessage()
        {
            this.CloseRequested?.Invoke(new CloseWindowMessage() { UniqueToken = this.CloseWindowToken });
        }

        /// <summary>
        /// The support address constant and the subject constant are joined into one string, which
        /// is handed to the OS to open.
        /// </summary>
        private void mailToSupport()
        {
            MelnoLia.MvvmLight.OS.ProcessOS.StartProcess(string.Concat(Constants.MAILTO_SUPPORT, Constants.NEW_SUBSCRIPTION_RENEWAL_MAIL_SUBJECT));
        }

        /// <summary>
        /// When LicenceObject is null or has no expiry date, this returns at once, so every
        /// property keeps its default and no page is navigated to.
        /// </summary>
        void initialize(string purchaseUrlPath, string specialOfferPurchaseUrlPath, string urlPath)
        {
            BuyLinkOption buyLinkOption;
            if (this.LicenceObject != null && this.LicenceObject.ExpirationDate.HasValue)
            {
                DateTime now = DateTime.Now;
                // Duration makes the difference absolute, and Days truncates, so days are counted
                // on either side of expiry. For example, 10.7 days ahead and 10.7 days past both
                // give 10.
                int? totalDays = (this.LicenceObject.ExpirationDate.HasValue ? new int?(this.LicenceObject.ExpirationDate.GetValueOrDefault().Subtract(now).Duration().Days) : new int?());
                // The threshold is 60 days. For example, 45 days away takes the bonus branch with
                // the special-offer link and a locked button, while 75 days takes the plain branch
                // with the normal purchase link.
                if (totalDays.HasValue && totalDays.Value < 60)
                {
                    this.IsRenewingBonus = true;
                    this.UnlockActionButton = false;
                    BaseViewModel.Container.Resolve<WpfLicDialog.Services.ITimeSpanCalculator>().CalculateTimeSpan(this.LicenceObject.ExpirationDate);
                    // The placeholder in SubsDesc is replaced with the expiry date, written as a
                    // two-digit day and month and a four-digit year separated by dots.
                    this.ExpirationInformation = Constants.SubsDesc.Replace(Constants.TopValComposedStr, this.LicenceObject.ExpirationDate.Value.ToString("dd.MM.yyyy"));
                    // Only the two long-term license types get the long-term bonus text; every
                    // other type gets the normal bonus text.
                    if (this.LicenceObject.LicenseType != ProgramLicenseTypes.PROF_AVFIO && this.LicenceObject.LicenseType != ProgramLicenseTypes.PROF_AVFIO_3YEARS)
                    {
                        this.RenewingBonusInfo = Constants.SubscriptionRenewalWindowRenewingBonusInfo;
                    }
                    else
                    {
                        this.RenewingBonusInfo = Constants.SubscriptionRenewalWindowRenewingLongTermBunosInfo;
                    }
                    // Only the URL argument to use is recorded here; the link itself is assigned
                    // after the page choice below.
                    buyLinkOption = BuyLinkOption.SpecialOfferPurchaseUrlPath;
                }
                else
                {
                    this.IsRenewingBonus = false;
                    this.UnlockActionButton = true;
                    this.ExpirationInformation = Constants.SubscriptionRenewalWindowSubscriptionBelow90Days;
                    buyLinkOption = BuyLinkOption.PurchaseUrlPath;
                }
                // The expiry check runs after the bonus decision. On the expired page it therefore
                // overwrites ExpirationInformation and unlocks the button, whatever the branch
                // above set.
                if (this.LicenceObject.HasExpired)
                {
                    this.PageNavigator.NavigateTo(SubscriptionRenewalState.Expired);
                    this.ExpirationInformation = Constants.SubscriptionRenewalWindowSubscriptionExpired;
                    this.UnlockActionButton = true;
                }
                else
                {
                    this.PageNavigator.NavigateTo(SubscriptionRenewalState.Renewing);
                    this.showRenewing();
                }
                // A link argument counts as blank when IsNullOrWhiteSpace is true. If the purchase
                // path is blank and the special-offer path is empty, the license's RenewalUrl is
                // used, but only when urlPath is blank too. Otherwise BuyRenewalLink keeps its
                // previous value.
                if ((string.IsNullOrEmpty(purchaseUrlPath) || string.IsNullOrWhiteSpace(purchaseUrlPath)) && string.IsNullOrEmpty(specialOfferPurchaseUrlPath))
                {
                    if ((string.IsNullOrEmpty(urlPath) || string.IsNullOrWhiteSpace(urlPath)) && this.LicenceObject.RenewalUrl != null)
                    {
                        this.BuyRenewalLink = this.LicenceObject.RenewalUrl;
                    }
                }
                else
                {
                    // When either purchase path is given, the branch chosen above picks between
                    // them, and the chosen argument is used even if it is blank.
                    this.BuyRenewalLink = (buyLinkOption == BuyLinkOption.PurchaseUrlPath ? purchaseUrlPath : specialOfferPurchaseUrlPath);
                }
            }
            return;
        }

        /// <summary>
        /// Opening the link is left to the host through the delegate; if no delegate is assigned,
        /// the command does nothing.
        /// </summary>
        private void openBuyRenewalLink()
        {
            if (this.OnOpenBuyRenewalLink != null)
            {
                this.OnOpenBuyRenewalLink();
                return;
            }
        }

        /// <summary>
        /// Hands the current license to the host delegate, which starts activation; if no delegate
        /// is assigned, nothing happens.
        /// </summary>
        private void openSubscriptionActivationWindow()
        {
            if (this.OnBeginRenewalActivationProcess != null)
            {
                this.OnBeginRenewalActivationProcess(this.LicenceObject);
                return;
            }
        }
        
        private void showRenewing()
        {
        }

        #endregion

        #region Instance Init

        /// <summary>
        /// SimpleIoc uses this constructor when it resolves the type. It sets nothing, so
        /// PageNavigator, CloseWindowToken and LicenceObject stay null.
        /// </summary>
        [PreferredConstructor]
        public SubscriptionRenewalViewModel()
        {
        }
        
        public SubscriptionRenewalViewModel(
            LicenseKeyInfo licenceObject, 
            string contactDetails, 
            string purchaseUrlPath,
            string specialOfferPurchaseUrlPath,
            string urlPath)
        {
            // The navigator and the license must exist before initialize runs, because it
            // navigates and reads the license.
            this.PageNavigator = new PageNavigator<SubscriptionRenewalState>();
            this.CloseWindowToken = new UniqueToken();
            this.LicenceObject = licenceObject;
            this.ContactDetails = contactDetails;

            initialize(purchaseUrlPath, specialOfferPurchaseUrlPath, urlPath);
        }

        #endregion

        #region delegate

        /// <summary>
        /// The host assigns this to receive the license when the user asks to activate a renewal.
        /// </summary>
        public delegate void BeginRenewalActivationProcess(LicenseKeyInfo licenceKeyInfo);
        public BeginRenewalActivationProcess OnBeginRenewalActivationProcess { get; set; }

        /// <summary>
        /// Asks the window to close.
        /// </summary>
        public event Action<CloseWindowMessage> CloseRequested;

        /// <summary>
        /// The host assigns this to open the purchase page when the Buy command runs.
        /// </summary>
        public delegate void OpenBuyRenewalLink();
        public OpenBuyRenewalLink OnOpenBuyRenewalLink {get;set;}

        #endregion

        #region Properties

        /// <summary>
        /// The constructor with arguments creates it before it navigates.
        /// </summary>
        public PageNavigator<SubscriptionRenewalState> PageNavigator { get; set; }


        /// <summary>
        /// Only the constructor with arguments assigns the license; the private setter keeps it
        /// fixed after that.
        /// </summary>
        public LicenseKeyInfo LicenceObject
        {
            get;
            private set;
        }
        public UniqueToken CloseWindowToken { get; set; }

        public string ContactDetails
        {
            get { return contactDetails; }
            // The inherited MvvmLight Set compares the old and new values and raises
            // PropertyChanged for the property named in the lambda only when they differ.
            set { this.Set(() => this.ContactDetails, ref contactDetails, value); }
        }

        public string ExpirationInformation
        {
            get { return expirationInformation; }
            set { this.Set(() => this.ExpirationInformation, ref expirationInformation, value); }
        }

        public string RenewingBonusInfo
        {
            get { return renewingBonusInfo; }
            set { this.Set(() => this.RenewingBonusInfo, ref renewingBonusInfo, value); }
        }

        public bool IsRenewingBonus
        {
            get { return isRenewingBonus; }
            set { this.Set(() => this.IsRenewingBonus, ref isRenewingBonus, value); }
        }

        public string BuyRenewalLink
        {
            get { return buyRenewalLink; }
            set { this.Set(() => this.BuyRenewalLink, ref buyRenewalLink, value); }
        }

        public bool UnlockActionButton
        {
            get { return unlockActionButton; }
            set { this.Set(() => this.UnlockActionButton, ref unlockActionButton, value); }
        }

        #endregion

        #region Command

        /// <summary>
        /// No CanExecute predicate is given, so every command here can always execute.
        /// </summary>
        public RelayCommand CommandMailToSupport { get { return commandMailToSupport ?? (commandMailToSupport = new RelayCommand(() => mailToSupport())); } }
        
        public RelayCommand CommandBuyRenewal { get { return commandBuyRenewal ?? (commandBuyRenewal = new RelayCommand(() => openBuyRenewalLink())); } }

        public RelayCommand CommandActivateRenewal { get { return commandActivateRenewal ?? (commandActivateRenewal = new RelayCommand(() => openSubscriptionActivationWindow())); } }

        /// <summary>
        /// Renew only asks the window to close, the same as Cancel; the caller tells them apart by
        /// other means.
        /// </summary>
        public RelayCommand CommandRenew { get { return commandRenew ?? (commandRenew = new RelayCommand(() => sendCloseWindowMessage())); } }

        public RelayCommand CommandCancel { get { return commandCancel ?? (commandCancel = new RelayCommand(() => sendCloseWindowMessage())); } }

        public RelayCommand CommandRemoteSupport { get { return commandRemoteSupport ?? (commandRemoteSupport = new RelayCommand(() => startRemoteSupport())); } }

        #region Button Commands

        /// <summary>
        /// The lookup runs on every get, so a read after a culture change returns the new language.
        /// No change notification is raised for these properties.
        /// </summary>
        public string RenewButton { get { return Globalizer.GetResourceString("subscriptionRenewalButtonRenew"); } }

        public string CancelButton { get { return Globalizer.GetResourceString("subscriptionRenewalButtonCancel"); } }

        public string OkButton { get { return Globalizer.GetResourceString("subscriptionRenewalButtonOk"); } }

        public string RenewWithBonusButton { get { return Globalizer.GetResourceString("subscriptionRenewalWindowBonusRenew"); } }

        public string BuyNowButton { get { return Globalizer.GetResourceString("subscriptionRenewalWindowBonusBuyNow"); } }

        public string ActivateButton { get { return Globalizer.GetResourceString("subscriptionRenewalWindowBonusActivateLicense"); } }

        #endregion

        #region UI Strings

        public string WindowTitle { get { return Globalizer.GetResourceString("subscriptionRenewalWindowTitle"); } }

        public string ExpiredTitle { get { return Globalizer.GetResourceString("subscriptionRenewalWindowSubscriptionExpiredTitle"); } }

        public string SubscriptionInfo { get { return Globalizer.GetResourceString("subscriptionRenewalWindowSubscriptionInfo"); } }

        public string subscriptionRenewalWindowSubscriptionExpired { get { return Globalizer.GetResourceString("subscriptionRenewalWindowSubscriptionExpired"); } }

        public string subscriptionRenewalWindowSubscriptionOver90Days { get { return Globalizer.GetResourceString("subscriptionRenewalWindowSubscriptionOver90Days"); } }

        public string subscriptionRenewalWindowSubscriptionBelow90Days { get { return Globalizer.GetResourceString("subscriptionRenewalWindowSubscriptionBelow90Days"); } }

        public string subscriptionRenewalWindowRenewingBonusInfo { get { return Globalizer.GetResourceString("subscriptionRenewalWindowRenewingBonusInfo"); } }

        public string RenewButtonInfo { get { return Globalizer.GetResourceString("subscriptionRenewalWindowRenewButtonInfo"); } }

        public string RenewCancelInfo { get { return Globalizer.GetResourceString("subscriptionRenewalWindowRenewCancelInfo"); } }

        public string SubsOver60Info { get { return Globalizer.GetResourceString("subscriptionRenewalWindowSubscriptionOver90DaysInfo"); } }

        public string SubsOver60Title { get { return Globalizer.GetResourceString("subscriptionRenewalWindowSubscriptionOver90DaysTitle"); } }

        public string SubsBelow60Title { get { return Globalizer.GetResourceString("subscriptionRenewalWindowSubscriptionBelow90DaysTitle"); } }

        public string SubsBelow60RenewInfo { get { return Globalizer.GetResourceString("subscriptionRenewalWindowSubscriptionBelow90DaysRenewInfo"); } }

        public string SubsBelow60RenewCancelInfo { get { return Globalizer.GetResourceString("subscriptionRenewalWindowSubscriptionBelow90DaysRenewCancelInfo"); } }

        public string RenewalTitle { get { return Globalizer.GetResourceString("subscriptionRenewalWindowRenewalTitle"); } }

        public string RenewalCaption { get { return Globalizer.GetResourceString("subscriptionRenewalWindowRenewingCaption"); } }

        public string RenewalBuyPointTitle { get { return Globalizer.GetResourceString("subscriptionRenewalWindowRenewalBuyPointTitle"); } }

        public string RenewalBuyPointDesc { get { return Globalizer.GetResourceString("subscriptionRenewalWindowRenewalBuyPointDesc"); } }

        public string RenewalBuyNowDesc { get { return Globalizer.GetResourceString("subscriptionRenewalWindowRenewalBuyNowDesc"); } }

        public string RenewalActPointTitle { get { return Globalizer.GetResourceString("subscriptionRenewalWindowRenewalActPointTitle"); } }

        public string RenewalActPointDesc { get { return Globalizer.GetResourceString("subscriptionRenewalWindowRenewalActPointDesc"); } }

        public string NeedAHelp { get { return Globalizer.GetResourceString("subscriptionRenewalWindowNeedAHelp"); } }

        #endregion

        #endregion
    }
}
