namespace OutlookTemplates
{
    /// <summary>
    /// The ribbon as its presenter sees it.
    /// </summary>
    public interface ITemplatesRibbonView
    {
        void SetPresenter(ITemplatesRibbonPresenter presenter);
        void ShowError(string message);
    }
}
