/*
 * A modal dialog that edits the set of controller IDs stored under one link ID. Load fills the
 * list view from Global.db.GetCtrllers. Add and Delete change only that list, and Undo reloads it
 * from the database. Save makes the database match the list: it first deletes stored IDs missing
 * from the list, then inserts listed IDs not yet stored, and closes with DialogResult.OK only if
 * every insert succeeds. Between the database calls, the list view is the working state that all
 * the handlers share.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VELVATEC.lib.entity;
using VELVATEC.lib.tools;
using VELVATEC.lib.forms;

namespace VELVATEC.form
{
	public class AddCtrlForm : System.Windows.Forms.Form
	{
		private ToolStrip toolStrip;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private Label labLinkID;
		private Label label1;
		private Button btnDelete;
		private Button btnAdd;
		private Label label3;
		private RadioButton radioByID;
		private RadioButton radioRange;
		private ListView listCtrller;
		private ToolStripButton Save;
		private ToolStripButton Undo;
		private ToolStripButton Exit;
		private ToolStripSeparator toolStripSeparator1;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel labStatus;
		private ToolStripProgressBar progNow;
		private TextBoxEx txtCtrlID;
		private TextBoxEx txtCtrlIDEnd;
		private ColumnHeader col_link_id;
		private ColumnHeader col_ctrl_id;
		private TextBoxEx txtCtrlIDStart;

		/// <summary>
		/// Set once by the constructor and never changed. It fills column 0 of every row and is the
		/// key for every database read, delete and insert here.
		/// </summary>
		private string _link_id;		// 連線號碼

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddCtrlForm));
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.Save = new System.Windows.Forms.ToolStripButton();
			this.Undo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.Exit = new System.Windows.Forms.ToolStripButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.radioByID = new System.Windows.Forms.RadioButton();
			this.radioRange = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.labLinkID = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.listCtrller = new System.Windows.Forms.ListView();
			this.col_link_id = new System.Windows.Forms.ColumnHeader();
			this.col_ctrl_id = new System.Windows.Forms.ColumnHeader();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.labStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.progNow = new System.Windows.Forms.ToolStripProgressBar();
			this.txtCtrlIDEnd = new VELVATEC.lib.forms.TextBoxEx();
			this.txtCtrlID = new VELVATEC.lib.forms.TextBoxEx();
			this.txtCtrlIDStart = new VELVATEC.lib.forms.TextBoxEx();
			this.toolStrip.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Save,
            this.Undo,
            this.toolStripSeparator1,
            this.Exit});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			// 
			// Save
			// 
			this.Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.Save, "Save");
			this.Save.Name = "Save";
			this.Save.Click += new System.EventHandler(this.Save_Click);
			// 
			// Undo
			// 
			this.Undo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.Undo, "Undo");
			this.Undo.Name = "Undo";
			this.Undo.Click += new System.EventHandler(this.Undo_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// Exit
			// 
			this.Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.Exit, "Exit");
			this.Exit.Name = "Exit";
			this.Exit.Click += new System.EventHandler(this.Exit_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtCtrlIDStart);
			this.groupBox1.Controls.Add(this.txtCtrlIDEnd);
			this.groupBox1.Controls.Add(this.txtCtrlID);
			this.groupBox1.Controls.Add(this.btnDelete);
			this.groupBox1.Controls.Add(this.btnAdd);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.radioByID);
			this.groupBox1.Controls.Add(this.radioRange);
			this.groupBox1.Controls.Add(this.groupBox2);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// radioByID
			// 
			resources.ApplyResources(this.radioByID, "radioByID");
			this.radioByID.Checked = true;
			this.radioByID.Name = "radioByID";
			this.radioByID.TabStop = true;
			this.radioByID.UseVisualStyleBackColor = true;
			// 
			// radioRange
			// 
			resources.ApplyResources(this.radioRange, "radioRange");
			this.radioRange.Name = "radioRange";
			this.radioRange.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.labLinkID);
			this.groupBox2.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// labLinkID
			// 
			resources.ApplyResources(this.labLinkID, "labLinkID");
			this.labLinkID.Name = "labLinkID";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// listCtrller
			// 
			this.listCtrller.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_link_id,
            this.col_ctrl_id});
			this.listCtrller.FullRowSelect = true;
			this.listCtrller.GridLines = true;
			resources.ApplyResources(this.listCtrller, "listCtrller");
			this.listCtrller.Name = "listCtrller";
			this.listCtrller.UseCompatibleStateImageBehavior = false;
			this.listCtrller.View = System.Windows.Forms.View.Details;
			// 
			// col_link_id
			// 
			resources.ApplyResources(this.col_link_id, "col_link_id");
			// 
			// col_ctrl_id
			// 
			resources.ApplyResources(this.col_ctrl_id, "col_ctrl_id");
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labStatus,
            this.progNow});
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Stretch = false;
			// 
			// labStatus
			// 
			resources.ApplyResources(this.labStatus, "labStatus");
			this.labStatus.Name = "labStatus";
			// 
			// progNow
			// 
			this.progNow.Name = "progNow";
			resources.ApplyResources(this.progNow, "progNow");
			this.progNow.Value = 20;
			// 
			// txtCtrlIDEnd
			// 
			resources.ApplyResources(this.txtCtrlIDEnd, "txtCtrlIDEnd");
			this.txtCtrlIDEnd.Masked = VELVATEC.lib.forms.Mask.Digit;
			this.txtCtrlIDEnd.Max = ((long)(127));
			this.txtCtrlIDEnd.Min = ((long)(1));
			this.txtCtrlIDEnd.Name = "txtCtrlIDEnd";
			// 
			// txtCtrlID
			// 
			resources.ApplyResources(this.txtCtrlID, "txtCtrlID");
			this.txtCtrlID.Masked = VELVATEC.lib.forms.Mask.Digit;
			this.txtCtrlID.Max = ((long)(127));
			this.txtCtrlID.Min = ((long)(1));
			this.txtCtrlID.Name = "txtCtrlID";
			// 
			// txtCtrlIDStart
			// 
			resources.ApplyResources(this.txtCtrlIDStart, "txtCtrlIDStart");
			this.txtCtrlIDStart.Masked = VELVATEC.lib.forms.Mask.Digit;
			this.txtCtrlIDStart.Max = ((long)(127));
			this.txtCtrlIDStart.Min = ((long)(1));
			this.txtCtrlIDStart.Name = "txtCtrlIDStart";
			// 
			// AddCtrlForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.listCtrller);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.toolStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "AddCtrlForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AddCtrlForm_Load);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public string link_id
		{
			get { return _link_id; }
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// AddCtrlForm - 新增Controller
		/// </summary>
		/// <param name="link_id">連線號碼</param>
		public AddCtrlForm(string link_id)
		{
			// Assigned before InitializeComponent, so the value is ready when the Load handler
			// shows it and queries with it.
			_link_id = link_id;
			InitializeComponent();
		}

		/// <summary>
		/// 設定各元件狀態
		/// </summary>
		/// <param name="bSave">是否可操作</param>
		private void SetItemStatus(bool bSave)
		{
			// Clearing bSave disables all three toolbar buttons and the window's control box. The
			// status text is reset only when re-enabling; while busy, the caller writes its own
			// progress text.
			toolStrip.Items["Save"].Enabled = bSave;
			toolStrip.Items["Undo"].Enabled = bSave;
			toolStrip.Items["Exit"].Enabled = bSave;

			progNow.Visible = !bSave;
			this.ControlBox = bSave;

			if(bSave)
				labStatus.Text = LangLoader.LoadString("M001");
		}

		/// <summary>
		/// AddCtrlForm_Load - 載入時動作
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddCtrlForm_Load(object sender, System.EventArgs e)
		{
			LangLoader.ApplyResource(this);
			labLinkID.Text = _link_id;
			// These defaults sit inside the 1 to 127 Min/Max set on the text boxes, so an unedited
			// range adds every ID from 1 through 127.
			txtCtrlID.Text = "1";
			txtCtrlIDStart.Text = "1";
			txtCtrlIDEnd.Text = "127";
			ShowCtrller();
			SetItemStatus(true);

			if(Global.RunMode != RunMode.Server)
				this.Text = this.Text + LangLoader.LoadString("M025");
		}

		/// <summary>
		/// Exit - 視窗關閉
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Exit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// ShowCtrller - 顯示Controller
		/// </summary>
		private void ShowCtrller()
		{
			ListViewItem item;
			// Rebuilds the list from scratch out of Tables[0]. Each row becomes link ID in column
			// 0 and ctrl_id text in column 1. Because it clears first, any unsaved adds or
			// removals are discarded.
			DataSet dsCtrller = Global.db.GetCtrllers(_link_id);
			int rows = dsCtrller.Tables[0].Rows.Count;

			listCtrller.Items.Clear();
			for(int i=0; i<rows; i++)
			{
				item = new ListViewItem();
				item.SubItems.Clear();
				item.SubItems[0].Text = _link_id;
				item.SubItems.Add(dsCtrller.Tables[0].Rows[i]["ctrl_id"].ToString());
				listCtrller.Items.Add(item);
			}
		}

		/// <summary>
		/// IsCtrllerExist
		/// </summary>
		/// <param name="ctrl_id">controller ID</param>
		private bool IsCtrllerExist(int ctrl_id)
		{
			bool result = false;

			foreach(ListViewItem item in listCtrller.Items)
			{
				// Matches by exact text in column 1 against the decimal form of ctrl_id, so 5
				// matches "5". Each call scans the whole list.
				if(item.SubItems[1].Text == ctrl_id.ToString())
				{
					result = true;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// DeleteCtrlerFromDB - 刪除不需要的CTRLIDS
		/// </summary>
		private void DeleteCtrlerFromDB()
		{
			// Re-reads the stored IDs and deletes each one that is no longer listed. For example,
			// with stored 1,2,3 and listed 1,3, only 2 is deleted. With zero rows the bar gets
			// Maximum 0 and nothing is deleted.
			DataSet dsCtrller = Global.db.GetCtrllers(_link_id);
			int rows = dsCtrller.Tables[0].Rows.Count;

			progNow.Step = 1;
			progNow.Value = 0;
			progNow.Maximum = rows;
			labStatus.Text = LangLoader.LoadString("M002");

			for(int i=0;i<rows;i++)
			{
				progNow.PerformStep();
				// Pumps messages so the bar repaints during the loop. While this runs, clicks can
				// still arrive, which is why the controls are disabled first.
				Application.DoEvents();		// force refresh

				int ctrl_id = System.Convert.ToInt32(dsCtrller.Tables[0].Rows[i]["ctrl_id"].ToString());
				if(!IsCtrllerExist(ctrl_id))
					Global.db.DeleteCtrller(_link_id, ctrl_id);		// not found
			}
		}

		/// <summary>
		/// btnAdd_Click - 增加未在此連線號碼中的CONTROLLER ID
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			ListViewItem item;

			// Only the list changes here; nothing reaches the database until Save.
			if(radioByID.Checked)
			{
				// by single ctrl_id
				if(txtCtrlID.Text == "")
					return;		// no ID typed
				// The duplicate check runs before the limit check, so an ID already listed reports
				// M003 even when the limit is reached.
				if(IsCtrllerExist(System.Convert.ToInt32(txtCtrlID.Text)))
					Global.ShowMessage(this, LangLoader.LoadString("M003"));	// Controller ID already exist.
				else if(Global.IsMaxController())
					Global.ShowMessage(this, LangLoader.LoadString("M164"));
				else
				{
					// allocate new list view item
					item = new ListViewItem();
					item.SubItems.Clear();
					item.SubItems[0].Text = _link_id;
					item.SubItems.Add(txtCtrlID.Text);
					listCtrller.Items.Add(item);
				}
			}
			else
			{
				// by range of ctrl_id
				if(txtCtrlIDStart.Text == "" || txtCtrlIDEnd.Text == "")
					return;		// no range typed
				int start = System.Convert.ToInt32(txtCtrlIDStart.Text);
				int end = System.Convert.ToInt32(txtCtrlIDEnd.Text);
				// With start 3, end 5 and 4 already listed, IDs 3 and 5 are appended and 4 is
				// skipped. When end is below start, M004 is shown and nothing is added.
				if(end < start)
					Global.ShowMessage(this, LangLoader.LoadString("M004"));	// End is greater than or equal to Start
				else
				{
					for(int id=start;id<=end;id++)
					{
						if(!IsCtrllerExist(id))
						{
							// CheckMax
							if(Global.IsMaxController())
							{
								Global.ShowMessage(this, LangLoader.LoadString("M164"));
								return;
							}

							// allocate new list view item
							item = new ListViewItem();
							item.SubItems.Clear();
							item.SubItems[0].Text = _link_id;
							item.SubItems.Add(id.ToString());
							listCtrller.Items.Add(item);
						}
					}
				}
			}
		}

		/// <summary>
		/// Save_Click - 儲存存檔
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Save_Click(object sender, System.EventArgs e)
		{
			// The controls are disabled first, so the window cannot be closed or saved again while
			// the deletes pump messages. Database rows whose ID is not in the list are removed
			// before new IDs are added.
			SetItemStatus(false);
			DeleteCtrlerFromDB();
			progNow.Step = 1;
			progNow.Value = 0;
			// One step per listed row, including rows already in the database, so the bar reaches
			// Maximum on a full pass.
			progNow.Maximum = listCtrller.Items.Count;
			labStatus.Text = LangLoader.LoadString("M002");

			for(int i=0;i<listCtrller.Items.Count;i++)
			{
				string link_id = listCtrller.Items[i].SubItems[0].Text;
				int ctrl_id = System.Convert.ToInt32(listCtrller.Items[i].SubItems[1].Text);
				Controller ctrl = new Controller(link_id, ctrl_id, "");
				progNow.PerformStep();
				Application.DoEvents();			// force refresh

				// check exist
				if(!Global.db.IsCtrllerExist(ctrl))
				{
					// Deletes made by DeleteCtrlerFromDB are already applied when an insert fails,
					// and they are not restored here.
					if(!Global.db.AddCtrller(ctrl))
					{
						Global.ShowMessage(this, LangLoader.LoadString("M005"));
						// Stops at the first failed insert. Later rows in the list are not added;
						// the controls come back so the list can be saved again.
						SetItemStatus(true);
						return;
					}
				}
			}

			SetItemStatus(true);
			// Only reached after every listed row exists in the database, so callers can treat OK
			// as a complete save.
			DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// txtCtrlIDStart_KeyPress - 檢查輸入值是否為數字
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCtrlIDStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!Global.IsNumeric(txtCtrlIDStart.Text))
				e.Handled = false;
		}

		/// <summary>
		/// txtCtrlIDStart_TextChanged - 檢查輸入值是否為數字
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCtrlIDStart_TextChanged(object sender, System.EventArgs e)
		{
			// Any text that fails Global.IsNumeric is wiped to empty, and btnAdd then returns
			// early on the empty field.
			if(!Global.IsNumeric(txtCtrlIDStart.Text))
				txtCtrlIDStart.Text = "";
		}

		/// <summary>
		/// txtCtrlIDEnd_KeyPress - 檢查輸入值是否為數字
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCtrlIDEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!Global.IsNumeric(txtCtrlIDEnd.Text))
				e.Handled = false;
		}

		/// <summary>
		/// txtCtrlIDEnd_TextChanged - 檢查輸入值是否為數字
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCtrlIDEnd_TextChanged(object sender, System.EventArgs e)
		{
			if(!Global.IsNumeric(txtCtrlIDEnd.Text))
				txtCtrlIDEnd.Text = "";
		}

		/// <summary>
		/// txtCtrlID_TextChanged - 檢查輸入值是否為數字
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCtrlID_TextChanged(object sender, System.EventArgs e)
		{
			if(!Global.IsNumeric(txtCtrlID.Text))
				txtCtrlID.Text = "";
		}

		/// <summary>
		/// txtCtrlID_KeyPress - 檢查輸入值是否為數字
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCtrlID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!Global.IsNumeric(txtCtrlID.Text))
				e.Handled = false;
		}

		/// <summary>
		/// 刪除表列中的資料
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Removes the selected rows from the list only. The matching database rows are deleted
			// on the next Save by DeleteCtrlerFromDB.
			foreach(ListViewItem item in listCtrller.Items)
			{
				if(item.Selected)
					listCtrller.Items.Remove(item);
			}
		}

		private void Undo_Click(object sender, System.EventArgs e)
		{
			// Throws away every unsaved add and removal by reloading the list from the database.
			ShowCtrller();
		}

		private void txtCtrlIDStart_TextChanged_1(object sender, System.EventArgs e)
		{
		}
	}
}
