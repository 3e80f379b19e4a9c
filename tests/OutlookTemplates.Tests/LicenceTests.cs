using System;
using System.Threading;
using System.Windows.Forms;
using OutlookTemplates.Core.License.ExpirationNotifier;
using OutlookTemplates.Core.UserInterface.Views.License;
using OutlookTemplates.UserInterface.Presenters.License;
using OutlookTemplates.UserInterface.Views.License;
using Shared.Licensing.Client;
using Xunit;

namespace OutlookTemplates.Tests
{
    /// <summary>
    /// Activation against the registration service stand-in, and the licence reminder.
    /// </summary>
    public class LicenceTests
    {
        /// <summary>
        /// The real About page, with its messages kept instead of shown.
        /// </summary>
        private class View : LicenseView, ILicenseView
        {
            /// <summary>
            /// Set when activation reports it has finished, which may happen on another thread, so
            /// the test can block on it.
            /// </summary>
            public readonly ManualResetEvent Finished = new ManualResetEvent(false);
            public string Message { get; private set; }

            /// <summary>
            /// These methods hide LicenseView's own; since the class lists ILicenseView again,
            /// calls made through the interface reach these, while calls typed as LicenseView still
            /// reach the originals.
            /// </summary>
            public new void ShowError(string message)
            {
                Message = message;
            }

            public new void ShowMessage(string message)
            {
                Message = message;
            }

            public new void FinishedActivation()
            {
                Finished.Set();
            }
        }

        [Fact]
        public void ActivationIsRefusedByTheRegistrationService()
        {
            using (var service = new RegistrationService.Service(18090))
            {
                Properties.Settings.Default["RegistrationServiceUrl"] = service.Url;
                var view = new View();
                var presenter = new LicensePresenter(view, new LicenseManager());
                Dialogs.Find<TextBox>(view, "textBoxUsername").Text = "alice";
                Dialogs.Find<TextBox>(view, "textBoxSerial").Text = "ABC-123";

                // Activate answers true before the outcome is known; the refusal arrives through
                // FinishedActivation, waited for up to 30 seconds.
                Assert.True(presenter.Activate());
                Assert.True(view.Finished.WaitOne(TimeSpan.FromSeconds(30)));

                // The presenter puts its own prefix before the service's message, which echoes the
                // serial typed above.
                Assert.Equal("Failed to activate product: Serial 'ABC-123' is not valid.", view.Message);
                // A refusal leaves the licence name at Unlicensed.
                Assert.Equal("Unlicensed", Dialogs.Find<Label>(view, "labelLicenseName").Text);
            }
        }

        [Fact]
        public void ActivateIsEnabledOnlyWithUserNameAndSerial()
        {
            var view = new LicenseView();
            var activate = Dialogs.Find<Button>(view, "buttonActivate");
            // Activate needs both fields filled; a user name of only spaces counts as empty.
            Assert.False(activate.Enabled);
            Dialogs.Find<TextBox>(view, "textBoxUsername").Text = "alice";
            Assert.False(activate.Enabled);
            Dialogs.Find<TextBox>(view, "textBoxSerial").Text = "ABC-123";
            Assert.True(activate.Enabled);
            Dialogs.Find<TextBox>(view, "textBoxUsername").Text = " ";
            Assert.False(activate.Enabled);
        }

        private static string Reminder(ILicenseManager licence)
        {
            // Stays null when no reminder box is shown, which is how a valid licence shows in the
            // result.
            string message = null;
            // Notify runs inside Handle, so the reminder's label is read and the box closed while
            // it is shown.
            Dialogs.Handle<BuyBowMessageBox>(box =>
            {
                message = Dialogs.Find<Label>(box, "label1").Text;
                box.Close();
            }, new SmartExpirationNotifier { LicenseManager = licence }.Notify);
            return message;
        }

        [Fact]
        public void ReminderWithoutALicenceOrWithAnExpiredOne()
        {
            // A new LicenseManager has no licence loaded; an expiry one day past gives the expired
            // text; one a day ahead shows no box at all.
            Assert.StartsWith("License was not loaded. ", Reminder(new LicenseManager()));
            Assert.StartsWith("License expired. ", Reminder(new FakeLicence { Loaded = true, Expiration = DateTime.UtcNow.AddDays(-1) }));
            Assert.Null(Reminder(new FakeLicence { Loaded = true, Expiration = DateTime.UtcNow.AddDays(1) }));
        }

        [Fact]
        public void ContinueIsEnabledAfterFiveSeconds()
        {
            bool? early = null;
            bool? late = null;
            Dialogs.Handle<BuyBowMessageBox>(box =>
            {
                // early is read as soon as the box appears.
                var continueButton = Dialogs.Find<Button>(box, "buttonContinue");
                early = continueButton.Enabled;
                // 5500 ms is half a second past the five-second wait; a Forms timer ticks on the
                // UI thread, which the modal dialog keeps pumping, so the check runs while the box
                // is still shown.
                var wait = new System.Windows.Forms.Timer { Interval = 5500 };
                wait.Tick += (sender, e) =>
                {
                    wait.Stop();
                    late = continueButton.Enabled;
                    // Enabled is read before the click, so late holds the state Continue had just
                    // before it was pressed.
                    continueButton.PerformClick();
                };
                wait.Start();
            }, () => new BuyBowMessageBox("License was not loaded").ShowDialog());

            Assert.False(early);
            Assert.True(late);
        }
    }
}
