namespace OutlookTemplates.Core.TemplateInserter
{
    using Castle.Facilities.TypedFactory;
    using Castle.MicroKernel.Registration;
    using Castle.MicroKernel.SubSystems.Configuration;
    using Castle.Windsor;

    public class TemplateInsertersInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Registers every ITemplateInserter in this assembly as a singleton under its interfaces,
            // plus a Windsor typed factory generated from ITemplateInserterFactory that picks the
            // ITemplateInserter<T> of the template's type.
            container.Register(
                Classes.FromThisAssembly()
                    .BasedOn(typeof(ITemplateInserter))
                    .WithService.AllInterfaces()
                    .Configure(c => c.LifestyleSingleton()),
                Component.For<ITemplateInserterFactory>()
                    .AsFactory(c => c.SelectedWith(new TemplateInserterSelector())));
        }
    }
}
