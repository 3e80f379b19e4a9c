using System;
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Resolvers.SpecializedResolvers;
using Castle.Windsor;
using Microsoft.Office.Core;
using OutlookTemplates.Core.License.ExpirationNotifier;
using OutlookTemplates.Core.Settings;
using OutlookTemplates.Core.TemplateInserter;
using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.SharePoint;
using OutlookTemplates.UserInterface;
using Shared.Licensing.Client;

namespace OutlookTemplates
{
    /// <summary>
    /// The add-in Outlook loads: wires the container, loads the saved settings and hands Outlook the
    /// templates ribbon.
    /// </summary>
    public partial class ThisAddIn
    {
        private IWindsorContainer _container;

        /// <summary>
        /// Set by the ribbon's onLoad callback.
        /// </summary>
        public static IRibbonUI Ribbon { get; set; }

        /// <summary>
        /// The live settings: the templates managers the ribbon shows, by their index.
        /// </summary>
        public static TemplatesManagerSettings TemplatesManagerSettings { get; private set; }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            _container = new WindsorContainer();
            _container.AddFacility<TypedFactoryFacility>();
            _container.Kernel.Resolver.AddSubResolver(new CollectionResolver(_container.Kernel));
            _container.Register(Component.For<IWindsorContainer>().Instance(_container));
            _container.Install(
                new TemplateInsertersInstaller(),
                new TemplatesManagersInstaller(),
                new SharePointTemplatesManagersInstaller(),
                new UserInterfaceInstaller());
            _container.Register(
                Component.For<ILicenseManager>().ImplementedBy<LicenseManager>(),
                Component.For<IExpirationNotifier>().ImplementedBy<SmartExpirationNotifier>(),
                Component.For<ITemplatesManagerSettings>().ImplementedBy<TemplatesManagerSettings>(),
                Component.For<ITemplatesRibbonView>().ImplementedBy<TemplatesRibbon>(),
                Component.For<ITemplatesRibbonPresenter>().ImplementedBy<TemplatesRibbonPresenter>());

            // Only its interface is a service: the settings presenters' Model properties are set by
            // the ribbon presenter, not injected by the container.
            TemplatesManagerSettings = (TemplatesManagerSettings)_container.Resolve<ITemplatesManagerSettings>();
            TemplatesManagerSettings.Load(Properties.Settings.Default);
        }

        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
            _container.Dispose();
        }

        private IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            // Resolving the presenter joins it to the ribbon, the one ITemplatesRibbonView.
            _container.Resolve<ITemplatesRibbonPresenter>();
            return (IRibbonExtensibility)_container.Resolve<ITemplatesRibbonView>();
        }

        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new EventHandler(ThisAddIn_Startup);
            this.Shutdown += new EventHandler(ThisAddIn_Shutdown);
        }

        #endregion
    }
}
