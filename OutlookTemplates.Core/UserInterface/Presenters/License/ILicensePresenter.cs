/*
 * License presenter contract that exposes its ILicenseView and an Activate call returning a bool.
 */
#region

using OutlookTemplates.Core.UserInterface.Views.License;

#endregion

namespace OutlookTemplates.Core.UserInterface.Presenters.License
{
    public interface ILicensePresenter
    {
        bool Activate();
        ILicenseView View { get; }
    }
}
