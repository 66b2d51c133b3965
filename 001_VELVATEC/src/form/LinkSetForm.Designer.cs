namespace VELVATEC.form
{
    partial class LinkSetForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkSetForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtComPort = new VELVATEC.lib.forms.TextBoxEx();
            this.txtLinkDesc = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLinkID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.AddNew = new System.Windows.Forms.ToolStripButton();
            this.Edit = new System.Windows.Forms.ToolStripButton();
            this.Search = new System.Windows.Forms.ToolStripButton();
            this.Save = new System.Windows.Forms.ToolStripButton();
            this.Undo = new System.Windows.Forms.ToolStripButton();
            this.Delete = new System.Windows.Forms.ToolStripButton();
            this.Exit = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AccessibleDescription = null;
            this.toolStrip.AccessibleName = null;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.toolStrip.BackgroundImage = null;
            this.toolStrip.Font = null;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddNew,
            this.Edit,
            this.Search,
            this.toolStripSeparator1,
            this.Save,
            this.Undo,
            this.Delete,
            this.toolStripSeparator2,
            this.Exit});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.txtComPort);
            this.groupBox1.Controls.Add(this.txtLinkDesc);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtLinkID);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtComPort
            // 
            this.txtComPort.AccessibleDescription = null;
            this.txtComPort.AccessibleName = null;
            resources.ApplyResources(this.txtComPort, "txtComPort");
            this.txtComPort.BackgroundImage = null;
            this.txtComPort.Font = null;
            this.txtComPort.Masked = VELVATEC.lib.forms.Mask.Digit;
            this.txtComPort.Max = 255L;
            this.txtComPort.Min = 1L;
            this.txtComPort.Name = "txtComPort";
            // 
            // txtLinkDesc
            // 
            this.txtLinkDesc.AccessibleDescription = null;
            this.txtLinkDesc.AccessibleName = null;
            resources.ApplyResources(this.txtLinkDesc, "txtLinkDesc");
            this.txtLinkDesc.BackgroundImage = null;
            this.txtLinkDesc.Font = null;
            this.txtLinkDesc.Name = "txtLinkDesc";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // txtLinkID
            // 
            this.txtLinkID.AccessibleDescription = null;
            this.txtLinkID.AccessibleName = null;
            resources.ApplyResources(this.txtLinkID, "txtLinkID");
            this.txtLinkID.BackgroundImage = null;
            this.txtLinkID.Font = null;
            this.txtLinkID.Name = "txtLinkID";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // AddNew
            // 
            this.AddNew.AccessibleDescription = null;
            this.AddNew.AccessibleName = null;
            resources.ApplyResources(this.AddNew, "AddNew");
            this.AddNew.BackgroundImage = null;
            this.AddNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddNew.Name = "AddNew";
            this.AddNew.Click += new System.EventHandler(this.toolAddNew_Click);
            // 
            // Edit
            // 
            this.Edit.AccessibleDescription = null;
            this.Edit.AccessibleName = null;
            resources.ApplyResources(this.Edit, "Edit");
            this.Edit.BackgroundImage = null;
            this.Edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Edit.Name = "Edit";
            this.Edit.Click += new System.EventHandler(this.Edit_Click);
            // 
            // Search
            // 
            this.Search.AccessibleDescription = null;
            this.Search.AccessibleName = null;
            resources.ApplyResources(this.Search, "Search");
            this.Search.BackgroundImage = null;
            this.Search.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Search.Name = "Search";
            this.Search.Click += new System.EventHandler(this.Search_Click);
            // 
            // Save
            // 
            this.Save.AccessibleDescription = null;
            this.Save.AccessibleName = null;
            resources.ApplyResources(this.Save, "Save");
            this.Save.BackgroundImage = null;
            this.Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Save.Name = "Save";
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // Undo
            // 
            this.Undo.AccessibleDescription = null;
            this.Undo.AccessibleName = null;
            resources.ApplyResources(this.Undo, "Undo");
            this.Undo.BackgroundImage = null;
            this.Undo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Undo.Name = "Undo";
            this.Undo.Click += new System.EventHandler(this.Undo_Click);
            // 
            // Delete
            // 
            this.Delete.AccessibleDescription = null;
            this.Delete.AccessibleName = null;
            resources.ApplyResources(this.Delete, "Delete");
            this.Delete.BackgroundImage = null;
            this.Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Delete.Name = "Delete";
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // Exit
            // 
            this.Exit.AccessibleDescription = null;
            this.Exit.AccessibleName = null;
            resources.ApplyResources(this.Exit, "Exit");
            this.Exit.BackgroundImage = null;
            this.Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Exit.Name = "Exit";
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // LinkSetForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "LinkSetForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LinkSetForm_FormClosing);
            this.Load += new System.EventHandler(this.LinkSetForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton AddNew;
        private System.Windows.Forms.ToolStripButton Edit;
        private System.Windows.Forms.ToolStripButton Search;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton Save;
        private System.Windows.Forms.ToolStripButton Undo;
        private System.Windows.Forms.ToolStripButton Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton Exit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtLinkDesc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLinkID;
        private System.Windows.Forms.Label label1;
        private VELVATEC.lib.forms.TextBoxEx txtComPort;
    }
}
