/*
 * Gives the app one logger, one shared SelfUpdateObj slot and read-only views of the
 * AutoUpdateEnabled and AutoSubsCheckEnabled settings. Both settings are read from the
 * DefaultApplicationSettings singleton on every access rather than cached.
 */
using PrintManager.Properties;
using PrintManager.ViewModel;
using NLog;
using MelnoLia.Settings;
using System.Net.NetworkInformation;
using System.Windows;
using PrintManager.Model.Environment;
using System.ServiceProcess;
using MelnoLia.WPF.UserWindows;
using MelnoLia.WPF.AppConfigTools;
using System.Windows.Interactivity;
using System.Windows.Media.Animation;
using MelnoLia.Settings.SettingsComponent;

namespace PrintManager.HelperClasses
{
    internal static class AppUpdate
    {
        #region Properties

        /// <summary>
        /// Named by the full type name, so logging rules can target this class alone.
        /// </summary>
        public static readonly Logger Logger = LogManager.GetLogger(typeof(AppUpdate).FullName);

        /// <summary>
        /// Public mutable static field with no initializer, so it is null until some code assigns
        /// it.
        /// </summary>
        public static SelfUpdateObj SelfUpdate;

        private static string getActualizationUrl(string licCode)
        {
            return null;
        }


        public static void CheckForUpdatesAsync(string shopId, SelfUpdateObj.CheckActualizationFinish callback)
        {
        }

        public static void SetAutoUpdateAndSubsSetting(bool allowElevatePrivilages, bool autoUpdateEnabled, bool autoSubsCheckEnabled)
        {
        }

        public static bool IsAutoUpdateEnabled
        {
            get { return DefaultApplicationSettings.Instance.AutoUpdateEnabled; }
        }

        public static bool IsAutoSubsCheckEnabled
        {
            get { return DefaultApplicationSettings.Instance.AutoSubsCheckEnabled; }
        }

        public static void OpenUpdater()
        {
        }

        #endregion
    }
}
