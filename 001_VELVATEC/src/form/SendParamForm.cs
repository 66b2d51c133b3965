/*
 * A Windows Forms dialog that pushes the chosen parameter sets (basic parameters, clock, time
 * zones, cardholders) to every controller checked in the link tree. Send_Click first has
 * CalcSendParam total the expected successes into nWaitSend and locks the UI through
 * SetItemStatus. It then opens a VELVATECComm transaction and walks the tree once per checked
 * category. Each walker checks VELVATECComm.ProcessStatus before every node and calls
 * Application.DoEvents, so a Stop click can be handled mid-run. The walkers share nSuccessCount,
 * and the run reports full success only when that count equals nWaitSend.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using VELVATEC.lib.dll;
using VELVATEC.lib.entity;
using VELVATEC.lib.tools;

namespace VELVATEC.form {
    /// <summary>
    /// Modal dialog whose tree nodes are checked leaves (controllers) under link nodes; the send
    /// logic reads link and controller ids from node text.
    /// </summary>
    public class SendParamForm : Form {
        private GroupBox gpoLink;
        private TreeView tvLink;
        private GroupBox gpbSelSendParam;
        private CheckBox chkTz;
        private CheckBox chkUpdateClock;
        private CheckBox chkBasParam;
        private CheckBox chkCardHolder;
        private GroupBox gpoSelbtn;
        private Button btnSelNone;
        private Button btnSelAll;
        private ImageList tvImageList;
        private ToolStrip toolStrip;
        private ToolStripButton Send;
        private ToolStripButton Stop;
        private ToolStripButton Exit;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel labStatus;
        private ToolStripProgressBar progNow;
        private GroupBox gpbSelMode;
        private RadioButton radioByInc;
        private RadioButton radioByRetrAll;
        private RadioButton radioRtAllWithDel;

        private readonly ILog logger = log4net.LogManager.GetLogger(
            MethodBase.GetCurrentMethod().DeclaringType);

        private IContainer components = null;
        /// <summary>
        /// Number of checked controller leaves, set by CalcSendCount and used as the progress
        /// maximum for the per-controller phases.
        /// </summary>
        private int nSendCtrl = 0;
        /// <summary>
        /// Expected cardholder operations for the chosen mode, summed from database counts; it
        /// becomes the progress maximum of the cardholder phase.
        /// </summary>
        private int nSendCardHolder = 0;
        /// <summary>
        /// Incremented once per successful unit of work by every sender; compared with nWaitSend
        /// when Send_Click finishes.
        /// </summary>
        private int nSuccessCount = 0;
        /// <summary>
        /// Expected number of successes for the whole run, built by CalcSendParam before anything
        /// is sent.
        /// </summary>
        private int nWaitSend = 0;
        /// <summary>
        /// When true before the form loads, SendParamForm_Load preselects incremental cardholder
        /// sending through DoAutoSend; nothing is sent until Send is pressed.
        /// </summary>
        public bool _bAutoSendNew = false;
        public bool AutoSendNew {
            get { return _bAutoSendNew; }
            set { _bAutoSendNew = value; }
        }

        public SendParamForm() {
            InitializeComponent();
        }

        protected override void Dispose(Boolean disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SendParamForm));
            gpoLink = new GroupBox();
            tvLink = new TreeView();
            gpbSelSendParam = new GroupBox();
            chkCardHolder = new CheckBox();
            chkTz = new CheckBox();
            chkUpdateClock = new CheckBox();
            chkBasParam = new CheckBox();
            gpoSelbtn = new GroupBox();
            btnSelNone = new Button();
            btnSelAll = new Button();
            tvImageList = new ImageList(components);
            toolStrip = new ToolStrip();
            Send = new ToolStripButton();
            Stop = new ToolStripButton();
            Exit = new ToolStripButton();
            statusStrip = new StatusStrip();
            labStatus = new ToolStripStatusLabel();
            progNow = new ToolStripProgressBar();
            gpbSelMode = new GroupBox();
            radioRtAllWithDel = new RadioButton();
            radioByRetrAll = new RadioButton();
            radioByInc = new RadioButton();
            gpoLink.SuspendLayout();
            gpbSelSendParam.SuspendLayout();
            gpoSelbtn.SuspendLayout();
            toolStrip.SuspendLayout();
            statusStrip.SuspendLayout();
            gpbSelMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpoLink
            // 
            gpoLink.AccessibleDescription = null;
            gpoLink.AccessibleName = null;
            resources.ApplyResources(gpoLink, "gpoLink");
            gpoLink.BackgroundImage = null;
            gpoLink.Controls.Add(tvLink);
            gpoLink.Font = null;
            gpoLink.Name = "gpoLink";
            gpoLink.TabStop = false;
            // 
            // tvLink
            // 
            tvLink.AccessibleDescription = null;
            tvLink.AccessibleName = null;
            resources.ApplyResources(tvLink, "tvLink");
            tvLink.BackgroundImage = null;
            tvLink.CheckBoxes = true;
            tvLink.Font = null;
            tvLink.Name = "tvLink";
            // 
            // gpbSelSendParam
            // 
            gpbSelSendParam.AccessibleDescription = null;
            gpbSelSendParam.AccessibleName = null;
            resources.ApplyResources(gpbSelSendParam, "gpbSelSendParam");
            gpbSelSendParam.BackgroundImage = null;
            gpbSelSendParam.Controls.Add(chkCardHolder);
            gpbSelSendParam.Controls.Add(chkTz);
            gpbSelSendParam.Controls.Add(chkUpdateClock);
            gpbSelSendParam.Controls.Add(chkBasParam);
            gpbSelSendParam.Font = null;
            gpbSelSendParam.Name = "gpbSelSendParam";
            gpbSelSendParam.TabStop = false;
            // 
            // chkCardHolder
            // 
            chkCardHolder.AccessibleDescription = null;
            chkCardHolder.AccessibleName = null;
            resources.ApplyResources(chkCardHolder, "chkCardHolder");
            chkCardHolder.BackgroundImage = null;
            chkCardHolder.Font = null;
            chkCardHolder.Name = "chkCardHolder";
            chkCardHolder.UseVisualStyleBackColor = true;
            chkCardHolder.CheckedChanged += new EventHandler(chkCardHolder_CheckedChanged);
            // 
            // chkTz
            // 
            chkTz.AccessibleDescription = null;
            chkTz.AccessibleName = null;
            resources.ApplyResources(chkTz, "chkTz");
            chkTz.BackgroundImage = null;
            chkTz.Font = null;
            chkTz.Name = "chkTz";
            chkTz.UseVisualStyleBackColor = true;
            // 
            // chkUpdateClock
            // 
            chkUpdateClock.AccessibleDescription = null;
            chkUpdateClock.AccessibleName = null;
            resources.ApplyResources(chkUpdateClock, "chkUpdateClock");
            chkUpdateClock.BackgroundImage = null;
            chkUpdateClock.Font = null;
            chkUpdateClock.Name = "chkUpdateClock";
            chkUpdateClock.UseVisualStyleBackColor = true;
            // 
            // chkBasParam
            // 
            chkBasParam.AccessibleDescription = null;
            chkBasParam.AccessibleName = null;
            resources.ApplyResources(chkBasParam, "chkBasParam");
            chkBasParam.BackgroundImage = null;
            chkBasParam.Font = null;
            chkBasParam.Name = "chkBasParam";
            chkBasParam.UseVisualStyleBackColor = true;
            // 
            // gpoSelbtn
            // 
            gpoSelbtn.AccessibleDescription = null;
            gpoSelbtn.AccessibleName = null;
            resources.ApplyResources(gpoSelbtn, "gpoSelbtn");
            gpoSelbtn.BackgroundImage = null;
            gpoSelbtn.Controls.Add(btnSelNone);
            gpoSelbtn.Controls.Add(btnSelAll);
            gpoSelbtn.Font = null;
            gpoSelbtn.Name = "gpoSelbtn";
            gpoSelbtn.TabStop = false;
            // 
            // btnSelNone
            // 
            btnSelNone.AccessibleDescription = null;
            btnSelNone.AccessibleName = null;
            resources.ApplyResources(btnSelNone, "btnSelNone");
            btnSelNone.BackgroundImage = null;
            btnSelNone.Font = null;
            btnSelNone.Name = "btnSelNone";
            btnSelNone.UseVisualStyleBackColor = true;
            btnSelNone.Click += new EventHandler(btnSelNone_Click);
            // 
            // btnSelAll
            // 
            btnSelAll.AccessibleDescription = null;
            btnSelAll.AccessibleName = null;
            resources.ApplyResources(btnSelAll, "btnSelAll");
            btnSelAll.BackgroundImage = null;
            btnSelAll.Font = null;
            btnSelAll.Name = "btnSelAll";
            btnSelAll.UseVisualStyleBackColor = true;
            btnSelAll.Click += new EventHandler(btnSelAll_Click);
            // 
            // tvImageList
            // 
            tvImageList.ImageStream = (ImageListStreamer)resources.GetObject("tvImageList.ImageStream");
            tvImageList.TransparentColor = Color.Transparent;
            tvImageList.Images.SetKeyName(0, "all.png");
            tvImageList.Images.SetKeyName(1, "link.png");
            tvImageList.Images.SetKeyName(2, "ctrl.png");
            tvImageList.Images.SetKeyName(3, "upa.png");
            tvImageList.Images.SetKeyName(4, "upb.png");
            tvImageList.Images.SetKeyName(5, "upc.png");
            tvImageList.Images.SetKeyName(6, "complete.png");
            // 
            // toolStrip
            // 
            toolStrip.AccessibleDescription = null;
            toolStrip.AccessibleName = null;
            resources.ApplyResources(toolStrip, "toolStrip");
            toolStrip.BackColor = SystemColors.MenuBar;
            toolStrip.BackgroundImage = null;
            toolStrip.Font = null;
            toolStrip.ImageScalingSize = new Size(24, 24);
            toolStrip.Items.AddRange(new ToolStripItem[] {
                Send,
                Stop,
                Exit});
            toolStrip.Name = "toolStrip";
            // 
            // Send
            // 
            Send.AccessibleDescription = null;
            Send.AccessibleName = null;
            resources.ApplyResources(Send, "Send");
            Send.BackgroundImage = null;
            Send.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Send.Name = "Send";
            Send.Click += new EventHandler(Send_Click);
            // 
            // Stop
            // 
            Stop.AccessibleDescription = null;
            Stop.AccessibleName = null;
            resources.ApplyResources(Stop, "Stop");
            Stop.BackgroundImage = null;
            Stop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Stop.Name = "Stop";
            Stop.Click += new EventHandler(Stop_Click);
            // 
            // Exit
            // 
            Exit.AccessibleDescription = null;
            Exit.AccessibleName = null;
            resources.ApplyResources(Exit, "Exit");
            Exit.BackgroundImage = null;
            Exit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Exit.Name = "Exit";
            Exit.Click += new EventHandler(Exit_Click);
            // 
            // statusStrip
            // 
            statusStrip.AccessibleDescription = null;
            statusStrip.AccessibleName = null;
            resources.ApplyResources(statusStrip, "statusStrip");
            statusStrip.BackgroundImage = null;
            statusStrip.Font = null;
            statusStrip.Items.AddRange(new ToolStripItem[] {
                labStatus,
                progNow});
            statusStrip.Name = "statusStrip";
            statusStrip.Stretch = false;
            // 
            // labStatus
            // 
            labStatus.AccessibleDescription = null;
            labStatus.AccessibleName = null;
            resources.ApplyResources(labStatus, "labStatus");
            labStatus.BackgroundImage = null;
            labStatus.Name = "labStatus";
            // 
            // progNow
            // 
            progNow.AccessibleDescription = null;
            progNow.AccessibleName = null;
            resources.ApplyResources(progNow, "progNow");
            progNow.Name = "progNow";
            progNow.Value = 20;
            // 
            // gpbSelMode
            // 
            gpbSelMode.AccessibleDescription = null;
            gpbSelMode.AccessibleName = null;
            resources.ApplyResources(gpbSelMode, "gpbSelMode");
            gpbSelMode.BackgroundImage = null;
            gpbSelMode.Controls.Add(radioRtAllWithDel);
            gpbSelMode.Controls.Add(radioByRetrAll);
            gpbSelMode.Controls.Add(radioByInc);
            gpbSelMode.Font = null;
            gpbSelMode.Name = "gpbSelMode";
            gpbSelMode.TabStop = false;
            // 
            // radioRtAllWithDel
            // 
            radioRtAllWithDel.AccessibleDescription = null;
            radioRtAllWithDel.AccessibleName = null;
            resources.ApplyResources(radioRtAllWithDel, "radioRtAllWithDel");
            radioRtAllWithDel.BackgroundImage = null;
            radioRtAllWithDel.Font = null;
            radioRtAllWithDel.Name = "radioRtAllWithDel";
            radioRtAllWithDel.UseVisualStyleBackColor = true;
            // 
            // radioByRetrAll
            // 
            radioByRetrAll.AccessibleDescription = null;
            radioByRetrAll.AccessibleName = null;
            resources.ApplyResources(radioByRetrAll, "radioByRetrAll");
            radioByRetrAll.BackgroundImage = null;
            radioByRetrAll.Checked = true;
            radioByRetrAll.Font = null;
            radioByRetrAll.Name = "radioByRetrAll";
            radioByRetrAll.TabStop = true;
            radioByRetrAll.UseVisualStyleBackColor = true;
            // 
            // radioByInc
            // 
            radioByInc.AccessibleDescription = null;
            radioByInc.AccessibleName = null;
            resources.ApplyResources(radioByInc, "radioByInc");
            radioByInc.BackgroundImage = null;
            radioByInc.Font = null;
            radioByInc.Name = "radioByInc";
            radioByInc.UseVisualStyleBackColor = true;
            // 
            // SendParamForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(gpbSelMode);
            this.Controls.Add(statusStrip);
            this.Controls.Add(toolStrip);
            this.Controls.Add(gpoSelbtn);
            this.Controls.Add(gpbSelSendParam);
            this.Controls.Add(gpoLink);
            this.Font = null;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "SendParamForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(SendParamForm_Load);
            gpoLink.ResumeLayout(false);
            gpbSelSendParam.ResumeLayout(false);
            gpbSelSendParam.PerformLayout();
            gpoSelbtn.ResumeLayout(false);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            gpbSelMode.ResumeLayout(false);
            gpbSelMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SelectItems(bool bSel) {
            chkBasParam.Checked = bSel;
            chkCardHolder.Checked = bSel;
            chkTz.Checked = bSel;
            chkUpdateClock.Checked = bSel;
        }

        /// <summary>
        /// bSend enables the Send button; bStop marks a run in progress. While running, only Stop
        /// stays usable, the progress bar shows and the window's control box is hidden so it cannot
        /// be closed mid-transfer.
        /// </summary>
        private void SetItemStatus(bool bSend, bool bStop) {
            toolStrip.Items["Send"].Enabled = bSend;
            toolStrip.Items["Stop"].Enabled = bStop;
            toolStrip.Items["Exit"].Enabled = !bStop;
            gpbSelSendParam.Enabled = !bStop;
            gpbSelMode.Enabled = !bStop;
            gpoSelbtn.Enabled = !bStop;
            gpoLink.Enabled = !bStop;
            progNow.Visible = bStop;
            ControlBox = !bStop;

            if (!bStop) {
                // clear status field
                labStatus.Text = LangLoader.LoadString("M001");
            }

            // Read Mode / Monitor Mode
            if (Global.RunMode != RunMode.Server) {
                // Outside server run mode Send stays disabled whatever bSend says, so sending is
                // impossible in the other run modes.
                toolStrip.Items["Send"].Enabled = false;
            }
        }

        private void SendParamForm_Load(object sender, EventArgs e) {
            // 채널 노드를 메모리 로드
            LangLoader.ApplyResource(this);
            tvLink.ImageList = tvImageList;
            // The tree is filled before the AfterCheck handler is attached, so checks set while
            // filling do not trigger propagation.
            Global.FillTreeView(ref tvLink, true);
            tvAfterCheckHandler = new TreeViewEventHandler(tvLink_AfterCheck);
            tvLink.AfterCheck += tvAfterCheckHandler;

            // Starts idle: Send enabled, Stop disabled, all categories unchecked, which also
            // disables the mode group below.
            SetItemStatus(true, false);
            SelectItems(false);

            // Read Mode / Monitor Mode
            if (Global.RunMode != RunMode.Server) {
                this.Text = this.Text + LangLoader.LoadString("M025");
            }
            
            // 카드 초기화 필드를 변경시킨다.
            gpbSelMode.Enabled = chkCardHolder.Checked;

            // Runs after SelectItems(false), so the automatic preselection is not cleared again.
            if (AutoSendNew) {
                DoAutoSend();
            }
        }

        /// <summary>
        /// Checking chkCardHolder raises chkCardHolder_CheckedChanged, which enables the mode group
        /// holding the incremental option.
        /// </summary>
        private void DoAutoSend() {
            radioByInc.Checked = true;
            chkCardHolder.Checked = true;
        }

        /// <summary>
        /// Kept in a field so the same delegate can be detached and reattached in
        /// tvLink_AfterCheck.
        /// </summary>
        TreeViewEventHandler tvAfterCheckHandler;
        private void tvLink_AfterCheck(object sender, TreeViewEventArgs e) {
            // CheckAllChildren and CheckAllParent set Checked on other nodes, each raising
            // AfterCheck; detaching first stops the handler from re-entering itself for every node
            // it changes.
            tvLink.AfterCheck -= tvAfterCheckHandler;
            Global.CheckAllChildren(e.Node, e.Node.Checked, null);
            Global.CheckAllParent(e.Node, e.Node.Checked);
            tvLink.AfterCheck += tvAfterCheckHandler;
        }

        private void btnSelAll_Click(object sender, EventArgs e) {
            SelectItems(true);
        }

        private void btnSelNone_Click(object sender, EventArgs e) {
            SelectItems(false);
        }

        private void Exit_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Sends to one controller the rows GetCardHolders returns for the 0 status argument, the
        /// same value CalcSendCount counts for incremental mode.
        /// </summary>
        private void SendNewCardHolder(string link_id, int ctrl_id) {
            DataSet ds = Global.db.GetCardHolders(link_id, ctrl_id, 0);
            int iRecord = ds.Tables[0].Rows.Count;
            labStatus.Text = LangLoader.LoadString("M091");
            for (int i = 0; i < iRecord; i++) {
                // Stop ends the transaction, which ends the loop between cards.
                if (!VELVATECComm.ProcessStatus()) {
                    break;
                }

                string sCardNo = ds.Tables[0].Rows[i]["card_no"].ToString();
                int iSeq = Convert.ToInt32(ds.Tables[0].Rows[i]["seq"].ToString());
                int iCardType = Convert.ToInt32(ds.Tables[0].Rows[i]["card_type"].ToString());
                CardHolder holder = new CardHolder(link_id, ctrl_id, sCardNo, iCardType, iSeq);
                // One progress step per card, matching the cardholder-phase maximum of
                // nSendCardHolder.
                progNow.PerformStep();
                Application.DoEvents();

                if (VELVATECComm.AddCardholder(holder)) {
                    nSuccessCount++;
                    // Only a card the controller accepted is stored with status 1; a failed card
                    // keeps its stored status.
                    holder.card_status = 1;
                    Global.db.UpdateCardStatus(holder);
                    logger.Info("Send cardholder successful," + "LinkID:"
                        + link_id + ",CtrlID:" + ctrl_id
                        + ",Cardno:" + sCardNo + ",CardType:" + iCardType
                        + ",Seq:" + iSeq);
                } else {
                    logger.Error("Send cardholder failed," + "LinkID:"
                        + link_id + ",CtrlID:" + ctrl_id
                        + ",Cardno:" + sCardNo + ",CardType:" + iCardType
                        + ",Seq:" + iSeq);
                }
            }
        }

        /// <summary>
        /// 삭제 대기 중인 카드 정보를 컨트롤러에서 삭제한다.
        /// </summary>
        private void SendDelCardHoder(string link_id, int ctrl_id) {
           // Rows fetched with the -1 status argument, which CalcSendCount also counts in
           // incremental and retransmit-all mode.
           DataSet ds = Global.db.GetCardHolders(link_id, ctrl_id, -1);

            int iRecord = ds.Tables[0].Rows.Count;
            labStatus.Text = LangLoader.LoadString("M092");
            for (int i = 0; i < iRecord; i++) {
                if (!VELVATECComm.ProcessStatus()) {
                    break;
                }

                string sCardNo = ds.Tables[0].Rows[i]["card_no"].ToString();
                int iSeq = Convert.ToInt32(ds.Tables[0].Rows[i]["seq"].ToString());
                int iCardType = Convert.ToInt32(ds.Tables[0].Rows[i]["card_type"].ToString());
                CardHolder holder = new CardHolder(link_id, ctrl_id, sCardNo, iCardType, iSeq);
                progNow.PerformStep();
                Application.DoEvents();

                if (VELVATECComm.DelCardholder(holder)) {
                    nSuccessCount++;
                    // The success count is already raised when the database delete fails, so a
                    // database error here is reported by message and log but does not lower the
                    // final tally.
                    if (!Global.db.DeleteOneCardNonCheck(holder)) {
                        Global.ShowMessage(this, LangLoader.LoadString("M093"));
                        logger.Info("Delete card:" + sCardNo + " from database failed!");
                    }

                    logger.Info("Delete card:" + sCardNo + " from " +
                        link_id + "-" + ctrl_id + " successful!");
                } else {
                    logger.Info("Delete card:" + sCardNo + " from " +
                        link_id + "-" + ctrl_id + " failed!");
                }
            }
        }

        /// <summary>
        /// Mode-dependent resend for one controller: wipe-and-resend clears every card on the
        /// controller first, retransmit-all first removes the -1 rows one by one, and either way
        /// the full valid list is then sent.
        /// </summary>
        private void ReSendAllCardHolder(string link_id, int ctrl_id) {
            if (radioRtAllWithDel.Checked) {
                labStatus.Text = LangLoader.LoadString("M094");
                Application.DoEvents();
                if (VELVATECComm.DelAllCardholder(ctrl_id)) {
                    // The wipe counts as one success; CalcSendParam adds the matching step per
                    // controller.
                    nSuccessCount++;
                    if (!Global.db.DeleteCardHolderNonCheck(link_id, ctrl_id)) {
                        Global.ShowMessage(this, LangLoader.LoadString("M093"));
                        logger.Info("Delete all expire card from database failed!");
                    }
                    logger.Info("Delete all card from "
                        + link_id + "-" + ctrl_id + " successful");
                } else {
                    // A failed wipe is reported, but the valid list below is still sent.
                    Global.ShowMessage(this, LangLoader.LoadString("M113")
                        + link_id + "-" + ctrl_id + LangLoader.LoadString("M047"));
                    logger.Info("Delete all card from "
                        + link_id + "-" + ctrl_id + " failed");
                }
            } else if (radioByRetrAll.Checked) {
                SendDelCardHoder(link_id, ctrl_id);
            }

            // 발송 한다.
            DataSet ds = Global.db.GetCardHoldersValid(link_id, ctrl_id);
            // The valid list is fetched whichever mode branch ran above.
            int iRecord = ds.Tables[0].Rows.Count;
            labStatus.Text = LangLoader.LoadString("M091");
            for (int i = 0; i < iRecord; i++) {
                if (!VELVATECComm.ProcessStatus()) {
                    break;
                }

                string sCardNo = ds.Tables[0].Rows[i]["card_no"].ToString();
                int iSeq = Convert.ToInt32(ds.Tables[0].Rows[i]["seq"].ToString());
                int iCardType = Convert.ToInt32(ds.Tables[0].Rows[i]["card_type"].ToString());
                CardHolder holder = new CardHolder(link_id, ctrl_id, sCardNo, iCardType, iSeq);
                progNow.PerformStep();
                Application.DoEvents();

                // Status update order differs from SendNewCardHolder, but the effect is the same:
                // accepted cards get status 1 and each raises the success count.
                if (VELVATECComm.AddCardholder(holder)) {
                    holder.card_status = 1;
                    Global.db.UpdateCardStatus(holder);
                    nSuccessCount++;
                    logger.Info("Send cardholder successful," + "LinkID:"
                        + link_id + ",CtrlID:" + ctrl_id
                        + ",Cardno:" + sCardNo + ",CardType:" + iCardType
                        + ",Seq:" + iSeq);
                } else {
                    logger.Error("Send cardholder failed," + "LinkID:"
                        + link_id + ",CtrlID:" + ctrl_id
                        + ",Cardno:" + sCardNo + ",CardType:" + iCardType
                        + ",Seq:" + iSeq);
                }
            }
        }

        /// <summary>
        /// Recursive walk that sends cardholders to each checked controller leaf, choosing
        /// incremental or full resend from the mode radios.
        /// </summary>
        private void SendAllCardHolder(TreeNode node) {
            foreach (TreeNode tn in node.Nodes) {
                if (!VELVATECComm.ProcessStatus()) {
                    break;
                }

                // A node counts as a controller only if it has no children, a grandparent and a
                // check mark, the same test CalcSendCount uses.
                if (tn.Parent != null && tn.FirstNode == null) {
                    if (tn.Parent.Parent != null && tn.Checked) {
                        string link_id = Global.GetLinkID(tn.Parent.Text);
                        int ctrl_id = Global.GetCtrlID(tn.Text);
                        CommLink link = Global.db.GetLink(link_id);
                        Application.DoEvents();
                        // The port opened is the one stored for the parent link, so every
                        // controller under a link shares it.
                        if (VELVATECComm.OpenComport(link.com_port)) {
                            if (radioByInc.Checked) {
                                SendDelCardHoder(link_id, ctrl_id);
                                SendNewCardHolder(link_id, ctrl_id);

                            } else {
                                ReSendAllCardHolder(link_id, ctrl_id);
                            }
                        } else {
                            ShowPortFailure(link);
                            // Return leaves only this recursion level: remaining controllers under
                            // the same parent are skipped, while the caller's loop goes on with
                            // the next subtree.
                            return;
                        }
                    }
                }

                // Recurses into every child, including leaves; for a leaf this loop body never
                // runs.
                SendAllCardHolder(tn);
            }
        }

        /// <summary>
        /// Pre-counts checked controllers and the cardholder operations each mode will attempt.
        /// Example: incremental mode with one controller holding 3 rows at status 0 and 2 at -1
        /// adds 1 to nSendCtrl and 5 to nSendCardHolder.
        /// </summary>
        private void CalcSendCount(TreeNode node) {
            foreach (TreeNode tn in node.Nodes) {
                if (tn.Parent != null && tn.FirstNode == null) {
                    if (tn.Parent.Parent != null && tn.Checked) {
                        string link_id = Global.GetLinkID(tn.Parent.Text);
                        int ctrl_id = Global.GetCtrlID(tn.Text);
                        nSendCtrl++;
                        if (radioByInc.Checked) {
                            nSendCardHolder += Global.db.GetCardHoldersCount(link_id, ctrl_id, 0);
                            nSendCardHolder += Global.db.GetCardHoldersCount(link_id, ctrl_id, -1);
                        } else if (radioByRetrAll.Checked) {
                            // Retransmit-all counts the -1 deletions plus the valid resend, taken
                            // here as the rows with status 1 and 0.
                            nSendCardHolder += Global.db.GetCardHoldersCount(link_id, ctrl_id, 1);
                            nSendCardHolder += Global.db.GetCardHoldersCount(link_id, ctrl_id, 0);
                            nSendCardHolder += Global.db.GetCardHoldersCount(link_id, ctrl_id, -1);
                        } else {
                            // RadioRtAll 이 선택되는 경우 모든 카드 정보를 전송해야 한다.
                            nSendCardHolder += Global.db.GetCardHoldersCount(link_id, ctrl_id, 1);
                            // Wipe-and-resend has no per-card deletions, so only the 1 and 0 rows
                            // are counted; the wipe itself is added in CalcSendParam.
                            nSendCardHolder += Global.db.GetCardHoldersCount(link_id, ctrl_id, 0);
                        }
                    }
                }

                CalcSendCount(tn);
            }
        }

        /// <summary>
        /// Turns the checkboxes and tree into the expected success total. Example: two controllers,
        /// basic parameters and clock checked, cardholders in wipe-and-resend mode with 10 cards:
        /// per-controller steps are 1 + 1 + 1 = 3, times 2 gives 6, plus 10 cards gives 16.
        /// </summary>
        private void CalcSendParam() {
            nSendCardHolder = 0;  //초기화시키지 않으면 누적된다
            nSendCtrl = 0;
            nSuccessCount = 0;
            nWaitSend = 0;
            // Assumes the tree has at least one root node; counting starts from its children.
            CalcSendCount(tvLink.Nodes[0]);
            if (chkBasParam.Checked) {
                nWaitSend += 1;
            }
            if (chkUpdateClock.Checked) {
                nWaitSend += 1;
            }
            if (chkTz.Checked) {
                nWaitSend += 1;
            }
            // Wipe-and-resend adds one step per controller because a successful DelAllCardholder
            // increments nSuccessCount; the wipe runs only with the cardholder box checked.
            if (chkCardHolder.Checked && radioRtAllWithDel.Checked) {
                nWaitSend += 1;
            }
            // Basic parameters, clock, time zones and the wipe each add one success per
            // controller, hence the multiplication.
            nWaitSend = nSendCtrl * nWaitSend;
            if (chkCardHolder.Checked) {
                // Card operations are counted per card, not per controller, so they are added
                // after the multiplication.
                nWaitSend += nSendCardHolder;
            }
        }

        /// <summary>
        /// Recursive walk that sets the clock of each checked controller, one success and one
        /// progress step per controller.
        /// </summary>
        private void SendAllCtrlClock(TreeNode node) {
            labStatus.Text = LangLoader.LoadString("M089");
            foreach (TreeNode tn in node.Nodes) {
                if (!VELVATECComm.ProcessStatus()) {
                    break;
                }

                if (tn.Parent != null && tn.FirstNode == null) {
                    if (tn.Parent.Parent != null && tn.Checked) {
                        string link_id = Global.GetLinkID(tn.Parent.Text);
                        int ctrl_id = Global.GetCtrlID(tn.Text);
                        CommLink link = Global.db.GetLink(link_id);
                        progNow.PerformStep();
                        Application.DoEvents();
                        if (VELVATECComm.OpenComport(link.com_port)) {
                            if (VELVATECComm.SetReaderTime(ctrl_id)) {
                                nSuccessCount++;
                                logger.Info("Send system time to " + link_id + "-" + ctrl_id
                                + " successful!");
                            } else {
                                logger.Error("Send system time to " + link_id + "-" + ctrl_id
                                + " failed!");
                            }
                        } else {
                            // Unlike SendAllCardHolder, a port failure here only reports and moves
                            // on to the next node.
                            ShowPortFailure(link);
                        }
                    }
                }

                SendAllCtrlClock(tn);
            }
        }

        /// <summary>
        /// Recursive walk that sends each checked controller's basic parameters, loaded from the
        /// database, through Global.SendBasParam.
        /// </summary>
        private void SendAllCtrBasParam(TreeNode node) {
            labStatus.Text = LangLoader.LoadString("M095");
            foreach (TreeNode tn in node.Nodes) {
                if (!VELVATECComm.ProcessStatus()) {
                    break;
                }

                if (tn.Parent != null && tn.FirstNode == null) {
                    if (tn.Parent.Parent != null && tn.Checked) {
                        string link_id = Global.GetLinkID(tn.Parent.Text);
                        int ctrl_id = Global.GetCtrlID(tn.Text);
                        CommLink link = Global.db.GetLink(link_id);
                        progNow.PerformStep();
                        Application.DoEvents();
                        if (VELVATECComm.OpenComport(link.com_port)) {
                            Controller ctrl = Global.db.GetCtrller(link_id, ctrl_id);
                            if (Global.SendBasParam(ctrl)) {
                                nSuccessCount++;
                                logger.Info("Send basic parameters to " + link_id + "-" + ctrl_id
                                    + " successful!");

                            } else {
                                logger.Error("Send basic parameters to " + link_id + "-" + ctrl_id
                                    + " failed!");
                            }
                        } else {
                            ShowPortFailure(link);
                        }
                    }
                }

                SendAllCtrBasParam(tn);
            }
        }

        /// <summary>
        /// Tells and logs a COM port that could not be opened.
        /// </summary>
        private void ShowPortFailure(CommLink link) {
            // Builds the message from two localized fragments around the port value; it is also
            // used per controller, so one dead port can show one message per controller on that
            // link.
            Global.ShowMessage(this, LangLoader.LoadString("M046") + link.com_port.ToString()
                + LangLoader.LoadString("M047"));
            logger.Error("Open com port:" + link.com_port + " failed!");
        }

        /// <summary>
        /// 发送时间Zone信息。
        /// </summary>
        private void SendCtrlTimeZone(Controller ctrl) {
            // Sends one controller's time-zone settings, then, for each zone group whose flag is
            // 1, zones 1 and 2 of that group. It counts one success only when every attempted part
            // succeeded, matching the single per-controller step in CalcSendParam.
            labStatus.Text = LangLoader.LoadString("M071");
            Application.DoEvents();
            bool bRepStatus = true;
            if (VELVATECComm.SetTimeZoneEn(ctrl)) {
                logger.Info("Set timezone parameters to " +
                    ctrl.link_id + "-" + ctrl.ctrl_id + " successful!");

                // 密码
                if (ctrl.tz_pwd == 1 && VELVATECComm.ProcessStatus()) {
                    // Each group block also requires the transaction to be alive, so Stop skips
                    // the remaining groups of this controller.
                    VELVATEC.lib.entity.TimeZone z1 = Global.db.GetCtrlTimeZone(ctrl.link_id, ctrl.ctrl_id,
                        0, 1);
                    VELVATEC.lib.entity.TimeZone z2 = Global.db.GetCtrlTimeZone(ctrl.link_id, ctrl.ctrl_id,
                        0, 2);
                    labStatus.Text = LangLoader.LoadString("M072");
                    Application.DoEvents();
                    // The || short-circuits: if the first zone fails, the second is not sent, and
                    // the group is marked failed.
                    if (!VELVATECComm.SetTimeZone(z1) || !VELVATECComm.SetTimeZone(z2)) {
                        bRepStatus = false;
                        logger.Error("Send password timezone to " +
                            ctrl.link_id + "-" + ctrl.ctrl_id + " failed!");
                    } else {
                        logger.Info("Send password timezone to " +
                            ctrl.link_id + "-" + ctrl.ctrl_id + " successful!");
                    }
                }

                // 警示Zone
                if (ctrl.tz_alarm == 1 && VELVATECComm.ProcessStatus()) {
                    VELVATEC.lib.entity.TimeZone z1 = Global.db.GetCtrlTimeZone(ctrl.link_id, ctrl.ctrl_id,
                        2, 1);
                    VELVATEC.lib.entity.TimeZone z2 = Global.db.GetCtrlTimeZone(ctrl.link_id, ctrl.ctrl_id,
                        2, 2);
                    labStatus.Text = LangLoader.LoadString("M073");
                    Application.DoEvents();
                    if (!VELVATECComm.SetTimeZone(z1) || !VELVATECComm.SetTimeZone(z2)) {
                        bRepStatus = false;
                        logger.Error("Send alarm timezone to " +
                            ctrl.link_id + "-" + ctrl.ctrl_id + " failed!");
                    } else {
                        logger.Info("Send alarm timezone to " +
                            ctrl.link_id + "-" + ctrl.ctrl_id + " successful!");
                    }
                }

                // 电控Zone
                if (ctrl.tz_lock == 1 && VELVATECComm.ProcessStatus()) {
                    VELVATEC.lib.entity.TimeZone z1 = Global.db.GetCtrlTimeZone(ctrl.link_id, ctrl.ctrl_id,
                        1, 1);
                    VELVATEC.lib.entity.TimeZone z2 = Global.db.GetCtrlTimeZone(ctrl.link_id, ctrl.ctrl_id,
                        1, 2);
                    labStatus.Text = LangLoader.LoadString("M074");
                    Application.DoEvents();
                    if (!VELVATECComm.SetTimeZone(z1) || !VELVATECComm.SetTimeZone(z2)) {
                        bRepStatus = false;
                        logger.Error("Send e-lock timezone to " +
                            ctrl.link_id + "-" + ctrl.ctrl_id + " failed!");
                    } else {
                        logger.Info("Send e-lock timezone to " +
                            ctrl.link_id + "-" + ctrl.ctrl_id + " successful!");
                    }

                }

                // If SetTimeZoneEn failed, control goes to the else branch and nothing is counted.
                if (bRepStatus) {
                    nSuccessCount++;
                }
            } else {
                logger.Error("Set timezone parameters to " +
                    ctrl.link_id + "-" + ctrl.ctrl_id + " failed!");
            }
        }

        /// <summary>
        /// Recursive walk that opens each checked controller's link port and hands the stored
        /// controller record to SendCtrlTimeZone.
        /// </summary>
        private void SendTimeZoneInfo(TreeNode node) {
            labStatus.Text = LangLoader.LoadString("M096");
            foreach (TreeNode tn in node.Nodes) {
                if (!VELVATECComm.ProcessStatus()) {
                    break;
                }

                if (tn.Parent != null && tn.FirstNode == null) {
                    if (tn.Parent.Parent != null && tn.Checked) {
                        string link_id = Global.GetLinkID(tn.Parent.Text);
                        int ctrl_id = Global.GetCtrlID(tn.Text);
                        CommLink link = Global.db.GetLink(link_id);
                        progNow.PerformStep();
                        Application.DoEvents();
                        if (VELVATECComm.OpenComport(link.com_port)) {
                            Controller ctrl = Global.db.GetCtrller(link_id, ctrl_id);
                            SendCtrlTimeZone(ctrl);
                        } else {
                            ShowPortFailure(link);
                        }
                    }
                }

                SendTimeZoneInfo(tn);
            }
        }

        /// <summary>
        /// Validates selection, counts expected work, then runs basic parameters, clock, time zones
        /// and cardholders in that order inside one transaction before reporting and unlocking the
        /// UI.
        /// </summary>
        private void Send_Click(object sender, EventArgs e) {
            if (!chkBasParam.Checked && !chkCardHolder.Checked
                && !chkTz.Checked && !chkUpdateClock.Checked) {
                Global.ShowMessage(this, LangLoader.LoadString("M097"));
                return;
            }

            CalcSendParam();
            if (nSendCtrl == 0) {
                Global.ShowMessage(this, LangLoader.LoadString("M030"));
                return;
            }
            // Reached when controllers are checked but nothing is expected, for example only
            // cardholders checked in incremental mode with no pending rows.
            if (nWaitSend == 0) {
                Global.ShowInfo(this, LangLoader.LoadString("M098"));
                return;
            }

            logger.Info("Send parameters start,wait send count:" + nWaitSend);
            SetItemStatus(false, true);
            // The per-controller phases each reset the bar to 0 and step once per controller.
            progNow.Maximum = nSendCtrl;
            progNow.Step = 1;
            VELVATECComm.StartTransaction();

            if (chkBasParam.Checked) {
                progNow.Value = 0;
                SendAllCtrBasParam(tvLink.Nodes[0]);
            }

            // Phases after the first also require the transaction to be alive, so Stop skips all
            // remaining categories.
            if (chkUpdateClock.Checked && VELVATECComm.ProcessStatus()) {
                progNow.Value = 0;
                SendAllCtrlClock(tvLink.Nodes[0]);
            }

            if (chkTz.Checked && VELVATECComm.ProcessStatus()) {
                progNow.Value = 0;
                SendTimeZoneInfo(tvLink.Nodes[0]);
            }

            if (chkCardHolder.Checked && VELVATECComm.ProcessStatus()) {
                // The cardholder phase steps per card, so the maximum switches to the card count.
                progNow.Maximum = nSendCardHolder;
                progNow.Value = 0;
                SendAllCardHolder(tvLink.Nodes[0]);
            }

            logger.Info("Send parameters end,wait send count:" + nWaitSend
                + ",success send:" + nSuccessCount);
            // Any failure, any skipped node after Stop, or any port failure leaves nSuccessCount
            // below nWaitSend and shows the partial-failure message.
            if (nWaitSend == nSuccessCount) {
                Global.ShowInfo(this, LangLoader.LoadString("M017"));
            } else {
                Global.ShowMessage(this, LangLoader.LoadString("M099"));
            }
            SetItemStatus(true, false);
        }

        private void Stop_Click(object sender, EventArgs e) {
            // Ends the transaction; the send loops see this through ProcessStatus on their next
            // check, which Application.DoEvents lets this click reach during a run.
            VELVATECComm.EndTransaction();
        }

        /// <summary>
        /// The send-mode radios only matter for cardholders, so their group is enabled only while
        /// that box is checked.
        /// </summary>
        private void chkCardHolder_CheckedChanged(object sender, EventArgs e) {
            gpbSelMode.Enabled = chkCardHolder.Checked;
        }
    }
}
