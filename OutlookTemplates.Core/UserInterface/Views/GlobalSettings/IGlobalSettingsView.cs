/*
 * View contract for global settings. It shows the quick-template count and its maximum, and lists
 * the available manager kinds through ITemplatesManagerDetails. It also hosts or drops each
 * manager's ITemplatesManagerView, and AllowAddTemplatesManager switches whether managers can be
 * added.
 */
using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.Core.UserInterface.Presenters.GlobalSettings;

namespace OutlookTemplates.Core.UserInterface.Views.GlobalSettings
{
    public interface IGlobalSettingsView
    {
        void SetPresenter(IGlobalSettingsPresenter presenter);
        int NumberOfQuickTemplates { get; set; }
        int MaxNumberOfQuickTemplates { get; set; }

        void AddTemplatesManagerDetails(ITemplatesManagerDetails details);
        void AddTemplatesManager(ITemplatesManagerView view);
        void RemoveTemplatesManager(ITemplatesManagerView view);
        bool AllowAddTemplatesManager { get; set; }

    }
}
