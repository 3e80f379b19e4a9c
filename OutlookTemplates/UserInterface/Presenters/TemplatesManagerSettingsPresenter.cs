/*
 * Runs the modal configuration dialog. It owns one presenter per templates manager in the settings
 * model and places their views in the dialog beside the license and global-settings sub-views.
 * When the dialog closes with OK, it pushes every view's edits back into the model. It keeps its
 * presenter list in step with the global-settings presenter by listening to that presenter's add
 * and remove events.
 */
using System.Collections.Generic;
using OutlookTemplates.Core.Common;
using OutlookTemplates.Core.Settings;
using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.Core.UserInterface.Presenters;
using OutlookTemplates.Core.UserInterface.Presenters.GlobalSettings;
using OutlookTemplates.Core.UserInterface.Presenters.License;
using OutlookTemplates.Core.UserInterface.Views;
using OutlookTemplates.Core.UserInterface.Views.License;
using System.Windows.Forms;

namespace OutlookTemplates.UserInterface.Presenters {
    public class TemplatesManagerSettingsPresenter : ITemplatesManagerSettingsPresenter {
        private TemplatesManagerSettings _model;
        private readonly ITemplatesManagerSettingsView _view;
        private readonly ITemplatesManagerPresenterFactory _presentersFactory;
        private readonly ILicensePresenter _licensePresenter;
        private readonly IGlobalSettingsPresenter _globalSettingsPresenter;
        /// <summary>
        /// Parallels the list that GlobalSettingsPresenter keeps; AddPresenter fills both.
        /// </summary>
        private readonly List<ITemplatesManagerPresenter> _managersPresenters = new List<ITemplatesManagerPresenter>();

        public TemplatesManagerSettingsPresenter(ITemplatesManagerSettingsView view,
    ITemplatesManagerPresenterFactory presentersFactory, ILicensePresenter licensePresenter, IGlobalSettingsPresenter globalSettingsPresenter) {
            _view = view;
            _presentersFactory = presentersFactory;
            _licensePresenter = licensePresenter;
            _globalSettingsPresenter = globalSettingsPresenter;
            _view.SetSubPresenters(_licensePresenter, _globalSettingsPresenter);
            _globalSettingsPresenter.TemplatesManagerRemoved += OnTemplatesManagerRemoved;
            _globalSettingsPresenter.TemplatesManagerAdded += OnTemplatesManagerAdded;
        }

        private void OnTemplatesManagerAdded(object sender, EventArgs<ITemplatesManager> e)
        {
            ITemplatesManagerPresenter newPresenter = AddPresenter(e.Value);
            _view.AddView(newPresenter.View);
        }

        private void OnTemplatesManagerRemoved(object sender, EventArgs<ITemplatesManager> e)
        {
            // Matches by model reference, the same object GlobalSettingsPresenter raised the event
            // with.
            ITemplatesManagerPresenter removedPresenter = _managersPresenters.Find(p => p.Model == e.Value);
            _managersPresenters.Remove(removedPresenter);
            _view.RemoveView(removedPresenter.View);
        }

        public ITemplatesManagerSettingsView View => _view;

        /// <summary>
        /// The global presenter gets the model first because AddPresenter calls
        /// AddTemplatesManagerPresenter, which reads that presenter's model count. Only after that
        /// does every manager get a presenter and have its view added.
        /// </summary>
        public TemplatesManagerSettings Model {
            get { return _model; }
            set {
                _model = value;
                _globalSettingsPresenter.Model = value;
                CreateTemplatesManagerViews();
                SetViewState();
            }
        }

        private void CreateTemplatesManagerViews()
        {
            foreach (var templatesManager in _model)
            {
                AddPresenter(templatesManager);
            }
        }

        /// <summary>
        /// The factory resolves a presenter type from the manager's runtime type. Model is assigned
        /// before SetViewState so the view state is drawn from this manager.
        /// </summary>
        private ITemplatesManagerPresenter AddPresenter(ITemplatesManager templatesManager)
        {
            ITemplatesManagerPresenter presenter = _presentersFactory.CreatTemplatesManagerPresenter(templatesManager);
            _managersPresenters.Add(presenter);
            presenter.Model = templatesManager;
            presenter.SetViewState();

            _globalSettingsPresenter.AddTemplatesManagerPresenter(presenter);

            return presenter;
        }

        private void SetViewState()
        {
            foreach (var presenter in _managersPresenters)
            {
                _view.AddView(presenter.View);
            }
        }

        private void UpdateModel()
        {
            foreach (var presenter in _managersPresenters)
            {
                presenter.UpdateModel();
            }

            _globalSettingsPresenter.UpdateModel();
        }

        /// <summary>
        /// Values edited in the views are copied into the model only on OK. Managers added or
        /// removed while the dialog is open are already in the model whatever the result.
        /// </summary>
        public bool Show() {
            DialogResult result = _view.ShowDialog(null);
            if (result != DialogResult.OK) {
                return false;
            }

            UpdateModel();
            return true;
        }
    }
}
