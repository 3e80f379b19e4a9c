using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Castle.MicroKernel;
using Castle.Windsor;
using Outlook;
using OutlookTemplates.Core.License.ExpirationNotifier;
using OutlookTemplates.Core.TemplateInserter;
using OutlookTemplates.Core.Templates;
using OutlookTemplates.SharePoint.UserInterface.Views;
using OutlookTemplates.UserInterface.Views;
using Xunit;

namespace OutlookTemplates.Tests
{
    /// <summary>
    /// The jobs of the add-in as a person does them in the Outlook stand-in's compose window.
    /// </summary>
    public class AddInTests
    {
        /// <summary>
        /// Both fields are set again by tests that restart the host, so the checks after a restart
        /// go to the new add-in and its ribbon.
        /// </summary>
        private OutlookApplication _outlook;
        private Ribbon _ribbon;

        /// <summary>
        /// xUnit makes a new instance for every test, so this runs before each one and every test
        /// starts from the same saved manager and an empty message.
        /// </summary>
        public AddInTests()
        {
            // Must come before Host.Start so the add-in reads this manager, titled Company
            // templates, at start-up.
            Host.SaveSharePointManager();
            _outlook = Host.Start(out _ribbon);
        }

        private XElement Control(string id, XElement menu = null)
        {
            return _ribbon.Find(id, menu);
        }

        private XElement MenuItem(string menuId, string label)
        {
            // Asks the ribbon for the dynamic menu's content, as the compose window does when the
            // menu opens, and picks the one entry with that label; Single fails the test if the
            // label is missing or appears twice.
            return _ribbon.Content(Control(menuId)).Elements().Single(e => (string)e.Attribute("label") == label);
        }

        /// <summary>
        /// Clicks the control; the licence reminder that comes first is closed.
        /// </summary>
        private int Click(XElement control, params object[] more)
        {
            // more goes to the callback after the control, as a toggle button's pressed state
            // does; the result is how many reminder boxes came up, each closed at once so the
            // click can finish.
            return Dialogs.Handle<BuyBowMessageBox>(box => box.Close(), () => _ribbon.Call(control, "onAction", more)).Count;
        }

        [Fact]
        public void StartsWithSavedSettingsAndHandsOutlookTheRibbon()
        {
            // The add-in Outlook loaded is the one Globals exposes, and it holds the ribbon
            // Outlook handed it.
            Assert.Same(_outlook.AddIn, Globals.ThisAddIn);
            Assert.Equal("Company templates", ThisAddIn.TemplatesManagerSettings.Single().Title);
            Assert.Same(_ribbon, ThisAddIn.Ribbon);
        }

        [Fact]
        public void RibbonOnlyInComposeWindowsOfUnsentMail()
        {
            // Office asks an add-in for its ribbon through RequestService with this interface's
            // GUID, then calls GetCustomUI with each window's ribbon id: the compose window gets
            // XML, the read window gets nothing.
            var extensibility = (Microsoft.Office.Core.IRibbonExtensibility)_outlook.AddIn.RequestService(typeof(Microsoft.Office.Core.IRibbonExtensibility).GUID);
            Assert.NotEmpty(extensibility.GetCustomUI("Microsoft.Outlook.Response.Compose"));
            Assert.Empty(extensibility.GetCustomUI("Microsoft.Outlook.Mail.Read"));

            var tab = Control("TabOutlookTemplates");
            Assert.True(_ribbon.Visible(tab));
            // Visibility is worked out again on each call, so marking the open mail sent hides the
            // tab without a restart.
            _outlook.Inspector.Mail.Sent = true;
            Assert.False(_ribbon.Visible(tab));
            // A ribbon whose context is a bare object, rather than this inspector, also hides the
            // tab.
            Assert.False(new Ribbon(extensibility, extensibility.GetCustomUI("Microsoft.Outlook.Mail.Compose"), new object()).Visible(tab));
        }

        [Fact]
        public void OneGroupPerTemplatesManager()
        {
            // With one saved manager only group 0 is shown, carrying its title; no quick template
            // is picked yet, so the placeholder shows instead of the first quick button.
            Assert.True(_ribbon.Visible(Control("GroupTemplatesManager0")));
            Assert.Equal("Company templates", _ribbon.Label(Control("GroupTemplatesManager0")));
            Assert.False(_ribbon.Visible(Control("GroupTemplatesManager1")));
            Assert.True(_ribbon.Visible(Control("NoQuickTemplates0")));
            Assert.False(_ribbon.Visible(Control("QuickTemplate_0_0")));
        }

        [Fact]
        public void InsertsTemplateFromAllTemplatesMenuAtTheCursor()
        {
            var body = _outlook.Inspector.Editor.Body;
            body.Text = "Dear team, ";
            // The cursor is put after the greeting, so the template must land there and not at the
            // start.
            body.SelectionStart = body.Text.Length;

            // One reminder box comes up with the insertion.
            Assert.Equal(1, Click(MenuItem("MoreMenu0", "Meeting follow-up.docx")));

            Assert.StartsWith("Dear team, Hi all,", body.Text);
            Assert.Contains("Thanks for joining the meeting today.", body.Text);

            // A document gone from the library since it was listed is reported as an error.
            var gone = (FileTemplate)ThisAddIn.TemplatesManagerSettings[0].GetTemplate(0);
            // Appending to Filename points the template at a file that does not exist, while its
            // title still matches the menu entry.
            gone.Filename += ".gone";
            var shown = Dialogs.Handle<Form>(form => form.Close(), () => _ribbon.Call(MenuItem("MoreMenu0", gone.Title), "onAction"));
            // Handle<Form> collects every form shown; leaving out the reminder, exactly one
            // remains, and its caption is the product name.
            Assert.Equal(new[] { Core.Constants.ProductName }, shown.Where(form => !(form is BuyBowMessageBox)).Select(form => form.Text));
        }

        [Fact]
        public void TemplatesGetTheInserterOfTheirType()
        {
            // The Windsor container is private to ThisAddIn, so reflection reads it to reach the
            // factory the add-in itself uses.
            var container = (IWindsorContainer)typeof(ThisAddIn).GetField("_container", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_outlook.AddIn);
            var factory = container.Resolve<ITemplateInserterFactory>();

            Assert.IsType<FileTemplateInserter>(factory.CreatTemplateInserter(new FileTemplate()));
            // No inserter is registered for ContentTemplate, so resolving one throws instead of
            // falling back to another.
            Assert.Throws<ComponentNotFoundException>(() => factory.CreatTemplateInserter(new ContentTemplate()));
        }

        [Fact]
        public void QuickTemplatesArePickedShownInsertedAndKept()
        {
            // true is the pressed state of the Welcome.docx toggle, which makes it a quick
            // template.
            Click(MenuItem("SelectQuickMenu0", "Welcome.docx"), true);

            // Its getPressed now reports it, the placeholder hides and the first quick button
            // takes its title.
            Assert.True((bool)_ribbon.Call(MenuItem("SelectQuickMenu0", "Welcome.docx"), "getPressed"));
            Assert.False(_ribbon.Visible(Control("NoQuickTemplates0")));
            Assert.True(_ribbon.Visible(Control("QuickTemplate_0_0")));
            Assert.Equal("Welcome.docx", _ribbon.Label(Control("QuickTemplate_0_0")));

            Click(Control("QuickTemplate_0_0"));
            Assert.Contains("Thank you for your message.", _outlook.Inspector.Editor.Body.Text);

            // Starting over from saved settings shows the quick template was stored, not only held
            // in memory.
            _outlook = Host.Start(out _ribbon);
            Assert.Equal("Welcome.docx", _ribbon.Label(Control("QuickTemplate_0_0")));

            // false unpresses it, which empties the quick slot again.
            Click(MenuItem("SelectQuickMenu0", "Welcome.docx"), false);
            Assert.False(_ribbon.Visible(Control("QuickTemplate_0_0")));
        }

        [Fact]
        public void MalformedTagsInsertNothing()
        {
            // Each tag is malformed or matches no template; a Click count of 0 means no reminder
            // came up for any of them, and the empty body after the loop shows none inserted
            // anything.
            foreach (var tag in new[] { "x", "0:", ":1", "0:7" })
            {
                var control = new XElement("button", new XAttribute("id", "B"), new XAttribute("tag", tag), new XAttribute("onAction", "OnTemplateClicked"));
                Assert.Equal(0, Click(control));
            }

            Assert.Equal("", _outlook.Inspector.Editor.Body.Text);
        }

        private static TreeNode ManagerNode(ConfigurationWindow window)
        {
            // The Tag of each child node is that manager's settings view; Single fails the test
            // unless exactly one manager is configured.
            var nodes = Dialogs.Find<TreeView>(window, "treeViewOptions").Nodes["nodeTemplatesManagers"].Nodes.Cast<TreeNode>().ToList();
            return nodes.Single();
        }

        [Fact]
        public void SettingsDialogOkSavesTheChanges()
        {
            // The callback opens the dialog; while it is shown the handler checks its pages,
            // renames the manager through its view and presses OK.
            Dialogs.Handle<ConfigurationWindow>(window =>
            {
                var nodes = Dialogs.Find<TreeView>(window, "treeViewOptions").Nodes.Cast<TreeNode>().Select(n => n.Text);
                // The top-level pages come in this order.
                Assert.Equal(new[] { "Global", "Templates Managers", "About" }, nodes);
                Assert.Equal("Company templates", ManagerNode(window).Text);
                ((SharePointTemplatesManagerView)ManagerNode(window).Tag).Title = "Sales templates";
                Dialogs.Find<Button>(window, "buttonOK").PerformClick();
            }, () => _ribbon.Call(Control("ButtonConfigure"), "onAction"));

            // The new title reaches the ribbon at once and, after a restart, is read back from the
            // saved settings.
            Assert.Equal("Sales templates", _ribbon.Label(Control("GroupTemplatesManager0")));
            Host.Start(out _ribbon);
            Assert.Equal("Sales templates", _ribbon.Label(Control("GroupTemplatesManager0")));
        }

        [Fact]
        public void SettingsDialogCancelDiscardsTheChanges()
        {
            // A rename and the removal of the only manager are both made before Cancel, so neither
            // edits of a view nor edits of the list may leak out.
            Dialogs.Handle<ConfigurationWindow>(window =>
            {
                ((SharePointTemplatesManagerView)ManagerNode(window).Tag).Title = "Sales templates";
                Dialogs.Find<ListBox>(window, "listBoxTemplatesManagers").SelectedIndex = 0;
                Dialogs.Find<Button>(window, "buttonRemove").PerformClick();
                // The list is empty after Remove, so the change really took effect inside the
                // dialog before it was cancelled.
                Assert.Empty(Dialogs.Find<ListBox>(window, "listBoxTemplatesManagers").Items);
                Dialogs.Find<Button>(window, "buttonCancel").PerformClick();
            }, () => _ribbon.Call(Control("ButtonConfigure"), "onAction"));

            Assert.Equal("Company templates", _ribbon.Label(Control("GroupTemplatesManager0")));

            // Escape presses the dialog's cancel button.
            Dialogs.Handle<ConfigurationWindow>(window =>
            {
                ((SharePointTemplatesManagerView)ManagerNode(window).Tag).Title = "Sales templates";
                window.CancelButton.PerformClick();
            }, () => _ribbon.Call(Control("ButtonConfigure"), "onAction"));

            // Cancelling through the form's CancelButton leaves the title unchanged as well.
            Assert.Equal("Company templates", _ribbon.Label(Control("GroupTemplatesManager0")));
        }
    }
}
