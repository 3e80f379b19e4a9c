/*
 * Base for a templates source: subclasses supply templates through GetTemplates and their own
 * configuration through Configure and the configuration read and write methods. Templates load
 * lazily on first access and are kept. A linked list holds the quick select entries in the order
 * added, capped at the settings' NumberOfQuickTemplates by dropping the oldest. ReadSettings
 * resolves stored quick ids only after the subclass configuration is read, which may be when
 * Templates first loads.
 */
namespace OutlookTemplates.Core.TemplatesManagers
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Castle.Core.Logging;
    using Settings;
    using Templates;

    public abstract class TemplatesManager : ITemplatesManager
    {
        private readonly ITemplatesManagerSettings _settings;
        private readonly string _id;
        private readonly LinkedList<Template> _quickSelect = new LinkedList<Template>();
        private ICollection<Template> _templates;
        private ILogger _logger = NullLogger.Instance;

        protected TemplatesManager(ITemplatesManagerSettings settings, string id)
        {
            _settings = settings;
            _id = id;
        }

        /// <summary>
        /// NullLogger by default, so the Info calls work without an assigned logger.
        /// </summary>
        public ILogger Logger
        {
            get { return _logger; }
            set { _logger = value; }
        }

        public void LoadTemplates()
        {
            Logger.InfoFormat("Loading template for manager '{0}'", Title);

            // Quick entries are matched by Id into the new template objects, keeping their order;
            // entries with no match, or with no Id, are dropped.
            var templates = GetTemplates();

            var newQuick = new List<Template>(_quickSelect.Count);
            foreach (var quickTemplate in _quickSelect)
            {
                var template = templates.FirstOrDefault(t => quickTemplate.Id != null && t.Id == quickTemplate.Id);
                if (template != null)
                {
                    newQuick.Add(template);
                }
            }

            // Replaced before the clear and re-add so the quick list only points into the new
            // collection; clearing also sets IsOnQuickSelect to false on the old objects.
            _templates = templates;

            ClearQuickTemplate();

            foreach (var template in newQuick)
            {
                AddToQuickTemplates(template);
            }
        }

        public ICollection<Template> Templates
        {
            get
            {
                // Loads on first access only; after that, LoadTemplates must be called explicitly
                // to refresh.
                if (_templates == null)
                {
                    LoadTemplates();
                }

                return _templates;
            }
        }

        public IEnumerable<Template> QuickTemplates
        {
            get
            {
                return _quickSelect;
            }
        }

        public string Id
        {
            get { return _id; }
        }

        public string Title { get; set; }

        protected virtual ICollection<Template> GetTemplates()
        {
            return new List<Template>(0);
        }

        /// <summary>
        /// Format: quick template ids (empty for one without an Id), the marker "EndQuickTemplates",
        /// then subclass configuration; ReadSettings expects this order.
        /// </summary>
        public void WriteSettings(BinaryWriter writer)
        {
            Logger.InfoFormat("Saving settings for template manager '{0}'", Title);

            foreach (var quickTemplate in QuickTemplates)
            {
                writer.Write(quickTemplate.Id ?? string.Empty);
            }

            writer.Write("EndQuickTemplates");

            WriteConfigurationSettings(writer);
        }

        public void ReadSettings(BinaryReader reader)
        {
            Logger.InfoFormat("Reading settings for template manager '{0}'", Title);

            var quickTemplateIds = new List<string>();
            var read = reader.ReadString();

            while (read != "EndQuickTemplates")
            {
                quickTemplateIds.Add(read);

                read = reader.ReadString();
            }

            ReadConfigurationSettings(reader);

            foreach (var quickTemplateId in quickTemplateIds)
            {
                // The lookup goes through Templates, so a lazy load happens here with the
                // configuration just read. Ids that match no template give null, which
                // AddToQuickTemplates ignores.
                AddToQuickTemplates(Templates.FirstOrDefault(t => t.Id == quickTemplateId));
            }
        }

        public void AddToQuickTemplates(Template template)
        {
            if (template == null)
            {
                return;
            }

            // With no settings object, the template is not added and its flag is left unchanged.
            if (_settings == null)
            {
                return;
            }

            template.IsOnQuickSelect = true;
            _quickSelect.AddLast(template);

            if (_quickSelect.Count <= _settings.NumberOfQuickTemplates)
            {
                return;
            }

            // The oldest entry is evicted: with a limit of 3, adding D to [A,B,C] gives [B,C,D],
            // and A's IsOnQuickSelect is cleared.
            var remove = _quickSelect.First();
            remove.IsOnQuickSelect = false;
            _quickSelect.RemoveFirst();
        }

        public void RemoveFromQuickTemplate(Template template)
        {
            if (template == null)
            {
                return;
            }

            // The flag is cleared even when the template is not on the list.
            template.IsOnQuickSelect = false;            

            if (_quickSelect.Contains(template))
            {
                _quickSelect.Remove(template);
            }
        }

        protected void ClearQuickTemplate()
        {
            SetQuickTempaltesCount(0);
        }

        public void SetQuickTempaltesCount(int count)
        {
            // Trims from the newest end, unlike the oldest-first eviction in AddToQuickTemplates:
            // [B,C,D] with 2 becomes [B,C], and 0 empties the list.
            while (_quickSelect.Count > count)
            {
                RemoveFromQuickTemplate(_quickSelect.Last());
            }
        }

        public Template GetTemplate(int index)
        {
            if (index < 0)
            {
                return null;
            }

            // Reading Templates here can trigger the first load.
            if (index >= Templates.Count)
            {
                return null;
            }

            // ElementAt walks the collection unless it is an IList, so each call is linear for
            // other collections.
            return Templates.ElementAt(index);
        }

        public Template GetQuickTemplate(int index)
        {
            if (index < 0)
            {
                return null;
            }

            if (index >= _quickSelect.Count)
            {
                return null;
            }

            // ElementAt walks the linked list from the first node.
            return _quickSelect.ElementAt(index);
        }

        public abstract void Configure(IDictionary<string, string> parameters);
        /// <summary>
        /// ReadConfigurationSettings must consume exactly what WriteConfigurationSettings wrote,
        /// because the surrounding stream continues after this section.
        /// </summary>
        protected abstract void WriteConfigurationSettings(BinaryWriter writer);
        protected abstract void ReadConfigurationSettings(BinaryReader reader);
    }
}
