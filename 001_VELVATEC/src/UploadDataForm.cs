/*
 * A Windows Forms dialog that polls the controllers checked in a link tree for stored records and
 * shows them as they arrive. Upload counts the checked leaf controller nodes, then runs full
 * passes of UploadData over the tree until bStop is set by Stop, a read error or closing the form.
 * For each checked controller a pass opens the link's com port, reads one record and routes it by
 * type. Events go to the event list and entry records to the entry list, and both are also written
 * to the database, while type 0 marks the node complete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using VELVATEC.lib.dll;
using VELVATEC.lib.entity;
using VELVATEC.lib.db;
using VELVATEC.lib.tools;
using VELVATEC.form;
using tools = VELVATEC.lib.tools;

namespace VELVATEC
{
	public class UploadDataForm : System.Windows.Forms.Form
	{
		private ToolStrip toolStrip;
		private TreeView tvLink;
		private ListView listEntryRecord;
		private ColumnHeader colCardno;
		private ColumnHeader colName;
		private ColumnHeader colEntryStatus;
		private ListView listEvent;
		private Label labStatus;
		private ColumnHeader colEntryPoint;
		private ColumnHeader colEntryTime;
		private ToolStripButton Upload;
		private ToolStripButton Stop;
		private ToolStripButton Exit;
		private ToolStripSeparator toolStripSeparator1;
		private ImageList tvImageList;
		private ColumnHeader colEvent;
		private ColumnHeader colTime;
		private ColumnHeader colDoor;
        private TreeViewEventHandler tvAfterCheckHandler;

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

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadDataForm));
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.Upload = new System.Windows.Forms.ToolStripButton();
			this.Stop = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.Exit = new System.Windows.Forms.ToolStripButton();
			this.tvLink = new System.Windows.Forms.TreeView();
			this.listEntryRecord = new System.Windows.Forms.ListView();
			this.colCardno = new System.Windows.Forms.ColumnHeader();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colEntryStatus = new System.Windows.Forms.ColumnHeader();
			this.colEntryPoint = new System.Windows.Forms.ColumnHeader();
			this.colEntryTime = new System.Windows.Forms.ColumnHeader();
			this.listEvent = new System.Windows.Forms.ListView();
			this.colDoor = new System.Windows.Forms.ColumnHeader();
			this.colEvent = new System.Windows.Forms.ColumnHeader();
			this.colTime = new System.Windows.Forms.ColumnHeader();
			this.labStatus = new System.Windows.Forms.Label();
			this.tvImageList = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.Upload,
									this.Stop,
									this.toolStripSeparator1,
									this.Exit});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			// 
			// Upload
			// 
			this.Upload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.Upload, "Upload");
			this.Upload.Name = "Upload";
			this.Upload.Click += new System.EventHandler(this.Upload_Click);
			// 
			// Stop
			// 
			this.Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.Stop, "Stop");
			this.Stop.Name = "Stop";
			this.Stop.Click += new System.EventHandler(this.Stop_Click);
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
			this.Exit.Click += new System.EventHandler(this.toolExit_Click);
			// 
			// tvLink
			// 
			this.tvLink.CheckBoxes = true;
			resources.ApplyResources(this.tvLink, "tvLink");
			this.tvLink.Name = "tvLink";
			// 
			// listEntryRecord
			// 
			this.listEntryRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.colCardno,
									this.colName,
									this.colEntryStatus,
									this.colEntryPoint,
									this.colEntryTime});
			this.listEntryRecord.FullRowSelect = true;
			this.listEntryRecord.GridLines = true;
			resources.ApplyResources(this.listEntryRecord, "listEntryRecord");
			this.listEntryRecord.Name = "listEntryRecord";
			this.listEntryRecord.UseCompatibleStateImageBehavior = false;
			this.listEntryRecord.View = System.Windows.Forms.View.Details;
			this.listEntryRecord.DoubleClick += new System.EventHandler(this.listEntryRecord_DoubleClick);
			// 
			// colCardno
			// 
			resources.ApplyResources(this.colCardno, "colCardno");
			// 
			// colName
			// 
			resources.ApplyResources(this.colName, "colName");
			// 
			// colEntryStatus
			// 
			resources.ApplyResources(this.colEntryStatus, "colEntryStatus");
			// 
			// colEntryPoint
			// 
			resources.ApplyResources(this.colEntryPoint, "colEntryPoint");
			// 
			// colEntryTime
			// 
			resources.ApplyResources(this.colEntryTime, "colEntryTime");
			// 
			// listEvent
			// 
			this.listEvent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.colDoor,
									this.colEvent,
									this.colTime});
			this.listEvent.FullRowSelect = true;
			this.listEvent.GridLines = true;
			resources.ApplyResources(this.listEvent, "listEvent");
			this.listEvent.Name = "listEvent";
			this.listEvent.UseCompatibleStateImageBehavior = false;
			this.listEvent.View = System.Windows.Forms.View.Details;
			// 
			// colDoor
			// 
			resources.ApplyResources(this.colDoor, "colDoor");
			// 
			// colEvent
			// 
			resources.ApplyResources(this.colEvent, "colEvent");
			// 
			// colTime
			// 
			resources.ApplyResources(this.colTime, "colTime");
			// 
			// labStatus
			// 
			this.labStatus.BackColor = System.Drawing.SystemColors.Highlight;
			this.labStatus.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.labStatus, "labStatus");
			this.labStatus.Name = "labStatus";
			// 
			// tvImageList
			// 
			this.tvImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tvImageList.ImageStream")));
			this.tvImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.tvImageList.Images.SetKeyName(0, "all.png");
			this.tvImageList.Images.SetKeyName(1, "link.png");
			this.tvImageList.Images.SetKeyName(2, "ctrl.png");
			this.tvImageList.Images.SetKeyName(3, "upa.png");
			this.tvImageList.Images.SetKeyName(4, "upb.png");
			this.tvImageList.Images.SetKeyName(5, "upc.png");
			this.tvImageList.Images.SetKeyName(6, "complete.png");
			// 
			// UploadDataForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labStatus);
			this.Controls.Add(this.listEvent);
			this.Controls.Add(this.listEntryRecord);
			this.Controls.Add(this.tvLink);
			this.Controls.Add(this.toolStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "UploadDataForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.UploadDataForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadDataForm_FormClosing);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// True while no upload runs; Upload_Click clears it, and Stop_Click, FormClosing or a read
		/// error in UploadData set it again, which ends the polling loop.
		/// </summary>
		private bool bStop = true;
		/// <summary>
		/// Number of checked controller nodes found by the last CalcSendCount; Upload refuses to
		/// start when it is zero.
		/// </summary>
		private int nSendCtrl = 0;

		/// <summary>
		/// Initializes a new instance of the <see cref="UploadDataForm"/> class.
		/// </summary>
		public UploadDataForm()
		{
			InitializeComponent();
		}
		
		private void SetItemStatus(bool bUpload, bool bStop)
		{
			// Items are looked up by name, so the "Upload" and "Stop" Names set in
			// InitializeComponent must stay unchanged.
			toolStrip.Items["Upload"].Enabled = bUpload;
			toolStrip.Items["Stop"].Enabled = bStop;
		}
		
		private void CalcSendCount()
		{
			// Reset first, because the recursive overload only ever increments.
			nSendCtrl = 0;
			CalcSendCount(tvLink.Nodes[0]);
		}
		private void CalcSendCount(TreeNode node)
		{
			foreach (TreeNode n in node.Nodes)
			{
				// Counts a checked node that has no children and whose parent has a parent, e.g.
				// root > link > controller counts. This is the same test UploadData uses, so the
				// count matches what will be polled.
				if (n.Parent  != null && n.FirstNode == null)
				{
					if (n.Parent.Parent != null && n.Checked)
					{
						nSendCtrl++;
					}
				}
				CalcSendCount(n);
			}
		}

		// load system language
		void UploadDataForm_Load(object sender, EventArgs e)
		{
			tools.LangLoader.ApplyResource(this);
			labStatus.Text = tools.LangLoader.LoadString("M112");
			tvLink.ImageList = tvImageList;
			
			Global.FillTreeView(ref tvLink, true);
			// register after check event handler
			tvAfterCheckHandler = new TreeViewEventHandler(tvLink_AfterCheck);
			tvLink.AfterCheck += tvAfterCheckHandler;
			
			SetItemStatus(true, false);
			// Outside server mode both buttons stay disabled, so uploads can only start in server
			// mode.
			if (Global.RunMode != RunMode.Server)
			{
				SetItemStatus(false, false);
			}
			if (Global.RunMode != RunMode.Server)
			{
				this.Text = this.Text + tools.LangLoader.LoadString("M025");
			}
		}
		void tvLink_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// remove event handler
			tvLink.AfterCheck -= tvAfterCheckHandler;
			// The handler is detached around these calls because changing Checked on other nodes
			// raises AfterCheck again and would re-enter this method.
			Global.CheckAllChildren(e.Node, e.Node.Checked, null);
			Global.CheckAllParent(e.Node, e.Node.Checked);
			// re-add event handler
			tvLink.AfterCheck += tvAfterCheckHandler;
		}
		
		void toolExit_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		private void AddRecordToList(string link_id, int ctrl_id, EntryRecord record)
		{
            CardHolder holder = Global.db.GetCardHolder(link_id, ctrl_id, record.card_no.ToString());
            CommLink link = Global.db.GetLink(link_id);
			ListViewItem item = new ListViewItem();
			item.SubItems.Clear();
			item.SubItems[0].Text = record.card_no.ToString();
            // A null holder leaves the second column blank, clears emp_no and leaves Tag null;
            // listEntryRecord_DoubleClick relies on that null Tag.
            if (holder == null)
            {
                item.SubItems.Add("");
                record.emp_no = "";
                item.Tag = null;
            }
            else
            {
                item.SubItems.Add(holder.emp_no);
                record.emp_no = holder.emp_no;
                item.Tag = holder;
            }

            // The source link and controller are stamped on the record before it is written, so
            // the stored row names where it came from.
            record.link_id = link_id;
            record.ctrl_id = ctrl_id;
            Global.db.TransEntryRecordToDB(record);
            // Key is "I" plus the status padded to three digits, e.g. status 7 gives "I007".
            item.SubItems.Add(tools.LangLoader.LoadString(
                    "I" + record.entry_status.ToString().PadLeft(3, '0')));
            item.SubItems.Add(link_id + "-" + ctrl_id.ToString());
            item.SubItems.Add(record.entry_time.ToString("yyyy-MM-dd HH:mm:ss"));
			listEntryRecord.Items.Insert(0, item);
			
			// New items go in at index 0, so removing index 100 drops the oldest once a 101st
			// arrives, capping the list at 100.
			if (listEntryRecord.Items.Count > 100)
			{
				listEntryRecord.Items.RemoveAt(100);
			}
		}
		
		private void AddEventToList(string link_id, int ctrl_id, VELVATECEvent evt)
		{
			ListViewItem item = new ListViewItem();
			item.SubItems.Clear();
			item.SubItems[0].Text = link_id + "-" + ctrl_id.ToString();
			// Key is "E" plus the event code padded to three digits, e.g. code 12 gives "E012".
			item.SubItems.Add(tools.LangLoader.LoadString(
				"E" + evt.event_code.ToString().PadLeft(3, '0')));
			item.SubItems.Add(evt.occ_time.ToString("yyyy-MM-dd HH:mm:ss"));
			listEvent.Items.Insert(0, item) ;
			evt.link_id = link_id;
			evt.ctrl_id = ctrl_id;
			Global.db.TransEventToDB(evt);
			if (listEvent.Items.Count > 100)
			{
				listEvent.Items.RemoveAt(100);
			}
		}
		
		private void UploadData(TreeNode node)
		{
			string link_id;
			int ctrl_id;
			CommLink link;
            IRecord record;
			foreach(TreeNode n in node.Nodes)
			{
				// Pumps pending messages so the Stop button, form closing and tree checks are
				// handled while the read loop holds the UI thread; a Stop ends the pass here.
				Application.DoEvents();
				if (bStop)
					return;
				if (n.Parent != null && n.FirstNode == null)
				{
					if (n.Parent.Parent != null && n.Checked)
					{
						link_id = Global.GetLinkID(n.Parent.Text);
						ctrl_id = Global.GetCtrlID(n.Text);
						
						link = Global.db.GetLink(link_id);
						// The port is opened for each controller on every pass; if that fails the
						// status shows the port and the pass moves on.
						if (VELVATECComm.OpenComport(link.com_port))
						{
							try 
							{
								record  = VELVATECComm.GetRecord(ctrl_id);
								if (record!= null)
								{
									labStatus.Text = tools.LangLoader.LoadString("M065") + 
                       n.Parent.Text + "--" + n.Text;
									// Cycles the icon through 3, 4 and 5 on each record read, e.g.
									// 5 becomes 6 and wraps to 3. Type 0 then overrides it with 6.
									n.ImageIndex ++;
									if (n.ImageIndex > 5) n.ImageIndex = 3;
									switch (record.GetRecordType())
									{
										case 0:
									      n.ImageIndex = 6;
										break;
											case 1:
											AddEventToList(link_id, ctrl_id, (VELVATECEvent)record);
											break;
											case 2:
											AddRecordToList(link_id, ctrl_id, (EntryRecord)record);
											break;
									}
									// Keeps the icon the same when the node is selected.
									n.SelectedImageIndex = n.ImageIndex;
								}
								else
								{
									labStatus.Text = link_id + "-" + ctrl_id.ToString() + 
										tools.LangLoader.LoadString("M066");
								}
							} 
							catch (Exception ex)
							{
								Debug.WriteLine(ex);
								labStatus.Text = tools.LangLoader.LoadString("M067") + 
									link_id + "-" + ctrl_id.ToString();
								// When SkipErrorFormat is set, a failed read is only reported and
								// the pass continues with the next node.
								if (!Global.SkipErrorFormat)
								{
									bStop = true;
									return;
								}
							}
						}
						else
						{
							labStatus.Text = tools.LangLoader.LoadString("M068") + link.com_port;
						}
					}
				}
				// Recurses into every node, including the ones just polled, so checked leaves at
				// any depth are visited.
				UploadData(n);
			}
		}
		
		void Upload_Click(object sender, EventArgs e)
		{
			CalcSendCount();
			if (nSendCtrl == 0)
			{
				Global.ShowMessage(this, tools.LangLoader.LoadString("M030"));
			}
			else 
			{
				SetItemStatus(false, true);
				bStop = false;
                VELVATECComm.StartTransaction();
				// Each pass reads at most one record per checked controller, so passes repeat
				// until bStop is set.
				while (!bStop)
				{
                    UploadData(tvLink.Nodes[0]);
				}
				SetItemStatus(true, false);
				Global.ResetTreeView(tvLink.Nodes[0]);
			}
		}
		
		void Stop_Click(object sender, EventArgs e)
		{
			bStop = true;
		}
		
		void UploadDataForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only asks while an upload runs. Yes sets bStop so the loop returns at its next
			// check, and No cancels the close.
			if (!bStop)
			{
				if (Global.ShowQuestion(this, tools.LangLoader.LoadString("M069")) 
				          == System.Windows.Forms.DialogResult.Yes)
				{
					bStop = true;                    
				}
				else e.Cancel = true;
			}
		}

        void listEntryRecord_DoubleClick(object sender, EventArgs e)
        {
            // Only rows with no holder in Tag open CardHolderForm, using the card number from the
            // first column; other rows do nothing.
            if (listEntryRecord.SelectedItems.Count > 0)
            {
                ListViewItem item = listEntryRecord.SelectedItems[0];
                CardHolder holder = (CardHolder)item.Tag;
                if (holder == null)
                {
                        string card_no = item.SubItems[0].Text;
                        using (CardHolderForm frm = new CardHolderForm(card_no))
                        {
                            frm.ShowDialog();
                        }

                }
            }
        }
	}
}
