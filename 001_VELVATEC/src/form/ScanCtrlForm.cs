/*
 * Lets the user pick a communication link, lists the controllers stored for it, and scans each
 * controller over a serial port, saving each result to the database and to the list. Choosing a
 * link sets VELVATECComm.com_port and, in server run mode, opens that port; whether the port
 * opened decides which toolbar buttons are enabled. Scanning runs on the UI thread and calls
 * Application.DoEvents between controllers, so Stop can be clicked mid-scan. The loop checks
 * ProcessStatus before each controller and breaks when it returns false; Stop itself only calls
 * EndTransaction. EnableToolsItem switches the toolbar, combo box, close box and progress bar
 * between the idle and scanning states.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Resources;
using VELVATEC.lib.dll;
using VELVATEC.lib.entity;
using VELVATEC.lib.tools;
using log4net;

namespace VELVATEC.form {
    public class ScanCtrlForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labPortStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboLinkList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listCtrller;
        private System.Windows.Forms.ColumnHeader columnCtrlID;
        private System.Windows.Forms.ColumnHeader columnCtrlDesc;
        private System.Windows.Forms.ColumnHeader columnStatus;
        private System.Windows.Forms.ToolStripButton Scan;
        private System.Windows.Forms.ToolStripButton Add;
        private System.Windows.Forms.ToolStripButton Stop;
        private System.Windows.Forms.ToolStripButton Exit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel labStatus;
        private System.Windows.Forms.ToolStripProgressBar progNow;
        /// <summary>
        /// Logs each scan result at debug level and logs database update failures as errors.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private System.ComponentModel.IContainer components = null;
        #region CONSTRUCT
        public ScanCtrlForm()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Binding the link table to the combo box can raise SelectedIndexChanged, which opens the
        /// port and fills the controller list. Outside server mode, the M025 text is appended to
        /// the title.
        /// </summary>
        private void ScanCtrlForm_Load(object sender, System.EventArgs e)
		{
            LangLoader.ApplyResource(this);
            DataSet ds= Global.db.GetLinks("%");
            cboLinkList.DataSource = ds.Tables[0];
            if (Global.RunMode != RunMode.Server)
            {
                Text = Text + LangLoader.LoadString("M025");
            }
        }
        /// <summary>
        /// bStop means a scan is running. Exit, the link combo box and the form's close box are
        /// enabled only when it is false, and the progress bar is visible only when it is true. For
        /// example, (false, true, false) during a scan leaves only Stop usable.
        /// </summary>
        private void EnableToolsItem(bool bScan, bool bStop, bool bAdd)
        {
            this.toolStrip.Items["Scan"].Enabled = bScan;
            this.toolStrip.Items["Stop"].Enabled = bStop;
            this.toolStrip.Items["Add"].Enabled = bAdd;
            this.toolStrip.Items["Exit"].Enabled = !bStop;
            this.cboLinkList.Enabled = !bStop;
            this.ControlBox = !bStop;
            this.progNow.Visible = bStop;
            if (!bStop)
            {
                this.labStatus.Text = LangLoader.LoadString("M001");
            }
        }
        /// <summary>
        /// Rebuilds the list from GetCtrllers for the selected link. Each row gets three columns:
        /// id, description and a status mark. A ctrl_ok of 1 gives a black check; any other value
        /// gives a red cross.
        /// </summary>
        private void ShowCtrller()
        {
            DataSet ds = Global.db.GetCtrllers(cboLinkList.Text);
            int iCount = ds.Tables[0].Rows.Count;
            this.listCtrller.Items.Clear();
            for (int i = 0; i < iCount; i++)
            {
                ListViewItem cItem = new ListViewItem();
                cItem.SubItems.Clear();
                cItem.SubItems[0].Text = ds.Tables[0].Rows[i]["ctrl_id"].ToString();
                cItem.SubItems.Add(ds.Tables[0].Rows[i]["ctrl_desc"].ToString());
                if (Convert.ToInt32(ds.Tables[0].Rows[i]["ctrl_ok"]) == 1)
                {
                    cItem.SubItems.Add("√");
                    cItem.ForeColor = Color.Black;
                }
                else
                {
                    cItem.SubItems.Add("×");
                    cItem.ForeColor = Color.Red;
                }
                this.listCtrller.Items.Add(cItem);
            }
        }
        /// <summary>
        /// If GetLink returns null, the port labels and toolbar keep their previous state, but the
        /// controller list is still reloaded.
        /// </summary>
        private void comboLinklist_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string linkid = cboLinkList.Text;
            CommLink link = Global.db.GetLink(linkid);
            if (link != null)
            {
                VELVATECComm.com_port = link.com_port;
                this.labPort.Text = Convert.ToString(link.com_port);
                if (Global.RunMode == RunMode.Server)
                {
                    // A port that opens enables Scan and Add; a port that fails to open disables
                    // every button.
                    if (VELVATECComm.OpenComport(link.com_port))
                    {
                        this.labPortStatus.Text = LangLoader.LoadString("M100");
                        EnableToolsItem(true, false, true);
                    }
                    else
                    {
                        this.labPortStatus.Text = LangLoader.LoadString("M054");
                        EnableToolsItem(false, false, false);
                    }
                }
                else//no open port
                {
                    // Outside server mode the port is never opened, so only Add is enabled.
                    this.labPortStatus.Text = LangLoader.LoadString("M045");
                    EnableToolsItem(false, false, true);
                }

            }
            ShowCtrller();
        }

        private void Add_Click(object sender, System.EventArgs e)
        {
            // The using block disposes the dialog. The list is reloaded only when the dialog
            // returns OK.
            using (AddCtrlForm frm = new AddCtrlForm(this.cboLinkList.Text))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ShowCtrller();
                }
            }
        }

        private void Exit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The progress bar goes from 0 to the row count in steps of 1. With 5 controllers, Maximum
        /// is 5 and each controller adds 1. The first column must parse as an integer. The current
        /// row turns RoyalBlue while it is scanned, then black or red.
        /// </summary>
        private void Scan_Click(object sender, System.EventArgs e)
        {
            int iCount = this.listCtrller.Items.Count;
            this.EnableToolsItem(false, true, false);
            this.progNow.Value = 0;
            this.progNow.Step = 1;
            this.progNow.Maximum = iCount;
            VELVATECComm.StartTransaction();

            for (int i = 0; i < iCount; i++)
            {
                // Checked before each controller, so after a break the remaining rows keep their
                // earlier marks.
                if (VELVATECComm.ProcessStatus() == false)
                {
                    break;
                }
                int ctrl_id = Convert.ToInt32(this.listCtrller.Items[i].SubItems[0].Text);
                this.listCtrller.Items[i].ForeColor = Color.RoyalBlue;
                this.progNow.PerformStep();
                this.labStatus.Text = LangLoader.LoadString("M101") + ctrl_id.ToString();
                // Repaints the form and lets the Stop click be handled before the blocking scan
                // call.
                Application.DoEvents();

                bool bOk = VELVATECComm.ScanCtrl(ctrl_id);
                logger.Debug("Scan controller " + cboLinkList.Text + "-" + ctrl_id + ",result:" + bOk);
                // A failed database update shows a message, but the scan goes on to the next
                // controller.
                if (Global.db.UpDateCtrllerStatus(bOk, cboLinkList.Text, ctrl_id) == false)
                {
                    logger.Error("Set Ctrller status failed!");
                    Global.ShowMessage(this, LangLoader.LoadString("M102"));
                }

                if (bOk)
                {
                    this.listCtrller.Items[i].SubItems[2].Text = "√";
                    this.listCtrller.Items[i].ForeColor = Color.Black;
                }
                else
                {
                    this.listCtrller.Items[i].SubItems[2].Text = "×";
                    this.listCtrller.Items[i].ForeColor = Color.Red;
                }

            }
            // Runs both after a full pass and after a break, so the form always returns to the
            // idle state.
            this.EnableToolsItem(true, false, true);
        }

        private void Stop_Click(object sender, System.EventArgs e)
        {
            VELVATECComm.EndTransaction();
        }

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
        /// <summary>
        /// The toolbar item names Scan, Stop, Add and Exit must match the keys EnableToolsItem
        /// looks up. The combo box shows the link_id column, which is the value cboLinkList.Text
        /// passes to the database calls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanCtrlForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labPortStatus = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labPort = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboLinkList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listCtrller = new System.Windows.Forms.ListView();
            this.columnCtrlID = new System.Windows.Forms.ColumnHeader();
            this.columnCtrlDesc = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.labStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.progNow = new System.Windows.Forms.ToolStripProgressBar();
            this.Scan = new System.Windows.Forms.ToolStripButton();
            this.Stop = new System.Windows.Forms.ToolStripButton();
            this.Add = new System.Windows.Forms.ToolStripButton();
            this.Exit = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip.SuspendLayout();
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
            this.Scan,
            this.Stop,
            this.toolStripSeparator1,
            this.Add,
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
            this.groupBox1.Controls.Add(this.labPortStatus);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.labPort);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboLinkList);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labPortStatus
            // 
            this.labPortStatus.AccessibleDescription = null;
            this.labPortStatus.AccessibleName = null;
            resources.ApplyResources(this.labPortStatus, "labPortStatus");
            this.labPortStatus.Font = null;
            this.labPortStatus.ForeColor = System.Drawing.Color.Brown;
            this.labPortStatus.Name = "labPortStatus";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // labPort
            // 
            this.labPort.AccessibleDescription = null;
            this.labPort.AccessibleName = null;
            resources.ApplyResources(this.labPort, "labPort");
            this.labPort.Font = null;
            this.labPort.ForeColor = System.Drawing.Color.Brown;
            this.labPort.Name = "labPort";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // cboLinkList
            // 
            this.cboLinkList.AccessibleDescription = null;
            this.cboLinkList.AccessibleName = null;
            resources.ApplyResources(this.cboLinkList, "cboLinkList");
            this.cboLinkList.BackgroundImage = null;
            this.cboLinkList.DisplayMember = "link_id";
            this.cboLinkList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinkList.Font = null;
            this.cboLinkList.FormattingEnabled = true;
            this.cboLinkList.Name = "cboLinkList";
            this.cboLinkList.SelectedIndexChanged += new System.EventHandler(this.comboLinklist_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // listCtrller
            // 
            this.listCtrller.AccessibleDescription = null;
            this.listCtrller.AccessibleName = null;
            resources.ApplyResources(this.listCtrller, "listCtrller");
            this.listCtrller.BackgroundImage = null;
            this.listCtrller.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCtrlID,
            this.columnCtrlDesc,
            this.columnStatus});
            this.listCtrller.Font = null;
            this.listCtrller.GridLines = true;
            this.listCtrller.Name = "listCtrller";
            this.listCtrller.UseCompatibleStateImageBehavior = false;
            this.listCtrller.View = System.Windows.Forms.View.Details;
            // 
            // columnCtrlID
            // 
            resources.ApplyResources(this.columnCtrlID, "columnCtrlID");
            // 
            // columnCtrlDesc
            // 
            resources.ApplyResources(this.columnCtrlDesc, "columnCtrlDesc");
            // 
            // columnStatus
            // 
            resources.ApplyResources(this.columnStatus, "columnStatus");
            // 
            // statusStrip
            // 
            this.statusStrip.AccessibleDescription = null;
            this.statusStrip.AccessibleName = null;
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.BackgroundImage = null;
            this.statusStrip.Font = null;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labStatus,
            this.progNow});
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Stretch = false;
            // 
            // labStatus
            // 
            this.labStatus.AccessibleDescription = null;
            this.labStatus.AccessibleName = null;
            resources.ApplyResources(this.labStatus, "labStatus");
            this.labStatus.BackgroundImage = null;
            this.labStatus.Name = "labStatus";
            // 
            // progNow
            // 
            this.progNow.AccessibleDescription = null;
            this.progNow.AccessibleName = null;
            resources.ApplyResources(this.progNow, "progNow");
            this.progNow.Name = "progNow";
            this.progNow.Value = 20;
            // 
            // Scan
            // 
            this.Scan.AccessibleDescription = null;
            this.Scan.AccessibleName = null;
            resources.ApplyResources(this.Scan, "Scan");
            this.Scan.BackgroundImage = null;
            this.Scan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Scan.Name = "Scan";
            this.Scan.Click += new System.EventHandler(this.Scan_Click);
            // 
            // Stop
            // 
            this.Stop.AccessibleDescription = null;
            this.Stop.AccessibleName = null;
            resources.ApplyResources(this.Stop, "Stop");
            this.Stop.BackgroundImage = null;
            this.Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Stop.Name = "Stop";
            this.Stop.Click += new System.EventHandler(this.Stop_Click);
            // 
            // Add
            // 
            this.Add.AccessibleDescription = null;
            this.Add.AccessibleName = null;
            resources.ApplyResources(this.Add, "Add");
            this.Add.BackgroundImage = null;
            this.Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Add.Name = "Add";
            this.Add.Click += new System.EventHandler(this.Add_Click);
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
            // ScanCtrlForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.listCtrller);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "ScanCtrlForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ScanCtrlForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
