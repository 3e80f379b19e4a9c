/*
 * Registers the SharePoint templates manager, its settings view, its presenter and its details
 * with the Windsor container. The manager and the details are registered under their own type
 * names, and the details' Type property returns that same manager name, so code holding the
 * details can resolve the matching manager by name. The manager, view and presenter are transient,
 * giving a new instance on each resolve, while the details keep Windsor's default singleton
 * lifestyle.
 */
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.Core.UserInterface.Presenters;
using OutlookTemplates.SharePoint.TemplatesManagers;
using OutlookTemplates.SharePoint.UserInterface.Presenters;
using OutlookTemplates.SharePoint.UserInterface.Views;

namespace OutlookTemplates.SharePoint
{
    public class SharePointTemplatesManagersInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(
                Component.For<TemplatesManager>()
                    .ImplementedBy<SharePointTemplatesManager>()
                    .Named(typeof(SharePointTemplatesManager).Name)
                    .LifeStyle.Transient,
                Component.For<ISharePointTemplatesManagerView>()
                    .ImplementedBy<SharePointTemplatesManagerView>()
                    .LifeStyle.Transient,
                Component.For(typeof(ITemplatesManagerPresenter<SharePointTemplatesManager>))
                    .ImplementedBy<SharePointTemplatesManagerPresenter>().LifeStyle.Transient,
                Component.For<ITemplatesManagerDetails>()
                    .ImplementedBy<SharePointTemplatesManagerDetails>()
                    .Named(typeof(SharePointTemplatesManagerDetails).Name)
                );
        }
    }
}
