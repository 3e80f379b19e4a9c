namespace OutlookTemplates.UserInterface.Views
{
  partial class ConfigurationWindow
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.Windows.Forms.TreeNode nodeGlobal = new System.Windows.Forms.TreeNode("Global");
      System.Windows.Forms.TreeNode nodeTemplatesManagers = new System.Windows.Forms.TreeNode("Templates Managers");
      System.Windows.Forms.TreeNode nodeAbout = new System.Windows.Forms.TreeNode("About");
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.treeViewOptions = new System.Windows.Forms.TreeView();
      this.panel1 = new System.Windows.Forms.Panel();
      this.labelNoItems = new System.Windows.Forms.Label();
      this.labelHeader = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Location = new System.Drawing.Point(282, 352);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 0;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(363, 352);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // treeViewOptions
      // 
      this.treeViewOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.treeViewOptions.Location = new System.Drawing.Point(12, 12);
      this.treeViewOptions.Name = "treeViewOptions";
      nodeGlobal.Name = "nodeGlobal";
      nodeGlobal.Text = "Global";
      nodeTemplatesManagers.Name = "nodeTemplatesManagers";
      nodeTemplatesManagers.Text = "Templates Managers";
      nodeAbout.Name = "nodeAbout";
      nodeAbout.Text = "About";
      this.treeViewOptions.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
        nodeGlobal,
        nodeTemplatesManagers,
        nodeAbout});
      this.treeViewOptions.Size = new System.Drawing.Size(138, 334);
      this.treeViewOptions.TabIndex = 2;
      this.treeViewOptions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewOptionsAfterSelect);
      // 
      // panel1
      // 
      this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.panel1.Controls.Add(this.labelNoItems);
      this.panel1.Location = new System.Drawing.Point(156, 39);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(282, 307);
      this.panel1.TabIndex = 4;
      // 
      // labelNoItems
      // 
      this.labelNoItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelNoItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.labelNoItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelNoItems.Location = new System.Drawing.Point(0, 0);
      this.labelNoItems.Name = "labelNoItems";
      this.labelNoItems.Size = new System.Drawing.Size(282, 307);
      this.labelNoItems.TabIndex = 0;
      this.labelNoItems.Text = "There are no items to show in this view.";
      this.labelNoItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // labelHeader
      // 
      this.labelHeader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.labelHeader.BackColor = System.Drawing.Color.DarkOliveGreen;
      this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.labelHeader.Location = new System.Drawing.Point(156, 12);
      this.labelHeader.Name = "labelHeader";
      this.labelHeader.Padding = new System.Windows.Forms.Padding(6);
      this.labelHeader.Size = new System.Drawing.Size(282, 24);
      this.labelHeader.TabIndex = 5;
      this.labelHeader.Text = "Header";
      // 
      // ConfigurationWindow
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(440, 377);
      this.Controls.Add(this.labelHeader);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.treeViewOptions);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(456, 415);
      this.Name = "ConfigurationWindow";
      this.Text = "Settings";
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.TreeView treeViewOptions;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label labelHeader;
    private System.Windows.Forms.Label labelNoItems;
  }
}
