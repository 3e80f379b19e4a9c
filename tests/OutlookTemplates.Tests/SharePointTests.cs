/*
 * Tests the SharePoint templates manager and its presenter against a local site that requires a
 * user name. The Manager helper builds a configured manager, and the tests read its Templates or
 * pass it to a presenter. The presenter tests use a View subclass that records messages instead of
 * showing them.
 */
using System.Linq;
using System.Windows.Forms;
using OutlookTemplates.Core.Templates;
using OutlookTemplates.Core.UserInterface.Views;
using OutlookTemplates.SharePoint.TemplatesManagers;
using OutlookTemplates.SharePoint.UserInterface.Presenters;
using OutlookTemplates.SharePoint.UserInterface.Views;
using Xunit;

namespace OutlookTemplates.Tests
{
    /// <summary>
    /// The SharePoint source against the site stand-in, here one that asks for a user name.
    /// </summary>
    public class SharePointTests : System.IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets its own site, and Dispose
        /// stops it afterwards.
        /// </summary>
        private readonly SharePointSite.Site _site = new SharePointSite.Site(Host.SampleFolder, 18092, "alice", "secret");

        public void Dispose()
        {
            _site.Dispose();
        }

        /// <summary>
        /// The real view, with its messages kept instead of shown.
        /// </summary>
        private class View : SharePointTemplatesManagerView, ISharePointTemplatesManagerView, ITemplatesManagerView
        {
            public string Message { get; private set; }

            /// <summary>
            /// Hides the base method; calls through the interfaces listed again on View reach this
            /// one and store the text.
            /// </summary>
            public new void ShowMessage(string message, string caption)
            {
                Message = message;
            }
        }

        private static SharePointTemplatesManager Manager(string siteUrl, AuthenticationMode mode, string username, string password)
        {
            // The object initializer sets the connection settings after construction.
            return new SharePointTemplatesManager(null, "SharePoint")
            {
                SiteUrl = siteUrl, AuthenticationMode = mode, Username = username, Password = password
            };
        }

        [Fact]
        public void TemplatesAreTheLibraryDocumentsWithTheManagerCredentials()
        {
            // Cast throws if any template is not a FileTemplate, so this also checks the type.
            var templates = Manager(_site.Url, AuthenticationMode.Network, @"CORP\alice", "secret").Templates.Cast<FileTemplate>().ToList();

            var welcome = templates.Single(t => t.Title == "Welcome.docx");
            Assert.Equal(3, templates.Count);
            Assert.Equal("/Shared Documents/Welcome.docx", welcome.Id);
            // Filename is the site URL plus the escaped library path ("Shared%20Documents"), while
            // Id keeps the unescaped server-relative path.
            Assert.Equal(_site.Url + "Shared%20Documents/Welcome.docx", welcome.Filename);
            // A domain-qualified user name is split: the part before the backslash becomes Domain,
            // and UserName keeps the rest.
            Assert.Equal(new[] { "alice", "secret", "CORP" }, new[] { welcome.UserName, welcome.Password, welcome.Domain });

            // Form authentication with a bare user name lists the same three documents.
            Assert.Equal(3, Manager(_site.Url, AuthenticationMode.FormAuthentication, "alice", "secret").Templates.Count);
        }

        [Fact]
        public void NoTemplatesWithWrongCredentialsOrWithoutASite()
        {
            // Bad input yields an empty list rather than an exception: a wrong password, empty
            // credentials in Default mode, an unknown site path, or no URL.
            Assert.Empty(Manager(_site.Url, AuthenticationMode.Network, "alice", "wrong").Templates);
            Assert.Empty(Manager(_site.Url, AuthenticationMode.Default, "", "").Templates);
            Assert.Empty(Manager(_site.Url + "missing/", AuthenticationMode.Network, "alice", "secret").Templates);
            Assert.Empty(Manager(null, AuthenticationMode.Network, "alice", "secret").Templates);
        }

        [Fact]
        public void LoadSiteFillsTheLibraryChoice()
        {
            var view = new View();
            var presenter = new SharePointTemplatesManagerPresenter(view) { Model = Manager(_site.Url, AuthenticationMode.Network, "alice", "secret") };
            presenter.SetViewState();

            presenter.LoadSite().Wait();

            Assert.True(view.UrlLoaded);
            var libraries = Dialogs.Find<ComboBox>(view, "comboBoxLists");
            Assert.Equal(new object[] { "Shared Documents" }, libraries.Items.Cast<object>());
            Assert.Equal("Shared Documents", view.ListName);
            Assert.Null(view.Message);
        }

        [Fact]
        public void LoadSiteOfAMissingSiteSaysSo()
        {
            var view = new View();
            var presenter = new SharePointTemplatesManagerPresenter(view) { Model = Manager(_site.Url + "missing/", AuthenticationMode.Network, "alice", "secret") };
            presenter.SetViewState();
            // This is set true in advance so the later assertion shows that a failed load clears
            // it.
            view.UrlLoaded = true;

            presenter.LoadSite().Wait();

            Assert.False(view.UrlLoaded);
            Assert.Equal("Selected site was not found.", view.Message);
        }
    }
}
