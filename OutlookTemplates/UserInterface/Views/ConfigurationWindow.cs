using System;
using System.Windows.Forms;
using OutlookTemplates.Core.UserInterface.Presenters.License;
using OutlookTemplates.Core.UserInterface.Views;
using OutlookTemplates.Core.UserInterface.Presenters.GlobalSettings;


namespace OutlookTemplates.UserInterface.Views
{
  public partial class ConfigurationWindow : Form, ITemplatesManagerSettingsView
  {
    private ILicensePresenter _licensePresenter;
    private IGlobalSettingsPresenter _globalSettingsPresenter;

    public ConfigurationWindow()
    {
      InitializeComponent();
    }

    #region ITemplatesManagerSettingsView implementation

    /// <summary>
    /// Set sub-presenters.
    /// </summary>
    /// <param name="licensePresenter">License presenter.</param>
    /// <param name="globalSettingsPresenter">Global settings presenter.</param>
    public void SetSubPresenters(ILicensePresenter licensePresenter, IGlobalSettingsPresenter globalSettingsPresenter)
    {
      // This must run before any tree selection, because the selection handler dereferences both
      // presenters without null checks.
      _licensePresenter = licensePresenter;
      _globalSettingsPresenter = globalSettingsPresenter;

      // Select the first page/tab/panel/window to be displayed
      DisplayControl(_globalSettingsPresenter.View as Control, "Global");
    }

    public DialogResult ShowDialog(object owner)
    {
      if (InvokeRequired)
      {
        // Marshals onto the UI thread and re-enters this overload, because the Func takes an
        // object argument. Invoke blocks until the dialog closes and returns its result boxed,
        // hence the cast.
        return (DialogResult) Invoke(new Func<object, DialogResult>(ShowDialog), new[] {owner});
      }
      
      // An owner that is not a window is ignored, and the dialog opens with no owner.
      if (owner is IWin32Window)
      {
        return base.ShowDialog(owner as IWin32Window);
      }
      return ShowDialog();
    }

    /// <summary>
    /// Add a view to the configuration window.
    /// </summary>
    /// <param name="view">The view to add.</param>
    public void AddView(ITemplatesManagerView view)
    {
      // The node key is the view Id, which lets RemoveView find it. With duplicate Ids,
      // RemoveByKey removes only the first matching node.
      var templatesManagerTreeNode = new TreeNode(view.Title) {Tag = view, Name = view.Id};
      treeViewOptions.Nodes["nodeTemplatesManagers"].Nodes.Add(templatesManagerTreeNode);
      treeViewOptions.ExpandAll();
    }

    public void RemoveView(ITemplatesManagerView view)
    {
      treeViewOptions.Nodes["nodeTemplatesManagers"].Nodes.RemoveByKey(view.Id);
    }

    #endregion

    #region Control events

    /// <summary>
    /// The event handler to handle selections in the tree view.
    /// </summary>
    private void TreeViewOptionsAfterSelect(object sender, TreeViewEventArgs e)
    {
      // Grab currently selected node
      var node = e.Node;

      // Remove the current control inside the panel and clear all controls
      panel1.Controls.Clear();

      // It stays null for a tagged node whose Tag is not a Control, or for an unknown name.
      // DisplayControl then shows the "no items" label.
      Control nodeControl = null;

      // Verify if Tag is not associated, maybe the user selected "Global" or "Templates Managers"
      if (node.Tag == null)
      {
        // "Global" settings
        if (node.Name == "nodeGlobal" || node.Name == "nodeTemplatesManagers")
        {
          // The parent "Templates Managers" node shows the global settings page, not a page of its
          // own.
          nodeControl = _globalSettingsPresenter.View as Control;
        }
        else if (node.Name == "nodeAbout")
        {
          nodeControl = _licensePresenter.View as Control;
        }
      }
      else if (node.Tag is Control)
      {
        // Display Tag as control
        nodeControl = node.Tag as Control;
      }

      // Display the control
      DisplayControl(nodeControl, node.Text);
    }

    /// <summary>
    /// Displays the specified control and title.
    /// </summary>
    /// <param name="control">The control.</param>
    /// <param name="title">The title.</param>
    private void DisplayControl(Control control, string title)
    {
      // Verify if there is a control
      if (control != null)
      {
        labelNoItems.Visible = false;

        // labelNoItems is only hidden here. The selection handler clears the panel first, the
        // label with it, but the first call from SetSubPresenters does not.
        panel1.Controls.Add(control);
        control.Location = new System.Drawing.Point(0, 0);

        // Attach
        control.Dock = DockStyle.Fill;
      }
      else
      {
        // Show no items label, put back in the panel when the selection handler cleared it
        panel1.Controls.Add(labelNoItems);
        labelNoItems.Visible = true;
      }

      // Set title
      labelHeader.Text = title;
      
      // Call AfterDisplay
      var view = control as ITemplatesManagerView;
      // AfterDisplay runs only after the control is docked and the header is set, so the view sees
      // its final size and title.
      if(view != null)
      {
        view.AfterDisplay();
      }
    }

    #endregion
  }
}
