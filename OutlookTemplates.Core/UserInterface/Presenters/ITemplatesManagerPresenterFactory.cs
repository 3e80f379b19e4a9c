/*
 * Builds the presenter for a given templates manager instance.
 */
using OutlookTemplates.Core.TemplatesManagers;

namespace OutlookTemplates.Core.UserInterface.Presenters
{
    public interface ITemplatesManagerPresenterFactory
    {
        ITemplatesManagerPresenter CreatTemplatesManagerPresenter(ITemplatesManager manager);
    }
}
