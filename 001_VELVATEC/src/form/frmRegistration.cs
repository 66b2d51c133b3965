using System;
using System.Windows.Forms;
using VELVATEC.lib.tools;
using XSystem.SysRegistry;

namespace VELVATEC.form
{
    /// <summary>
    /// Shows this PC's registration code and registers a release code that fits it. Closed
    /// unregistered it returns Abort, and the program quits.
    /// </summary>
    public class frmRegistration : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labRegCode;
        private System.Windows.Forms.TextBox txtRegCode;
        private System.Windows.Forms.Button btnSaveRegCode;
        private System.Windows.Forms.Label labReleaseCode;
        private System.Windows.Forms.TextBox txtReleaseCode;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnExit;

        public frmRegistration()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labRegCode = new System.Windows.Forms.Label();
            this.txtRegCode = new System.Windows.Forms.TextBox();
            this.btnSaveRegCode = new System.Windows.Forms.Button();
            this.labReleaseCode = new System.Windows.Forms.Label();
            this.txtReleaseCode = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labRegCode
            // 
            this.labRegCode.AutoSize = true;
            this.labRegCode.Location = new System.Drawing.Point(12, 12);
            this.labRegCode.Name = "labRegCode";
            // 
            // txtRegCode
            // 
            this.txtRegCode.Location = new System.Drawing.Point(12, 32);
            this.txtRegCode.Multiline = true;
            this.txtRegCode.Name = "txtRegCode";
            this.txtRegCode.ReadOnly = true;
            this.txtRegCode.Size = new System.Drawing.Size(440, 90);
            // 
            // btnSaveRegCode
            // 
            this.btnSaveRegCode.Location = new System.Drawing.Point(332, 128);
            this.btnSaveRegCode.Name = "btnSaveRegCode";
            this.btnSaveRegCode.Size = new System.Drawing.Size(120, 26);
            this.btnSaveRegCode.Click += new System.EventHandler(this.btnSaveRegCode_Click);
            // 
            // labReleaseCode
            // 
            this.labReleaseCode.AutoSize = true;
            this.labReleaseCode.Location = new System.Drawing.Point(12, 166);
            this.labReleaseCode.Name = "labReleaseCode";
            // 
            // txtReleaseCode
            // 
            this.txtReleaseCode.Location = new System.Drawing.Point(12, 186);
            this.txtReleaseCode.Name = "txtReleaseCode";
            this.txtReleaseCode.Size = new System.Drawing.Size(440, 21);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(206, 222);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(120, 26);
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(332, 222);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(120, 26);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmRegistration
            // 
            this.AcceptButton = this.btnRegister;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(464, 262);
            this.Controls.Add(this.labRegCode);
            this.Controls.Add(this.txtRegCode);
            this.Controls.Add(this.btnSaveRegCode);
            this.Controls.Add(this.labReleaseCode);
            this.Controls.Add(this.txtReleaseCode);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmRegistration_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRegistration_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmRegistration_Load(object sender, EventArgs e)
        {
            LangLoader.ApplyResource(this);

            RegInfo regInfo = new RegInfo();
            regInfo.AddSubSystem(RegInfo.SubSystem.VELVATECManagement);
            regInfo.PCHardwareCode = SysRegistry.GetHWMacAddress();
            txtRegCode.Text = SysRegistry.GetRegistrationCode(regInfo);
        }

        private void btnSaveRegCode_Click(object sender, EventArgs e)
        {
            SysRegistry.SaveRegistrationCode("VELVATEC.txt", txtRegCode.Text);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (!SysRegistry.IsReleaseCode(txtRegCode.Text, txtReleaseCode.Text.Trim()))
            {
                Global.ShowMessage(this, LangLoader.LoadString("Message.Registration_Invalid"));
                return;
            }
            ReleaseInfo resInfo = new ReleaseInfo();
            resInfo.RegCode = txtRegCode.Text;
            resInfo.ReleaseCode = txtReleaseCode.Text.Trim();
            resInfo.RegisteredDate = DateTime.Now.ToString("yyyy-MM-dd");
            resInfo.SoftwareCurrentDate = resInfo.RegisteredDate;
            SysRegistry.SaveRegisteredInfoEncryptCodeToFile(resInfo, Global.RegFile);
            // reads the registration back into Global.CompanyName and regInfo
            Global.IsSystemRegistry();
            this.DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmRegistration_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                this.DialogResult = DialogResult.Abort;
        }
    }
}
