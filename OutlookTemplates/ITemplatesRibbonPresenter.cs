namespace OutlookTemplates
{
    /// <summary>
    /// What the ribbon's buttons do; managers and templates are given by their indexes.
    /// </summary>
    public interface ITemplatesRibbonPresenter
    {
        void OnConfig();
        void OnTemplateClicked(int templatesManagerIndex, int templateIndex);
        void OnQuickTemplateClicked(int templatesManagerIndex, int quickTemplateIndex);
        void OnQuickTemplateSelected(int templatesManagerIndex, int templateIndex, bool isPressed);
    }
}
