/*
 * Shows the language, run mode, retry and database connection values held in Global, lets the user
 * edit them and writes them back. On Load the form applies localized resources and calls
 * LoadSeting, which copies Global into the controls; Undo calls the same method to throw away
 * edits. Saving goes through SaveSetting, which tests a database connection with the typed values
 * and only on success copies them into Global, persists them and passes them to Global.db.Setup.
 * ChangeStatus is shared by loading and the database-type combo to switch the server, user and
 * file controls. The file button either creates a database file from the GEM_DB.dat template in
 * the startup folder or picks an existing one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VELVATEC.lib.forms;
using VELVATEC.lib.tools;
using System.Reflection;
using System.IO;
using log4net;

namespace VELVATEC.form
{
    /// <summary>
    /// Summary description for SystemParam.
    /// </summary>
    public class SysParamForm : System.Windows.Forms.Form
    {
        #region 成员变量

        /// <summary>
        /// Named after the declaring type through reflection; used only by SaveSetting to trace the
        /// values it stores.
        /// </summary>
        private readonly ILog logger =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tabControl;

        private System.Windows.Forms.TabPage Version;
        private System.Windows.Forms.TabPage Communication;
        private System.Windows.Forms.TabPage DataBase;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioLanguageBIG;
        private System.Windows.Forms.RadioButton radioLanguageGB;
        private System.Windows.Forms.RadioButton radioLanguageEng;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtSrvName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboDBType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtUid;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDataBase;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolSave;
        private System.Windows.Forms.ToolStripButton toolExit;
        private System.Windows.Forms.Button BtnSelFile;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton radioDBMt;
        private System.Windows.Forms.RadioButton radioNormal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkSkipErrFormat;
        private System.Windows.Forms.CheckBox chkRetry;
        private System.Windows.Forms.ToolStripButton toolUndo;
        /// <summary>
        /// Set up in InitializeComponent with a digit mask and a range of 0 to 100; SaveSetting
        /// reads its text with Convert.ToInt32.
        /// </summary>
        private TextBoxEx txtRetryTime;
        private RadioButton radioLanguageOther;

        #endregion

        #region 构造函数
        public SysParamForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
	
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // True only on the explicit Dispose path, where the designer container and its
            // components are released; otherwise only the base cleanup runs.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Text, sizes and positions come from the form's resources through ApplyResources, keyed
        /// by each control's name. The designer defaults are radioNormal, radioLanguageEng and
        /// chkSkipErrFormat checked, and comboDBType is a DropDownList, so only listed entries can
        /// be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysParamForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.Version = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioDBMt = new System.Windows.Forms.RadioButton();
            this.radioNormal = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioLanguageOther = new System.Windows.Forms.RadioButton();
            this.radioLanguageEng = new System.Windows.Forms.RadioButton();
            this.radioLanguageBIG = new System.Windows.Forms.RadioButton();
            this.radioLanguageGB = new System.Windows.Forms.RadioButton();
            this.Communication = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtRetryTime = new VELVATEC.lib.forms.TextBoxEx();
            this.chkSkipErrFormat = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkRetry = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DataBase = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.BtnSelFile = new System.Windows.Forms.Button();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUid = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDataBase = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSrvName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboDBType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolUndo = new System.Windows.Forms.ToolStripButton();
            this.toolExit = new System.Windows.Forms.ToolStripButton();
            this.tabControl.SuspendLayout();
            this.Version.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Communication.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.DataBase.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.Version);
            this.tabControl.Controls.Add(this.Communication);
            this.tabControl.Controls.Add(this.DataBase);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // Version
            // 
            this.Version.Controls.Add(this.groupBox6);
            this.Version.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.Version, "Version");
            this.Version.Name = "Version";
            this.Version.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioDBMt);
            this.groupBox6.Controls.Add(this.radioNormal);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // radioDBMt
            // 
            resources.ApplyResources(this.radioDBMt, "radioDBMt");
            this.radioDBMt.Name = "radioDBMt";
            this.radioDBMt.TabStop = true;
            this.radioDBMt.UseVisualStyleBackColor = true;
            // 
            // radioNormal
            // 
            resources.ApplyResources(this.radioNormal, "radioNormal");
            this.radioNormal.Checked = true;
            this.radioNormal.Name = "radioNormal";
            this.radioNormal.TabStop = true;
            this.radioNormal.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioLanguageOther);
            this.groupBox1.Controls.Add(this.radioLanguageEng);
            this.groupBox1.Controls.Add(this.radioLanguageBIG);
            this.groupBox1.Controls.Add(this.radioLanguageGB);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioLanguageOther
            // 
            resources.ApplyResources(this.radioLanguageOther, "radioLanguageOther");
            this.radioLanguageOther.Name = "radioLanguageOther";
            this.radioLanguageOther.UseVisualStyleBackColor = true;
            // 
            // radioLanguageEng
            // 
            resources.ApplyResources(this.radioLanguageEng, "radioLanguageEng");
            this.radioLanguageEng.Checked = true;
            this.radioLanguageEng.Name = "radioLanguageEng";
            this.radioLanguageEng.TabStop = true;
            this.radioLanguageEng.UseVisualStyleBackColor = true;
            this.radioLanguageEng.CheckedChanged += new System.EventHandler(this.radioLanguageEng_CheckedChanged);
            // 
            // radioLanguageBIG
            // 
            resources.ApplyResources(this.radioLanguageBIG, "radioLanguageBIG");
            this.radioLanguageBIG.Name = "radioLanguageBIG";
            this.radioLanguageBIG.UseVisualStyleBackColor = true;
            // 
            // radioLanguageGB
            // 
            resources.ApplyResources(this.radioLanguageGB, "radioLanguageGB");
            this.radioLanguageGB.Name = "radioLanguageGB";
            this.radioLanguageGB.UseVisualStyleBackColor = true;
            // 
            // Communication
            // 
            this.Communication.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.Communication, "Communication");
            this.Communication.Name = "Communication";
            this.Communication.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtRetryTime);
            this.groupBox3.Controls.Add(this.chkSkipErrFormat);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.chkRetry);
            this.groupBox3.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // txtRetryTime
            // 
            resources.ApplyResources(this.txtRetryTime, "txtRetryTime");
            this.txtRetryTime.Masked = VELVATEC.lib.forms.Mask.Digit;
            this.txtRetryTime.Max = 100L;
            this.txtRetryTime.Min = 0L;
            this.txtRetryTime.Name = "txtRetryTime";
            // 
            // chkSkipErrFormat
            // 
            resources.ApplyResources(this.chkSkipErrFormat, "chkSkipErrFormat");
            this.chkSkipErrFormat.Checked = true;
            this.chkSkipErrFormat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSkipErrFormat.Name = "chkSkipErrFormat";
            this.chkSkipErrFormat.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // chkRetry
            // 
            resources.ApplyResources(this.chkRetry, "chkRetry");
            this.chkRetry.Name = "chkRetry";
            this.chkRetry.UseVisualStyleBackColor = true;
            this.chkRetry.CheckedChanged += new System.EventHandler(this.chkRetry_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // DataBase
            // 
            this.DataBase.Controls.Add(this.groupBox5);
            this.DataBase.Controls.Add(this.comboDBType);
            this.DataBase.Controls.Add(this.label6);
            resources.ApplyResources(this.DataBase, "DataBase");
            this.DataBase.Name = "DataBase";
            this.DataBase.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.BtnSelFile);
            this.groupBox5.Controls.Add(this.txtPwd);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.txtUid);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.txtDataBase);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.txtSrvName);
            this.groupBox5.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // BtnSelFile
            // 
            resources.ApplyResources(this.BtnSelFile, "BtnSelFile");
            this.BtnSelFile.Name = "BtnSelFile";
            this.BtnSelFile.UseVisualStyleBackColor = true;
            this.BtnSelFile.Click += new System.EventHandler(this.BtnSelFile_Click);
            // 
            // txtPwd
            // 
            resources.ApplyResources(this.txtPwd, "txtPwd");
            this.txtPwd.Name = "txtPwd";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtUid
            // 
            resources.ApplyResources(this.txtUid, "txtUid");
            this.txtUid.Name = "txtUid";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtDataBase
            // 
            resources.ApplyResources(this.txtDataBase, "txtDataBase");
            this.txtDataBase.Name = "txtDataBase";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtSrvName
            // 
            resources.ApplyResources(this.txtSrvName, "txtSrvName");
            this.txtSrvName.Name = "txtSrvName";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // comboDBType
            // 
            resources.ApplyResources(this.comboDBType, "comboDBType");
            this.comboDBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDBType.FormattingEnabled = true;
            this.comboDBType.Name = "comboDBType";
            this.comboDBType.SelectedIndexChanged += new System.EventHandler(this.comboDBType_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSave,
            this.toolUndo,
            this.toolExit});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolSave, "toolSave");
            this.toolSave.Name = "toolSave";
            this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // toolUndo
            // 
            this.toolUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolUndo, "toolUndo");
            this.toolUndo.Name = "toolUndo";
            this.toolUndo.Click += new System.EventHandler(this.toolUndo_Click);
            // 
            // toolExit
            // 
            this.toolExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolExit, "toolExit");
            this.toolExit.Name = "toolExit";
            this.toolExit.Click += new System.EventHandler(this.toolExit_Click);
            // 
            // SysParamForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysParamForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SysParamForm_Load);
            this.tabControl.ResumeLayout(false);
            this.Version.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Communication.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.DataBase.ResumeLayout(false);
            this.DataBase.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 窗体载入
        private void SysParamForm_Load(object sender, EventArgs e)
        {
            LangLoader.ApplyResource(this);

            LoadSeting();
        }
        #endregion

        #region 对外操作

        /// <summary>
        /// The pages were added in the order Version, Communication, DataBase, so 0 to 2 select
        /// them; any other value is ignored. toolSave_Click passes 2 to show the database page
        /// after a failed save.
        /// </summary>
        public void SetupTabCtrl(int index)
        {
            if (index >= 0 && index <= 2)
            {
                this.tabControl.SelectedIndex = index;
            }
        }

        #endregion

        #region 界面设置

        private void LoadSeting()
        {
            // Language codes 0 to 3 map to the GB, BIG, Eng and Other buttons; any other code
            // leaves whichever button was already checked. The buttons share one group box, so
            // checking one clears the rest.
            switch( Global.nLanguage )
            {
                case 0:
                    radioLanguageGB.Checked = true;
                    break;
                case 1:
                    radioLanguageBIG.Checked = true;
                    break;
                case 2:
                    radioLanguageEng.Checked = true;
                    break;
                case 3:
                    radioLanguageOther.Checked = true;
                    break;
            }
            // Server maps to radioNormal and every other mode to radioDBMt; SaveSetting maps them
            // back the same way.
            if (Global.RunMode == RunMode.Server)
            {
                radioNormal.Checked = true;
            }
            else
            {
                radioDBMt.Checked = true;
            }

            // Undo loads the settings again, so the list is filled afresh.
            comboDBType.Items.Clear();
            // The list has a single entry, so index 0 is the only valid selection.
            comboDBType.Items.Add("Microsoft Access");

            // Global.DBType is used directly as the list index. Clear reset the index to -1, so
            // this assignment raises SelectedIndexChanged and ChangeStatus runs even on a reload.
            comboDBType.SelectedIndex = Global.DBType;

            chkRetry.Checked = Global.ActRetry;
            this.txtRetryTime.Text = Global.RetryTime.ToString();
            chkSkipErrFormat.Checked = Global.SkipErrorFormat;
            // Runs after chkRetry is set so the retry box's enabled state matches it.
            ChangeStatus();
            // Set after ChangeStatus, so for type 0 the user box ends up disabled but holding
            // Global.Uid, not empty.
            txtUid.Text = Global.Uid;
            txtPwd.Text = Global.Pwd;

            // In the non-normal run mode a localized suffix is appended to the window title, once.
            if (Global.RunMode != RunMode.Server && !this.Text.EndsWith(LangLoader.LoadString("M025")))
            {
                this.Text += LangLoader.LoadString("M025");
            }

        }

        private void ChangeStatus()
        {
            // The path is always reloaded from Global, so changing the database type discards a
            // typed or picked path. Type 0 hides nothing but the server and user boxes, which it
            // disables and clears; other types show their Global values.
            txtDataBase.Text = Global.Database;
            if( comboDBType.SelectedIndex == 0 )
            {
                BtnSelFile.Visible = true;
                txtSrvName.Enabled = false;
                txtSrvName.Text = "";
                txtUid.Enabled = false;
                txtUid.Text = "";
            }
            else
            {
                BtnSelFile.Visible = false;
                txtSrvName.Enabled = true;
                txtSrvName.Text = Global.ServerName;
                txtUid.Enabled = true;
                txtUid.Text = Global.Uid;
            }

            if (chkRetry.Checked == false )
            {
                txtRetryTime.Enabled = false;
            }
            else
            {
                txtRetryTime.Enabled = true;
            }
        }

        private void comboDBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeStatus();
        }

        public bool SaveSetting()
        {
            // Nothing in Global changes unless this test passes, so a failed save leaves the
            // previous settings in place and returns false.
            if (Global.TestDBConnection(comboDBType.SelectedIndex, txtSrvName.Text, txtDataBase.Text, txtUid.Text, txtPwd.Text))
            {
                
                Global.DBType = comboDBType.SelectedIndex;
                Global.ServerName = txtSrvName.Text;
                Global.Database = txtDataBase.Text;
                Global.Uid = txtUid.Text;
                Global.Pwd = txtPwd.Text;
                // radioNormal maps to RunMode.Server and any other choice maps to 1.
                Global.RunMode = radioNormal.Checked ? RunMode.Server : 1;
                Global.ActRetry = chkRetry.Checked;
                Global.RetryTime = System.Convert.ToInt32(this.txtRetryTime.Text);
                Global.SkipErrorFormat = chkSkipErrFormat.Checked;

                // The else branch covers the Other button and also the case where no button is
                // checked, giving code 3.
                if (radioLanguageGB.Checked)
                    Global.nLanguage = 0;
                else if (radioLanguageBIG.Checked)
                    Global.nLanguage = 1;
                else if (radioLanguageEng.Checked)
                    Global.nLanguage = 2;
                else
                    Global.nLanguage = 3;

                logger.Debug("Save setting start..");
                logger.Debug("Database type:" + Global.DBType);
                logger.Debug("ServerName:" + Global.ServerName);
                logger.Debug("Database:" + Global.Database);
                logger.Debug("Uid:" + Global.Uid);
                // The password is written masked and never in plain text.
                logger.Debug("Pwd:******");
                logger.Debug("RunMode:" + Global.RunMode);
                logger.Debug("Language:" + Global.nLanguage);
                logger.Debug("ActRetry:" + Global.ActRetry);
                logger.Debug("RetryTime:" + Global.RetryTime);
                logger.Debug("SkipErrorFormat:" + Global.SkipErrorFormat);
                logger.Debug("Save setting end");

                // Settings are persisted first, then the live database object is given the same
                // connection values.
                Global.SaveSetting();

                Global.db.Setup(Global.DBType, Global.ServerName, Global.Database, Global.Uid, Global.Pwd);

                return true;
            }
            else
                return false;
        }

        #endregion

        #region 工具栏状态

        /// <summary>
        /// On success the dialog closes with OK; on failure message M084 is shown and the database
        /// page is brought forward.
        /// </summary>
        private void toolSave_Click(object sender, EventArgs e)
        {
            if (SaveSetting())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                Global.ShowMessage(this, LangLoader.LoadString("M084"));
                SetupTabCtrl(2);   
            }
        }

        /// <summary>
        /// Closes without saving; with no DialogResult set here, a modal caller sees Cancel.
        /// </summary>
        private void toolExit_Click(object sender, EventArgs e)
        {            
            this.Close();
        }

        /// <summary>
        /// Answering Yes creates a new file from the template; No only picks an existing file into
        /// the text box, and nothing is stored until Save, except when the open database is
        /// replaced.
        /// </summary>
        private void BtnSelFile_Click(object sender, EventArgs e)
        {
            //Create new GEM_DB.dat
            if (Global.ShowQuestion(this, LangLoader.LoadString("M136")) == DialogResult.Yes)
            {
                bool bOpened = false;
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.InitialDirectory = Application.StartupPath;
                    dlg.Filter = "Microsfot Access|*.mdb|All Files|*.*";
                    dlg.FilterIndex = 0;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        //Same DBName, but DB is Opened
                        if (Global.Database.ToUpper().CompareTo(dlg.FileName.ToUpper()) == 0)
                        {
                            // The chosen path matches the current database, compared ignoring
                            // case, so the user must confirm again; on No nothing is written, on
                            // Yes the live connection is closed before the file is replaced.
                            if (Global.ShowQuestion(this, LangLoader.LoadString("M137")) != DialogResult.Yes)
                            {
                                return;
                            }
                            bOpened = true;
                            Global.db.Close();
                        }
                        txtDataBase.Text = dlg.FileName;
                        // With a password the template's Jet OLE DB connection string, the target
                        // path and the password go to Global.CompactAccessDB; with none the
                        // template is copied over the target.
                        if (txtPwd.Text != "")
                        {
                            Global.CompactAccessDB(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", Path.Combine(Application.StartupPath, "GEM_DB.dat")), dlg.FileName, txtPwd.Text);
                        }
                        else
                        {
                            File.Copy(Application.StartupPath + "\\GEM_DB.dat", dlg.FileName, true);
                        }
                        // Only when the open database was replaced are the settings saved and the
                        // connection reopened at once. SaveSetting failing skips Open, and either
                        // failure shows M138 and keeps the dialog open.
                        if (bOpened)
                        {
                            if (!SaveSetting() || !Global.db.Open())
                            {
                                Global.ShowMessage(this, LangLoader.LoadString("M138"));
                            }
                            else
                            {
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        }
                    }
                }
            }
            else
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.InitialDirectory = Application.StartupPath;
                    dlg.Filter = "Microsfot Access|*.mdb|All Files|*.*";
                    dlg.FilterIndex = 0;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        this.txtDataBase.Text = dlg.FileName;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads every control from Global, discarding unsaved edits.
        /// </summary>
        private void toolUndo_Click(object sender, EventArgs e)
        {
            LoadSeting();
        }
        #endregion


        

        private void chkRetry_CheckedChanged(object sender, EventArgs e)
        {
            // Only the retry count follows the box; the database boxes keep what was typed.
            txtRetryTime.Enabled = chkRetry.Checked;
        }

        private void radioLanguageEng_CheckedChanged(object sender, EventArgs e)
        {

        }


    }
}
