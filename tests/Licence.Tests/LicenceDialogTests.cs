using System;
using System.Diagnostics;
using System.Threading;
using FentaLor;
using GalaSoft.MvvmLight.Messaging;
using MelnoLia.LicenseHandler;
using MelnoLia.MvvmLight.Messaging;
using WpfLicDialog.Model.Enums;
using WpfLicDialog.ViewModel;
using Xunit;

namespace Licence.Tests
{
    /// <summary>
    /// The licence checks and the licence dialogs' view models (no WPF type is loaded): every
    /// check refuses, and each dialog shows its refusal path.
    /// </summary>
    public class LicenceDialogTests
    {
        [Fact]
        public void LicenceCheck_RefusesAndTheLicenceServerGivesNoAnswer()
        {
            var licence = new pt322wfd28jsw29();

            Assert.False(licence.Check(out pt322wfd28jsw29.CheckResult result));
            Assert.Equal(pt322wfd28jsw29.EStatus.NotEnable, result.Status);
            Assert.Null(result.Licence);

            var answer = licence.verifyLicenceInfo.Execute("SERIAL");
            Assert.False(answer.CorrectCall);
            Assert.Null(answer.Data.LicenceInfo);
        }

        [Fact]
        public void Activation_IsRefusedAndEndsOnTheErrorPageWithAHelpLink()
        {
            var viewModel = new ActivationViewModel(new pt322wfd28jsw29());
            Assert.Equal(ActivationState.ActivateWelcome, viewModel.PageNavigator.CurrentPageKey);

            var raised = new System.Collections.Generic.List<string>();
            viewModel.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            viewModel.CommandActivateWelcomeNext.Execute(null);
            Assert.Equal(ActivationState.ActivateChoice, viewModel.PageNavigator.CurrentPageKey);
            Assert.Contains("IsError", raised);
            viewModel.ActivateChoiceIsUsingSerialNumber = true;
            viewModel.ActivateChoiceSerialNumber = "ABCD-EFGH";
            viewModel.CommandActivateChoiceNext.Execute(null);

            WaitFor(() => viewModel.PageNavigator.CurrentPageKey == ActivationState.Error && viewModel.PageNavigator.ErrorMessage != null);
            Assert.Equal("The licence code could not be created.", viewModel.PageNavigator.ErrorMessage);
            Assert.Single(viewModel.ErrorViewModel.ErrorViewModelCustomCommands);
            WaitFor(() => !viewModel.BusyProvider.IsBusy);
        }

        [Fact]
        public void Deactivation_ShowsTheRefusalClearsBusyAndReportsNoSuccess()
        {
            var viewModel = new DeactivationViewModel(new pt322wfd28jsw29());

            // Opening verifies the licence online; the server refuses.
            WaitFor(() => viewModel.ErrorViewModel.HasError);
            Assert.Contains("The licence was not found.", viewModel.ErrorViewModel.ErrorMessage);
            Assert.False(viewModel.BusyProvider.IsBusy);

            bool? reported = null;
            viewModel.OnDeactivationFinishedSuccessfuly = success => reported = success;
            CloseWindowMessage closed = null;
            var recipient = new object();
            Messenger.Default.Register<CloseWindowMessage>(recipient, viewModel.CloseWindowToken.Token, m => closed = m);

            viewModel.CommandDeactivateNow.Execute(null);
            WaitFor(() => viewModel.ErrorViewModel.ErrorMessage == "No licence information was found.");
            viewModel.CommandFinish.Execute(null);

            Assert.False(reported);
            Assert.NotNull(closed);
            Messenger.Default.Unregister(recipient);
        }

        [Fact]
        public void SubscriptionRenewal_ShowsTheExpiredPageAndClosesOnCancel()
        {
            var licence = new LicenseKeyInfo { ExpirationDate = DateTime.Now.AddDays(-10), HasExpired = true };
            var viewModel = new SubscriptionRenewalViewModel(licence, "support", null, null, null);

            Assert.Equal(SubscriptionRenewalState.Expired, viewModel.PageNavigator.CurrentPageKey);
            Assert.Equal("Your subscription has expired.", viewModel.ExpirationInformation);
            Assert.Equal("Subscription", viewModel.WindowTitle);

            CloseWindowMessage closed = null;
            viewModel.CloseRequested += m => closed = m;
            viewModel.CommandCancel.Execute(null);
            Assert.Same(viewModel.CloseWindowToken, closed.UniqueToken);
        }

        private static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 10000)
                Thread.Sleep(20);
            Assert.True(condition(), "condition not reached within 10 s");
        }
    }
}
