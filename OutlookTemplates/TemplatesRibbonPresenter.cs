/*
 * Carries out the ribbon's commands: it inserts a template into the mail being written, adds
 * templates to or removes them from a manager's quick templates, and runs the settings dialog.
 * Each command reaches the shared ThisAddIn.TemplatesManagerSettings collection by a manager
 * index, followed by a template or quick-template index. After any change the collection is saved
 * to Properties.Settings.Default. Insertion uses an inserter that the factory creates for the
 * chosen template, and any error it reports is shown through the view.
 */
using Microsoft.Office.Interop.Word;
using OutlookTemplates.Core.Templates;
using OutlookTemplates.Core.TemplateInserter;
using OutlookTemplates.Core.UserInterface.Presenters;

namespace OutlookTemplates
{
    /// <summary>
    /// Inserts the templates chosen on the ribbon into the mail being written, keeps the quick
    /// templates and opens the settings dialog.
    /// </summary>
    public class TemplatesRibbonPresenter : ITemplatesRibbonPresenter
    {
        private readonly ITemplatesRibbonView _view;
        private readonly ITemplateInserterFactory _inserterFactory;
        private readonly ITemplatesManagerSettingsPresenterFactory _settingsPresenterFactory;

        public TemplatesRibbonPresenter(ITemplatesRibbonView view, ITemplateInserterFactory inserterFactory, ITemplatesManagerSettingsPresenterFactory settingsPresenterFactory)
        {
            _view = view;
            _inserterFactory = inserterFactory;
            _settingsPresenterFactory = settingsPresenterFactory;
            // The view learns of its presenter last, once the factories that its callbacks may use
            // are in place.
            _view.SetPresenter(this);
        }

        public void OnConfig()
        {
            // Each opening of the dialog gets a fresh settings presenter bound to the live
            // settings collection.
            var presenter = _settingsPresenterFactory.CreatTemplatesManagerSettingsPresenter();
            presenter.Model = ThisAddIn.TemplatesManagerSettings;
            if (presenter.Show())
            {
                // On confirmation the settings are stored first, and then every manager loads its
                // templates again under the new settings.
                ThisAddIn.TemplatesManagerSettings.Save(Properties.Settings.Default);
                foreach (var templatesManager in ThisAddIn.TemplatesManagerSettings)
                {
                    templatesManager.LoadTemplates();
                }
            }
            else
            {
                // The dialog edits the live settings, so what it changed is read back from storage.
                ThisAddIn.TemplatesManagerSettings.Load(Properties.Settings.Default);
            }
        }

        public void OnTemplateClicked(int templatesManagerIndex, int templateIndex)
        {
            // A null template from GetTemplate is ignored by Insert, so such a click does nothing.
            Insert(ThisAddIn.TemplatesManagerSettings[templatesManagerIndex].GetTemplate(templateIndex));
        }

        public void OnQuickTemplateClicked(int templatesManagerIndex, int quickTemplateIndex)
        {
            Insert(ThisAddIn.TemplatesManagerSettings[templatesManagerIndex].GetQuickTemplate(quickTemplateIndex));
        }

        public void OnQuickTemplateSelected(int templatesManagerIndex, int templateIndex, bool isPressed)
        {
            var templatesManager = ThisAddIn.TemplatesManagerSettings[templatesManagerIndex];
            var template = templatesManager.GetTemplate(templateIndex);
            // isPressed is the toggle's new state: pressed adds the template to the quick
            // templates, released removes it.
            if (isPressed)
            {
                templatesManager.AddToQuickTemplates(template);
            }
            else
            {
                templatesManager.RemoveFromQuickTemplate(template);
            }

            // The quick templates are stored on every toggle, not only when the dialog closes.
            ThisAddIn.TemplatesManagerSettings.Save(Properties.Settings.Default);
        }

        private void Insert(Template template)
        {
            if (template == null)
            {
                return;
            }

            // The mail open in the active inspector window is edited through its Word editor,
            // which is cast to a Word document.
            var document = (Document)Globals.ThisAddIn.Application.ActiveInspector().WordEditor;
            string errorMessage;
            // The inserter reports failure only through errorMessage; a null or empty message
            // means the template went in.
            _inserterFactory.CreatTemplateInserter(template).Insert(document, template, out errorMessage);
            if (!string.IsNullOrEmpty(errorMessage))
            {
                _view.ShowError(errorMessage);
            }
        }
    }
}
