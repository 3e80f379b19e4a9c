/*
 * Templates manager with a fixed list of five sample content templates and no configuration.
 * Configure ignores its parameters, and nothing beyond the base's quick template ids is written or
 * read.
 */
namespace OutlookTemplates.Core.TemplatesManagers
{
    using System.Collections.Generic;
    using System.IO;
    using Settings;
    using Templates;

    public class DummyTemplatesManager : TemplatesManager
    {
        public DummyTemplatesManager(ITemplatesManagerSettings settings, string id)
            : base(settings, id)
        {
        }

        protected override ICollection<Template> GetTemplates()
        {
            // A new list of new objects is built on each call, so LoadTemplates re-resolves quick
            // entries by Id against fresh instances.
            var templates = new List<Template>
            {
                new ContentTemplate {Title = "Template1", Content = "Very long content"},
                new ContentTemplate {Title = "Template2", Content = "Very long content"},
                new ContentTemplate {Title = "Template3", Content = "Very long content"},
                new ContentTemplate {Title = "Template4", Content = "Very long content"},
                new ContentTemplate {Title = "Template5", Content = "Very long content"},
            };

            return templates;
        }

        public override void Configure(IDictionary<string, string> parameters)
        {
        }

        protected override void WriteConfigurationSettings(BinaryWriter writer)
        {
        }

        protected override void ReadConfigurationSettings(BinaryReader reader)
        {
        }
    }
}
