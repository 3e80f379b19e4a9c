/*
 * Connects the SharePoint settings view to a SharePointTemplatesManager model. SetViewState copies
 * the model's settings into the view and UpdateModel copies the edited values back, casting View
 * to the SharePoint view interface for the extra fields. LoadSite works only from the values
 * currently in the view, so a user can list a site's libraries before saving: on a task it signs
 * in by the view's authentication mode and hands the visible libraries to the view, while any
 * failure resets the view's list state and shows a message.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Castle.Core.Logging;
using Microsoft.SharePoint.Client;
using OutlookTemplates.Core;
using OutlookTemplates.Core.Templates;
using OutlookTemplates.Core.UserInterface.Presenters;
using OutlookTemplates.Core.UserInterface.Views;
using OutlookTemplates.SharePoint.TemplatesManagers;
using OutlookTemplates.SharePoint.UserInterface.Views;
using AuthenticationMode = OutlookTemplates.SharePoint.TemplatesManagers.AuthenticationMode;

namespace OutlookTemplates.SharePoint.UserInterface.Presenters
{
    public class SharePointTemplatesManagerPresenter : TemplatesManagerPresenterBase<SharePointTemplatesManager>,
                                                       ISharePointTemplatesManagerPresenter
    {

        /// <summary>
        /// Starts as the no-op NullLogger, so LoadSite can log even when no logger has been
        /// assigned through the Logger property.
        /// </summary>
        private ILogger _logger = NullLogger.Instance;


        public SharePointTemplatesManagerPresenter(ISharePointTemplatesManagerView view)
            : base(view)
        {
        }

        #region Overrides

        /// <summary>
        /// The view receives the model's Id, but UpdateModel never copies an Id back, so the Id
        /// stays owned by the model.
        /// </summary>
        public override void SetViewState()
        {
            View.Id = Model.Id;
            View.Title = Model.Title;
            ((ISharePointTemplatesManagerView)View).SiteUrl = Model.SiteUrl;
            ((ISharePointTemplatesManagerView)View).ListName = Model.ListName;
            ((ISharePointTemplatesManagerView)View).Username = Model.Username;
            ((ISharePointTemplatesManagerView)View).Password = Model.Password;
            ((ISharePointTemplatesManagerView)View).AuthenticationMode = Model.AuthenticationMode;
        }

        /// <summary>
        /// Each value goes through the model's setters, which clear the model's quick template only
        /// for values that actually changed.
        /// </summary>
        public override void UpdateModel()
        {
            Model.Title = View.Title;
            Model.SiteUrl = ((ISharePointTemplatesManagerView)View).SiteUrl;
            Model.ListName = ((ISharePointTemplatesManagerView)View).ListName;
            Model.Username = ((ISharePointTemplatesManagerView)View).Username;
            Model.Password = ((ISharePointTemplatesManagerView)View).Password;
            Model.AuthenticationMode = ((ISharePointTemplatesManagerView)View).AuthenticationMode;
        }


        /// <summary>
        /// Every exception from the lookup is caught inside the task, so callers learn of a failure
        /// through the view rather than through the returned task.
        /// </summary>
        public Task LoadSite()
        {

            return Task.Factory.StartNew(() =>
                                             {

                                                 try
                                                 {
                                                     // The URL comes from the view, not the model, so
                                                     // this checks what the user typed before it is
                                                     // saved.
                                                     string siteUrl = ((ISharePointTemplatesManagerView)View).SiteUrl;
                                                     // An empty or relative URL only logs a warning and
                                                     // returns, without touching the view's state or
                                                     // showing a message.
                                                     if (string.IsNullOrEmpty(siteUrl))
                                                     {
                                                         Logger.Warn("SiteURL was not set.");
                                                         return;
                                                     }
                                                     Uri webUrl;
                                                     if (!Uri.TryCreate(siteUrl, UriKind.Absolute, out webUrl))
                                                     {
                                                         Logger.WarnFormat("SiteUrl '{0}' is not a valid Url.", siteUrl);
                                                         return;
                                                     }

                                                     using (var clientContext = new ClientContext(webUrl))
                                                     {
                                                         // Credentials also come from the view's current
                                                         // fields, through this class's own
                                                         // AuthenticateContext.
                                                         AuthenticateContext(clientContext);

                                                         Logger.Info(String.Format("SharepointPresenter : generate list start"));
                                                         ListCollection lists = clientContext.Web.Lists;
                                                         // The filter is sent with the query, so only lists
                                                         // whose BaseTemplate is 101 and that are not hidden
                                                         // come back; result stays empty until ExecuteQuery
                                                         // runs.
                                                         var result =
                                                             clientContext.LoadQuery(
                                                                 lists.Where(l => l.BaseTemplate == 101 && !l.Hidden));

                                                         // A failure here skips UpadteLists and goes to the
                                                         // matching catch block below.
                                                         clientContext.ExecuteQuery();
                                                         Logger.Info(String.Format("SharepointPresenter : generate list succeeded"));
                                                         ((ISharePointTemplatesManagerView)View).UpadteLists(result);
                                                         Logger.Info(String.Format("SharepointPresenter : list view enabled"));
                                                     }
                                                 }
                                                 catch (ClientRequestException cre)
                                                 {
                                                     ((ISharePointTemplatesManagerView)View).UrlLoaded = false;
                                                     ((ISharePointTemplatesManagerView)View).ListVisibility();

                                                     // Each handler sets UrlLoaded to false and calls
                                                     // ListVisibility before logging, then shows the
                                                     // error in a message with the caption "Error".
                                                     Logger.Error(String.Format("SharepointPresenter : ClientRequestException : Failed retrieving lists from SharePoint (SiteUrl: '{0}'): '{1}'", ((ISharePointTemplatesManagerView)View).SiteUrl, cre), cre);
                                                     View.ShowMessage(cre.Message, "Error");
                                                 }
                                                 catch (WebException we)
                                                 {
                                                     ((ISharePointTemplatesManagerView)View).UrlLoaded = false;
                                                     ((ISharePointTemplatesManagerView)View).ListVisibility();

                                                     // The exception is logged twice over: formatted into
                                                     // the text and passed as the logged exception.
                                                     Logger.Error(String.Format("SharepointPresenter : WebException : Failed retrieving lists from SharePoint (SiteUrl: '{0}'): '{1}'", ((ISharePointTemplatesManagerView)View).SiteUrl, we), we);

                                                     // HTTP 404 says the site was not found; other web
                                                     // errors, such as rejected credentials, show their own
                                                     // message.
                                                     if (we.Status == WebExceptionStatus.ProtocolError && we.Response is HttpWebResponse && ((HttpWebResponse)we.Response).StatusCode == HttpStatusCode.NotFound)
                                                     {
                                                         View.ShowMessage("Selected site was not found.", "Error");
                                                     }
                                                     else
                                                     {
                                                         View.ShowMessage(we.Message, "Error");
                                                     }
                                                 }
                                                 catch (Exception e)
                                                 {
                                                     // Any other exception, such as an error on the server,
                                                     // also resets the view and shows its message.
                                                     ((ISharePointTemplatesManagerView)View).UrlLoaded = false;
                                                     ((ISharePointTemplatesManagerView)View).ListVisibility();

                                                     // This general handler must stay last: C# rejects a
                                                     // catch for a derived exception after one for its
                                                     // base type, and the 404 handling above depends on
                                                     // WebException being caught first.
                                                     Logger.Error(String.Format("SharepointPresenter : Exception : Failed retrieving lists from SharePoint (SiteUrl: '{0}'): '{1}'", ((ISharePointTemplatesManagerView)View).SiteUrl, e), e);
                                                     View.ShowMessage(e.Message, "Error");
                                                 }
                                             });
        }

        /// <summary>
        /// Reads mode, user name and password from the view, so unsaved input can be tried; forms
        /// sign-in here gets the user name without its domain part.
        /// </summary>
        private void AuthenticateContext(ClientContext clientContext)
        {
            AuthenticationMode authMode = ((ISharePointTemplatesManagerView)View).AuthenticationMode;
            var completeUsername = ((ISharePointTemplatesManagerView)View).Username;
            string password = ((ISharePointTemplatesManagerView)View).Password;
            string username;
            string domain;

            // The split runs for every mode, though Default uses neither part.
            completeUsername.ParseDomainAndUsername(out username, out domain);

            if (authMode == AuthenticationMode.Default)
            {
                clientContext.Credentials = CredentialCache.DefaultCredentials;
                return;
            }

            if (authMode == AuthenticationMode.Network)
            {

                clientContext.Credentials = new NetworkCredential(username, password, domain);
                return;
            }

            if (authMode == AuthenticationMode.FormAuthentication)
            {
                clientContext.AuthenticationMode = ClientAuthenticationMode.FormsAuthentication;
                clientContext.FormsAuthenticationLoginInfo = new FormsAuthenticationLoginInfo(username, password);
                return;
            }

            // An unrecognised mode only logs; the context keeps its own credentials and LoadSite
            // still sends the query.
            Logger.Error(String.Format("SharepointPresenter : Error in Client Authentication"));
        }


        public ILogger Logger
        {
            get { return _logger; }
            set { _logger = value; }
        }



        #endregion
    }
}
