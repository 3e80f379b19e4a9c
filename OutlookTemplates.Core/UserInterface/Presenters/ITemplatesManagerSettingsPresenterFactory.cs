/*
 * Creates the settings presenter; the call takes no arguments.
 */
namespace OutlookTemplates.Core.UserInterface.Presenters
{
    public interface ITemplatesManagerSettingsPresenterFactory
    {
        ITemplatesManagerSettingsPresenter CreatTemplatesManagerSettingsPresenter();
    }
}
