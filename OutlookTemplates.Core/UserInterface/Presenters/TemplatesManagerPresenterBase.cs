/*
 * Abstract base for templates-manager presenters, typed by the manager they present. The
 * constructor stores the view and registers the presenter on it, so the view can reach its
 * presenter from construction on. Subclasses supply SetViewState and UpdateModel.
 */
#region

using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.Core.UserInterface.Views;

#endregion

namespace OutlookTemplates.Core.UserInterface.Presenters
{
    public abstract class TemplatesManagerPresenterBase<TModel> : ITemplatesManagerPresenter<TModel>
        where TModel : ITemplatesManager
    {
        private readonly ITemplatesManagerView _view;
        private TModel _model;

        #region Constructor

        protected TemplatesManagerPresenterBase(ITemplatesManagerView view)
        {
            _view = view;
            // Overwrites any earlier presenter, so a view handed to two presenters ends up
            // pointing at the one built last.
            _view.Presenter = this;
        }

        #endregion

        #region Properties

        public TModel Model
        {
            get { return _model; }
            set
            {
                // Skips reassignment when the new value equals the current model. While the
                // current model is null, any value is taken.
                if (_model != null && _model.Equals(value))
                    return;

                _model = value;
            }
        }

        ITemplatesManager ITemplatesManagerPresenter.Model
        {
            get { return Model; }
            // The cast throws InvalidCastException when a non-null manager is not a TModel.
            set { Model = (TModel)value; }
        }

        public ITemplatesManagerView View
        {
            get { return _view; }
        }

        #endregion

        #region Methods

        public abstract void SetViewState();

        public abstract void UpdateModel();

        #endregion
    }
}
