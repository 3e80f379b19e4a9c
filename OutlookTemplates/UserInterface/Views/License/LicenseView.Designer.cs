namespace OutlookTemplates.UserInterface.Views.License
{
  partial class LicenseView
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
      this.labelProduct = new System.Windows.Forms.Label();
      this.labelBuild = new System.Windows.Forms.Label();
      this.labelCopyrights = new System.Windows.Forms.Label();
      this.groupBoxLicense = new System.Windows.Forms.GroupBox();
      this.textBoxSerial = new System.Windows.Forms.TextBox();
      this.textBoxUsername = new System.Windows.Forms.TextBox();
      this.labelSerial = new System.Windows.Forms.Label();
      this.labelUsername = new System.Windows.Forms.Label();
      this.labelLicenseExpiration = new System.Windows.Forms.Label();
      this.buttonActivate = new System.Windows.Forms.Button();
      this.labelLicenseName = new System.Windows.Forms.Label();
      this.labelLicensedTo = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.groupBoxLicense.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // labelProduct
      // 
      this.labelProduct.AutoSize = true;
      this.labelProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelProduct.Location = new System.Drawing.Point(3, 74);
      this.labelProduct.Name = "labelProduct";
      this.labelProduct.Padding = new System.Windows.Forms.Padding(4);
      this.labelProduct.Size = new System.Drawing.Size(59, 21);
      this.labelProduct.TabIndex = 0;
      this.labelProduct.Text = "Product";
      // 
      // labelBuild
      // 
      this.labelBuild.AutoSize = true;
      this.labelBuild.Location = new System.Drawing.Point(3, 95);
      this.labelBuild.Name = "labelBuild";
      this.labelBuild.Padding = new System.Windows.Forms.Padding(4);
      this.labelBuild.Size = new System.Drawing.Size(38, 21);
      this.labelBuild.TabIndex = 1;
      this.labelBuild.Text = "Build";
      // 
      // labelCopyrights
      // 
      this.labelCopyrights.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.labelCopyrights.AutoSize = true;
      this.labelCopyrights.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.labelCopyrights.Location = new System.Drawing.Point(3, 276);
      this.labelCopyrights.Name = "labelCopyrights";
      this.labelCopyrights.Padding = new System.Windows.Forms.Padding(4);
      this.labelCopyrights.Size = new System.Drawing.Size(64, 21);
      this.labelCopyrights.TabIndex = 3;
      this.labelCopyrights.Text = "Copyrights";
      // 
      // groupBoxLicense
      // 
      this.groupBoxLicense.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.groupBoxLicense.Controls.Add(this.textBoxSerial);
      this.groupBoxLicense.Controls.Add(this.textBoxUsername);
      this.groupBoxLicense.Controls.Add(this.labelSerial);
      this.groupBoxLicense.Controls.Add(this.labelUsername);
      this.groupBoxLicense.Controls.Add(this.labelLicenseExpiration);
      this.groupBoxLicense.Controls.Add(this.buttonActivate);
      this.groupBoxLicense.Controls.Add(this.labelLicenseName);
      this.groupBoxLicense.Controls.Add(this.labelLicensedTo);
      this.groupBoxLicense.Location = new System.Drawing.Point(6, 119);
      this.groupBoxLicense.Name = "groupBoxLicense";
      this.groupBoxLicense.Size = new System.Drawing.Size(263, 138);
      this.groupBoxLicense.TabIndex = 4;
      this.groupBoxLicense.TabStop = false;
      this.groupBoxLicense.Text = "License";
      // 
      // textBoxSerial
      // 
      this.textBoxSerial.Location = new System.Drawing.Point(70, 79);
      this.textBoxSerial.Name = "textBoxSerial";
      this.textBoxSerial.Size = new System.Drawing.Size(187, 20);
      this.textBoxSerial.TabIndex = 12;
      this.textBoxSerial.TextChanged += new System.EventHandler(this.UsernameSerial_TextChanged);
      // 
      // textBoxUsername
      // 
      this.textBoxUsername.Location = new System.Drawing.Point(70, 53);
      this.textBoxUsername.Name = "textBoxUsername";
      this.textBoxUsername.Size = new System.Drawing.Size(187, 20);
      this.textBoxUsername.TabIndex = 11;
      this.textBoxUsername.TextChanged += new System.EventHandler(this.UsernameSerial_TextChanged);
      // 
      // labelSerial
      // 
      this.labelSerial.AutoSize = true;
      this.labelSerial.Location = new System.Drawing.Point(6, 82);
      this.labelSerial.Name = "labelSerial";
      this.labelSerial.Size = new System.Drawing.Size(36, 13);
      this.labelSerial.TabIndex = 10;
      this.labelSerial.Text = "Serial:";
      // 
      // labelUsername
      // 
      this.labelUsername.AutoSize = true;
      this.labelUsername.Location = new System.Drawing.Point(6, 56);
      this.labelUsername.Name = "labelUsername";
      this.labelUsername.Size = new System.Drawing.Size(58, 13);
      this.labelUsername.TabIndex = 9;
      this.labelUsername.Text = "Username:";
      // 
      // labelLicenseExpiration
      // 
      this.labelLicenseExpiration.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.labelLicenseExpiration.AutoSize = true;
      this.labelLicenseExpiration.Location = new System.Drawing.Point(197, 16);
      this.labelLicenseExpiration.Name = "labelLicenseExpiration";
      this.labelLicenseExpiration.Size = new System.Drawing.Size(59, 13);
      this.labelLicenseExpiration.TabIndex = 8;
      this.labelLicenseExpiration.Text = "(Expiration)";
      // 
      // buttonActivate
      // 
      this.buttonActivate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.buttonActivate.Enabled = false;
      this.buttonActivate.Location = new System.Drawing.Point(182, 105);
      this.buttonActivate.Name = "buttonActivate";
      this.buttonActivate.Size = new System.Drawing.Size(75, 23);
      this.buttonActivate.TabIndex = 7;
      this.buttonActivate.Text = "Activate";
      this.buttonActivate.UseVisualStyleBackColor = true;
      this.buttonActivate.Click += new System.EventHandler(this.ButtonActivateClick);
      // 
      // labelLicenseName
      // 
      this.labelLicenseName.AutoSize = true;
      this.labelLicenseName.Location = new System.Drawing.Point(77, 16);
      this.labelLicenseName.Name = "labelLicenseName";
      this.labelLicenseName.Size = new System.Drawing.Size(60, 13);
      this.labelLicenseName.TabIndex = 1;
      this.labelLicenseName.Text = "Unlicensed";
      // 
      // labelLicensedTo
      // 
      this.labelLicensedTo.AutoSize = true;
      this.labelLicensedTo.Location = new System.Drawing.Point(6, 16);
      this.labelLicensedTo.Name = "labelLicensedTo";
      this.labelLicensedTo.Size = new System.Drawing.Size(65, 13);
      this.labelLicensedTo.TabIndex = 0;
      this.labelLicensedTo.Text = "Licensed to:";
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.White;
      this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.pictureBox1.Image = global::OutlookTemplates.Properties.Resources.Splash;
      this.pictureBox1.Location = new System.Drawing.Point(0, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(272, 72);
      this.pictureBox1.TabIndex = 5;
      this.pictureBox1.TabStop = false;
      // 
      // LicenseView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.groupBoxLicense);
      this.Controls.Add(this.labelCopyrights);
      this.Controls.Add(this.labelBuild);
      this.Controls.Add(this.labelProduct);
      this.Name = "LicenseView";
      this.Size = new System.Drawing.Size(272, 297);
      this.groupBoxLicense.ResumeLayout(false);
      this.groupBoxLicense.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label labelProduct;
    private System.Windows.Forms.Label labelBuild;
    private System.Windows.Forms.Label labelCopyrights;
    private System.Windows.Forms.GroupBox groupBoxLicense;
    private System.Windows.Forms.Label labelLicenseName;
    private System.Windows.Forms.Label labelLicensedTo;
    private System.Windows.Forms.Button buttonActivate;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label labelLicenseExpiration;
    private System.Windows.Forms.TextBox textBoxSerial;
    private System.Windows.Forms.TextBox textBoxUsername;
    private System.Windows.Forms.Label labelSerial;
    private System.Windows.Forms.Label labelUsername;
  }
}
