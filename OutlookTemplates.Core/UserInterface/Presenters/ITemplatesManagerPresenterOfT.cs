#region

using OutlookTemplates.Core.TemplatesManagers;

#endregion

namespace OutlookTemplates.Core.UserInterface.Presenters
{
    /// <summary>
    /// Presenter of one manager type; the container finds it by the manager's type.
    /// </summary>
    public interface ITemplatesManagerPresenter<TModel> : ITemplatesManagerPresenter
        where TModel : ITemplatesManager
    {
        new TModel Model { get; set; }
    }
}
