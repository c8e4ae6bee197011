using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using NLog;
using MelnoLia.MvvmLight.Observable;
using System;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
#if COMMAND_SERVICE_REFERENCE
// The generated WCF service reference (CommandServiceClient, LicenseBindingCreator,
// EndpointAddressProvider, CallbackProxy) is not in the repository, and nothing calls the members
// that use it, so they stay out of the build (see README).
using System.ServiceModel;
using WpfLicDialog.Communication.CommandServiceReference;
#endif
using WpfLicDialog.Helpers;
using WpfLicDialog.Messaging;
using WpfLicDialog.Model;
using WpfLicDialog.Properties;
using MessageBox = System.Windows.MessageBox;

namespace WpfLicDialog.ViewModel
{
    /// <summary>
    /// Shared base for the licence dialog view models: holds the service client, the cancellation
    /// source and the core licence code.
    /// </summary>
    internal partial class BaseViewModel : DependencyViewModelBase
    {
        /// <summary>
        /// Activation codes must begin with this prefix followed by codeSeparator, so a valid code
        /// starts with "FJ-".
        /// </summary>
        internal const string evdeRixProgramPrefix = "FJ";
        internal const string codeSeparator = "-";

        /// <summary>
        /// Set while an activation runs; cancelActivation cancels it and clears it to null.
        /// </summary>
        internal CancellationTokenSource tokenSource;
        private string coreLicenceCode;

        internal static readonly Logger Logger = LogManager.GetLogger(
              MethodBase
                .GetCurrentMethod()
                .DeclaringType
                .FullName);

#if COMMAND_SERVICE_REFERENCE
        internal WpfLicDialog.Model.LicenceActivator licenceActivator;
#endif

        /// <summary>
        /// Raises change notification on every set, even when the value is unchanged.
        /// </summary>
        public string CoreLicenceCode
        {
            get { return coreLicenceCode; }
            set
            {
                coreLicenceCode = value;
                OnPropertyChanged(() => CoreLicenceCode);
            }
        }

#if COMMAND_SERVICE_REFERENCE
        internal CommandServiceClient client;

        /// <summary>
        /// Builds a duplex client: the InstanceContext wraps CallbackProxy so the service can call
        /// back into this dialog.
        /// </summary>
        internal void InitalizeLicenseServiceClient()
        {
            var endpointBinding = LicenseBindingCreator.Create();

            var endpointAddress = EndpointAddressProvider.Get();

            var callback = new CallbackProxy();

            var consoleCallback = new InstanceContext(callback);

            var serviceClient =
                new CommandServiceClient(
                    consoleCallback,
                    endpointBinding,
                    endpointAddress);

            // Replaces any earlier client without closing it; call Close first if one is already
            // open.
            client = serviceClient;
        }

        /// <summary>
        /// Exceptions from closing the channel, such as a faulted channel, are swallowed so closing
        /// the dialog never throws.
        /// </summary>
        internal void Close()
        { 
            if (client != null)
                try
                {
                    client.Close();
                }
                catch (Exception)
                { }
        }
#endif

        internal static void startRemoteSupport()
        {
            RemoteSupportHelper.OpenRemoteSupportGateway();
        }

        /// <summary>
        /// Returns true only for a non-empty code starting with "FJ-"; otherwise it broadcasts
        /// InvalidActivationCodeMessage and returns false. The check is case-sensitive.
        /// </summary>
        internal static bool validateCode(string code)
        {
            bool valid = false;
            if (String.IsNullOrEmpty(code))
                Messenger.Default.Send(new InvalidActivationCodeMessage());
            else
            if (code.StartsWith(evdeRixProgramPrefix + codeSeparator) == false)
                Messenger.Default.Send(new InvalidActivationCodeMessage());
            else
                valid = true;

            return valid;
        }

        /// <summary>
        /// Does nothing when no activation is running. Otherwise it cancels, clears the source and
        /// always hides the window, even if Cancel threw.
        /// </summary>
        internal void cancelActivation()
        {
            if (tokenSource != null)
            {
                try
                {
                    tokenSource.Cancel();
                    tokenSource = null;
                }
                catch (Exception)
                {
                }

                MessengerInstance
                .Send(new HideWindowMessage());
            }
        }
    }
}
