/*
 * Holds the configured templates managers as an ordered list and persists them, together with the
 * quick template limit, through the Setting base. The stored payload is the limit as an int, then
 * for each manager its type name, its Id and its own WriteSettings data, ended by the string
 * "End". Read recreates each manager through the factory from the type name and Id, then lets it
 * read its own section. NumberOfQuickTemplates is clamped by the license value MaxNumQuick, and
 * lowering it trims every manager's quick list. Load(settings) or Save(settings) must run first,
 * because they set the ApplicationSettingsBase that the base class uses.
 */
namespace OutlookTemplates.Core.Settings
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.IO.Compression;
    using System.Text;
    using TemplatesManagers;
    using Castle.Core.Logging;
    using Shared.Licensing.Client;
    using Shared.Licensing.Client.Exceptions;

    public class TemplatesManagerSettings : Setting<TemplatesManagerSettings>, IList<ITemplatesManager>, ITemplatesManagerSettings
    {
        // configuration
        private ApplicationSettingsBase _settings;
        private readonly ITemplatesManagerFactory _templatesManagerFactory;
        private readonly ILicenseManager _licenseManager;
        private readonly List<ITemplatesManager> _templatesManager = new List<ITemplatesManager>();
        private ILogger _logger = NullLogger.Instance;

        /// <summary>
        /// Defaults to NullLogger, so logging calls work before a logger is assigned.
        /// </summary>
        public ILogger Logger
        {
            get { return _logger; }
            set { _logger = value; }
        }

        public TemplatesManagerSettings(ITemplatesManagerFactory templatesManagerFactory, ILicenseManager licenseManager)
        {
            _templatesManagerFactory = templatesManagerFactory;
            _licenseManager = licenseManager;
        }
        #region methods

        #region Load

        /// <summary>
        /// Reset runs first so the base Load fills an empty list; with no stored entry, the reset
        /// values (limit 3, no managers) are what gets written.
        /// </summary>
        public void Load(ApplicationSettingsBase settings)
        {
            _settings = settings;

            Reset();

            // defaults / overrides
            Load();

            HasChanges = false;
        }

        #endregion

        #region Save

        /// <summary>
        /// Stores the settings object for the base class, then immediately writes the current list
        /// and limit and calls Settings.Save.
        /// </summary>
        public void Save(ApplicationSettingsBase settings)
        {
            _settings = settings;

            Save();
        }

        #endregion

        #region Reset

        protected override void Reset()
        {
            // Assigned through the property, so the license clamp also applies to the default of
            // 3.
            NumberOfQuickTemplates = 3;
            _templatesManager.Clear();
        }

        #endregion

        #region Read

        protected override void Read(BinaryReader reader)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");


            // The limit is read before any manager exists, so the setter has nothing to trim here.
            NumberOfQuickTemplates = reader.ReadInt32();

            string read = reader.ReadString();
            while (read != "End")
            {
                string type = read;
                string id = reader.ReadString();

                // Each entry starts with the manager's type name and its id, as Write puts them.
                ITemplatesManager templatesManager = _templatesManagerFactory.CreatTemplatesManager(type, id);

                _templatesManager.Add(templatesManager);

                // The manager must consume exactly its own section; if it reads more or less than
                // its WriteSettings wrote, the next ReadString starts in the middle of data.
                templatesManager.ReadSettings(reader);

                read = reader.ReadString();
            }

        }

        #endregion

        #region Write

        protected override void Write(BinaryWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");

            writer.Write(NumberOfQuickTemplates);

            foreach (ITemplatesManager manager in _templatesManager)
            {
                // Only the short type name is stored, without its namespace; the factory must map
                // it back in Read. It matches DummyTemplatesManagerDetails.Type for that manager.
                writer.Write(manager.GetType().Name);
                // BinaryWriter rejects a null string, so every manager needs a non-null Id to be
                // saved.
                writer.Write(manager.Id);

                manager.WriteSettings(writer);
            }

            // Terminator that Read's loop waits for.
            writer.Write("End");
            HasChanges = false;
        }
        #endregion

        public IEnumerator<ITemplatesManager> GetEnumerator()
        {
            return _templatesManager.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _templatesManager.GetEnumerator();
        }

        public void Add(ITemplatesManager templatesManager)
        {
            if (templatesManager == null)
            {
                throw new ArgumentNullException("templatesManager");
            }

            // Duplicates, by the list's equality, are ignored; Insert and the indexer setter do no
            // such check and accept null.
            if (_templatesManager.Contains(templatesManager) == false)
            {
                _templatesManager.Add(templatesManager);
            }
        }

        public void Clear()
        {
            _templatesManager.Clear();
        }

        public bool Contains(ITemplatesManager templatesManager)
        {
            if (templatesManager == null)
            {
                throw new ArgumentNullException("templatesManager");
            }

            return _templatesManager.Contains(templatesManager);
        }

        public void CopyTo(ITemplatesManager[] array, int arrayIndex)
        {
            _templatesManager.CopyTo(array, arrayIndex);
        }

        public bool Remove(ITemplatesManager templatesManager)
        {
            if (templatesManager == null)
            {
                throw new ArgumentNullException("templatesManager");
            }

            return _templatesManager.Remove(templatesManager);
        }

        public int IndexOf(ITemplatesManager templatesManager)
        {
            if (templatesManager == null)
            {
                throw new ArgumentNullException("templatesManager");
            }

            return _templatesManager.IndexOf(templatesManager);
        }

        public ITemplatesManager GetById(string id)
        {
            // Ordinal string equality; returns the first match or null.
            return _templatesManager.Find(tm => tm.Id == id);
        }

        public void Insert(int index, ITemplatesManager item)
        {
            _templatesManager.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _templatesManager.RemoveAt(index);
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // The loop casts each item to TemplatesManager, so a list holding another
            // ITemplatesManager implementation throws InvalidCastException here.
            foreach (TemplatesManager templatesManager in _templatesManager)
            {
                builder.Append("    ");
                builder.Append(templatesManager.Id);
                builder.AppendLine();
            }

            return builder.ToString();
        }

        #endregion

        #region properties

        public int Count
        {
            get
            {
                return _templatesManager.Count;
            }
        }

        private bool HasChanges { get; set; }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public ITemplatesManager this[int index]
        {
            get
            {
                return _templatesManager[index];
            }
            set
            {
                _templatesManager[index] = value;
            }
        }

        protected override string LatestVersion
        {
            get { return "1.00"; }
        }

        protected override string PropertyName
        {
            get { return "TemplatesManagers"; }
        }

        protected override ApplicationSettingsBase Settings
        {
            // Null until Load(settings) or Save(settings) has run.
            get { return _settings; }
        }

        private int _numberOfQuickTemplates;
        public int NumberOfQuickTemplates
        {
            get
            {
                return _numberOfQuickTemplates;
            }
            set
            {
                // An unchanged value returns early and skips the license lookup.
                if (value == _numberOfQuickTemplates)
                {
                    return;
                }

                var old = _numberOfQuickTemplates;

                _numberOfQuickTemplates = value;

                try
                {
                    // Example: with a license maximum of 5, setting 10 stores 5.
                    var maxNumQuic = _licenseManager.GetPayloadValue<int>(Constants.MaxNumQuick);
                    if (_numberOfQuickTemplates > maxNumQuic)
                    {
                        _numberOfQuickTemplates = maxNumQuic;
                    }
                }
                catch (LicensingException lex)
                {
                    Logger.Error("Failed retrieving maximum number of quick templates", lex);

                    // On a license error the default of 3 is the limit, so a lower value stays.
                    if (_numberOfQuickTemplates > Core.License.Defaults.MaxNumQuick)
                    {
                        _numberOfQuickTemplates = Core.License.Defaults.MaxNumQuick;
                    }
                }

                // Only a decrease trims: going from 5 to 2 makes each manager drop its newest
                // quick entries until 2 remain. Raising the limit leaves the lists as they are,
                // and they grow on later additions.
                if (old > _numberOfQuickTemplates)
                {
                    foreach (var templatesManager in this)
                    {
                        templatesManager.SetQuickTempaltesCount(_numberOfQuickTemplates);
                    }
                }
            }
        }
        #endregion
    }
}
