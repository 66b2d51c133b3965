using System;
using System.Windows.Forms;
using VELVATEC.lib.tools;

namespace VELVATEC.form
{
	/// <summary>
	/// Asks for a system user and password before a dangerous command; closes with OK only when
	/// tblUser holds that user with that password.
	/// </summary>
	public class ConfirmForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labUser;
		private System.Windows.Forms.Label labPwd;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.TextBox txtPwd;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public ConfirmForm()
		{
			InitializeComponent();
		}

		private void ConfirmForm_Load(object sender, EventArgs e)
		{
			LangLoader.ApplyResource(this);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (Global.db.GetUser(txtUser.Text, txtPwd.Text) != null)
			{
				this.DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				// A wrong user or password leaves the dialog open for another try.
				txtPwd.Text = "";
				txtPwd.Focus();
			}
		}

		private void InitializeComponent()
		{
			this.labUser = new System.Windows.Forms.Label();
			this.labPwd = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.txtPwd = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// labUser
			//
			this.labUser.Location = new System.Drawing.Point(12, 18);
			this.labUser.Name = "labUser";
			this.labUser.Size = new System.Drawing.Size(90, 20);
			//
			// labPwd
			//
			this.labPwd.Location = new System.Drawing.Point(12, 48);
			this.labPwd.Name = "labPwd";
			this.labPwd.Size = new System.Drawing.Size(90, 20);
			//
			// txtUser
			//
			this.txtUser.Location = new System.Drawing.Point(108, 15);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(160, 20);
			//
			// txtPwd
			//
			this.txtPwd.Location = new System.Drawing.Point(108, 45);
			this.txtPwd.Name = "txtPwd";
			this.txtPwd.PasswordChar = '*';
			this.txtPwd.Size = new System.Drawing.Size(160, 20);
			//
			// btnOK
			//
			this.btnOK.Location = new System.Drawing.Point(108, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 24);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(193, 80);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			//
			// ConfirmForm
			//
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(284, 118);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtPwd);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.labPwd);
			this.Controls.Add(this.labUser);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfirmForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ConfirmForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
