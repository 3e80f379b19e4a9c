using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using OutlookTemplates.Core.Settings;
using OutlookTemplates.Core.Templates;
using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.SharePoint.TemplatesManagers;
using Shared.Licensing.Client;
using Xunit;

namespace OutlookTemplates.Tests
{
    /// <summary>
    /// The settings kept in the user settings, and the rules of the quick templates and menus.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Used while loading; it checks that the type name read back is the manager's class name
        /// and ties each new manager to Settings.
        /// </summary>
        private class SharePointManagers : ITemplatesManagerFactory
        {
            /// <summary>
            /// Set after construction, because the settings object it must point to is itself built
            /// with this factory.
            /// </summary>
            public ITemplatesManagerSettings Settings { get; set; }

            public ITemplatesManager CreatTemplatesManager(string typeName, string id)
            {
                Assert.Equal(typeof(SharePointTemplatesManager).Name, typeName);
                return new SharePointTemplatesManager(Settings, id);
            }
        }

        private class ManyTemplatesManager : DummyTemplatesManager
        {
            private readonly int _count;

            public ManyTemplatesManager(ITemplatesManagerSettings settings, int count)
                : base(settings, "Many")
            {
                _count = count;
            }

            protected override ICollection<Template> GetTemplates()
            {
                // Ids and titles run from T0 to one below count, so a count of 0 gives no
                // templates.
                return Enumerable.Range(0, _count).Select(i => new Template { Id = "T" + i, Title = "T" + i }).ToList();
            }
        }

        [Fact]
        public void ManagersWithTheirSettingsAndQuickTemplatesAreWrittenAndReadBack()
        {
            // The writing side needs no factory because it only saves.
            var settings = new TemplatesManagerSettings(null, new LicenseManager());
            settings.NumberOfQuickTemplates = 2;
            var written = new SharePointTemplatesManager(settings, "SharePoint")
            {
                Title = "Legal", SiteUrl = Host.SiteUrl, Username = @"CORP\alice", Password = "secret",
                AuthenticationMode = AuthenticationMode.FormAuthentication
            };
            settings.Add(written);
            written.AddToQuickTemplates(written.Templates.Single(t => t.Title == "Welcome.docx"));
            settings.Save(Properties.Settings.Default);

            var factory = new SharePointManagers();
            var read = new TemplatesManagerSettings(factory, new LicenseManager());
            // Must be set before Load so any manager the factory makes while loading belongs to
            // read.
            factory.Settings = read;
            read.Load(Properties.Settings.Default);

            var manager = (SharePointTemplatesManager)read.Single();
            Assert.Equal(2, read.NumberOfQuickTemplates);
            // ListName was never set before saving, so Shared Documents is the value the manager
            // had by default; the credentials come back exactly as written.
            Assert.Equal(new[] { "SharePoint", "Legal", Host.SiteUrl, "Shared Documents", @"CORP\alice", "secret" },
                new[] { manager.Id, manager.Title, manager.SiteUrl, manager.ListName, manager.Username, manager.Password });
            Assert.Equal(AuthenticationMode.FormAuthentication, manager.AuthenticationMode);
            Assert.Equal("Welcome.docx", manager.QuickTemplates.Single().Title);
        }

        [Fact]
        public void QuickTemplatesDropTheOldestAndALowerCountTrimsTheNewest()
        {
            // A quick limit of 10 keeps the count of 3 from being clamped.
            var settings = new TemplatesManagerSettings(null, new FakeLicence { MaxNumQuick = 10 });
            settings.NumberOfQuickTemplates = 3;
            var manager = new ManyTemplatesManager(settings, 5);
            settings.Add(manager);
            // Adding T0 to T3 with room for three pushes out T0, the oldest.
            foreach (var template in manager.Templates.Take(4))
            {
                manager.AddToQuickTemplates(template);
            }

            Assert.Equal(new[] { "T1", "T2", "T3" }, manager.QuickTemplates.Select(t => t.Id));
            Assert.False(manager.GetTemplate(0).IsOnQuickSelect);

            // Lowering the count to 2 drops T3, the newest, and keeps T1 and T2.
            settings.NumberOfQuickTemplates = 2;
            Assert.Equal(new[] { "T1", "T2" }, manager.QuickTemplates.Select(t => t.Id));
        }

        [Fact]
        public void QuickTemplatesWithoutAnIdAreSavedButNotTakenForAnother()
        {
            var settings = new TemplatesManagerSettings(null, new LicenseManager());
            settings.NumberOfQuickTemplates = 3;
            var manager = new DummyTemplatesManager(settings, "Dummy");
            settings.Add(manager);
            manager.AddToQuickTemplates(manager.GetTemplate(1));
            manager.AddToQuickTemplates(manager.GetTemplate(2));

            // The check runs after a save and a template reload, so it covers what the quick list
            // holds once templates are loaded anew.
            settings.Save(Properties.Settings.Default);
            manager.LoadTemplates();

            Assert.DoesNotContain(manager.QuickTemplates, t => t.Title == "Template1");
        }

        [Fact]
        public void NumberOfQuickTemplatesIsClampedToTheLicenceLimit()
        {
            // Without a licence the limit is 3: 2 stays 2, while 5 becomes 3.
            var unlicensed = new TemplatesManagerSettings(null, new LicenseManager());
            unlicensed.NumberOfQuickTemplates = 2;
            Assert.Equal(2, unlicensed.NumberOfQuickTemplates);
            unlicensed.NumberOfQuickTemplates = 5;
            Assert.Equal(3, unlicensed.NumberOfQuickTemplates);

            var licensed = new TemplatesManagerSettings(null, new FakeLicence { MaxNumQuick = 5 });
            // With MaxNumQuick at 5, asking for 8 gives 5.
            licensed.NumberOfQuickTemplates = 8;
            Assert.Equal(5, licensed.NumberOfQuickTemplates);
        }

        [Fact]
        public void MenusNestMoreEveryTwentyTemplates()
        {
            // 45 templates and no settings; both the insert menu and the select-quick menu are
            // checked the same way.
            var manager = new ManyTemplatesManager(null, 45);
            foreach (var menu in new[] { RibbonGenerator.CreateTemplatesButtons(manager, 0), RibbonGenerator.CreateTemplatesButtonsSelectQuick(manager, 0) })
            {
                var level = XElement.Parse(menu);
                // Each level holds 20 templates plus a More... submenu for the rest: 45 splits
                // into 20, 20 and a last level of 5 that has no submenu.
                foreach (var count in new[] { 20, 20, 5 })
                {
                    Assert.Equal(count, level.Elements().Count(e => e.Name.LocalName != "menu"));
                    level = level.Elements().SingleOrDefault(e => e.Name.LocalName == "menu");
                    Assert.Equal(count == 5, level == null);
                    Assert.True(level == null || (string)level.Attribute("label") == "More...");
                }
            }

            // With no templates the select-quick menu holds one entry, labelled No Templates.
            var empty = XElement.Parse(RibbonGenerator.CreateTemplatesButtonsSelectQuick(new ManyTemplatesManager(null, 0), 0));
            Assert.Equal("No Templates", (string)empty.Elements().Single().Attribute("label"));
        }
    }
}
