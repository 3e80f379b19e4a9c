/*
 * Drives the global settings view: it lists the available manager kinds, keeps the quick-template
 * count and the add-manager switch within limits read from the license payload, and adds or
 * removes templates managers in the shared TemplatesManagerSettings model. Model must be set
 * before any method that reads _model, since SetViewState, AddTemplatesManagerPresenter and
 * RemoveTemplatesManager all use its Count. An addition raises TemplatesManagerAdded, and
 * TemplatesManagerSettingsPresenter answers it by building a presenter and passing it back through
 * AddTemplatesManagerPresenter, which is where the add switch is refreshed. A removal updates the
 * switch directly and then raises TemplatesManagerRemoved. Any license lookup that throws
 * LicensingException is logged and falls back to the Core defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OutlookTemplates.Core.Common;
using OutlookTemplates.Core.Settings;
using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.Core.UserInterface.Presenters;
using OutlookTemplates.Core.UserInterface.Presenters.GlobalSettings;
using OutlookTemplates.Core.UserInterface.Views.GlobalSettings;
using Castle.Core.Logging;
using OutlookTemplates.Core;
using Shared.Licensing.Client;
using Shared.Licensing.Client.Exceptions;

namespace OutlookTemplates.UserInterface.Presenters.GlobalSettings
{
    public class GlobalSettingsPresenter : IGlobalSettingsPresenter
    {
        private readonly IGlobalSettingsView _view;
        private readonly ITemplatesManagerFactory _templatesManagerFactory;
        private readonly ILicenseManager _licenseManager;
        private TemplatesManagerSettings _model;
        /// <summary>
        /// Holds the presenters registered through AddTemplatesManagerPresenter;
        /// RemoveTemplatesManager looks them up here by model Id.
        /// </summary>
        private readonly List<ITemplatesManagerPresenter> _managersPresenters = new List<ITemplatesManagerPresenter>();
        public event EventHandler<EventArgs<ITemplatesManager>> TemplatesManagerRemoved;

        public event EventHandler<EventArgs<ITemplatesManager>> TemplatesManagerAdded;

        public ILogger Logger { get; set; } = NullLogger.Instance;

        /// <summary>
        /// The view receives this presenter before the details are pushed to it, and the details
        /// are added only once, here at construction.
        /// </summary>
        public GlobalSettingsPresenter(IGlobalSettingsView view, ITemplatesManagerFactory templatesManagerFactory,
            ITemplatesManagerDetails[] details, ILicenseManager licenseManager)
        {
            _view = view;
            _view.SetPresenter(this);
            _templatesManagerFactory = templatesManagerFactory;
            _licenseManager = licenseManager;
            UpdateTemplatesManagerDetails(details);
        }

        public IGlobalSettingsView View => _view;

        /// <summary>
        /// Setting the model refreshes the view limits at once but creates no manager presenters;
        /// those arrive later through AddTemplatesManagerPresenter.
        /// </summary>
        public TemplatesManagerSettings Model
        {
            get { return _model; }
            set
            {
                _model = value;
                SetViewState();
            }
        }

        /// <summary>
        /// Both license limits are read again on every call rather than cached. The add switch
        /// stays on only while the manager count is strictly below the provider limit: with 3
        /// managers and a limit of 3 it is off, and with 2 it is on.
        /// </summary>
        private void SetViewState()
        {
            int maxQuick;
            try
            {
                maxQuick = _licenseManager.GetPayloadValue<int>(Constants.MaxNumQuick);
            }
            catch (LicensingException e)
            {
                Logger.Error("Failed retrieving maximum number of quick templates", e);
                maxQuick = OutlookTemplates.Core.License.Defaults.MaxNumQuick;
            }

            _view.MaxNumberOfQuickTemplates = maxQuick;
            _view.NumberOfQuickTemplates = _model.NumberOfQuickTemplates;
            int maxProviders;
            try
            {
                maxProviders = _licenseManager.GetPayloadValue<int>(Constants.MaxNumProviders);
            }
            catch (LicensingException e)
            {
                Logger.Error("Failed retrieving maximum number of providers", e);
                maxProviders = OutlookTemplates.Core.License.Defaults.MaxNumProviders;
            }

            _view.AllowAddTemplatesManager = _model.Count < maxProviders;
        }

        /// <summary>
        /// Copies the view's quick-template count back into the model, capped at the license limit:
        /// a view value of 12 with a limit of 10 stores 10. There is no lower bound, so values
        /// below the limit pass through unchanged.
        /// </summary>
        public void UpdateModel()
        {
            int maxQuick = _view.NumberOfQuickTemplates;
            int licenseMaxQuick;
            try
            {
                licenseMaxQuick = _licenseManager.GetPayloadValue<int>(Constants.MaxNumQuick);
            }
            catch (LicensingException e)
            {
                Logger.Error("Failed retrieving maximum number of quick templates", e);
                licenseMaxQuick = OutlookTemplates.Core.License.Defaults.MaxNumQuick;
            }

            if (maxQuick > licenseMaxQuick)
                maxQuick = licenseMaxQuick;

            _model.NumberOfQuickTemplates = maxQuick;
        }

        private void UpdateTemplatesManagerDetails(IEnumerable<ITemplatesManagerDetails> details)
        {
            foreach (var detail in details)
            {
                _view.AddTemplatesManagerDetails(detail);
            }
        }

        /// <summary>
        /// Runs after the new manager is already in _model, because AddTemplatesManager adds it
        /// before raising the event, so the count here includes it: with a limit of 3, the second
        /// manager leaves the switch on and the third turns it off.
        /// </summary>
        public void AddTemplatesManagerPresenter(ITemplatesManagerPresenter presenter)
        {
            _managersPresenters.Add(presenter);
            _view.AddTemplatesManager(presenter.View);

            int maxProviders;
            try
            {
                maxProviders = _licenseManager.GetPayloadValue<int>(Constants.MaxNumProviders);
            }
            catch (LicensingException e)
            {
                Logger.Error("Failed retrieving maximum number of providers", e);
                maxProviders = OutlookTemplates.Core.License.Defaults.MaxNumProviders;
            }

            _view.AllowAddTemplatesManager = _model.Count < maxProviders;
        }

        public void RemoveTemplatesManager(string templatesManagerId)
        {
            // Matches by Id string, while TemplatesManagerSettingsPresenter matches its own list
            // by model reference; both lists must be updated for a manager to disappear from every
            // view.
            var presenter = _managersPresenters.Find(p => p.Model.Id == templatesManagerId);
            var model = presenter.Model;

            _managersPresenters.Remove(presenter);
            Model.Remove(model);
            _view.RemoveTemplatesManager(presenter.View);
            int maxProviders;
            try
            {
                maxProviders = _licenseManager.GetPayloadValue<int>(Constants.MaxNumProviders);
            }
            catch (LicensingException e)
            {
                Logger.Error("Failed retrieving maximum number of providers", e);
                maxProviders = OutlookTemplates.Core.License.Defaults.MaxNumProviders;
            }

            _view.AllowAddTemplatesManager = _model.Count < maxProviders;

            // The event carries the model just taken out of the settings, and it is raised only
            // after the add switch has been recomputed from the smaller count.
            if (TemplatesManagerRemoved != null)
                TemplatesManagerRemoved(this, new EventArgs<ITemplatesManager>(model));
        }

        /// <summary>
        /// Only adds the manager to the model and raises TemplatesManagerAdded; creating the
        /// presenter, inserting its view and refreshing the add switch all happen in the listener
        /// through AddTemplatesManagerPresenter.
        /// </summary>
        public void AddTemplatesManager(string templatesManagerType, string templatesManagerId)
        {
            string uniqueId = GetUniqueId(templatesManagerId);
            ITemplatesManager templatesManager = _templatesManagerFactory.CreatTemplatesManager(templatesManagerType,
                uniqueId);
            Model.Add(templatesManager);

            if (TemplatesManagerAdded != null)
                TemplatesManagerAdded(this, new EventArgs<ITemplatesManager>(templatesManager));
        }

        /// <summary>
        /// Appends an increasing integer directly to the requested id until no manager in the model
        /// has that id. With 'mail' and 'mail1' taken, 'mail' becomes 'mail2'; with 'mail' and
        /// 'mail2' taken, the first free candidate 'mail1' wins.
        /// </summary>
        private string GetUniqueId(string id)
        {
            string nextId = id;
            int i = 1;
            while (Model.GetById(nextId) != null)
            {
                nextId = id + i++;
            }
            return nextId;
        }
    }
}
