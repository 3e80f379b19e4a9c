using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Outlook;
using OutlookTemplates.Core.Settings;
using OutlookTemplates.SharePoint.TemplatesManagers;
using Shared.Licensing.Client;
using Shared.Licensing.Client.Exceptions;
using Xunit;

// The add-in keeps its state in statics (Globals, ThisAddIn, the user settings), as Outlook loads
// it once; the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutlookTemplates.Tests
{
    /// <summary>
    /// Starts the add-in as the Outlook stand-in does, over the sample SharePoint site.
    /// </summary>
    public static class Host
    {
        private static SharePointSite.Site _site;

        public static string SampleFolder
        {
            get
            {
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                }

                return Path.Combine(dir, "stubs", "SharePointSite", "sample");
            }
        }

        /// <summary>
        /// The sample site, served once for all tests.
        /// </summary>
        public static string SiteUrl
        {
            get { return (_site ?? (_site = new SharePointSite.Site(SampleFolder, 18091))).Url; }
        }

        /// <summary>
        /// Outlook starting (or restarting) with the add-in; the saved settings stay.
        /// </summary>
        public static OutlookApplication Start(out Ribbon ribbon)
        {
            foreach (var field in typeof(ThisAddIn).Assembly.GetType("OutlookTemplates.Globals")
                         .GetFields(BindingFlags.NonPublic | BindingFlags.Static))
            {
                field.SetValue(null, null);
            }

            Properties.Settings.Default.Reload();
            var outlook = new OutlookApplication();
            ribbon = outlook.LoadAddIn();
            return outlook;
        }

        /// <summary>
        /// Saved settings holding one SharePoint manager of the sample site, and nothing else.
        /// </summary>
        public static void SaveSharePointManager(string siteUrl = null, int numberOfQuickTemplates = 3)
        {
            var settings = new TemplatesManagerSettings(null, new LicenseManager());
            settings.NumberOfQuickTemplates = numberOfQuickTemplates;
            settings.Add(new SharePointTemplatesManager(settings, "SharePoint")
            {
                Title = "Company templates", SiteUrl = siteUrl ?? SiteUrl, Username = "", Password = ""
            });
            settings.Save(Properties.Settings.Default);
        }

        public static void ClearSettings()
        {
            Properties.Settings.Default.TemplatesManagers = "";
            Properties.Settings.Default.Save();
        }
    }

    /// <summary>
    /// Handles the modal windows a call opens: each newly opened form of type T is handed to the
    /// action, on the window's own thread, while the call runs.
    /// </summary>
    public static class Dialogs
    {
        public static List<T> Handle<T>(Action<T> action, Action call) where T : Form
        {
            var handled = new List<T>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var form in Application.OpenForms.OfType<T>().Except(handled).Where(f => f.Visible).ToList())
                    {
                        handled.Add(form);
                        action(form);
                    }
                };
                timer.Start();
                call();
            }

            return handled;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }

    /// <summary>
    /// A licence with the given values; null values stand for what the licence can't give.
    /// </summary>
    public class FakeLicence : ILicenseManager
    {
        public bool Loaded { get; set; }
        public DateTime? Expiration { get; set; }
        public int? MaxNumQuick { get; set; }
        public int? MaxNumProviders { get; set; }

        public bool HasLicense()
        {
            return Loaded;
        }

        public DateTime? GetExpirationDate()
        {
            return Expiration;
        }

        public string GetUsername()
        {
            return "Licensee";
        }

        public T GetPayloadValue<T>(string key)
        {
            var value = key == Core.Constants.MaxNumQuick ? MaxNumQuick : key == Core.Constants.MaxNumProviders ? MaxNumProviders : null;
            if (value == null)
            {
                throw new LicensingException(key);
            }

            return (T)(object)value.Value;
        }

        public void ProcessLicense(string licenseData)
        {
            throw new LicensingException("refused");
        }
    }
}
