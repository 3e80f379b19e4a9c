/*
 * License view contract. It supplies the entered username and serial, and shows errors, messages,
 * a license name with its expiry date, and a finished-activation state.
 */
#region

using OutlookTemplates.Core.UserInterface.Presenters.License;

#endregion

namespace OutlookTemplates.Core.UserInterface.Views.License
{
    public interface ILicenseView
    {
        void SetPresenter(ILicensePresenter presenter);
        void ShowError(string message);
        void ShowMessage(string message);
        void FinishedActivation();
        void UpdateLicenseView(string licenseName, string expDate);
        string Username { get; }
        string Serial { get; }
    }
}
