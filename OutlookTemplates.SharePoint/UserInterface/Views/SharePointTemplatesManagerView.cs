/*
 * Holds the settings form for one SharePoint source: title, site address, library, credentials and
 * sign-in mode. A presenter reads and writes these through the view interface. Load site hands off
 * to the presenter's LoadSite. When the site's lists come back through UpadteLists, a drop-down of
 * their titles replaces the free-text library box. UrlLoaded decides which of the two boxes is
 * visible and which one ListName reads. Every control access in ListVisibility, UpadteLists,
 * ShowMessage and the getters goes through OnWindowThread, so it reaches the controls on the
 * window's thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.SharePoint.Client;
using OutlookTemplates.Core.UserInterface.Presenters;
using OutlookTemplates.SharePoint.TemplatesManagers;
using OutlookTemplates.SharePoint.UserInterface.Presenters;

namespace OutlookTemplates.SharePoint.UserInterface.Views
{
  /// <summary>
  /// Settings page of one SharePoint templates manager.
  /// </summary>
  public partial class SharePointTemplatesManagerView : UserControl, ISharePointTemplatesManagerView
  {
    public SharePointTemplatesManagerView()
    {
      InitializeComponent();
      // Without this the box starts with no selection, and the AuthenticationMode getter would
      // cast -1 to the enumeration.
      comboBoxAuthenticationMode.SelectedIndex = 0;
      // UrlLoaded starts false, so at first only the free-text library box shows.
      ListVisibility();
    }

    #region ISharePointTemplatesManagerView implementation

    public string Id { get; set; }

    public ITemplatesManagerPresenter Presenter { get; set; }

    public bool UrlLoaded { get; set; }

    // LoadSite reads these from its worker thread, so the reads are marshalled onto the window's
    // thread, as the writes below are.
    public string Title
    {
      get { return OnWindowThread(() => textBoxTitle.Text); }
      set { textBoxTitle.Text = value; }
    }

    public string SiteUrl
    {
      get { return OnWindowThread(() => textBoxSiteUrl.Text); }
      set { textBoxSiteUrl.Text = value; }
    }

    public string ListName
    {
      // Before a site is loaded the typed name is the answer; afterwards it is whatever the
      // drop-down holds.
      get { return OnWindowThread(() => UrlLoaded ? comboBoxLists.Text : textBoxListName.Text); }
      set
      {
        // Both boxes get the name, so it still shows after UpadteLists swaps one box for the
        // other.
        textBoxListName.Text = value;
        comboBoxLists.Text = value;
      }
    }

    public string Username
    {
      get { return OnWindowThread(() => textBoxUsername.Text); }
      set { textBoxUsername.Text = value; }
    }

    public string Password
    {
      get { return OnWindowThread(() => textBoxPassword.Text); }
      set { textBoxPassword.Text = value; }
    }

    public AuthenticationMode AuthenticationMode
    {
      // The choices stand in the order of the enumeration: Default, Network, Forms.
      get { return OnWindowThread(() => (AuthenticationMode)comboBoxAuthenticationMode.SelectedIndex); }
      set { comboBoxAuthenticationMode.SelectedIndex = (int)value; }
    }

    public void ListVisibility()
    {
      OnWindowThread(() =>
        {
          comboBoxLists.Visible = UrlLoaded;
          textBoxListName.Visible = !UrlLoaded;
        });
    }

    public void UpadteLists(IEnumerable<List> lists)
    {
      OnWindowThread(() =>
        {
          // The typed name is read before the items are cleared, so that it can be carried over
          // into the drop-down.
          var listName = textBoxListName.Text;
          comboBoxLists.Items.Clear();
          foreach (var list in lists)
          {
            comboBoxLists.Items.Add(list.Title);
          }

          // This puts the name typed before loading back into the drop-down, selecting the
          // matching list title if one arrived.
          comboBoxLists.Text = listName;
          // The flag is set before ListVisibility runs, so that call hides the text box and shows
          // the drop-down. It runs at once because this code is already on the window's thread.
          UrlLoaded = true;
          ListVisibility();
        });
    }

    public void ShowMessage(string message, string caption)
    {
      OnWindowThread(() => MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error));
    }

    public void AfterDisplay()
    {
      ListVisibility();
    }

    #endregion

    #region Control events

    private void ButtonLoadClick(object sender, EventArgs e)
    {
      // Only a SharePoint presenter has LoadSite; with any other presenter, or with none, the
      // click does nothing.
      var presenter = Presenter as ISharePointTemplatesManagerPresenter;
      if (presenter != null)
      {
        presenter.LoadSite();
      }
    }

    #endregion

    private T OnWindowThread<T>(Func<T> read)
    {
      // Invoke blocks until the read has run on the window's thread and hands back its result as
      // an object, which is cast back to T.
      return InvokeRequired ? (T)Invoke(read) : read();
    }

    private void OnWindowThread(Action action)
    {
      if (InvokeRequired)
      {
        // BeginInvoke does not wait, so a caller on another thread returns before the controls
        // have changed.
        BeginInvoke(action);
      }
      else
      {
        action();
      }
    }
  }
}
