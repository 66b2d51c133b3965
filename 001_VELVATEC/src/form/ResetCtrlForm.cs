/*
 * A dialog for resetting controllers: ticking nodes in the link tree adds or removes rows in the
 * checkbox list, and Send resets each ticked row over its link's COM port. Send counts the ticked
 * rows, asks for a password and a yes/no confirmation, locks the toolbar, starts a VELVATECComm
 * transaction and runs the reset loop on the UI thread. nSendCtrl and nSendCount are shared by
 * CalcSendCount, ResetController and Send_Click, so CalcSendCount must run before each loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using log4net;

using VELVATEC.lib.tools;
using VELVATEC.lib.dll;
using VELVATEC.lib.entity;

namespace VELVATEC.form
{
    public class ResetCtrlForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton Send;
        private System.Windows.Forms.ToolStripButton Stop;
        private System.Windows.Forms.ToolStripButton Exit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TreeView tvLink;
        private System.Windows.Forms.ImageList tvImageList;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel labStatus;
        private System.Windows.Forms.ToolStripProgressBar progNow;
        private System.Windows.Forms.ListView listCtrller;
        private System.Windows.Forms.ColumnHeader colLinkID;
        private System.Windows.Forms.ColumnHeader colCtrlID;
        private System.Windows.Forms.ColumnHeader colCtrlDesc;
        private System.Windows.Forms.Label labHelpInfo;
        
        private System.ComponentModel.IContainer components = null;
        private readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Kept in a field so tvLink_AfterCheck can detach and reattach this same delegate.
        /// </summary>
        private TreeViewEventHandler tvAfterCheckHandler;
        
        /// <summary>
        /// nSendCtrl counts the ticked rows for a run, and nSendCount counts the resets that
        /// succeed in that run.
        /// </summary>
        private int nSendCtrl = 0;
        private int nSendCount = 0;
        
        public ResetCtrlForm()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Rows are matched by link id text and controller id text, so each controller has at most
        /// one row. A match that is still checked returns without adding a duplicate. For link
        /// "L1", controller 3 and checked true with no row yet, a new unticked row "L1 | 3 | desc"
        /// is added, so the user must also tick it before Send.
        /// </summary>
        private void UpdateListItem(Controller ctrl, bool bChecked)
        {
            int n = listCtrller.Items.Count;

            for (int i = 0; i < n; ++i)
            {
                ListViewItem item = listCtrller.Items[i];

                if (item.SubItems[0].Text == ctrl.link_id && item.SubItems[1].Text == ctrl.ctrl_id.ToString())
                {
                    if (!bChecked)
                    {
                        listCtrller.Items.Remove(item);
                    }

                    return;
                }
            }

            if (bChecked)
            {
                ListViewItem newItem = new ListViewItem();

                newItem.SubItems.Clear();
                newItem.Checked = false;
                
                newItem.SubItems[0].Text = ctrl.link_id;
                newItem.SubItems.Add(ctrl.ctrl_id.ToString());
                newItem.SubItems.Add(ctrl.ctrl_desc);
                
                listCtrller.Items.Add(newItem);
            }
        }
                        
        /// <summary>
        /// bStop true means a reset is running: Exit and the close box are disabled and the
        /// progress bar is shown.
        /// </summary>
        private void SetItemStatus(bool bSend, bool bStop)
        {
            toolStrip.Items["Send"].Enabled = bSend;
            toolStrip.Items["Stop"].Enabled = bStop;
            toolStrip.Items["Exit"].Enabled = !bStop;
            
            progNow.Visible = bStop;
            
            ControlBox = !bStop;
            
            if (!bStop)
            {
                labStatus.Text = LangLoader.LoadString("M001");
            }
            
            // Outside Server mode, Send stays disabled whatever bSend says.
            if (Global.RunMode != RunMode.Server)
            {
                toolStrip.Items["Send"].Enabled = false;
            }
        }
        
        void ResetCtrlForm_Load(object sender, System.EventArgs e)
        {
            LangLoader.ApplyResource(this);
            
            tvLink.ImageList = tvImageList;

            Global.FillTreeView(ref tvLink, false);

            // The handler is attached only after the tree is filled, so check changes made while
            // filling do not reach it.
            tvAfterCheckHandler = new System.Windows.Forms.TreeViewEventHandler(this.tvLink_AfterCheck);
            tvLink.AfterCheck += tvAfterCheckHandler;
            
            SetItemStatus(true, false);
            
            labHelpInfo.Text = LangLoader.LoadString("M116");
            
            if (Global.RunMode != RunMode.Server)
            {
                this.Text = this.Text + LangLoader.LoadString("M025");
            }
        }
        
        /// <summary>
        /// This also zeroes nSendCount, so success counts from an earlier run do not carry over.
        /// </summary>
        private void CalcSendCount()
        {
            nSendCtrl = 0;
            nSendCount = 0;
            
            foreach(ListViewItem item in listCtrller.Items)
            {
                if (item.Checked)
                {
                    ++nSendCtrl;
                }
            }
        }
        
        /// <summary>
        /// 重置系统终端
        /// </summary>
        private void ResetController()
        {
            // A successful row is unticked, so pressing Send again targets only the rows that
            // failed.
            foreach (ListViewItem item in listCtrller.Items)
            {
                if (!item.Checked)
                {
                    continue;
                }

                string link_id = item.SubItems[0].Text;
                int ctrl_id = Convert.ToInt32(item.SubItems[1].Text);

                CommLink commLink = Global.db.GetLink(link_id);
                
                labStatus.Text = LangLoader.LoadString("M103") + link_id + "-" + ctrl_id + "...";
                
                progNow.PerformStep();
                // DoEvents repaints the status text and progress bar, and it lets a Stop click run
                // while the loop is still going.
                Application.DoEvents();

                if (VELVATECComm.OpenComport(commLink.com_port))
                {
                    if (VELVATECComm.ResetCtrl(ctrl_id) == true)
                    {
                        ++nSendCount;
						item.Checked = false;
                        
                        logger.Warn("Reset controller " + link_id + "-" + ctrl_id + " successful!");
                    }
                    else
                    {
                        logger.Error("Reset controller " + link_id + "-" + ctrl_id + " failed!");
                    }
                }
                else
                {
                    // A port that fails to open shows a message and the loop moves on to the next
                    // row.
                    Global.ShowMessage(this, LangLoader.LoadString("M046") + commLink.com_port + LangLoader.LoadString("M047"));
                    logger.Error("Open com port: " + commLink.com_port + " failed!");
                }
            }
        }
        
        private bool DoPasswordConfirm()
        {
            using (ConfirmForm f = new ConfirmForm())
            {
                return f.ShowDialog() == DialogResult.OK;
            }
        }
        
        /// <summary>
        /// Every check must pass before anything is sent. No ticked rows, a cancelled password
        /// dialog or a "No" answer all return with the UI unchanged.
        /// </summary>
        void Send_Click(object sender, System.EventArgs e)
        {
            this.CalcSendCount();
            
            if (nSendCtrl == 0)
            {
                Global.ShowMessage(this, LangLoader.LoadString("M030"));
                return;
            }
            
            if (!DoPasswordConfirm())
            {
                return;
            }
            
            if (Global.ShowQuestion(this, LangLoader.LoadString("M114")) != DialogResult.Yes)
            {
                return;
            }
            
            SetItemStatus(false, true);

            // With 3 ticked rows the maximum is 3, and each PerformStep in ResetController moves
            // the bar one third.
            progNow.Maximum = this.nSendCtrl;
            progNow.Step = 1;
            progNow.Value = 0;
            
            VELVATECComm.StartTransaction();
            this.ResetController();
            
            // Every ticked row must succeed for the success message; one failure or one unopened
            // port shows M105.
            if (nSendCount == nSendCtrl)
            {
                Global.ShowInfo(this, LangLoader.LoadString("M017"));
            }
            else
            {
                Global.ShowMessage(this, LangLoader.LoadString("M105"));
            }
            
            SetItemStatus(true, false);
        }

        void Stop_Click(object sender, System.EventArgs e)
        {
            VELVATECComm.EndTransaction();
        }

        void Exit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        
        private void tvLink_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Global.CheckAllChildren and Global.CheckAllParent change other nodes' Checked
            // values, which would raise AfterCheck again. Detaching the handler first stops that
            // recursion, and the handler is reattached afterwards.
            tvLink.AfterCheck -= tvAfterCheckHandler;
            
            Global.CheckAllChildren(e.Node, e.Node.Checked, UpdateListItem);
            Global.CheckAllParent(e.Node, e.Node.Checked, UpdateListItem);
            
            tvLink.AfterCheck += tvAfterCheckHandler;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the toolbar, the tree, the checkbox list and the status bar, applies localized
        /// resources to each one, and wires the Send, Stop, Exit and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResetCtrlForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.Send = new System.Windows.Forms.ToolStripButton();
            this.Stop = new System.Windows.Forms.ToolStripButton();
            this.Exit = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labHelpInfo = new System.Windows.Forms.Label();
            this.listCtrller = new System.Windows.Forms.ListView();
            this.colLinkID = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colCtrlID = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colCtrlDesc = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tvLink = new System.Windows.Forms.TreeView();
            this.tvImageList = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.labStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.progNow = new System.Windows.Forms.ToolStripProgressBar();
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
									this.Send,
									this.Stop,
									this.Exit});
            this.toolStrip.Name = "toolStrip";
            //
            // Send
            //
            this.Send.AccessibleDescription = null;
            this.Send.AccessibleName = null;
            resources.ApplyResources(this.Send, "Send");
            this.Send.BackgroundImage = null;
            this.Send.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Send.Name = "Send";
            this.Send.Click += new System.EventHandler(this.Send_Click);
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
            // groupBox1
            //
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.labHelpInfo);
            this.groupBox1.Controls.Add(this.listCtrller);
            this.groupBox1.Controls.Add(this.tvLink);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            // labHelpInfo
            //
            this.labHelpInfo.AccessibleDescription = null;
            this.labHelpInfo.AccessibleName = null;
            resources.ApplyResources(this.labHelpInfo, "labHelpInfo");
            this.labHelpInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.labHelpInfo.Font = null;
            this.labHelpInfo.ForeColor = System.Drawing.Color.White;
            this.labHelpInfo.Name = "labHelpInfo";
            //
            // listCtrller
            //
            this.listCtrller.AccessibleDescription = null;
            this.listCtrller.AccessibleName = null;
            resources.ApplyResources(this.listCtrller, "listCtrller");
            this.listCtrller.BackgroundImage = null;
            this.listCtrller.CheckBoxes = true;
            this.listCtrller.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.colLinkID,
									this.colCtrlID,
									this.colCtrlDesc});
            this.listCtrller.Font = null;
            this.listCtrller.FullRowSelect = true;
            this.listCtrller.GridLines = true;
            this.listCtrller.Name = "listCtrller";
            this.listCtrller.UseCompatibleStateImageBehavior = false;
            this.listCtrller.View = System.Windows.Forms.View.Details;
            //
            // colLinkID
            //
            resources.ApplyResources(this.colLinkID, "colLinkID");
            //
            // colCtrlID
            //
            resources.ApplyResources(this.colCtrlID, "colCtrlID");
            //
            // colCtrlDesc
            //
            resources.ApplyResources(this.colCtrlDesc, "colCtrlDesc");
            //
            // tvLink
            //
            this.tvLink.AccessibleDescription = null;
            this.tvLink.AccessibleName = null;
            resources.ApplyResources(this.tvLink, "tvLink");
            this.tvLink.BackgroundImage = null;
            this.tvLink.CheckBoxes = true;
            this.tvLink.Font = null;
            this.tvLink.Name = "tvLink";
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
            // ResetCtrlForm
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "ResetCtrlForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ResetCtrlForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
