namespace OutlookTemplates.SharePoint.UserInterface.Views
{
  partial class SharePointTemplatesManagerView
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.labelTitle = new System.Windows.Forms.Label();
      this.textBoxTitle = new System.Windows.Forms.TextBox();
      this.labelSiteUrl = new System.Windows.Forms.Label();
      this.textBoxSiteUrl = new System.Windows.Forms.TextBox();
      this.buttonLoad = new System.Windows.Forms.Button();
      this.labelList = new System.Windows.Forms.Label();
      this.comboBoxLists = new System.Windows.Forms.ComboBox();
      this.textBoxListName = new System.Windows.Forms.TextBox();
      this.labelUsername = new System.Windows.Forms.Label();
      this.textBoxUsername = new System.Windows.Forms.TextBox();
      this.labelPassword = new System.Windows.Forms.Label();
      this.textBoxPassword = new System.Windows.Forms.TextBox();
      this.labelAuthenticationMode = new System.Windows.Forms.Label();
      this.comboBoxAuthenticationMode = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();
      // 
      // labelTitle
      // 
      this.labelTitle.AutoSize = true;
      this.labelTitle.Location = new System.Drawing.Point(3, 9);
      this.labelTitle.Name = "labelTitle";
      this.labelTitle.Text = "Title:";
      // 
      // textBoxTitle
      // 
      this.textBoxTitle.Location = new System.Drawing.Point(80, 6);
      this.textBoxTitle.Name = "textBoxTitle";
      this.textBoxTitle.Size = new System.Drawing.Size(187, 20);
      this.textBoxTitle.TabIndex = 0;
      // 
      // labelSiteUrl
      // 
      this.labelSiteUrl.AutoSize = true;
      this.labelSiteUrl.Location = new System.Drawing.Point(3, 35);
      this.labelSiteUrl.Name = "labelSiteUrl";
      this.labelSiteUrl.Text = "Site URL:";
      // 
      // textBoxSiteUrl
      // 
      this.textBoxSiteUrl.Location = new System.Drawing.Point(80, 32);
      this.textBoxSiteUrl.Name = "textBoxSiteUrl";
      this.textBoxSiteUrl.Size = new System.Drawing.Size(187, 20);
      this.textBoxSiteUrl.TabIndex = 1;
      // 
      // buttonLoad
      // 
      this.buttonLoad.Location = new System.Drawing.Point(192, 58);
      this.buttonLoad.Name = "buttonLoad";
      this.buttonLoad.Size = new System.Drawing.Size(75, 23);
      this.buttonLoad.TabIndex = 2;
      this.buttonLoad.Text = "Load site";
      this.buttonLoad.UseVisualStyleBackColor = true;
      this.buttonLoad.Click += new System.EventHandler(this.ButtonLoadClick);
      // 
      // labelList
      // 
      this.labelList.AutoSize = true;
      this.labelList.Location = new System.Drawing.Point(3, 90);
      this.labelList.Name = "labelList";
      this.labelList.Text = "Library:";
      // 
      // comboBoxLists
      // 
      this.comboBoxLists.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxLists.Location = new System.Drawing.Point(80, 87);
      this.comboBoxLists.Name = "comboBoxLists";
      this.comboBoxLists.Size = new System.Drawing.Size(187, 21);
      this.comboBoxLists.TabIndex = 3;
      // 
      // textBoxListName
      // 
      this.textBoxListName.Location = new System.Drawing.Point(80, 87);
      this.textBoxListName.Name = "textBoxListName";
      this.textBoxListName.Size = new System.Drawing.Size(187, 20);
      this.textBoxListName.TabIndex = 3;
      // 
      // labelUsername
      // 
      this.labelUsername.AutoSize = true;
      this.labelUsername.Location = new System.Drawing.Point(3, 117);
      this.labelUsername.Name = "labelUsername";
      this.labelUsername.Text = "User name:";
      // 
      // textBoxUsername
      // 
      this.textBoxUsername.Location = new System.Drawing.Point(80, 114);
      this.textBoxUsername.Name = "textBoxUsername";
      this.textBoxUsername.Size = new System.Drawing.Size(187, 20);
      this.textBoxUsername.TabIndex = 4;
      // 
      // labelPassword
      // 
      this.labelPassword.AutoSize = true;
      this.labelPassword.Location = new System.Drawing.Point(3, 143);
      this.labelPassword.Name = "labelPassword";
      this.labelPassword.Text = "Password:";
      // 
      // textBoxPassword
      // 
      this.textBoxPassword.Location = new System.Drawing.Point(80, 140);
      this.textBoxPassword.Name = "textBoxPassword";
      this.textBoxPassword.Size = new System.Drawing.Size(187, 20);
      this.textBoxPassword.TabIndex = 5;
      this.textBoxPassword.UseSystemPasswordChar = true;
      // 
      // labelAuthenticationMode
      // 
      this.labelAuthenticationMode.AutoSize = true;
      this.labelAuthenticationMode.Location = new System.Drawing.Point(3, 169);
      this.labelAuthenticationMode.Name = "labelAuthenticationMode";
      this.labelAuthenticationMode.Text = "Sign in:";
      // 
      // comboBoxAuthenticationMode
      // 
      this.comboBoxAuthenticationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxAuthenticationMode.Items.AddRange(new object[] {
        "Default",
        "Network",
        "Forms"});
      this.comboBoxAuthenticationMode.Location = new System.Drawing.Point(80, 166);
      this.comboBoxAuthenticationMode.Name = "comboBoxAuthenticationMode";
      this.comboBoxAuthenticationMode.Size = new System.Drawing.Size(187, 21);
      this.comboBoxAuthenticationMode.TabIndex = 6;
      // 
      // SharePointTemplatesManagerView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelTitle);
      this.Controls.Add(this.textBoxTitle);
      this.Controls.Add(this.labelSiteUrl);
      this.Controls.Add(this.textBoxSiteUrl);
      this.Controls.Add(this.buttonLoad);
      this.Controls.Add(this.labelList);
      this.Controls.Add(this.comboBoxLists);
      this.Controls.Add(this.textBoxListName);
      this.Controls.Add(this.labelUsername);
      this.Controls.Add(this.textBoxUsername);
      this.Controls.Add(this.labelPassword);
      this.Controls.Add(this.textBoxPassword);
      this.Controls.Add(this.labelAuthenticationMode);
      this.Controls.Add(this.comboBoxAuthenticationMode);
      this.Name = "SharePointTemplatesManagerView";
      this.Size = new System.Drawing.Size(272, 297);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label labelTitle;
    private System.Windows.Forms.TextBox textBoxTitle;
    private System.Windows.Forms.Label labelSiteUrl;
    private System.Windows.Forms.TextBox textBoxSiteUrl;
    private System.Windows.Forms.Button buttonLoad;
    private System.Windows.Forms.Label labelList;
    private System.Windows.Forms.ComboBox comboBoxLists;
    private System.Windows.Forms.TextBox textBoxListName;
    private System.Windows.Forms.Label labelUsername;
    private System.Windows.Forms.TextBox textBoxUsername;
    private System.Windows.Forms.Label labelPassword;
    private System.Windows.Forms.TextBox textBoxPassword;
    private System.Windows.Forms.Label labelAuthenticationMode;
    private System.Windows.Forms.ComboBox comboBoxAuthenticationMode;
  }
}
