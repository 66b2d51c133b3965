/*
 * Shows a modal picker of system users loaded through Global.db.GetUsers. Load fills the grid with
 * the "%" query, and the search button reloads it with the typed text. Double-clicking a row
 * stores that row's user id and its decrypted password, then closes with DialogResult.OK. A caller
 * reads user_id and pwd only after ShowDialog returns OK; on any other result they stay unset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using VELVATEC.lib.security;
using VELVATEC.lib.tools;

namespace VELVATEC.form
{
	/// <summary>
	/// Access control system 1.00 - system user query form
	/// </summary>
	/// 
	public class SysUserSerachForm : System.Windows.Forms.Form
	{
		#region Fields and properties
		private string _user_id;
		private string _pwd;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUser;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPwd;

		/// <summary>
		/// This is set from grid column 0 on double-click and is null until a row has been picked.
		/// </summary>
		public string user_id
		{
			get { return _user_id; }
			set { _user_id = value; }            
		}
		/// <summary>
		/// This holds the plain value returned by Security.DecryptDES, not the stored grid text.
		/// </summary>
		public string pwd
		{
			get { return _pwd; }
			set { _pwd = value; }          
		}
		private System.ComponentModel.IContainer components = null;
		public SysUserSerachForm()
		{
			InitializeComponent();            
		}
		#endregion
		private void SysUserSerachForm_Load(object sender, System.EventArgs e)
		{
			LangLoader.ApplyResource(this);//对窗体语言修改
			DataSet ds = Global.db.GetUsers("%");
			// With zero rows the grid stays unbound on load, so the empty grid shows no table.
			if(ds.Tables[0].Rows.Count > 0)
			{
				dataGridView.DataSource = ds.Tables[0];	// the table itself: Mono clears DataMember when DataSource is set
			}
			dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			if(Global.RunMode != RunMode.Server)
				this.Text = this.Text + LangLoader.LoadString("M025");
		}

		private void dataGridView_DoubleClick(object sender, System.EventArgs e)
		{
			// The DoubleClick EventArgs is cast to MouseEventArgs so the click point can be
			// hit-tested. A click on the header or on empty space gives a RowIndex of -1, and
			// nothing happens.
			MouseEventArgs mouse = (MouseEventArgs)e;
			DataGridView.HitTestInfo hitInfo = dataGridView.HitTest(mouse.X, mouse.Y);
			if (hitInfo.RowIndex >= 0)
			{
				this._user_id = this.dataGridView.Rows[hitInfo.RowIndex].Cells[0].Value.ToString();
				// Column 1 is bound to the stored "pwd" field, and its text is decrypted with the
				// fixed key before being kept.
				this._pwd = Security.DecryptDES(this.dataGridView.Rows[hitInfo.RowIndex].Cells[1].Value.ToString(),"DES_KEY_PLACEHOLDER");
				this.DialogResult =DialogResult.OK;
				Close();
			}
		}
		/// <summary>
		/// Search user information operation
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			DataSet ds = Global.db.GetUsers(txtSearch.Text);
			// Unlike Load, this always rebinds, even when the search returns no rows.
			dataGridView.DataSource = ds.Tables[0];
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysUserSerachForm));
			this.label1 = new System.Windows.Forms.Label();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.colUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPwd = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			//
			// txtSearch
			//
			this.txtSearch.AccessibleDescription = null;
			this.txtSearch.AccessibleName = null;
			resources.ApplyResources(this.txtSearch, "txtSearch");
			this.txtSearch.BackgroundImage = null;
			this.txtSearch.Font = null;
			this.txtSearch.Name = "txtSearch";
			//
			// btnSearch
			//
			this.btnSearch.AccessibleDescription = null;
			this.btnSearch.AccessibleName = null;
			resources.ApplyResources(this.btnSearch, "btnSearch");
			this.btnSearch.BackgroundImage = null;
			this.btnSearch.Font = null;
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			//
			// dataGridView
			//
			this.dataGridView.AccessibleDescription = null;
			this.dataGridView.AccessibleName = null;
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.dataGridView, "dataGridView");
			this.dataGridView.BackgroundImage = null;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.colUser,
									this.colPwd});
			this.dataGridView.DataMember = "Table";
			this.dataGridView.Font = null;
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.ReadOnly = true;
			this.dataGridView.DoubleClick += new System.EventHandler(this.dataGridView_DoubleClick);
			//
			// colUser
			//
			this.colUser.DataPropertyName = "user_id";
			resources.ApplyResources(this.colUser, "colUser");
			this.colUser.Name = "colUser";
			this.colUser.ReadOnly = true;
			//
			// colPwd
			//
			this.colPwd.DataPropertyName = "pwd";
			resources.ApplyResources(this.colPwd, "colPwd");
			this.colPwd.Name = "colPwd";
			this.colPwd.ReadOnly = true;
			//
			// SysUserSerachForm
			//
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.Name = "SysUserSerachForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SysUserSerachForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
