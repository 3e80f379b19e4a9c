/*
 * Reads templates from one SharePoint document library through the client object model and keeps
 * the connection settings for it. The five settings arrive from the settings view through the
 * presenter, from Configure's parameter dictionary, or from the binary settings stream, and every
 * setter that receives a new value calls ClearQuickTemplate. GetTemplates opens a ClientContext
 * for the site, lets AuthenticateContext attach credentials by AuthenticationMode, and turns each
 * file in the library's root folder into a FileTemplate that carries the same credentials.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Microsoft.SharePoint.Client;
using OutlookTemplates.Core;
using OutlookTemplates.Core.Settings;
using OutlookTemplates.Core.Templates;
using OutlookTemplates.Core.TemplatesManagers;

namespace OutlookTemplates.SharePoint.TemplatesManagers
{
    public class SharePointTemplatesManager:TemplatesManager
    {
        #region Fields

        private string _siteUrl;
        private string _listName;
        private string _username;
        private string _password;
        private AuthenticationMode _authenticationMode;

        #endregion

        #region Constructors

        public SharePointTemplatesManager(ITemplatesManagerSettings settings, string id) :
            base(settings, id)
        {

            // The default library name goes through the ListName setter, so its change from null
            // already calls ClearQuickTemplate during construction.
            ListName = "Shared Documents";
            
            Title = "SharePoint";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each setter returns early on an unchanged value, so assigning the same settings again,
        /// as ReadConfigurationSettings or the presenter's UpdateModel do, leaves the quick
        /// template alone; only a real change clears it.
        /// </summary>
        public string SiteUrl
        {
            get { return _siteUrl; }
            set
            {
                if (_siteUrl == value)
                    return;
                _siteUrl = value;
                ClearQuickTemplate();
            }
        }

        public string ListName
        {
            get { return _listName; }
            set
            {
                if (_listName == value)
                    return;
                _listName = value;
                ClearQuickTemplate();
            }
        }

        public string Username
        {
            get { return _username; }
            set
            {
                if (_username == value)
                    return;
                _username = value;
                ClearQuickTemplate();
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                if (_password == value)
                    return;
                _password = value;
                ClearQuickTemplate();
            }
        }

        public AuthenticationMode AuthenticationMode
        {
            get { return _authenticationMode; }
            set
            {
                if (_authenticationMode == value)
                    return;
                _authenticationMode = value;
                ClearQuickTemplate();
            }
        }

        #endregion



        #region Methods

        /// <summary>
        /// The documents of the library ListName on the site SiteUrl, fetched with this manager's
        /// credentials; with no site set, or one that can't be reached, none.
        /// </summary>
        protected override ICollection<Template> GetTemplates()
        {
            var templates = new List<Template>();
            Uri siteUri;
            // A null, empty or relative URL, such as a host name with no scheme, fails here and
            // yields an empty list instead of an exception.
            if (string.IsNullOrEmpty(SiteUrl) || !Uri.TryCreate(SiteUrl, UriKind.Absolute, out siteUri))
            {
                Logger.WarnFormat("Templates manager '{0}' has no valid site URL ('{1}').", Title, SiteUrl);
                return templates;
            }

            try
            {
                using (var clientContext = new ClientContext(siteUri))
                {
                    AuthenticateContext(clientContext);
                    // Only files directly in the library's root folder are requested, not those in
                    // subfolders, and nothing is fetched until ExecuteQuery sends the batched
                    // request.
                    var files = clientContext.Web.Lists.GetByTitle(ListName).RootFolder.Files;
                    clientContext.Load(files);
                    clientContext.ExecuteQuery();

                    string username;
                    string domain;
                    Username.ParseDomainAndUsername(out username, out domain);
                    // The server-relative URL replaces the site URI's path while scheme and host
                    // stay, and AbsoluteUri escapes characters: a file at /sites/a/Shared
                    // Documents/t.oft gets a Filename ending in /sites/a/Shared%20Documents/t.oft.
                    foreach (var file in files)
                    {
                        // The server-relative URL stays the same across restarts, so quick
                        // templates are found again by it.
                        templates.Add(new FileTemplate
                        {
                            Id = file.ServerRelativeUrl,
                            Title = file.Name,
                            Filename = new Uri(siteUri, file.ServerRelativeUrl).AbsoluteUri,
                            UserName = username,
                            Password = Password,
                            Domain = domain
                        });
                    }
                }
            }
            catch (Exception e) when (e is WebException || e is ClientRequestException)
            {
                // Only web and client-request failures are caught; a failing request leaves the
                // list empty, since it is filled only after ExecuteQuery returns, and any other
                // exception reaches the caller.
                Logger.Error(String.Format("Failed retrieving templates from SharePoint (SiteUrl: '{0}', ListName: '{1}')", SiteUrl, ListName), e);
            }

            return templates;
        }

        /// <summary>
        /// Default uses the process's default credentials, Network uses the split user name,
        /// password and domain, and FormAuthentication switches the context to forms sign-in. Any
        /// other value, such as an unknown number read back from saved settings, only logs an
        /// error, and GetTemplates still sends its query.
        /// </summary>
        private void AuthenticateContext(ClientContext clientContext)
        {
            string username;
            string domain;

            Username.ParseDomainAndUsername(out username, out domain);

            if (AuthenticationMode == AuthenticationMode.Default)
            {
                clientContext.Credentials = CredentialCache.DefaultCredentials;
                return;
            }

            if (AuthenticationMode == AuthenticationMode.Network)
            {

                clientContext.Credentials = new NetworkCredential(username, Password, domain);
                return;
            }

            if (AuthenticationMode == AuthenticationMode.FormAuthentication)
            {
                clientContext.AuthenticationMode = ClientAuthenticationMode.FormsAuthentication;
                clientContext.FormsAuthenticationLoginInfo = new FormsAuthenticationLoginInfo(Username, Password);
                return;
            }

            Logger.Error(String.Format("Error in Client Authentication"));
        }

        /// <summary>
        /// Only the SiteUrl and ListName keys are read; other keys are ignored and missing ones
        /// keep the current values, so credentials can't be set here.
        /// </summary>
        public override void Configure(IDictionary<string, string> parameters)
        {
            if (parameters == null)
                return;
            if (parameters.ContainsKey("SiteUrl"))
                SiteUrl = parameters["SiteUrl"];
            if (parameters.ContainsKey("ListName"))
                ListName = parameters["ListName"];
        }

        /// <summary>
        /// The field order here must match ReadConfigurationSettings exactly. The credentials are
        /// written too, so a site that needs them still offers its templates after a restore.
        /// BinaryWriter.Write throws on a null string, so SiteUrl must be set before saving.
        /// </summary>
        protected override void WriteConfigurationSettings(BinaryWriter writer)
        {
            writer.Write(Title);
            writer.Write(SiteUrl);
            writer.Write(ListName);
            writer.Write(Username);
            writer.Write(Password);
            writer.Write((int)AuthenticationMode);
        }

        /// <summary>
        /// The stored integer is cast to AuthenticationMode without a range check, so an unknown
        /// value reaches AuthenticateContext's error branch.
        /// </summary>
        protected override void ReadConfigurationSettings(BinaryReader reader)
        {
            Title = reader.ReadString();
            SiteUrl = reader.ReadString();
            ListName = reader.ReadString();
            Username = reader.ReadString();
            Password = reader.ReadString();
            AuthenticationMode = (AuthenticationMode)reader.ReadInt32();
        }


        #endregion
    }
}
