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
    /// <summary>
    /// Templates manager backed by a document library on a SharePoint site; holds the site, library
    /// and credential settings.
    /// </summary>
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

        /// <summary>
        /// ListName starts as "Shared Documents", so a library is always set even before Configure
        /// or saved settings run.
        /// </summary>
        public SharePointTemplatesManager(ITemplatesManagerSettings settings, string id) :
            base(settings, id)
        {

            ListName = "Shared Documents";
            
            Title = "SharePoint";
        }

        #endregion

        #region Properties

        public string SiteUrl
        {
            get { return _siteUrl; }
            set
            {
                // Each setter returns early on an unchanged value; any real change clears the
                // quick template so it is not kept across a different site, library or login.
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
        /// Sets the credentials on the client context from the stored settings; an unknown mode
        /// only logs an error and leaves the context's own defaults.
        /// </summary>
        private void AuthenticateContext(ClientContext clientContext)
        {
            var completeUsername = Username;
            string usernameT;
            string domainT;

            // The domain is split from the username first because Network mode passes it as a
            // separate NetworkCredential argument.
            completeUsername.ParseDomainAndUsername(out usernameT, out domainT);

            // Default mode uses the signed-in Windows user, so the entered username and password
            // play no part.
            if (AuthenticationMode == AuthenticationMode.Default)
            {
                clientContext.Credentials = CredentialCache.DefaultCredentials;
                return;
            }

            if (AuthenticationMode == AuthenticationMode.Network)
            {

                clientContext.Credentials = new NetworkCredential(usernameT, Password, domainT);
                return;
            }

            if (AuthenticationMode == AuthenticationMode.FormAuthentication)
            {
                // Forms mode is handed the whole Username, not the parsed part without the domain.
                clientContext.AuthenticationMode = ClientAuthenticationMode.FormsAuthentication;
                clientContext.FormsAuthenticationLoginInfo = new FormsAuthenticationLoginInfo(Username, Password);
                return;
            }

            Logger.Error(String.Format("Error in Client Authentication"));
        }

        /// <summary>
        /// A null dictionary is ignored, and missing keys keep the current values; only SiteUrl and
        /// ListName can be set this way.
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
        /// The field order here must match ReadConfigurationSettings exactly. Only Title, SiteUrl
        /// and ListName are written, so the username, password and authentication mode do not come
        /// back on a restore. BinaryWriter.Write throws on a null string, so SiteUrl must be set
        /// before saving.
        /// </summary>
        protected override void WriteConfigurationSettings(BinaryWriter writer)
        {
            writer.Write(Title);
            writer.Write(SiteUrl);
            writer.Write(ListName);
        }

        protected override void ReadConfigurationSettings(BinaryReader reader)
        {
            // Reads in the same order as WriteConfigurationSettings; going through the setters
            // clears the quick template when a value differs.
            Title = reader.ReadString();
            SiteUrl = reader.ReadString();
            ListName = reader.ReadString();
        }


        #endregion
    }
}
