/*
 * Shows the global settings: the number of quick templates, and a list of templates managers with
 * Add and Remove buttons that call into the presenter. The presenter drives this control through
 * the view interface. It fills the manager-types drop-down, adds and removes manager views in the
 * list, sets the count's upper bound and enables or disables Add. Until SetPresenter has been
 * called, both buttons do nothing.
 */
using System;
using System.Windows.Forms;
using OutlookTemplates.Core.TemplatesManagers;
using OutlookTemplates.Core.UserInterface.Presenters.GlobalSettings;
using OutlookTemplates.Core.UserInterface.Views;
using OutlookTemplates.Core.UserInterface.Views.GlobalSettings;

namespace OutlookTemplates.UserInterface.Views.GlobalSettings
{
  /// <summary>
  /// Global settings user control: the number of quick templates and the templates managers.
  /// </summary>
  public partial class GlobalSettingsView : UserControl, IGlobalSettingsView
  {
    #region Fields

    /// <summary>
    /// Global settings presenter.
    /// </summary>
    private IGlobalSettingsPresenter _presenter;

    #endregion

    #region Constructor

    public GlobalSettingsView()
    {
      InitializeComponent();
    }

    #endregion

    #region Control events

    private void ButtonAddClick(object sender, EventArgs e)
    {
      // SelectedItem is null when no type is selected, and in that case nothing is added.
      var details = comboBoxTemplatesManagerTypes.SelectedItem as ITemplatesManagerDetails;
      if (_presenter != null && details != null)
      {
        // The type's name is the id; the presenter makes it unique.
        _presenter.AddTemplatesManager(details.Type, details.Name);
      }
    }

    private void ButtonRemoveClick(object sender, EventArgs e)
    {
      // The list's items are the manager views themselves; only the selected one's Id is handed to
      // the presenter.
      var view = listBoxTemplatesManagers.SelectedItem as ITemplatesManagerView;
      if (_presenter != null && view != null)
      {
        _presenter.RemoveTemplatesManager(view.Id);
      }
    }

    #endregion

    #region IGlobalSettingsView implementation

    public void SetPresenter(IGlobalSettingsPresenter presenter)
    {
      _presenter = presenter;
    }

    public int NumberOfQuickTemplates
    {
      // The up-down control is bounded by its Minimum and Maximum, so the decimal converts to a
      // whole count, at least 1.
      get { return (int)numericUpDownQuickTemplates.Value; }
      // NumericUpDown throws when Value falls outside Minimum..Maximum, so the value is clamped
      // first: with a maximum of 5, an input of 9 becomes 5 and an input of 0 becomes 1.
      set { numericUpDownQuickTemplates.Value = Math.Max(numericUpDownQuickTemplates.Minimum, Math.Min(numericUpDownQuickTemplates.Maximum, value)); }
    }

    public int MaxNumberOfQuickTemplates
    {
      get { return (int)numericUpDownQuickTemplates.Maximum; }
      // If the new maximum is below the current count, WinForms lowers Value to it.
      set { numericUpDownQuickTemplates.Maximum = value; }
    }

    public void AddTemplatesManagerDetails(ITemplatesManagerDetails details)
    {
      comboBoxTemplatesManagerTypes.Items.Add(details);
      // The first type added becomes the selection, so Add works without the user picking a type
      // first.
      if (comboBoxTemplatesManagerTypes.SelectedIndex < 0)
      {
        comboBoxTemplatesManagerTypes.SelectedIndex = 0;
      }
    }

    public void AddTemplatesManager(ITemplatesManagerView view)
    {
      // The list shows each view's Title through its DisplayMember.
      listBoxTemplatesManagers.Items.Add(view);
    }

    public void RemoveTemplatesManager(ITemplatesManagerView view)
    {
      listBoxTemplatesManagers.Items.Remove(view);
    }

    public bool AllowAddTemplatesManager
    {
      get { return buttonAdd.Enabled; }
      set { buttonAdd.Enabled = value; }
    }

    #endregion
  }
}
