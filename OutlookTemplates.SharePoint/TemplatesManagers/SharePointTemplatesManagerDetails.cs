/*
 * Describes the SharePoint manager for listing: a fixed display name, no icon, and a Type string
 * equal to the name the installer registers the manager under.
 */
using System.Drawing;
using OutlookTemplates.Core.TemplatesManagers;

namespace OutlookTemplates.SharePoint.TemplatesManagers
{
    public class SharePointTemplatesManagerDetails : ITemplatesManagerDetails
    {
        #region Implementation of ITemplatesManagerDetails

        public string Name { get { return "SharePoint"; } }

        public string Type
        {
            get { return typeof (SharePointTemplatesManager).Name; }
        }

        public Image Icon { get { return null; } }

        #endregion
    }
}
