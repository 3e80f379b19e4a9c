/*
 * Shows the current license holder and expiry in the license view and activates the product
 * against a remote registration service. Activate collects the username and serial from the view,
 * sends them with user and computer hashes in an asynchronous register call, and returns straight
 * away. ActivationCompleted then receives the reply, hands its data to the license manager,
 * refreshes the displayed details and always tells the view that activation has finished.
 */
using System;
using OutlookTemplates.Core.UserInterface.Presenters.License;
using OutlookTemplates.Core.UserInterface.Views.License;
using Castle.Core.Logging;
using OutlookTemplates.Core;
using OutlookTemplates.Registration;
using Shared.Licensing.Client;
using Shared.Licensing.Client.Exceptions;

namespace OutlookTemplates.UserInterface.Presenters.License {
    public class LicensePresenter : ILicensePresenter {
        private readonly ILicenseView _view;
        private readonly ILicenseManager _licenseManager;

        public ILogger Logger { get; set; } = NullLogger.Instance;

        public LicensePresenter(ILicenseView view, ILicenseManager licenseManager) {
            _view = view;
            _licenseManager = licenseManager;
            _view.SetPresenter(this);
            ShowLicenseDetails();
        }

        /// <summary>
        /// A null expiration date is shown as '(Expired)'. On a licensing failure the view is left
        /// unchanged and only the log records the error.
        /// </summary>
        private void ShowLicenseDetails()
        {
            try
            {
                string username = _licenseManager.GetUsername();
                DateTime? expirationDate = _licenseManager.GetExpirationDate();
                string expirationDateStr = expirationDate.HasValue
                    ? expirationDate.Value.ToShortDateString()
                    : "(Expired)";
                _view.UpdateLicenseView(username, expirationDateStr);
                
            }
            catch (LicensingException e)
            {
                Logger.Error("Failed retrieving license details", e);
            }
        }

        /// <summary>
        /// Returns true once the register call has started, not when activation succeeds. If
        /// building the request or starting the call throws, it returns false and
        /// ActivationCompleted never runs, so FinishedActivation is not reached on that path.
        /// </summary>
        public bool Activate()
        {
            string username = _view.Username;
            string serial = _view.Serial;

            try
            {
                Logger.InfoFormat("Activating product with username '{0}'", username);
                RegistrationDetails registrationDetails = new RegistrationDetails
                {
                    UserHash = IdentificationsProvider.GetUserHash(),
                    ComputerHash = IdentificationsProvider.GetComputerHash(),
                    Product = Constants.License_ProductName,
                    ProductVersion = Constants.License_ProductVersion,
                    RegistrationDate = DateTime.UtcNow,
                    Username = username,
                    Serial = serial
                };

                // The client is passed as the async state so the callback can call EndRegister on
                // the same instance.
                RegistrationServiceClient client = new RegistrationServiceClient();
                client.Endpoint.Address = new System.ServiceModel.EndpointAddress(Properties.Settings.Default.RegistrationServiceUrl);
                IAsyncResult iAsyncResult = client.BeginRegister(registrationDetails,
                    ActivationCompleted, client);

                return iAsyncResult != null;
            }
            catch(Exception e)
            {
                Logger.Error(string.Format("Failed activating product with username '{0}'", username), e);
                return false;
            }
        }

        /// <summary>
        /// The finally block reaches FinishedActivation on every path, including the early returns.
        /// Exceptions other than the two caught types still propagate after it runs.
        /// </summary>
        public void ActivationCompleted(IAsyncResult result)
        {
            try
            {
                var client = result.AsyncState as RegistrationServiceClient;
                if (client == null)
                {
                    _view.ShowMessage("Error getting response from Activation server.");
                    return;
                }

                Response response = client.EndRegister(result);

                Logger.InfoFormat("Activation completed: {0}", response.Message);

                if (response.Status != ResponseStatusType.Success)
                {
                    _view.ShowError("Failed to activate product: " + response.Message);
                    return;
                }

                Logger.Info("Updating license");
                // The license is processed before ShowLicenseDetails so that the refreshed view
                // shows the new license.
                _licenseManager.ProcessLicense(response.Data);

                ShowLicenseDetails();

                _view.ShowMessage("License updated!");
            }
            catch (LicensingException e)
            {
                Logger.Error("Failed updating license", e);
                _view.ShowMessage("Error updating license: " + e.Message);
            }
            catch(System.ServiceModel.EndpointNotFoundException e)
            {
                Logger.Error("Failed activating license", e);
                _view.ShowMessage("Error activating license: " + e.Message);
            }
            finally
            {
                _view.FinishedActivation();
            }
        }

        public ILicenseView View => _view;
    }
}
