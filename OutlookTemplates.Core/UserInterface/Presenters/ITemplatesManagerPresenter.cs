/*
 * Pairs one ITemplatesManager model with an ITemplatesManagerView. TemplatesManagerPresenterBase
 * implements its Model explicitly.
 */
#region

using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.Core.UserInterface.Views;

#endregion

namespace OutlookTemplates.Core.UserInterface.Presenters
{
    public interface ITemplatesManagerPresenter
    {
        void SetViewState();
        void UpdateModel();
        ITemplatesManager Model { get; set; }
        ITemplatesManagerView View { get; }
    }
}
