/*
 * Settings dialog view contract. It receives the license and global-settings sub-presenters and
 * shows modally against an owner, returning a WinForms DialogResult. It hosts manager views as
 * they are added or removed.
 */
#region

using System.Windows.Forms;
using OutlookTemplates.Core.UserInterface.Presenters.GlobalSettings;
using OutlookTemplates.Core.UserInterface.Presenters.License;

#endregion

namespace OutlookTemplates.Core.UserInterface.Views
{
    public interface ITemplatesManagerSettingsView
    {
        void SetSubPresenters(ILicensePresenter licensePresenter, IGlobalSettingsPresenter globalSettingsPresenter);
        DialogResult ShowDialog(object owner);
        void AddView(ITemplatesManagerView view);
        void RemoveView(ITemplatesManagerView view);
    }
}
