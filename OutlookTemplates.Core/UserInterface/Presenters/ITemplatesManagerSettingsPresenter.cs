/*
 * Presents a TemplatesManagerSettings model through an ITemplatesManagerSettingsView. Show returns
 * a bool result to its caller.
 */
#region

using OutlookTemplates.Core.Settings;
using OutlookTemplates.Core.UserInterface.Views;

#endregion

namespace OutlookTemplates.Core.UserInterface.Presenters
{
    public interface ITemplatesManagerSettingsPresenter
    {
        ITemplatesManagerSettingsView View { get; }
        TemplatesManagerSettings Model { get; set; }
        bool Show();
    }
}
