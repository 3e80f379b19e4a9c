namespace OutlookTemplates.UserInterface.Views.GlobalSettings
{
  partial class GlobalSettingsView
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
      this.groupBoxQuickTemplates = new System.Windows.Forms.GroupBox();
      this.labelQuickTemplates = new System.Windows.Forms.Label();
      this.numericUpDownQuickTemplates = new System.Windows.Forms.NumericUpDown();
      this.groupBoxTemplatesManagers = new System.Windows.Forms.GroupBox();
      this.comboBoxTemplatesManagerTypes = new System.Windows.Forms.ComboBox();
      this.buttonAdd = new System.Windows.Forms.Button();
      this.listBoxTemplatesManagers = new System.Windows.Forms.ListBox();
      this.buttonRemove = new System.Windows.Forms.Button();
      this.groupBoxQuickTemplates.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuickTemplates)).BeginInit();
      this.groupBoxTemplatesManagers.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxQuickTemplates
      // 
      this.groupBoxQuickTemplates.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.groupBoxQuickTemplates.Controls.Add(this.labelQuickTemplates);
      this.groupBoxQuickTemplates.Controls.Add(this.numericUpDownQuickTemplates);
      this.groupBoxQuickTemplates.Location = new System.Drawing.Point(3, 3);
      this.groupBoxQuickTemplates.Name = "groupBoxQuickTemplates";
      this.groupBoxQuickTemplates.Size = new System.Drawing.Size(266, 50);
      this.groupBoxQuickTemplates.TabIndex = 0;
      this.groupBoxQuickTemplates.TabStop = false;
      this.groupBoxQuickTemplates.Text = "Quick templates";
      // 
      // labelQuickTemplates
      // 
      this.labelQuickTemplates.AutoSize = true;
      this.labelQuickTemplates.Location = new System.Drawing.Point(6, 22);
      this.labelQuickTemplates.Name = "labelQuickTemplates";
      this.labelQuickTemplates.Text = "Number of quick templates:";
      // 
      // numericUpDownQuickTemplates
      // 
      this.numericUpDownQuickTemplates.Location = new System.Drawing.Point(182, 20);
      this.numericUpDownQuickTemplates.Minimum = new decimal(new int[] {1, 0, 0, 0});
      this.numericUpDownQuickTemplates.Name = "numericUpDownQuickTemplates";
      this.numericUpDownQuickTemplates.Size = new System.Drawing.Size(75, 20);
      this.numericUpDownQuickTemplates.TabIndex = 1;
      this.numericUpDownQuickTemplates.Value = new decimal(new int[] {1, 0, 0, 0});
      // 
      // groupBoxTemplatesManagers
      // 
      this.groupBoxTemplatesManagers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.groupBoxTemplatesManagers.Controls.Add(this.comboBoxTemplatesManagerTypes);
      this.groupBoxTemplatesManagers.Controls.Add(this.buttonAdd);
      this.groupBoxTemplatesManagers.Controls.Add(this.listBoxTemplatesManagers);
      this.groupBoxTemplatesManagers.Controls.Add(this.buttonRemove);
      this.groupBoxTemplatesManagers.Location = new System.Drawing.Point(3, 59);
      this.groupBoxTemplatesManagers.Name = "groupBoxTemplatesManagers";
      this.groupBoxTemplatesManagers.Size = new System.Drawing.Size(266, 235);
      this.groupBoxTemplatesManagers.TabIndex = 2;
      this.groupBoxTemplatesManagers.TabStop = false;
      this.groupBoxTemplatesManagers.Text = "Templates managers";
      // 
      // comboBoxTemplatesManagerTypes
      // 
      this.comboBoxTemplatesManagerTypes.DisplayMember = "Name";
      this.comboBoxTemplatesManagerTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxTemplatesManagerTypes.Location = new System.Drawing.Point(6, 19);
      this.comboBoxTemplatesManagerTypes.Name = "comboBoxTemplatesManagerTypes";
      this.comboBoxTemplatesManagerTypes.Size = new System.Drawing.Size(170, 21);
      this.comboBoxTemplatesManagerTypes.TabIndex = 3;
      // 
      // buttonAdd
      // 
      this.buttonAdd.Location = new System.Drawing.Point(182, 18);
      this.buttonAdd.Name = "buttonAdd";
      this.buttonAdd.Size = new System.Drawing.Size(75, 23);
      this.buttonAdd.TabIndex = 4;
      this.buttonAdd.Text = "Add";
      this.buttonAdd.UseVisualStyleBackColor = true;
      this.buttonAdd.Click += new System.EventHandler(this.ButtonAddClick);
      // 
      // listBoxTemplatesManagers
      // 
      this.listBoxTemplatesManagers.DisplayMember = "Title";
      this.listBoxTemplatesManagers.Location = new System.Drawing.Point(6, 47);
      this.listBoxTemplatesManagers.Name = "listBoxTemplatesManagers";
      this.listBoxTemplatesManagers.Size = new System.Drawing.Size(170, 173);
      this.listBoxTemplatesManagers.TabIndex = 5;
      // 
      // buttonRemove
      // 
      this.buttonRemove.Location = new System.Drawing.Point(182, 47);
      this.buttonRemove.Name = "buttonRemove";
      this.buttonRemove.Size = new System.Drawing.Size(75, 23);
      this.buttonRemove.TabIndex = 6;
      this.buttonRemove.Text = "Remove";
      this.buttonRemove.UseVisualStyleBackColor = true;
      this.buttonRemove.Click += new System.EventHandler(this.ButtonRemoveClick);
      // 
      // GlobalSettingsView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBoxQuickTemplates);
      this.Controls.Add(this.groupBoxTemplatesManagers);
      this.Name = "GlobalSettingsView";
      this.Size = new System.Drawing.Size(272, 297);
      this.groupBoxQuickTemplates.ResumeLayout(false);
      this.groupBoxQuickTemplates.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuickTemplates)).EndInit();
      this.groupBoxTemplatesManagers.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.GroupBox groupBoxQuickTemplates;
    private System.Windows.Forms.Label labelQuickTemplates;
    private System.Windows.Forms.NumericUpDown numericUpDownQuickTemplates;
    private System.Windows.Forms.GroupBox groupBoxTemplatesManagers;
    private System.Windows.Forms.ComboBox comboBoxTemplatesManagerTypes;
    private System.Windows.Forms.Button buttonAdd;
    private System.Windows.Forms.ListBox listBoxTemplatesManagers;
    private System.Windows.Forms.Button buttonRemove;
  }
}
