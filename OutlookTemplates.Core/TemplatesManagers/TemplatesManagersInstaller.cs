/*
 * Windsor installer that registers DummyTemplatesManager as a TemplatesManager under its own class
 * name, and TemplatesManagerFactory as the ITemplatesManagerFactory.
 */
#region

using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;

#endregion

namespace OutlookTemplates.Core.TemplatesManagers
{
    public class TemplatesManagersInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // The registered name is the typeName that TemplatesManagerFactory resolves by.
            // Transient means each Resolve builds a new manager, so every id gets its own
            // instance.
            container.Register(
                Component.For<TemplatesManager>().ImplementedBy<DummyTemplatesManager>().Named(
                    typeof (DummyTemplatesManager).Name).LifeStyle.Transient,
                Component.For<ITemplatesManagerFactory>().ImplementedBy<TemplatesManagerFactory>()
                );
        }
    }
}
