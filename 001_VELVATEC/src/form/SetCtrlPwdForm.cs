/*
 * Lets the user change the system password stored on one controller, first on the device over its
 * serial link and then in the database. Search picks a link and controller through a search dialog
 * and loads the stored old password. Edit unlocks the password fields. Save checks that the new
 * password and its confirmation match, opens the link's COM port, sends the change and then
 * records the new value. SetItemStatus moves the toolbar and the group box between three states,
 * so Edit and Save only become reachable after a controller has been selected.
 */
using System.Windows.Forms;
using System;
using VELVATEC.form;
using VELVATEC.lib.entity;
using VELVATEC.lib.tools;
using VELVATEC.lib.forms;
using VELVATEC.lib.dll;

namespace VELVATEC.form
{
    public class SetCtrlPwdForm : Form
    {
        private System.Windows.Forms.GroupBox gpoSyspass;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton Edit;
        private System.Windows.Forms.ToolStripButton Search;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton Save;
        private System.Windows.Forms.ToolStripButton Undo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton Exit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labLinkID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labCtrlID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkShowPwd;
        private VELVATEC.lib.forms.TextBoxEx txtOldPwd;
        private VELVATEC.lib.forms.TextBoxEx txtCFPwd;
        private VELVATEC.lib.forms.TextBoxEx txtNewPwd;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetCtrlPwdForm));
            this.gpoSyspass = new System.Windows.Forms.GroupBox();
            this.txtCFPwd = new VELVATEC.lib.forms.TextBoxEx();
            this.txtNewPwd = new VELVATEC.lib.forms.TextBoxEx();
            this.txtOldPwd = new VELVATEC.lib.forms.TextBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.labCtrlID = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labLinkID = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkShowPwd = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Edit = new System.Windows.Forms.ToolStripButton();
            this.Search = new System.Windows.Forms.ToolStripButton();
            this.Save = new System.Windows.Forms.ToolStripButton();
            this.Undo = new System.Windows.Forms.ToolStripButton();
            this.Exit = new System.Windows.Forms.ToolStripButton();
            this.gpoSyspass.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpoSyspass
            // 
            this.gpoSyspass.AccessibleDescription = null;
            this.gpoSyspass.AccessibleName = null;
            resources.ApplyResources(this.gpoSyspass, "gpoSyspass");
            this.gpoSyspass.BackgroundImage = null;
            this.gpoSyspass.Controls.Add(this.txtCFPwd);
            this.gpoSyspass.Controls.Add(this.txtNewPwd);
            this.gpoSyspass.Controls.Add(this.txtOldPwd);
            this.gpoSyspass.Controls.Add(this.label7);
            this.gpoSyspass.Controls.Add(this.labCtrlID);
            this.gpoSyspass.Controls.Add(this.label5);
            this.gpoSyspass.Controls.Add(this.labLinkID);
            this.gpoSyspass.Controls.Add(this.label3);
            this.gpoSyspass.Controls.Add(this.chkShowPwd);
            this.gpoSyspass.Controls.Add(this.label2);
            this.gpoSyspass.Controls.Add(this.label1);
            this.gpoSyspass.Font = null;
            this.gpoSyspass.Name = "gpoSyspass";
            this.gpoSyspass.TabStop = false;
            // 
            // txtCFPwd
            // 
            this.txtCFPwd.AccessibleDescription = null;
            this.txtCFPwd.AccessibleName = null;
            resources.ApplyResources(this.txtCFPwd, "txtCFPwd");
            this.txtCFPwd.BackgroundImage = null;
            this.txtCFPwd.Font = null;
            this.txtCFPwd.Masked = VELVATEC.lib.forms.Mask.Digit;
            this.txtCFPwd.Max = ((long)(4294967295));
            this.txtCFPwd.Min = ((long)(0));
            this.txtCFPwd.Name = "txtCFPwd";
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.AccessibleDescription = null;
            this.txtNewPwd.AccessibleName = null;
            resources.ApplyResources(this.txtNewPwd, "txtNewPwd");
            this.txtNewPwd.BackgroundImage = null;
            this.txtNewPwd.Font = null;
            this.txtNewPwd.Masked = VELVATEC.lib.forms.Mask.Digit;
            this.txtNewPwd.Max = ((long)(4294967295));
            this.txtNewPwd.Min = ((long)(0));
            this.txtNewPwd.Name = "txtNewPwd";
            // 
            // txtOldPwd
            // 
            this.txtOldPwd.AccessibleDescription = null;
            this.txtOldPwd.AccessibleName = null;
            resources.ApplyResources(this.txtOldPwd, "txtOldPwd");
            this.txtOldPwd.BackgroundImage = null;
            this.txtOldPwd.Font = null;
            this.txtOldPwd.Masked = VELVATEC.lib.forms.Mask.Digit;
            this.txtOldPwd.Max = ((long)(4294967295));
            this.txtOldPwd.Min = ((long)(0));
            this.txtOldPwd.Name = "txtOldPwd";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // labCtrlID
            // 
            this.labCtrlID.AccessibleDescription = null;
            this.labCtrlID.AccessibleName = null;
            resources.ApplyResources(this.labCtrlID, "labCtrlID");
            this.labCtrlID.Font = null;
            this.labCtrlID.Name = "labCtrlID";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // labLinkID
            // 
            this.labLinkID.AccessibleDescription = null;
            this.labLinkID.AccessibleName = null;
            resources.ApplyResources(this.labLinkID, "labLinkID");
            this.labLinkID.Font = null;
            this.labLinkID.Name = "labLinkID";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // chkShowPwd
            // 
            this.chkShowPwd.AccessibleDescription = null;
            this.chkShowPwd.AccessibleName = null;
            resources.ApplyResources(this.chkShowPwd, "chkShowPwd");
            this.chkShowPwd.BackgroundImage = null;
            this.chkShowPwd.Font = null;
            this.chkShowPwd.Name = "chkShowPwd";
            this.chkShowPwd.UseVisualStyleBackColor = true;
            this.chkShowPwd.CheckedChanged += new System.EventHandler(this.chkShowPwd_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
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
            this.Edit,
            this.Search,
            this.toolStripSeparator1,
            this.Save,
            this.Undo,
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
            // SetCtrlPwdForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.gpoSyspass);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "SetCtrlPwdForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SetCtrlPwdForm_Load);
            this.gpoSyspass.ResumeLayout(false);
            this.gpoSyspass.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The logger is named after the declaring type, so its entries are tagged with this form's
        /// class.
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public SetCtrlPwdForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Undo and Save share bSave, while Exit and the window's control box take its inverse, so
        /// in edit mode the form can only be left through Save or Undo. Calls in this file use
        /// (false,true,false) for "nothing selected", (true,true,false) for "controller selected"
        /// and (false,false,true) for "editing". Items are looked up by the Name strings set in
        /// InitializeComponent, so renaming a button breaks this lookup.
        /// </summary>
        private void SetItemStatus(Boolean bEdit, Boolean bSearch, Boolean bSave)
        {
            toolStrip.Items["Edit"].Enabled = bEdit;
            toolStrip.Items["Search"].Enabled = bSearch;
            toolStrip.Items["Undo"].Enabled = bSave;
            toolStrip.Items["Save"].Enabled = bSave;
            toolStrip.Items["Exit"].Enabled = !bSave;
            gpoSyspass.Enabled = bSave;
            this.ControlBox = !bSave;
        }

        private void Search_Click(object sender, EventArgs e)
        {
            // The using block disposes the search dialog whether or not it returns OK.
            using (CtrlSearchForm ctrlForm = new CtrlSearchForm())
            {
                if (ctrlForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    labLinkID.Text = ctrlForm.LinkID;
                    labCtrlID.Text = ctrlForm.CtrlID;
                    // Convert.ToInt32 throws if the controller ID text returned by the dialog is
                    // not a whole number.
                    Controller ctrller = Global.db.GetCtrller(labLinkID.Text,
                        Convert.ToInt32(labCtrlID.Text));
                    if (ctrller != null)
                    {
                        // sys_pwd is shown in decimal, which matches the digit-only mask on the
                        // password boxes.
                        txtOldPwd.Text = ctrller.sys_pwd.ToString();
                    }
                    else
                    {
                        logger.Error("Get controller information from database failed!--Link ID:" +
                            labLinkID.Text + ",Ctrl ID:" + labCtrlID.Text);
                    }
                    // Edit is enabled here whether or not the database lookup succeeded.
                    SetItemStatus(true, true, false);
                }
            }
        }

        private void SetCtrlPwdForm_Load(object sender, EventArgs e)
        {
            // Language resources are applied before the title is extended below, so the suffix
            // lands on the translated title.
            LangLoader.ApplyResource(this);
            labLinkID.Text = "";
            labCtrlID.Text = "";
            txtOldPwd.PasswordChar = '*';
            txtNewPwd.PasswordChar = '*';
            txtCFPwd.PasswordChar = '*';
            // Only Search starts enabled, because no link or controller has been chosen yet.
            SetItemStatus(false, true, false);
            if (Global.RunMode != RunMode.Server)
                this.Text = this.Text + LangLoader.LoadString("M025");
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            SetItemStatus(false, false, true);
        }

        /// <summary>
        /// This returns to the "nothing selected" state, which disables Edit as well. Search must
        /// run again before another edit. The new and confirm boxes are not cleared.
        /// </summary>
        private void Undo_Click(object sender, EventArgs e)
        {
            SetItemStatus(false, true, false);
            // The old password is reloaded from the database and overwrites any edits made to that
            // box.
            Controller ctrller = Global.db.GetCtrller(labLinkID.Text,
                Convert.ToInt32(labCtrlID.Text));
            if (ctrller != null)
            {
                txtOldPwd.Text = ctrller.sys_pwd.ToString();
            }
        }

        private void chkShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowPwd.Checked)
            {
                // A PasswordChar of '\0' shows the typed characters as plain text.
                txtOldPwd.PasswordChar = '\0';
                txtNewPwd.PasswordChar = '\0';
                txtCFPwd.PasswordChar = '\0';
            }
            else
            {
                txtOldPwd.PasswordChar = '*';
                txtNewPwd.PasswordChar = '*';
                txtCFPwd.PasswordChar = '*';
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {        
            // The link is looked up first because its com_port is needed to open the port.
            CommLink link = Global.db.GetLink(labLinkID.Text);
            // A mismatch returns while still in edit mode, so the user can correct the entry or
            // Undo; the transaction starts only after it.
            if (txtNewPwd.Text != txtCFPwd.Text)
            {
                Global.ShowMessage(this, LangLoader.LoadString("M085"));
                return;
            }
            // The transaction is started before the port is opened.
            VELVATECComm.StartTransaction();
            if (VELVATECComm.OpenComport(link.com_port))
            {
                Int32 ctrllerID = Convert.ToInt32(labCtrlID.Text);
                UInt32 oldPwd = 0;
                UInt32 newPwd = 0;
                // An empty box counts as 0. For example, "" gives 0 and "1234" gives 1234. The
                // boxes allow 0 to 4294967295, the full UInt32 range, so Convert.ToUInt32 fits any
                // value they accept.
                if(txtOldPwd.Text != "")
                    oldPwd = Convert.ToUInt32(txtOldPwd.Text);
                if(txtNewPwd.Text != "")
                    newPwd = Convert.ToUInt32(txtNewPwd.Text);
                // The device is changed first and the database second. If the database update
                // fails, the controller already holds newPwd, and message M086 reports the failed
                // save.
                if (VELVATECComm.ChangeSysPwd(ctrllerID, oldPwd, newPwd))
                {
                    logger.Warn("contorller system password had success changed");

                    if (!Global.db.UpdateCtrlSyspass(labLinkID.Text, ctrllerID, newPwd))
                    {
                        logger.Error("Save password to database failed!--Link ID:" +
                            link.link_id + ",Ctrl ID:" + ctrllerID);
                        Global.ShowMessage(this, LangLoader.LoadString("M086"));
                    }
                    else
                    {
                        logger.Info("Save password to database successful!--Link ID:" +
                            link.link_id + ",Ctrl ID:" + ctrllerID);
                        // The confirmation message has the new password appended to it in decimal.
                        Global.ShowInfo(this, LangLoader.LoadString("M087")+newPwd);
                    }
                }
                else
                {
                    Global.ShowMessage(this, LangLoader.LoadString("M088"));
                }

            }
            else
            {
                logger.Error("Open com port " + link.com_port.ToString() + " failed!");
                Global.ShowMessage(this, LangLoader.LoadString("M046") + link.com_port.ToString() +
                    LangLoader.LoadString("M047"));
            }
            // Every path after the match check ends here: with the port opened or not, and on
            // success or failure, the form returns to the "controller selected" state.
            SetItemStatus(true, true, false);
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            // Exit is disabled during editing, so this only runs outside edit mode.
            Close();
        }
    }
}
