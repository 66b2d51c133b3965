/*
 * A dialog that lets the user choose a controller from the link tree, lists the valid card holders
 * stored for it, and asks that controller over its link's COM port about each checked card.
 * Clicking a controller leaf records the selection in sel_link_id and sel_ctrl_id and refills the
 * list with every row checked. Send counts the checked rows into nWaitSend, sizes the progress bar
 * and starts a transaction. ReqCardRights then walks the rows, raises nSendCount for each non-null
 * reply and writes the result into the row. Send_Click compares the two counters to choose the
 * final message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using VELVATEC.lib.entity;
using VELVATEC.lib.tools;
using VELVATEC.lib.dll;

namespace VELVATEC.form
{
    public class QueryCardForm : Form
    {
        private ToolStrip toolStrip;
        private ToolStripButton Send;
        private ToolStripButton Stop;
        private ToolStripButton Exit;
        private GroupBox groupBox1;
        private ListView listCard;
        private ColumnHeader colCardno;
        private Label labHelpInfo;
        private TreeView tvLink;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel labStatus;
        private ToolStripProgressBar progNow;
        private ImageList tvImageList;
        private ColumnHeader colType;
        private ColumnHeader colEmpno;
        private ColumnHeader colExist;
        private ColumnHeader coSeq;
        private System.ComponentModel.IContainer components = null;

        readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// nSendCount counts the replies received during the current send, and nWaitSend counts the
        /// rows checked when it began; CalcSendCount resets both.
        /// </summary>
        int nSendCount = 0;
        int nWaitSend = 0;

        /// <summary>
        /// Only a click on a controller leaf sets these, and ReqCardRights reads them, so before
        /// any such click they hold null and 0.
        /// </summary>
        string sel_link_id;
        int sel_ctrl_id;
        /// <summary>
        /// The handler is kept in a field so tvLink_AfterCheck can detach and reattach this same
        /// delegate.
        /// </summary>
        TreeViewEventHandler tvAfterCheckHandler;


        public QueryCardForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryCardForm));
            this.toolStrip = new ToolStrip();
            this.Send = new ToolStripButton();
            this.Stop = new ToolStripButton();
            this.Exit = new ToolStripButton();
            this.groupBox1 = new GroupBox();
            this.listCard = new ListView();
            this.colCardno = new ColumnHeader();
            this.colEmpno = new ColumnHeader();
            this.colType = new ColumnHeader();
            this.coSeq = new ColumnHeader();
            this.colExist = new ColumnHeader();
            this.labHelpInfo = new Label();
            this.tvLink = new TreeView();
            this.statusStrip = new StatusStrip();
            this.labStatus = new ToolStripStatusLabel();
            this.progNow = new ToolStripProgressBar();
            this.tvImageList = new ImageList(this.components);
            this.toolStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = SystemColors.MenuBar;
            this.toolStrip.ImageScalingSize = new Size(24, 24);
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.Send,
            this.Stop,
            this.Exit});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // Send
            // 
            this.Send.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Send, "Send");
            this.Send.Name = "Send";
            this.Send.Click += new EventHandler(this.Send_Click);
            // 
            // Stop
            // 
            this.Stop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Stop, "Stop");
            this.Stop.Name = "Stop";
            this.Stop.Click += new EventHandler(this.Stop_Click);
            // 
            // Exit
            // 
            this.Exit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Exit, "Exit");
            this.Exit.Name = "Exit";
            this.Exit.Click += new EventHandler(this.Exit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listCard);
            this.groupBox1.Controls.Add(this.labHelpInfo);
            this.groupBox1.Controls.Add(this.tvLink);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // listCard
            // 
            this.listCard.CheckBoxes = true;
            this.listCard.Columns.AddRange(new ColumnHeader[] {
            this.colCardno,
            this.colEmpno,
            this.colType,
            this.coSeq,
            this.colExist});
            this.listCard.FullRowSelect = true;
            this.listCard.GridLines = true;
            resources.ApplyResources(this.listCard, "listCard");
            this.listCard.Name = "listCard";
            this.listCard.UseCompatibleStateImageBehavior = false;
            this.listCard.View = View.Details;
            this.listCard.ColumnClick += new ColumnClickEventHandler(this.listCard_ColumnClick);
            // 
            // colCardno
            // 
            resources.ApplyResources(this.colCardno, "colCardno");
            // 
            // colEmpno
            // 
            resources.ApplyResources(this.colEmpno, "colEmpno");
            // 
            // colType
            // 
            resources.ApplyResources(this.colType, "colType");
            // 
            // coSeq
            // 
            resources.ApplyResources(this.coSeq, "coSeq");
            // 
            // colExist
            // 
            resources.ApplyResources(this.colExist, "colExist");
            // 
            // labHelpInfo
            // 
            this.labHelpInfo.BackColor = SystemColors.Highlight;
            this.labHelpInfo.ForeColor = Color.White;
            resources.ApplyResources(this.labHelpInfo, "labHelpInfo");
            this.labHelpInfo.Name = "labHelpInfo";
            // 
            // tvLink
            // 
            resources.ApplyResources(this.tvLink, "tvLink");
            this.tvLink.Name = "tvLink";
            this.tvLink.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tvLink_NodeMouseClick);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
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
            // tvImageList
            // 
            this.tvImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("tvImageList.ImageStream")));
            this.tvImageList.TransparentColor = Color.Transparent;
            this.tvImageList.Images.SetKeyName(0, "all.png");
            this.tvImageList.Images.SetKeyName(1, "link.png");
            this.tvImageList.Images.SetKeyName(2, "ctrl.png");
            this.tvImageList.Images.SetKeyName(3, "upa.png");
            this.tvImageList.Images.SetKeyName(4, "upb.png");
            this.tvImageList.Images.SetKeyName(5, "upc.png");
            this.tvImageList.Images.SetKeyName(6, "complete.png");
            // 
            // QueryCardForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "QueryCardForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.QueryCardForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Callback handed to Global.CheckAllChildren and CheckAllParent. It always clears the list
        /// and refills it only when bChecked is true. Its rows start unchecked and take their seq
        /// column from the database, unlike the rows built in tvLink_NodeMouseClick.
        /// </summary>
        private void UpdateListItem(Controller ctrl, bool bChecked)
        {
            listCard.Items.Clear();

            if (!bChecked)
                return;

            DataSet ds = Global.db.GetCardHoldersValid(ctrl.link_id, ctrl.ctrl_id);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                ListViewItem item = new ListViewItem();

                item.SubItems.Clear();
                item.SubItems[0].Text = ds.Tables[0].Rows[i]["card_no"].ToString();
                item.SubItems.Add(ds.Tables[0].Rows[i]["emp_no"].ToString());
                // The card type is kept as text in Tag, and ReqCardRights converts it back to int
                // for the query.
                item.Tag = ds.Tables[0].Rows[i]["card_type"].ToString();
                // A card type outside 0 to 2 gets an empty type text, which keeps the seq and
                // result columns in place for that row.
                switch (Convert.ToInt32(ds.Tables[0].Rows[i]["card_type"].ToString()))
                {
                    case 0: item.SubItems.Add(LangLoader.LoadString("M022")); break; // card is normal card
                    case 1: item.SubItems.Add(LangLoader.LoadString("M023")); break; // card is alert card
                    case 2: item.SubItems.Add(LangLoader.LoadString("M024")); break; // card is temp card
                    default: item.SubItems.Add(""); break;
                }
                item.SubItems.Add(ds.Tables[0].Rows[i]["seq"].ToString());
                item.SubItems.Add("");

                listCard.Items.Add(item);
            }
        }

        /// <summary>
        /// A true bStop means a send is running: Exit and the window's close box are disabled and
        /// the progress bar is shown.
        /// </summary>
        private void SetItemStatus(bool bSend, bool bStop)
        {
            toolStrip.Items["Send"].Enabled = bSend;
            toolStrip.Items["Stop"].Enabled = bStop;
            toolStrip.Items["Exit"].Enabled = !bStop;
            progNow.Visible = bStop;
            ControlBox = !bStop;
            if (!bStop) labHelpInfo.Text = LangLoader.LoadString("M001"); // click inter controller node to send card and password right


            // Outside server mode Send stays disabled whatever bSend says, so
            // tvLink_NodeMouseClick never loads the card list there either.
            if (Global.RunMode != RunMode.Server)
                toolStrip.Items["Send"].Enabled = false;
        }


        /************Events****************/
        private void QueryCardForm_Load(object sender, EventArgs e)
        {
            LangLoader.ApplyResource(this);

            tvLink.ImageList = tvImageList;
            Global.FillTreeView(ref tvLink, false);

            tvAfterCheckHandler = new TreeViewEventHandler(tvLink_AfterCheck);
            tvLink.AfterCheck += tvAfterCheckHandler;

            SetItemStatus(true,false);
        }

        private void tvLink_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Detached while the children and parents are re-checked, so the Checked changes made
            // there do not raise this handler again.
            tvLink.AfterCheck -= tvAfterCheckHandler;
            Global.CheckAllChildren(e.Node, e.Node.Checked, new Global.CheckTreeNodeEvent(this.UpdateListItem));
            Global.CheckAllParent(e.Node, e.Node.Checked, new Global.CheckTreeNodeEvent(this.UpdateListItem));
            tvLink.AfterCheck += tvAfterCheckHandler;
        }

        private void tvLink_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            // Nodes with no parent and nodes that have children are ignored; only leaves go on.
            if (node.Parent == null || node.FirstNode != null)
            {
                return;
            }
            // The parent's text is resolved to the link id and the node's own text to the
            // controller id.
            if (node.Parent.Parent != null)
            {
                string link_id = Global.GetLinkID(node.Parent.Text);
                int ctrl_id = Global.GetCtrlID(node.Text);

                sel_link_id = link_id;
                sel_ctrl_id = ctrl_id;

                labHelpInfo.Text = node.Parent.Text + "-" + node.Text;
                // The selection above is always stored, but the list is reloaded only while Send
                // is enabled, which is never during a running send.
                if (toolStrip.Items["Send"].Enabled)
                {
                    listCard.Items.Clear();
                    DataSet ds = Global.db.GetCardHoldersValid(link_id, ctrl_id);
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        ListViewItem card = new ListViewItem();

                        card.SubItems.Clear();
                        // Rows start checked, so Send queries every card unless the user unchecks
                        // some of them.
                        card.Checked = true;
                        card.SubItems[0].Text = ds.Tables[0].Rows[i]["card_no"].ToString();
                        card.SubItems.Add(ds.Tables[0].Rows[i]["emp_no"].ToString());
                        card.Tag = ds.Tables[0].Rows[i]["card_type"].ToString();
                        switch (Convert.ToInt32(ds.Tables[0].Rows[i]["card_type"].ToString()))
                        {
                            case 0: card.SubItems.Add(LangLoader.LoadString("M022")); break; // card is normal card
                            case 1: card.SubItems.Add(LangLoader.LoadString("M023")); break; // card is alert card
                            case 2: card.SubItems.Add(LangLoader.LoadString("M024")); break; // card is temp card
                            default: card.SubItems.Add(""); break; // keeps the seq and result columns in place
                        }
                        // The seq and result columns stay empty until a reply fills them in.
                        card.SubItems.Add("");
                        card.SubItems.Add("");

                        listCard.Items.Add(card);
                    }

                }
            }
        }

        /// <summary>
        /// Counts the checked rows, for example 5 checked out of 8 gives nWaitSend = 5, which
        /// becomes the progress bar maximum.
        /// </summary>
        private void CalcSendCount()
        {
            nSendCount = 0;
            nWaitSend = 0;
            foreach (ListViewItem item in listCard.Items)
            {
                if (item.Checked) nWaitSend++;
            }
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ReqCardRights()
        {
            string link_id = sel_link_id;
            int ctrl_id = sel_ctrl_id;

            // The COM port comes from the stored link record for the selected link id.
            CommLink link = Global.db.GetLink(link_id);
            //open com port first
            if (VELVATECComm.OpenComport(link.com_port))
            {
                labStatus.Text = LangLoader.LoadString("M147") + " " + link_id + "-" + ctrl_id + "...";
                foreach (ListViewItem item in this.listCard.Items)
                {
                    // The status is checked before every row, checked or not, and the first false
                    // result ends the whole run.
                    if (!VELVATECComm.ProcessStatus()) break;
                    if (item.Checked == true)
                    {
                        // Columns are 0 card number, 1 employee number, 2 type, 3 seq and 4
                        // result. The card number text must parse as an unsigned 32-bit number.
                        uint card_no = Convert.ToUInt32(item.SubItems[0].Text);
                        int card_type = Convert.ToInt32(item.Tag);
                        progNow.PerformStep();
                        // Pumping messages here is what lets a Stop click be handled while this
                        // loop runs.
                        Application.DoEvents();

                        CardInfo card = VELVATECComm.ReqCardOrPwd(ctrl_id, card_type, card_no);
                        //modify current check mark if success
                        if (card != null)
                        {
                            nSendCount++;
                            // A row is unchecked only on a reply, so a second Send queries just
                            // the rows that failed or were never reached.
                            item.Checked = false;
                            // A seq of -1 turns the row red with M145; any other value is written
                            // to the seq column in black with M144.
                            if (card.seq != -1)
                            {//valid flag;
                                item.ForeColor = Color.Black;
                                item.SubItems[3].Text = card.seq.ToString();
                                item.SubItems[4].Text = LangLoader.LoadString("M144");
                            }
                            else
                            {
                                item.ForeColor = Color.Red;
                                item.SubItems[4].Text = LangLoader.LoadString("M145");
                            }
                            logger.Info("Requery card right " + link_id + "-" + ctrl_id + ",card type=" + card_type + " successful!");   
                        }
                        else
                        {
                            // A null reply leaves the row checked and marks it with M146.
                            item.SubItems[4].Text = LangLoader.LoadString("M146");
                            logger.Error("Requery card right " + link_id + "-" + ctrl_id + ",card type=" + card_type + " failed!");   
                        }
                    }
                }
            }
            else
            {
                // When the port does not open, nothing is queried and nSendCount stays 0, so
                // Send_Click then shows M142.
                Global.ShowMessage(this, LangLoader.LoadString("M046") + link.com_port + " " + LangLoader.LoadString("M047"));
                logger.Error("Open com port: " + link.com_port + " failed!");   
            }
        }

        private void Send_Click(object sender, EventArgs e)
        {
            CalcSendCount();
            // With no checked rows the send stops here, before the UI is locked or a transaction
            // is started.
            if (nWaitSend == 0)
            {
                Global.ShowMessage(this, LangLoader.LoadString("M141"));
                return;
            }

            SetItemStatus(false, true);

            progNow.Maximum = nWaitSend;
            progNow.Step = 1;
            progNow.Value = 0;

            VELVATECComm.StartTransaction();

            ReqCardRights();

            // Example: 5 rows checked, 4 replies give 4 ≠ 5 and M142. Stopping early or a closed
            // port also leave the counts unequal.
            if (nSendCount == nWaitSend)
            {
                Global.ShowInfo(this, LangLoader.LoadString("M143"));
            }
            else
            {
                Global.ShowMessage(this, LangLoader.LoadString("M142"));
            }
            SetItemStatus(true, false);
        }

        private void listCard_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the first column header inverts each row's check rather than checking all
            // of them.
            if (e.Column == 0)
            {
                foreach (ListViewItem item in this.listCard.Items)
                {
                    item.Checked = !item.Checked;
                }
            }
        }

        private void Stop_Click(object sender, EventArgs e)
        {
            // This calls EndTransaction; during a send the click is handled only at the DoEvents
            // calls in ReqCardRights.
            VELVATECComm.EndTransaction();
        }

    }
}
