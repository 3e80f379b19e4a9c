using System.Linq;
using OutlookTemplates.Core.Settings;
using OutlookTemplates.SharePoint.TemplatesManagers;
using Shared.Licensing.Client;
using Outlook;
using Xunit;

namespace OutlookTemplates.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void StartOfAddIn()
        {
            Host.SaveSharePointManager();
            Ribbon ribbon;
            var outlook = Host.Start(out ribbon);
            Assert.Equal("Company templates", ThisAddIn.TemplatesManagerSettings.Single().Title);
        }
    }
}
