/*
 * Presenter contract for the global settings screen. It edits a TemplatesManagerSettings model
 * through an IGlobalSettingsView and holds the presenters of individual templates managers. It
 * raises an event carrying the ITemplatesManager whenever a manager is added or removed.
 */
using System;
using OutlookTemplates.Core.Common;
using OutlookTemplates.Core.Settings;
using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.Core.UserInterface.Views.GlobalSettings;

namespace OutlookTemplates.Core.UserInterface.Presenters.GlobalSettings
{
    public interface IGlobalSettingsPresenter
    {
        IGlobalSettingsView View { get; }
        TemplatesManagerSettings Model { get; set; }

        void UpdateModel();
        void AddTemplatesManagerPresenter(ITemplatesManagerPresenter presenter);
        void RemoveTemplatesManager(string templatesManagerId);
        /// <summary>
        /// Adds a manager by type name and id, the same pair that
        /// ITemplatesManagerFactory.CreatTemplatesManager takes.
        /// </summary>
        void AddTemplatesManager(string templatesManagerType, string templatesManagerId);

        event EventHandler<EventArgs<ITemplatesManager>> TemplatesManagerRemoved;
        event EventHandler<EventArgs<ITemplatesManager>> TemplatesManagerAdded;
    }
}
