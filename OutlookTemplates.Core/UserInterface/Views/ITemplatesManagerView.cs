/*
 * View for a single templates manager: its title and id, a back-reference to its presenter, a
 * ShowMessage call with a caption, and an AfterDisplay hook.
 */
#region

using OutlookTemplates.Core.UserInterface.Presenters;

#endregion

namespace OutlookTemplates.Core.UserInterface.Views
{
    public interface ITemplatesManagerView
    {
        string Title { get; set; }
        string Id { get; set; }
        ITemplatesManagerPresenter Presenter { get; set; }
        void ShowMessage(string message, string caption);
        void AfterDisplay();
    }
}
