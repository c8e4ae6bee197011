using System;
using NLog;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using MelnoLia.Wpf;
using PrintManager.View;
using System.Runtime.ExceptionServices;
using PrintManager.Core;

namespace PrintManager
{
    internal class App : Application
    {
        public static readonly Logger AppLogger = LogManager.GetLogger("AppLogger");

        public static bool FirstRunAfterUpdate = false;
        public static string PreviousRunVersion = string.Empty;

        private static Mutex _instanceMutex;

        private bool _contentLoaded;

        /// <summary>
        /// The main settings with the configured printers; set by ApplicationControler.PrepareCfgDb.
        /// </summary>
        public Model.Settings settings;

        public static string AppVersion => CurrentVersion.ToString();

        public static string DesktopPath { get; } = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        protected override async void OnStartup(StartupEventArgs e)
        {
            // One instance at a time: a second start only tells that the program already runs.
            _instanceMutex = new Mutex(true, "PrintManager", out bool createdNew);
            if (!createdNew)
            {
                MyMessageBox.ShowWarningOkNoSound(AlreadyRunningString);
                Shutdown();
                return;
            }

            Exit -= Application_Exit;
            Exit += Application_Exit;

            var sw = System.Diagnostics.Stopwatch.StartNew();

            base.OnStartup(e);

            this.initializeApp();

            AppLogger.Debug($"Folder SettingPath {ProgramSettingsManager.SettingsFolder}");
            await Task.Delay(100);            

            SplashView splash = new SplashView();
            splash.Show();

            AppDomain.CurrentDomain.UnhandledException += (sender, eventArgs) => AppLogger.Error((Exception) eventArgs.ExceptionObject, "Exception");

            var tsk = Task.Factory.StartNew(() =>
            {
                AppLogger.Debug($"Initialization Tsk started in {sw.ElapsedMilliseconds} ms. from App Start");
                // prepare config and database
                ApplicationControler.Instance.PrepareCfgDb();
            }
            ).ContinueWith((_) =>
            {
                // Without a configuration the program can't go on.
                if (_.Exception != null)
                {
                    AppLogger.Error(_.Exception, "Preparing the configuration failed");
                    return;
                }

                Task.Factory.StartNew(AutoUpdateManager.DeleteNewSetupFileFromModel).ContinueWith((__) =>
                {
                    AutoUpdateManager.CheckForUpdatesAtStartupAsync();
                });

                // Start pipeservice with notifications                
                WcfPipeServerNotifier.Instance.StartPipeService();
            });

            await tsk;

            if (settings == null)
            {
                splash.Close();
                Shutdown(1);
                return;
            }

            AppLogger.Debug($"Tsk afer continue with in {sw.ElapsedMilliseconds} ms. from App Start");

            // Create mainWindow
            MainWindow mainWindow = new MainWindow();

            try
            {
                AppLogger.Debug("-----------------------PrintManager finished initializing-------------------", "Initialize");
                AppLogger.Debug($"Initialization total time to run {sw.ElapsedMilliseconds} ms.", "Initialize");

                mainWindow.Show();
                mainWindow.Activate();

                // The splash closes once the main window shows; the main window then ends the program.
                MainWindow = mainWindow;
                splash.Close();
            }
            catch (Exception ex)
            {
                AppLogger.Error(ex);
            }
        }

        private void CurrentDomain_FirstChanceException(object sender, FirstChanceExceptionEventArgs e)
        {
        }

        /// <summary>
        /// Development
        /// </summary>
        public static void disableTraceLogger()
        {
        }

        /// <summary>
        /// Development
        /// </summary>
        public static void enableTraceLogger()
        {
        }

        public static Version CurrentVersion { get; } = WpfHelper.GetApplicationVersion();
        public static string ApplicationPath { get; } = WpfHelper.GetApplicationExecutablePath();
        public static string InstallationPath { get; } = Path.Combine(ApplicationPath.Substring(0,3), "PrintMgr");

        public static DateTime ReleaseDate
        {
            get
            {
                return new DateTime(2019, 6, 7);
            }
        }

        public static string SystemUICultureName
        {
            get;
            private set;
        }

        public static string AlreadyRunningString
        {
            get { return $"Application PrintManager is already running. PrintManager is an application that is usually run at startup and there is no need to start it agian.{Constants.NEW_PARAGRAPH} If you want to start a new instance of the application, cancel this dialog and close the existing instance. Then start new instance of PrintManager."; }
        }

        private void initializeApp()
        {
            if (PrintManager.Properties.Settings.Default.PrintingSpeedTest == true)
            {
                var err = $"Printing speed testing enabled. No content will be printed.{Constants.NEW_PARAGRAPH} You can do that in Tools - Settings.";
                MyMessageBox.ShowWarningOkNoSound(err);
            }
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            //Called when your application's shut down.
            AutoUpdateManager.CloseAutoUpdateMinApp();
            WcfPipeServerNotifier.Instance.CloseNotificationService();

            AppLogger.Info("Application is closed - exiting - closing AutoUpdateMon");
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded == true)
                return;
            _contentLoaded = true;
            System.Uri resourceLocater = default(System.Uri);
            resourceLocater = new System.Uri("/PrintManager;component/app.xaml", System.UriKind.Relative);

            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.STAThreadAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
