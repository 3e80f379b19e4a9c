using System.Collections.Generic;
using Microsoft.SharePoint.Client;
using OutlookTemplates.Core.UserInterface.Views;
using OutlookTemplates.SharePoint.TemplatesManagers;

namespace OutlookTemplates.SharePoint.UserInterface.Views
{
    public interface ISharePointTemplatesManagerView : ITemplatesManagerView
    {
        string SiteUrl { get; set; }
        string ListName { get; set; }
        string Username { get; set; }
        string Password { get; set; }
        AuthenticationMode AuthenticationMode { get; set; }

        /// <summary>
        /// True once the site's libraries were loaded into the library choice.
        /// </summary>
        bool UrlLoaded { get; set; }

        /// <summary>
        /// Shows the library choice while UrlLoaded, else a plain field for the library name.
        /// </summary>
        void ListVisibility();
        void UpadteLists(IEnumerable<List> lists);
    }
}
