/*
 * Registers the settings dialog, the license and global-settings views and their presenters with
 * the Castle Windsor container, along with two typed factories. Every view and presenter is
 * transient, so each resolution builds a fresh instance and a new dialog gets new sub-presenters.
 * The presenter factory uses HandlerSelector to map a manager to its generic presenter type.
 */
using Castle.Core;
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using OutlookTemplates.Core.UserInterface.Presenters;
using OutlookTemplates.Core.UserInterface.Presenters.GlobalSettings;
using OutlookTemplates.Core.UserInterface.Presenters.License;
using OutlookTemplates.Core.UserInterface.Views;
using OutlookTemplates.Core.UserInterface.Views.GlobalSettings;
using OutlookTemplates.Core.UserInterface.Views.License;
using OutlookTemplates.UserInterface.Presenters;
using OutlookTemplates.UserInterface.Presenters.GlobalSettings;
using OutlookTemplates.UserInterface.Presenters.License;
using OutlookTemplates.UserInterface.Views;
using OutlookTemplates.UserInterface.Views.GlobalSettings;
using OutlookTemplates.UserInterface.Views.License;

namespace OutlookTemplates.UserInterface
{
    public class UserInterfaceInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Views are registered with PropertyFilter.IgnoreBase so property injection skips
            // properties inherited from base classes. ITemplatesManagerSettingsPresenterFactory
            // uses Windsor's default selector, while ITemplatesManagerPresenterFactory gets its
            // own new HandlerSelector instance, separate from the one registered as a component
            // above.
            container.Register(

                Component.For<ITypedFactoryComponentSelector>()
                    .ImplementedBy<HandlerSelector>(),

                //ConfigurationForm
                Component.For<ITemplatesManagerSettingsView>()
                    .ImplementedBy<ConfigurationWindow>()
                    .Properties(PropertyFilter.IgnoreBase)
                    .LifeStyle.Transient,
                Component.For<ITemplatesManagerSettingsPresenter>()
                    .ImplementedBy<TemplatesManagerSettingsPresenter>()
                    .LifeStyle.Transient,

                // LicenseView
                Component.For<ILicenseView>()
                    .ImplementedBy<LicenseView>()
                    .Properties(PropertyFilter.IgnoreBase)
                    .LifeStyle.Transient,
                Component.For<ILicensePresenter>()
                    .ImplementedBy<LicensePresenter>()
                    .LifeStyle.Transient,

                // GlobalSettingsView
                Component.For<IGlobalSettingsView>()
                    .ImplementedBy<GlobalSettingsView>()
                    .Properties(PropertyFilter.IgnoreBase)
                    .LifeStyle.Transient,
                Component.For<IGlobalSettingsPresenter>()
                    .ImplementedBy<GlobalSettingsPresenter>()
                    .LifeStyle.Transient,

                // Factories
                Component.For<ITemplatesManagerPresenterFactory>()
                    .AsFactory(c => c.SelectedWith(new HandlerSelector())),
                Component.For<ITemplatesManagerSettingsPresenterFactory>()
                    .AsFactory()
                );
        }
    }
}
