#region

using Castle.MicroKernel;
using Castle.Windsor;

#endregion

namespace OutlookTemplates.Core.TemplatesManagers
{
    public class TemplatesManagerFactory : ITemplatesManagerFactory
    {
        private readonly IWindsorContainer _container;

        public TemplatesManagerFactory(IWindsorContainer container)
        {
            _container = container;
        }

        public ITemplatesManager CreatTemplatesManager(string typeName, string id)
        {
            // Without a container or a type name there is nothing to resolve, so callers get null
            // and must check for it.
            if (_container == null)
                return null;

            if (string.IsNullOrEmpty(typeName))
                return null;

            // Resolves the component registered under typeName, passing the wrapper's properties as
            // Windsor's arguments so its Id property is supplied to the constructor parameter named
            // "id".
            return _container.Resolve<TemplatesManager>(typeName, Arguments.FromProperties(new TemplatesManagerId {Id = id}));
        }

        [System.Serializable]
        private class TemplatesManagerId
        {
            public string Id { get; set; }
        }
    }
}
