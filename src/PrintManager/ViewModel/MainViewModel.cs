/*
 * Backs the main window. It builds one printer panel per configured printer, can scan for new
 * printers on a worker thread and save them to the settings, and stops or restarts each panel's
 * hot-folder watcher. At start-up it runs LicenceObj's licence check off the calling thread,
 * applies the result to the first stored licence in ConfDataSet.Setting and signals commEvent. It
 * then starts a CalrorexComminication refresh and, when the stored licence allows, a background
 * update-check registration. Window commands only change the bound CurWindowState, and the view
 * follows its change notification.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Psm;
using PrintManager.HelperClasses;
using PrintManager.Model;
using FentaLor;
using UpdateCheck;
using Settings = PrintManager.Properties.Settings;

namespace PrintManager.ViewModel
{
	/// <summary>
	/// This class contains properties that the main View can data bind to.
	/// <para>
	/// Use the <strong>mvvminpc</strong> snippet to add bindable properties to this ViewModel.
	/// </para>
	/// </summary>
	internal class MainViewModel : ViewModelBase
	{
        /// <summary>
        /// This logger is shared by every instance, and NLog shows the name passed here for these
        /// entries.
        /// </summary>
        protected static readonly NLog.Logger Logger = NLog.LogManager.GetLogger("MainViewModel");

		private RelayCommand cmdConfig;
		private RelayCommand cmdMax;
		private RelayCommand cmdMin;
		private RelayCommand cmdRes;
		private RelayCommand cmdClose;
		private RelayCommand cmdHelp;

        private RelayCommand onSmsActivateNow;
        private RelayCommand onSmsPurchase;

		private RelayCommand onDeactivateLicense;
		private RelayCommand onRefreshLicense;
        private AppIcons appIcon;
        /// <summary>
        /// Only SharedMainDirectory sets this field. InitalizeLicense may stop and clear it before
        /// a new one is started.
        /// </summary>
        private CalrorexComminication calrorex;
		private WindowState curWindowState;
        private bool isSmsDemoModeVisible;
        /// <summary>
        /// This stays false until InitalizeLicense has applied the licence result, so UpdateCheck
        /// does nothing when called earlier.
        /// </summary>
        private bool allowUpdateCheck;



        /// <summary>
        /// This flag makes OnDeactivateLicense a two-step command: the first run deactivates the
        /// licence and sets the flag, and the next run shuts the application down.
        /// </summary>
        private bool forceCloseApp;

        public pt322wfd28jsw29 LicenceObj;

        /// <summary>
        /// A fresh instance replaces this field at the start of every licence check, and
        /// licenseCheckAsyncResult signals it once the result has been applied.
        /// </summary>
        private CommunicationObject<LicenceCheck.Result> commEvent;

        /// <summary>
        /// Pairs a result value with an AutoResetEvent so one thread can wait for another to
        /// publish it. The event starts unsignalled. Each Set releases a single WaitOne and resets,
        /// and a Set with no waiter stays pending until the next WaitOne.
        /// </summary>
        public class CommunicationObject<T>
        {
            public T Result;

            private AutoResetEvent commEvent;

            public CommunicationObject()
            {
                commEvent = new AutoResetEvent(false);
            }

            /// <summary>
            /// Blocks the calling thread until CommunicationEventSet is called, so Result should
            /// only be read after this returns.
            /// </summary>
            public void CommunicationEventWaitOne()
            {
                commEvent.WaitOne();
            }

            /// <summary>
            /// Callers write Result before calling this, so the released waiter sees the value.
            /// </summary>
            public void CommunicationEventSet()
            {
                commEvent.Set();
            }
        }

        /// <summary>
        /// Initializes a new instance of the MainViewModel class.
        /// </summary>
        /// 
        public MainViewModel()
		{
			// In the designer nothing is loaded, so the view can be previewed without settings,
			// printers or a licence.
			if (IsInDesignMode)
				return;

			currentVersion = App.CurrentVersion.ToString();
			releaseDate = App.ReleaseDate.ToShortDateString();

			// The licence object is created before the first check reads it.
			LicenceObj = new pt322wfd28jsw29();
			// Panels are built before the licence check starts. InitalizeLicense is not awaited,
			// so the constructor returns while the check still runs.
			LoadPrinters();
			InitalizeLicense();
		}

        /// <summary>
        /// One printer panel per configured printer; each monitor is started by RestartWatchers or
        /// the panel's start command.
        /// </summary>
        public void LoadPrinters()
        {
            // Settings come from the running App instance, so Application.Current must be the App.
            foreach (PrinterCfg cfg in ((App)Application.Current).settings.PrintersCfg)
            {
                Printers.Add(new PrinterViewModel(cfg));
                // Only PSM printers raise the unknown-media event. The handler captures psmPrinter
                // so the report names the printer that raised it.
                if (cfg.PrinterSdk is PsmSdkPrinter psmPrinter)
                    psmPrinter.UnrecognizedMediaDetected += (sender, args) => reportUnrecognizedMedia(psmPrinter, args);
            }
            // Without a configured printer the panel that offers the scan is shown instead.
            if (Printers.Count == 0)
                Printers.Add(new NoPrinterViewModel());
        }

        /// <summary>
        /// Shows the unknown-paper report for media the printer does not know, when the settings
        /// ask for it.
        /// </summary>
        private static void reportUnrecognizedMedia(PsmSdkPrinter psmPrinter, UnrecognizedMediaEventArgs args)
        {
            var settings = ((App)Application.Current).settings;
            // The setting is read when the event fires, so changing it takes effect for the next
            // event without resubscribing.
            if (!settings.ShowUnknownPaperDialog)
                return;

            // The config is matched by printer name. When none matches, FirstOrDefault passes null
            // on to the window.
            UnknownEpsonPaperViewModel.ShowWindow(settings.PrintersCfg.FirstOrDefault(c => c.Name == psmPrinter.PrinterName), psmPrinter, args);
        }



        /// <summary>
        /// Discovers printers flagged as new on a worker thread. Back on the caller's context, it
        /// appends each one whose name is not configured yet to both the settings and Printers. For
        /// example, if two new printers are found and one name already exists in PrintersCfg, only
        /// the other is added, yet the settings are still saved because the found list was not
        /// empty.
        /// </summary>
        public async Task ScanForPrinters()
        {
			// Results are collected in a separate list so the worker thread never touches the
			// bound Printers collection.
			ObservableCollection<PrinterViewModel> tmpPrinters = new ObservableCollection<PrinterViewModel>();

			await Task.Run(() =>
			{

				MelnoLia.SDKPrinters.Printer[] printers = MelnoLia.SDKPrinters.Printer.GetAvailablePrinters();

				for (int i = 0; i < printers.Length; i++)
				{
					// Printers already known are not offered again; only those the SDK flags as
					// new become panels.
					if (printers[i].IsNewPrinter)
					{
						Printer tmpP = printers[i];

						PsmSdkPrinter psmPrinter = tmpP as PsmSdkPrinter;
						if (psmPrinter != null)
						{
							// Unlike the handler set in LoadPrinters, this one also logs the
							// printer name and media code, writing "--" when the code is null.
							psmPrinter.UnrecognizedMediaDetected += (sender, args) =>
							{
								Logger.Info($"Printer {psmPrinter.PrinterName} unrecognized media detected : ");
								Logger.Info(" Actual media code : {0} ", args.MediaCode ?? "--");
								reportUnrecognizedMedia(psmPrinter, args);
							};
						}
						
						// The configuration keeps the discovered printer (its status reaches the hot-folder
						// monitor), its driver's model and brand, and the settings it is saved with.
						PrinterCfg ncfg = new PrinterCfg { Name = tmpP.PrinterName, PhysicalName = tmpP.PrinterName, PrinterModel = tmpP.PrinterModel, PrinterBrand = tmpP.PrinterBrand, ConnectionType = tmpP.ConnectionType, PrinterSdk = tmpP, Parent = ((App)Application.Current).settings };
						PrinterViewModel pvm = new PrinterViewModel(ncfg);
						tmpPrinters.Add(pvm);
					}
				}
			});

			if (tmpPrinters.Count > 0)
			{
				for (int i = 0; i < tmpPrinters.Count; i++)
				{
					// Name is the duplicate key, so a second printer with the same name is skipped
					// and its panel discarded.
					if (((App)Application.Current).settings.PrintersCfg.Any(c => c.Name == tmpPrinters[i].PrinterCfg.Name))
						continue;

					((App)Application.Current).settings.PrintersCfg.Add(tmpPrinters[i].PrinterCfg);
					Printers.Add(tmpPrinters[i]);
				}

				// The printers found replace the no-printer panel.
				if (Printers.Count > 1 && Printers[0] is NoPrinterViewModel)
					Printers.RemoveAt(0);

				((App)Application.Current).settings.Save();
			}
		}

        /// <summary>
        /// With stopOnlyWatchers true, the panels stay in place and RestartWatchers can start them
        /// again. Otherwise the panels are cleared and the application shuts down.
        /// </summary>
        public void Stop(bool stopOnlyWatchers = false)
        {
            for (int i = 0; i < Printers.Count; i++)
            {
                // Watchers are stopped before the list is cleared, so no panel is dropped with its
                // watcher still running.
                Printers[i].StopWatcher();
            }

            if (!stopOnlyWatchers)
            {
                Printers.Clear();
                App.Current.Shutdown();
            }
        }

        public void RestartWatchers()
        {
            for (int i = 0; i < Printers.Count; i++)
            {
                // Each panel restarts from its own current config, so settings changed since the
                // last start are picked up.
                Printers[i].RestartWatcher(Printers[i].PrinterCfg);
            }
        }

        /// <summary>
        /// The collection is created once and never replaced. The view binds to this one instance
        /// and sees changes through its notifications.
        /// </summary>
        readonly ObservableCollection<PrinterViewModel> printers = new ObservableCollection<PrinterViewModel>();

        public ObservableCollection<PrinterViewModel> Printers
		{
			get
            {
                return printers;
			}
		}

        private string currentVersion;
        public WindowState CurWindowState
		{
			get
			{
				return curWindowState;
			}
			set
			{
				curWindowState = value;
				// The view binds the window state to this property, so this notification is what
				// actually moves the window.
				RaisePropertyChanged(nameof(CurWindowState));
			}
		}

        public string CurrentVersion
		{
			get
			{
                return currentVersion;
			}
		}

        private string releaseDate;
        public string ReleaseDate
		{
			get
			{
                return releaseDate;
			}
		}

        public string BaseProgramName
		{
			get
			{
                // Reads and writes go straight through to the stored settings, and these
                // properties raise no change notification of their own.
                return ConfDataSet.Setting.BaseProgramName;
			}
			set
			{
			    ConfDataSet.Setting.BaseProgramName = value;
            }
		}

		public string FullProgramName
		{
			get
            {
                return ConfDataSet.Setting.FullProgramName;
            }
            set
            {
                ConfDataSet.Setting.FullProgramName = value;
            }
        }

        public string ProgramPostfix
        {
            get
            {
                return ConfDataSet.Setting.ProgramPostfix;
            }
        }

        public string LicenseType
        {
            get
            {
                // Without a stored licence the program reports itself as Demo.
                if (ConfDataSet.Setting.Licenses == null || ConfDataSet.Setting.Licenses.Count == 0)
                    return "Demo";

                // Only the first stored licence counts. Enum.GetName returns null when Type holds
                // no defined LicType value.
                return Enum.GetName(typeof(LicType), ConfDataSet.Setting.Licenses[0].Type);
            }
        }

        public AppIcons AppIcon
		{
			get
            {
                return appIcon;
            }
		}

        /// <summary>
        /// hot folder monitor
        /// </summary>
        private HotFolderMonitor dryLabMonitor;

        public HotFolderMonitor DryLabMonitor
		{
			get { return dryLabMonitor; }
			set
            {
                dryLabMonitor = value;
            }
		}

		/// <summary>
		/// commEvent is replaced on the worker thread before Check runs. As a result,
		/// licenseCheckAsyncResult, which runs after the await, signals the instance belonging to
		/// this check.
		/// </summary>
		private Task<LicenceCheck.Result> licenseCheckAsync()
		{
			return Task.Run(() =>
			{
				commEvent = new CommunicationObject<LicenceCheck.Result>();
				LicenceObj.Check(out LicenceCheck.Result result);
				return result;
			});
		}

        /// <summary>
        /// Applies a licence check result to the first stored licence, then publishes a result
        /// through commEvent. Only NotEnable triggers a second Check. If that returns true, the new
        /// values are merged in, the settings are saved and the newer result is published. Every
        /// other path publishes the given result unchanged.
        /// </summary>
        private void licenseCheckAsyncResult(LicenceCheck.Result result)
        {
            switch (result.Status)
            {
                case LicenceCheck.EStatus.NotEnable:
                    {
                        if (LicenceObj.Check(out result))
                        {
                            switch (result.Licence.LicType)
                            {
                                case LicType.LEASED:
                                    {
                                        // An earlier expiration date from the check replaces a
                                        // later stored one, but a later checked date never extends
                                        // it.
                                        if (ConfDataSet.Setting.Licenses[0].ExpirationDate > result.Licence.ExpirationDate)
                                        {
                                            ConfDataSet.Setting.Licenses[0].ExpirationDate = result.Licence.ExpirationDate;
                                        }
                                        if (ConfDataSet.Setting.Licenses[0].WarnDate > result.Licence.WarnDate)
                                        {
                                            ConfDataSet.Setting.Licenses[0].WarnDate = result.Licence.WarnDate;
                                        }

                                        ConfDataSet.Setting.Licenses[0].WarnDate = result.Licence.WarnDate;
                                        break;
                                    }

                                case LicType.MEASURED:
                                case LicType.DOCUMENT:

                                    {
                                        // The count check guards Licenses[0]. With no stored
                                        // licence the merge is skipped, but the settings are still
                                        // saved.
                                        if (ConfDataSet.Setting.Licenses.Count > 0)
                                        {
                                            ConfDataSet.Setting.Licenses[0].DocumentsRemaining = result.Licence.DocumentsRemaining;

                                            // The warning appears only while some jobs remain and
                                            // the count is at or below WarnSmsCount. With
                                            // WarnSmsCount 5, a remaining count of 3 warns, while
                                            // 0 or 6 does not.
                                            if (ConfDataSet.Setting.Licenses[0].DocumentsRemaining > 0
                                                && ConfDataSet.Setting.Licenses[0].DocumentsRemaining <= ConfDataSet.Setting.Licenses[0].WarnSmsCount)
                                            {
                                                MessageBox.Show($"This Print Manager licence has permitted {ConfDataSet.Setting.Licenses[0].DocumentsRemaining} more SMS jobs.\n" +
                                                                "Please renew your licence via the 'Buy Now' link otherwise your license will expire and the Print Manager will be disabled!", "Information",
                                                MessageBoxButton.OK, MessageBoxImage.Warning);
                                            }
                                        }

                                        break;
                                    }
                            }

                            ConfDataSet.Setting.Save();

                            // The result published here comes from the second Check, not the one
                            // passed in.
                            commEvent.Result = result;
                            commEvent.CommunicationEventSet();

                            break;
                        }

                        commEvent.Result = result;
                        commEvent.CommunicationEventSet();
                        break;
                    }

                default:
                    {
                        commEvent.Result = result;
                        commEvent.CommunicationEventSet();
                        break;
                    }
            }
        }

        /// <summary>
        /// Creates a new CalrorexComminication and starts its auto refresh. Any earlier instance is
        /// replaced without being stopped here.
        /// </summary>
        public void SharedMainDirectory()
        {
            calrorex = new CalrorexComminication();
            calrorex.StartAutoRefresh();
        }

        public void UpdateCheck()
        {
            // Nothing happens until InitalizeLicense has run.
            if (!allowUpdateCheck)
            {
                return;
            }

            if (ConfDataSet.Setting != null)
            {
                // No update registration happens without a stored licence, or when no documents
                // remain, unless the licence is UNLIMITED.
                if (ConfDataSet.Setting.Licenses.Count == 0 || ConfDataSet.Setting.Licenses[0].DocumentsRemaining <= 0 && ConfDataSet.Setting.Licenses[0].Type != LicType.UNLIMITED)
                {
                    return;
                }
            }

            UpdateCheckClient updateCheckClient = null;
            try
            {
                updateCheckClient = new UpdateCheckClient();

                // The serial is fetched once and kept in the user settings. Later runs reuse the
                // stored value without another check.
                if (Settings.Default.UpdateCheckLiceceReg == string.Empty)
                {
                    LicenceObj.Check(out LicenceCheck.Result result);
                    // A NotEnable result leaves the setting unchanged, so the next run checks
                    // again.
                    if (result.Status != LicenceCheck.EStatus.NotEnable)
                    {
                        Settings.Default.UpdateCheckLiceceReg = result.Licence.SerialNumber;
                        Settings.Default.Save();
                    }
                }

                // Name comes from the licence settings, BaseAppName and Version come from this
                // assembly, and DateTime carries the release date formatted in the constructor.
                PrintManagerInfo pki = new PrintManagerInfo
                {
                    Name = ConfDataSet.Setting.FullProgramName,
                    BaseAppName = GetType().Assembly.GetName().Name,
                    Version = GetType().Assembly.GetName().Version.ToString(),
                    DateTime = ReleaseDate,
                    LicenceKey = Settings.Default.UpdateCheckLiceceReg

                };

                // Registration runs on a task that is started but not awaited, so the catch below
                // covers only the setup. An exception thrown by Register stays on the task.
                Task t = new Task(() =>
                {
                    updateCheckClient.Register(pki);
                });

                t.Start();
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        /// <summary>
        /// The order matters. The licence result is applied first. allowUpdateCheck is set before
        /// UpdateCheck runs, because UpdateCheck returns early while it is false.
        /// SharedMainDirectory starts a new CalrorexComminication after any earlier one has been
        /// stopped.
        /// </summary>
        public async Task InitalizeLicense()
        {
            // The check runs off the calling thread. The code after this await continues on the
            // caller's context, which is where the message boxes in licenseCheckAsyncResult are
            // shown.
            LicenceCheck.Result res = await licenseCheckAsync();

            licenseCheckAsyncResult(res);

            // An existing CalrorexComminication is stopped and dropped unless demo mode is visible or
            // the stored licence is UNLIMITED.
            if (calrorex != null && !isSmsDemoModeVisible && (ConfDataSet.Setting.Licenses.Count == 0 || ConfDataSet.Setting.Licenses[0].Type != LicType.UNLIMITED))
            {
                // On the first run calrorex is still null, because only SharedMainDirectory sets
                // it, so this branch matters only when InitalizeLicense runs again.
                calrorex.StopAutoRefresh();
                calrorex = null;
            }

            allowUpdateCheck = true;

            // A handler is added on every run, and any change to the printer table notifies
            // bindings of PrinterDescription.
            ConfDataSet.Printers.TableChanged += (sender, args) =>
            {
                RaisePropertyChanged("PrinterDescription");
            };

            SharedMainDirectory();

            UpdateCheck();
        }

        /// <summary>
        /// The setter raises no change notification. InitalizeLicense reads the value when deciding
        /// whether to stop the refresh.
        /// </summary>
        public bool IsSmsDemoModeVisible
		{
			get
			{
				return isSmsDemoModeVisible;
			}
			set
			{
				isSmsDemoModeVisible = value;
			}
		}

        /// <summary>
        /// Like the other commands, this one is created on first read and then returned from its
        /// cached field.
        /// </summary>
        public ICommand OnSmsActivateNow
		{
			get
			{
				if (onSmsActivateNow != null) return onSmsActivateNow;

				onSmsActivateNow = new RelayCommand(() =>
				{
					if (SimpleIoc.Default.IsRegistered<IDialogService>())
					{
						IDialogService ds = SimpleIoc.Default.GetInstance<IDialogService>();
					}
				});

				return onSmsActivateNow;
			}
        }

        public string Title =>
            "Print Manager";

		public ICommand CmdConfig
		{
			get
			{
				if (cmdConfig != null) return cmdConfig;

				// Opening the settings window is left to the subscribers of OnShowSettingsWindow;
				// with no subscriber, nothing happens.
				cmdConfig = new RelayCommand(() => OnShowSettingsWindow?.Invoke(this, EventArgs.Empty));
				return cmdConfig;
			}
		}

		public ICommand CmdMax
		{
			get
            {
                if (cmdMax != null) return cmdMax;

				// The toggle tests only for Maximized, so a minimized window also goes to
				// maximized.
				cmdMax = new RelayCommand(() =>
                {
                    // CmdMax and CmdRes both toggle between maximized and normal. Only the bound
                    // CurWindowState changes; the window follows its change notification.
                    if (CurWindowState != WindowState.Maximized)
                        MaximizeWindow();
                    else RestoreWindow();

                });

				return cmdMax;
            }
		}

		public ICommand CmdMin
		{
			get
			{
                if (cmdMin != null) return cmdMin;

				cmdMin = new RelayCommand(MinimizeWindow);
				return cmdMin;
            }
		}

		public ICommand CmdRes
		{
			get
			{
				if (cmdRes != null) return cmdRes;
				// This is the same toggle as CmdMax with the test written the other way round.
				cmdRes = new RelayCommand(() =>
				{
					if (CurWindowState == WindowState.Maximized)
						RestoreWindow();
					else MaximizeWindow();
				});
				return cmdRes;
			}
		}

        private void MaximizeWindow()
        {
            CurWindowState = WindowState.Maximized;
        }
        private void RestoreWindow()
        {
            CurWindowState = WindowState.Normal;
        }
        private void MinimizeWindow()
        {
            CurWindowState = WindowState.Minimized;
        }

		public ICommand CmdClose
		{
			get
			{
                if (cmdClose != null) return cmdClose;

                // Stop without arguments already requests shutdown. The second call passes exit
                // code 0.
                cmdClose = new RelayCommand(() =>
                {
                    Stop();
                    App.Current.Shutdown(0);
                });
                return cmdClose;

			}
        }

		public RelayCommand CmdHelp
		{
			get
			{
                if (cmdHelp != null) return cmdHelp;

                // The support page opens through the shell with the system's default handler.
                cmdHelp = new RelayCommand(() => Process.Start("http://www.vendor.example/support/"));

				return cmdHelp;
			}
        }

		public RelayCommand OnDeactivateLicense
		{
			get
			{
				if (onDeactivateLicense != null) return onDeactivateLicense;

                onDeactivateLicense = new RelayCommand(() =>
				{ 
					// On the second run the user has already been told to restart, so the
					// application closes.
					if (forceCloseApp)
					{
						Application.Current.Shutdown(0);
                        return;
					}

					if (ConfDataSet.Setting.Licenses.Count > 0)
					{
						// Zero documents and the minimum date mark the stored licence as spent.
						// The settings are saved even when no licence exists.
						ConfDataSet.Setting.Licenses[0].DocumentsRemaining = 0;
						ConfDataSet.Setting.Licenses[0].ExpirationDate = DateTime.MinValue;
					}
					ConfDataSet.Setting.Save();

					// The bound licence label is refreshed before the restart prompt appears.
					RaisePropertyChanged("LicenseType");

					MessageBox.Show("It is necessary to restart the program.", "Psm", MessageBoxButton.OK, MessageBoxImage.Exclamation);
					forceCloseApp = true;
				});

				return onDeactivateLicense;
			}
		}

		public RelayCommand OnRefreshLicense
		{
			get
			{
				// Re-runs the licence check on demand and reports the outcome. The remaining count
				// is copied only when the check is enabled, but the settings are saved either way.
				// The final message tests UNLIMITED first, then shows the stored expiration date
				// for an enabled check, and otherwise shows the exhausted text.
				return onRefreshLicense ?? (onRefreshLicense = new RelayCommand(() =>
				{
                    LicenceObj.Check(out LicenceCheck.Result result);
					if (result.Status != LicenceCheck.EStatus.NotEnable)
					{
                        // An enabled check expects a first stored licence to exist.
                        ConfDataSet.Setting.Licenses[0].DocumentsRemaining = result.Licence.DocumentsRemaining;

                        // This uses the same threshold as licenseCheckAsyncResult. With
                        // WarnSmsCount 10 and 4 documents left, the warning shows along with the
                        // stored expiration date.
                        if (ConfDataSet.Setting.Licenses[0].DocumentsRemaining > 0
                            && ConfDataSet.Setting.Licenses[0].DocumentsRemaining <= ConfDataSet.Setting.Licenses[0].WarnSmsCount)
                        {
                            MessageBox.Show(string.Format("This software licence has permitted {0} more print jobs." +
                                  "\nIf you want to extend your licence please click on the 'Buy Now' link below." +
                                  "\nOtherwise, your programme will expire on {1} and terminate.", ConfDataSet.Setting.Licenses[0].DocumentsRemaining,
                                  ConfDataSet.Setting.Licenses[0].ExpirationDate.ToString("d")), "Information",
                                  MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
					}

					ConfDataSet.Setting.Save();

					RaisePropertyChanged("LicenseType");

                    // The null test lets the UNLIMITED branch be evaluated when the result carries
                    // no licence object.
                    MessageBox.Show((result.Licence != null && result.Licence.LicType == LicType.UNLIMITED) ? "Your license never expires." :
                                    result.Status != LicenceCheck.EStatus.NotEnable ? $"Your license will expire on {ConfDataSet.Setting.Licenses[0].ExpirationDate:D}." :
                                      "Your license has been exhausted and the program will be disabled after restart.", "Information",
                                      MessageBoxButton.OK, MessageBoxImage.Information);
                }));
			}
		}


        public event EventHandler OnCloseRequest;
        /// <summary>
        /// CmdConfig raises this event with this view model as sender.
        /// </summary>
        public event EventHandler OnShowSettingsWindow;

        public string SharedDirectoryDescriptionString { get; }
    }
}
