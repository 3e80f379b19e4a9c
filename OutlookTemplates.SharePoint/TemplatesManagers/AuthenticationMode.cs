namespace OutlookTemplates.SharePoint.TemplatesManagers
{
    /// <summary>
    /// How a SharePoint manager signs in to its site.
    /// </summary>
    public enum AuthenticationMode
    {
        Default,
        Network,
        FormAuthentication
    }
}
