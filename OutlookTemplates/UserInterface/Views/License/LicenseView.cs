using System;
using System.Linq;
using System.Windows.Forms;
using OutlookTemplates.Core;
using OutlookTemplates.Core.UserInterface.Presenters.License;
using OutlookTemplates.Core.UserInterface.Views.License;

namespace OutlookTemplates.UserInterface.Views.License
{
  /// <summary>
  /// License user control.
  /// </summary>
  public partial class LicenseView : UserControl, ILicenseView
  {
    #region Fields

    /// <summary>
    /// License presenter.
    /// </summary>
    private ILicensePresenter _presenter;

    #endregion
    #region Constructor

    public LicenseView()
    {
      InitializeComponent();

      // Add Product, Build and copyrights as labels to the control
      labelProduct.Text = GetAssemblyProduct();
      // These helpers use GetCallingAssembly, which here is the assembly of this constructor, the
      // method that calls them.
      labelBuild.Text = GetAssemblyBuild();
      labelCopyrights.Text = GetAssemblyCopyrights();

      // Disable activation
      buttonActivate.Enabled = false;
    }

    private static string GetAssemblyProduct()
    {
      var callingAssembly = System.Reflection.Assembly.GetCallingAssembly();

      object[] attributes = callingAssembly.GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), true);

      // A missing product attribute leaves the label blank rather than throwing.
      if (attributes.Length == 0)
      {
        return string.Empty;
      }

      var productAttribute = attributes[0] as System.Reflection.AssemblyProductAttribute;

      if (productAttribute == null)
      {
        return string.Empty;
      }

      return productAttribute.Product;
    }

    private static string GetAssemblyBuild()
    {
      var callingAssembly = System.Reflection.Assembly.GetCallingAssembly();

      object[] attributes = callingAssembly.GetCustomAttributes(typeof (System.Reflection.AssemblyVersionAttribute), true);

      if (attributes.Length == 0)
      {
        // The version attribute is consumed by the compiler, read it from the assembly name
        var version = callingAssembly.GetName().Version;
        return version != null ? version.ToString() : string.Empty;
      }

      var versionAttribute = attributes[0] as System.Reflection.AssemblyVersionAttribute;

      if (versionAttribute == null)
      {
        return string.Empty;
      }

      return versionAttribute.Version;
    }

    private static string GetAssemblyCopyrights()
    {
      var copy = string.Empty;
      var trademark = string.Empty;
      var callingAssembly = System.Reflection.Assembly.GetCallingAssembly();

      object[] attributes = callingAssembly.GetCustomAttributes(typeof (System.Reflection.AssemblyCopyrightAttribute), true);

      // Each of the two attributes is optional; a missing one leaves its part as an empty string.
      if (attributes.Length != 0)
      {
        var copyAttribute = attributes[0] as System.Reflection.AssemblyCopyrightAttribute;
        if (copyAttribute != null)
        {
          copy = copyAttribute.Copyright;
        }
      }

      attributes = callingAssembly.GetCustomAttributes(typeof (System.Reflection.AssemblyTrademarkAttribute), true);

      if (attributes.Length != 0)
      {
        var trademarkAttribute = attributes[0] as System.Reflection.AssemblyTrademarkAttribute;
        if (trademarkAttribute != null)
        {
          trademark = trademarkAttribute.Trademark;
        }
      }

      return string.Format("{0} {1}", copy, trademark);
    }

    #endregion

    #region Control events

    /// <summary>
    /// The event handler that responds to an "Activate" request.
    /// </summary>
    /// <param name="sender">Object that raised the event.</param>
    /// <param name="e">Event args.</param>
    private void ButtonActivateClick(object sender, EventArgs e)
    {
      // Clicks made before SetPresenter are ignored silently.
      if (_presenter != null)
      {
        var success = _presenter.Activate();
        // The wait cursor stays on only when Activate returns true. It is expected to be cleared
        // later by FinishedActivation. A false result sets it off at once.
        UseWaitCursor = success;
      }
    }

    #endregion

    #region ILicenseView implementation

    public void SetPresenter(ILicensePresenter presenter)
    {
      _presenter = presenter;
    }

    public void ShowError(string message)
    {
      if (InvokeRequired)
      {
        // BeginInvoke only queues the box, so ShowError returns before the user sees or closes it
        // when called off the UI thread.
        BeginInvoke(new Action(() => MessageBox.Show(this, message, Constants.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error)));
      }
      else
      {
        MessageBox.Show(this, message, Constants.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    public void ShowMessage(string message)
    {
      if (InvokeRequired)
      {
        BeginInvoke(new Action(() => MessageBox.Show(this, message, Constants.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information)));
      }
      else
      {
        MessageBox.Show(this, message, Constants.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    public void FinishedActivation()
    {
      UseWaitCursor = false;
    }

    public void UpdateLicenseView(string licenseName, string expDate)
    {
      if (InvokeRequired)
      {
        // Both labels are set inside one queued delegate, so they change together on the UI
        // thread.
        BeginInvoke(new Action(() =>
          {
            LicenseName = licenseName;
            // A null or empty expiry date is shown as "(Expired)". Any other text is shown
            // unchanged.
            LicenseExpiration = string.IsNullOrEmpty(expDate) ? "(Expired)" : expDate;
          }
          ));
      }
      else
      {
        LicenseName = licenseName;
        LicenseExpiration = string.IsNullOrEmpty(expDate) ? "(Expired)" : expDate;
      }
    }

    /// <summary>
    /// License name.
    /// </summary>
    string LicenseName
    {
      // LicenseName is write-only and private; only UpdateLicenseView sets it.
      set { labelLicenseName.Text = value; }
    }

    /// <summary>
    /// License expiration date, ex "Exp: DEC 31 2012"
    /// </summary>
    string LicenseExpiration
    {
      set { labelLicenseExpiration.Text = value; }
    }

    /// <summary>
    /// Username.
    /// </summary>
    public string Username
    {
      // Username and Serial return the raw box text, untrimmed, so the presenter gets any
      // surrounding whitespace.
      get { return textBoxUsername.Text; }
    }

    /// <summary>
    /// License serial.
    /// </summary>
    public string Serial
    {
      get { return textBoxSerial.Text; }
    }

    #endregion

    private void UsernameSerial_TextChanged(object sender, EventArgs e)
    {
      // Both text boxes share this handler, so either edit rechecks both. Whitespace counts as
      // empty: username "a" with serial "  " leaves Activate disabled.
      buttonActivate.Enabled = !string.IsNullOrWhiteSpace(textBoxUsername.Text) && !string.IsNullOrWhiteSpace(textBoxSerial.Text);
    }
  }
}
