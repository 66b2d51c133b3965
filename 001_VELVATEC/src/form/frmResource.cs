/*
 * Edits the language resource table LangLoader.dsDisplay.Tables[0] in a grid. The combo box lists
 * form titles, taken from rows whose ID is '$this'. Picking a title filters the grid to that
 * form's rows. The grid binds to the table's shared DefaultView, so every RowFilter change in Load
 * and SelectForm changes what it shows. The helper lookups filter copies of the table so they
 * leave that view alone. Save commits the pending cell edit, writes changes through
 * LangLoader.UpdateLanguage, and rebuilds the combo while keeping the selected form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VELVATEC.lib.tools;

namespace VELVATEC.form
{
	public class frmResource : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton Save;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton Exit;
		private System.Windows.Forms.DataGridView dataGridResouce;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cboSelectForm;
		private System.Windows.Forms.Label labSelectForm;
		private System.Windows.Forms.DataGridViewTextBoxColumn ID;
		private System.Windows.Forms.DataGridViewTextBoxColumn Lang;
		private System.Windows.Forms.DataGridViewTextBoxColumn Lang3;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
		/// <summary>
		/// Initialize
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResource));
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.Save = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.Exit = new System.Windows.Forms.ToolStripButton();
			this.dataGridResouce = new System.Windows.Forms.DataGridView();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cboSelectForm = new System.Windows.Forms.ComboBox();
			this.labSelectForm = new System.Windows.Forms.Label();
			this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Lang = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Lang3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridResouce)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Save,
            this.toolStripSeparator1,
            this.Exit});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(807, 31);
			this.toolStrip.TabIndex = 1;
			// 
			// Save
			// 
			this.Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Save.Image = ((System.Drawing.Image)(resources.GetObject("Save.Image")));
			this.Save.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Save.Name = "Save";
			this.Save.Size = new System.Drawing.Size(28, 28);
			this.Save.Text = "Save";
			this.Save.ToolTipText = "Save";
			this.Save.Click += new System.EventHandler(this.Save_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
			// 
			// Exit
			// 
			this.Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Exit.Image = ((System.Drawing.Image)(resources.GetObject("Exit.Image")));
			this.Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Exit.Name = "Exit";
			this.Exit.Size = new System.Drawing.Size(28, 28);
			this.Exit.Text = "Exit";
			this.Exit.Click += new System.EventHandler(this.Exit_Click);
			// 
			// dataGridResouce
			// 
			this.dataGridResouce.AllowUserToAddRows = false;
			this.dataGridResouce.AllowUserToDeleteRows = false;
			this.dataGridResouce.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridResouce.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridResouce.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Lang,
            this.Lang3});
			this.dataGridResouce.Location = new System.Drawing.Point(12, 79);
			this.dataGridResouce.Name = "dataGridResouce";
			this.dataGridResouce.Size = new System.Drawing.Size(783, 498);
			this.dataGridResouce.TabIndex = 2;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cboSelectForm);
			this.groupBox1.Controls.Add(this.labSelectForm);
			this.groupBox1.Location = new System.Drawing.Point(12, 34);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(522, 38);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			// 
			// cboSelectForm
			// 
			this.cboSelectForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSelectForm.FormattingEnabled = true;
			this.cboSelectForm.Location = new System.Drawing.Point(76, 11);
			this.cboSelectForm.Name = "cboSelectForm";
			this.cboSelectForm.Size = new System.Drawing.Size(440, 21);
			this.cboSelectForm.TabIndex = 1;
			this.cboSelectForm.SelectedIndexChanged += new System.EventHandler(this.cboSelectForm_SelectedIndexChanged);
			this.cboSelectForm.SelectionChangeCommitted += new System.EventHandler(this.cboSelectForm_SelectionChangeCommitted);
			this.cboSelectForm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboSelectForm_MouseDown);
			// 
			// labSelectForm
			// 
			this.labSelectForm.AutoSize = true;
			this.labSelectForm.Location = new System.Drawing.Point(15, 16);
			this.labSelectForm.Name = "labSelectForm";
			this.labSelectForm.Size = new System.Drawing.Size(55, 13);
			this.labSelectForm.TabIndex = 0;
			this.labSelectForm.Text = "选择界面";
			// 
			// ID
			// 
			this.ID.DataPropertyName = "ID";
			this.ID.FillWeight = 33.11087F;
			this.ID.HeaderText = "ID";
			this.ID.Name = "ID";
			this.ID.ReadOnly = true;
			this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// Lang
			// 
			this.Lang.DataPropertyName = "Lang0";
			this.Lang.FillWeight = 129.9602F;
			this.Lang.HeaderText = "简体中文";
			this.Lang.Name = "Lang";
			this.Lang.ReadOnly = true;
			// 
			// Lang3
			// 
			this.Lang3.DataPropertyName = "Lang3";
			this.Lang3.HeaderText = "其他";
			this.Lang3.Name = "Lang3";
			// 
			// frmResource
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(807, 589);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.dataGridResouce);
			this.Controls.Add(this.toolStrip);
			this.Name = "frmResource";
			this.Text = "Resource Management";
			this.Load += new System.EventHandler(this.frmResource_Load);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridResouce)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private string _resourceFormName;
		public string ResourceFormName
		{
			get { return _resourceFormName; }
			set { _resourceFormName = value;}
		}
		public frmResource()
		{
			InitializeComponent();
		}
		private void frmResource_Load(object sender, System.EventArgs e)
		{
			LangLoader.ApplyResource(this);
			initcboSelectForm();
			dataGridResouce.RowHeadersVisible = false;
			dataGridResouce.EditMode = DataGridViewEditMode.EditOnEnter;
			// For language 3, column 2 edits Lang3 and column 1 is bound to Lang2 but hidden.
			// Otherwise, for example with nLang 0, column 1 shows Lang0 and column 2 edits Lang3.
			if(LangLoader.nLang == 3)
			{
				dataGridResouce.Columns[2].DataPropertyName = "Lang" + LangLoader.nLang.ToString();//Lang3
				dataGridResouce.Columns[1].DataPropertyName = "Lang2";//采用简体中文
				dataGridResouce.Columns[1].Visible=false;
			}
			else
			{
				dataGridResouce.Columns[1].DataPropertyName = "Lang" + LangLoader.nLang.ToString();
				dataGridResouce.Columns[2].DataPropertyName = "Lang3";
			}
			DataView dv = LangLoader.dsDisplay.Tables[0].DefaultView;
			// The DefaultView is shared and may still carry an earlier filter, so it is cleared to
			// show every row.
			dv.RowFilter = "";
			dataGridResouce.DataSource = dv;
			// Index 3 lies past the three designer columns, so it is a column added by binding,
			// and it is hidden.
			dataGridResouce.Columns[3].Visible = false;
		}
		/// <summary>
		/// 初始化选择界面下来框
		/// </summary>
		private void initcboSelectForm()
		{
			cboSelectForm.Items.Clear();
			// A copy is filtered so the shared view bound to the grid keeps its own filter.
			DataTable dt = LangLoader.dsDisplay.Tables[0].Copy();
			DataView dv = dt.DefaultView;
			dv.RowFilter = "ID='$this'";
			foreach(DataRowView drv in dv)
			{
				cboSelectForm.Items.Add(drv[1].ToString());
			}
			// The trailing empty item lets the user pick "", which SelectForm treats as showing
			// all rows.
			cboSelectForm.Items.Add("");
		}
		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Save_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The form name is captured before initcboSelectForm clears the items, so the
				// selection can be restored after saving.
				string tmpSelName =GetSelectFormName();
				if(dataGridResouce.Rows.Count > 0)	// a form picked with no rows leaves no cell to move to
					dataGridResouce.CurrentCell = dataGridResouce.Rows[dataGridResouce.Rows.Count-1].Cells[0];
				dataGridResouce.EndEdit();
				dataGridResouce.CurrentCell=null;
				if(LangLoader.dsDisplay.HasChanges())
				{
					// A negative result from UpdateLanguage is treated as failure: M166 is shown
					// and the combo is not rebuilt.
					if(LangLoader.UpdateLanguage() < 0)
					{
						Global.ShowMessage(this,LangLoader.LoadString("M166"));
						return;
					}
					initcboSelectForm();
					cboSelectForm.Text = GetSelectFormDesc(tmpSelName);
					Global.ShowMessage(this,LangLoader.LoadString("M163"));					
				}
			}
			catch{}
		}
		/// <summary>
		/// 退出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Exit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// 根据窗体名获取窗体显示标题
		/// </summary>
		/// <param name="formName"></param>
		/// <returns></returns>
		private string GetSelectFormDesc(string formName)
		{
			DataTable dt = LangLoader.dsDisplay.Tables[0].Copy();
			DataView dv = dt.DefaultView;
			// Doubling single quotes keeps the RowFilter literal valid; for example, O'Neil
			// becomes 'O''Neil'.
			dv.RowFilter = "FormName='" + formName.Replace("'", "''") + "' and ID='$this'";
			foreach(DataRowView drv in dv)
			{
				// Only the first match is returned; with no match the result is "".
				return drv[1].ToString();	
			}
			return "";
		}
		/// <summary>
		/// 根据显示的标题内容获取窗体名
		/// </summary>
		private string GetSelectFormName()
		{
			DataTable dt = LangLoader.dsDisplay.Tables[0].Copy();
			DataView dv = dt.DefaultView;
			// The title is matched in the current language's column, such as Lang0 when nLang is
			// 0, which is the column the combo text came from.
			dv.RowFilter = "Lang"+ LangLoader.nLang.ToString() +"='" + cboSelectForm.Text.Replace("'", "''") + "' and ID='$this'";
			foreach(DataRowView drv in dv)
			{
				return drv["FormName"].ToString();	
			}
			return "";
		}
		/// <summary>
		/// 选择要显示的窗口
		/// </summary>
		/// <param name="formDesc"></param>
		private void SelectForm(string formDesc)
		{
			// These two bindings are reset on every selection, matching the layout Load uses when
			// nLang is not 3.
			dataGridResouce.Columns[1].DataPropertyName = "Lang" + LangLoader.nLang.ToString();
			dataGridResouce.Columns[2].DataPropertyName = "Lang3";
			
			DataView dv = LangLoader.dsDisplay.Tables[0].DefaultView;
			
			if(formDesc == "")
			{
				dv.RowFilter = "";
			}
			else
			{
				// The filter works in two steps: find the title row for the shown text, then show
				// every row sharing its FormName. If no title matches, the title filter stays and
				// the grid shows no rows.
				dv.RowFilter = "Lang" + LangLoader.nLang.ToString() +"='" + formDesc.Replace("'", "''") + "' and ID='$this'";
				if(dv.Count > 0)
				{
					DataRowView drv = dv[0];
					dv.RowFilter = "FormName='" + drv["FormName"].ToString().Replace("'", "''") + "'";
				}
			}
			dataGridResouce.DataSource = dv;
			dataGridResouce.Columns[3].Visible = false;
		}

		private void cboSelectForm_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			SelectForm(cboSelectForm.Text);
		}

		private void cboSelectForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The combo is rebuilt only while edits are unsaved, so edited titles appear before
			// the list drops down.
			if(LangLoader.dsDisplay.HasChanges())
			{
				initcboSelectForm();
			}
		}
		/// <summary>
		/// 下拉框更改值被更改事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboSelectForm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}
	}
}
