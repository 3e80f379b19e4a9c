using System.Linq;
using System.Windows.Forms;
using Outlook;
using OutlookTemplates.Core.Settings;
using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.SharePoint.TemplatesManagers;
using OutlookTemplates.SharePoint.UserInterface.Views;
using OutlookTemplates.UserInterface.Presenters.GlobalSettings;
using OutlookTemplates.UserInterface.Views;
using OutlookTemplates.UserInterface.Views.GlobalSettings;
using Xunit;

namespace OutlookTemplates.Tests
{
    /// <summary>
    /// The global settings and SharePoint source pages of the settings dialog.
    /// </summary>
    public class SettingsPagesTests
    {
        [Fact]
        public void AddsASharePointManagerUpToTheProvidersLimit()
        {
            // No saved managers, so the add-in starts with an empty list and Add is available.
            Host.ClearSettings();
            Ribbon ribbon;
            Host.Start(out ribbon);

            Dialogs.Handle<ConfigurationWindow>(window =>
            {
                var add = Dialogs.Find<Button>(window, "buttonAdd");
                Assert.Equal("SharePoint", Dialogs.Find<ComboBox>(window, "comboBoxTemplatesManagerTypes").Text);
                Assert.True(add.Enabled);
                add.PerformClick();
                // After one manager Add turns off, so the limit in force here is a single manager.
                Assert.False(add.Enabled);

                var node = Dialogs.Find<TreeView>(window, "treeViewOptions").Nodes["nodeTemplatesManagers"].Nodes.Cast<TreeNode>().Single();
                var view = (SharePointTemplatesManagerView)node.Tag;
                // The list box and the tree node hold the same view object.
                Assert.Equal(new object[] { view }, Dialogs.Find<ListBox>(window, "listBoxTemplatesManagers").Items.Cast<object>());
                view.Title = "Company templates";
                view.SiteUrl = Host.SiteUrl;
                view.ListName = "Shared Documents";
                Dialogs.Find<Button>(window, "buttonOK").PerformClick();
            }, () => ribbon.Call(ribbon.Find("ButtonConfigure"), "onAction"));

            var manager = ThisAddIn.TemplatesManagerSettings.Single();
            // The first manager of a type takes the type name as its id.
            Assert.Equal("SharePoint", manager.Id);
            Assert.Equal(3, manager.Templates.Count);
            Assert.Equal("Company templates", ribbon.Label(ribbon.Find("GroupTemplatesManager0")));
        }

        private class SharePointManagers : ITemplatesManagerFactory
        {
            /// <summary>
            /// typeName is ignored and every manager gets null settings, which is enough for the
            /// page to add them.
            /// </summary>
            public ITemplatesManager CreatTemplatesManager(string typeName, string id)
            {
                return new SharePointTemplatesManager(null, id);
            }
        }

        [Fact]
        public void SecondManagerOfATypeGetsAUniqueIdAndTheQuickCountItsLicenceLimit()
        {
            // Two providers allow two Adds; a quick maximum of 5 becomes the page's upper bound.
            var licence = new FakeLicence { MaxNumQuick = 5, MaxNumProviders = 2 };
            var view = new GlobalSettingsView();
            var presenter = new GlobalSettingsPresenter(view, new SharePointManagers(),
                new ITemplatesManagerDetails[] { new SharePointTemplatesManagerDetails() }, licence);
            presenter.Model = new TemplatesManagerSettings(null, licence);
            Assert.True(view.AllowAddTemplatesManager);
            Assert.Equal(5, view.MaxNumberOfQuickTemplates);

            Dialogs.Find<Button>(view, "buttonAdd").PerformClick();
            Dialogs.Find<Button>(view, "buttonAdd").PerformClick();
            // The second manager of the same type gets a 1 appended to keep its id unique.
            Assert.Equal(new[] { "SharePoint", "SharePoint1" }, presenter.Model.Select(m => m.Id));

            view.NumberOfQuickTemplates = 4;
            // UpdateModel copies the page's values into the model; 4 is within the limit of 5, so
            // it is kept as is.
            presenter.UpdateModel();
            Assert.Equal(4, presenter.Model.NumberOfQuickTemplates);
        }
    }
}
