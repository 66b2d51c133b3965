using System;
using System.Data;
using System.Windows.Forms;
using VELVATEC.lib.tools;

namespace VELVATEC.form
{
	/// <summary>
	/// What the search dialogs share: a filter box, a Search button and a grid of the matching rows.
	/// A double-click on a row picks it and closes the dialog with OK. Each dialog names its
	/// columns, runs its query and reads the picked row.
	/// </summary>
	public class SearchForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Button btnSearch;
		protected System.Windows.Forms.DataGridView dataGridView;

		public SearchForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The rows whose key contains filter.
		/// </summary>
		protected virtual DataSet Search(string filter)
		{
			return null;
		}

		/// <summary>
		/// Reads the picked row into the dialog's members.
		/// </summary>
		protected virtual void Pick(DataGridViewRow row)
		{
		}

		protected void AddColumn(string name, string field)
		{
			DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
			col.Name = name;
			col.DataPropertyName = field;
			dataGridView.Columns.Add(col);
		}

		private void SearchForm_Load(object sender, EventArgs e)
		{
			LangLoader.ApplyResource(this);
			btnSearch_Click(sender, e);
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			dataGridView.DataSource = Search(txtSearch.Text).Tables[0];
		}

		private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				Pick(dataGridView.Rows[e.RowIndex]);
				this.DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 20);
			//
			// txtSearch
			//
			this.txtSearch.Location = new System.Drawing.Point(108, 12);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(220, 20);
			//
			// btnSearch
			//
			this.btnSearch.Location = new System.Drawing.Point(340, 10);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(80, 24);
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			//
			// dataGridView
			//
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AutoGenerateColumns = false;
			this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView.Location = new System.Drawing.Point(12, 44);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.ReadOnly = true;
			this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView.Size = new System.Drawing.Size(408, 250);
			this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
			//
			// SearchForm
			//
			this.AcceptButton = this.btnSearch;
			this.ClientSize = new System.Drawing.Size(432, 306);
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.SearchForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
