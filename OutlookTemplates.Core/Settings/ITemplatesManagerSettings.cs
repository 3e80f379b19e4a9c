/*
 * Exposes one read-write integer, the number of quick templates.
 */
#region

using OutlookTemplates.Core.TemplatesManagers;

#endregion

namespace OutlookTemplates.Core.Settings
{
    public interface ITemplatesManagerSettings
    {
        int NumberOfQuickTemplates { get; set; }
    }
}
