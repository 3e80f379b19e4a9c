using System.Threading.Tasks;
using OutlookTemplates.Core.UserInterface.Presenters;
using OutlookTemplates.SharePoint.TemplatesManagers;

namespace OutlookTemplates.SharePoint.UserInterface.Presenters
{
    public interface ISharePointTemplatesManagerPresenter : ITemplatesManagerPresenter<SharePointTemplatesManager>
    {
        /// <summary>
        /// Loads the document libraries of the site typed in the view.
        /// </summary>
        Task LoadSite();
    }
}
