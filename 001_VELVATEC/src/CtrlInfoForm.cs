/*
 * Reads and shows the card, record, alarm, time zone, lock and entry mode settings of one
 * controller over its serial link. Clicking a controller leaf in tvLink saves its link and
 * controller IDs in sel_link_id and sel_ctrl_id and queries it at once. Scan_Click repeats the
 * query for those saved IDs. Each query opens the link's COM port, clears every display field,
 * then runs seven Scan helpers in turn. Each helper asks VELVATECComm for one group of values and
 * fills its boxes only when a reply came back. SetItemStatus toggles the toolbar around every
 * query, and Scan stays disabled outside server mode.
 */
using System;
using VELVATEC.lib.entity;
using VELVATEC.lib.dll;
using VELVATEC.lib.tools;
using System.Windows.Forms;
namespace VELVATEC
{
    public partial class CtrlInfoForm : Form
    {
        #region 变量
        /// <summary>
        /// 连接下的控制器选择更改时触发的事件
        /// </summary>
        TreeViewEventHandler tvAfterCheckHandler;
        /// <summary>
        /// 选择的链路ID
        /// </summary>
        private string sel_link_id;
        /// <summary>
        /// 选择的控制器ID
        /// </summary>
        private int sel_ctrl_id;
        #endregion

        #region 构造函数
        public CtrlInfoForm()
        {
            InitializeComponent();
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 组件参数设置
        /// </summary>
        /// <param name="bScan">查询按钮是否可用</param>
        /// <param name="bStop">终止查询按钮是否可用</param>
        private void SetItemStatus(bool bScan, bool bStop)
        {
            // Exit and the form's close box are the inverse of bStop, so while a query runs the
            // window can't be closed; for example (false, true) gives Scan off, Stop on, Exit off.
            toolStrip.Items["Scan"].Enabled = bScan;
            toolStrip.Items["Stop"].Enabled = bStop;
            toolStrip.Items["Exit"].Enabled = !bStop;
            this.ControlBox = !bStop;//注销强制关闭按钮
            //当在脱机模式下时，查询按钮一直不可用。
            if (Global.RunMode != RunMode.Server)
            {
                // This check comes last so it overrides bScan: outside server mode Scan stays off
                // even after SetItemStatus(true, false).
                toolStrip.Items["Scan"].Enabled = false;
            }
        }
        #endregion

        #region 窗口控件事件
        /// <summary>
        /// 窗口装载时的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlInfoForm_Load(object sender, EventArgs e)
        {
            //进行多语言转化
            LangLoader.ApplyResource(this);
            //开门模式进行多语言转化设置
            cboEntrymode.Items.Add(LangLoader.LoadString("M006"));
            // The entries must stay in this order, because ScanEntryMode maps controller mode
            // codes to combo indexes 0, 1 and 2.
            cboEntrymode.Items.Add(LangLoader.LoadString("M007"));
            cboEntrymode.Items.Add(LangLoader.LoadString("M008"));
            // This default lasts only until the first query, because CleanAllDisp resets the index
            // to -1.
            cboEntrymode.SelectedIndex = 0;// 初始选择

            //选择控制器连接设置
            tvLink.ImageList = tvImageList;
            // The tree is filled before the AfterCheck handler is attached, so check states set
            // while filling don't start the parent and child cascade.
            Global.FillTreeView(ref tvLink, false);//控制器列表

            // The delegate is kept in a field so tvLink_AfterCheck can detach and reattach this
            // same instance.
            tvAfterCheckHandler = new TreeViewEventHandler(tvLink_AfterCheck);
            tvLink.AfterCheck += tvAfterCheckHandler;
            //设置页面组件可用性
            SetItemStatus(false, false);
            
            // This help text is replaced by "link-controller" once a controller is queried.
            labHelpInfo.Text = LangLoader.LoadString("M152");

            // Outside server mode the title gets a suffix, matching the Scan button that
            // SetItemStatus keeps disabled.
            if (Global.RunMode != RunMode.Server)
                this.Text = this.Text + LangLoader.LoadString("M025");
        }

        /// <summary>
        /// 退出页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 在连接树中检测选择框更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvLink_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // CheckAllChildren and CheckAllParent change Checked on other nodes, and each change
            // would raise AfterCheck again. Detaching first stops that recursion, and the handler
            // is reattached after both calls.
            tvLink.AfterCheck -= tvAfterCheckHandler;
            Global.CheckAllChildren(e.Node, e.Node.Checked, null);//选择树节点
            Global.CheckAllParent(e.Node, e.Node.Checked);
            tvLink.AfterCheck += tvAfterCheckHandler;
        }


        #endregion

        #region 查询功能函数

        //清除所有的显示信息
        private void CleanAllDisp()
        {
            // Every field is blanked before a query, so a helper whose request gets no reply
            // leaves its boxes empty instead of showing the previous controller's values.
            txtMaxUserCard.Text = "";
            txtMaxPwd.Text = "";
            txtMaxMast.Text = "";
            txtOccUserCard.Text = "";
            txtOccPwd.Text = "";
            txtOccMast.Text = "";
            txtReUserCard.Text = "";
            txtRePwd.Text = "";
            txtReMast.Text = "";
            txtMaxRec.Text = "";
            txtMaxEvent.Text = "";
            txtOccRec.Text = "";
            txtOccEvent.Text = "";
            txtReRec.Text = "";
            txtReEvent.Text = "";
            txtOvertime.Text = "";
            txtELockHolTime.Text = "";
            txtGlobalPwd.Text = "";

            chkabnor.Checked = false;
            chkopl.Checked = false;
            chkPz.Checked = false;
            chkEz.Checked = false;
            chkAz.Checked = false;
            chkGlbPwd.Checked = false;
            // An index of -1 shows no entry mode until ScanEntryMode selects one.
            cboEntrymode.SelectedIndex = -1;
        }

        /// <summary>
        /// 查询卡用户信息
        /// </summary>
        /// <param name="ctrl_id"></param>
        private void ScanCardInfo(int ctrl_id)
        {
            // A null reply leaves all nine card, password and manager boxes blank.
            CtrllerCardInfo cardinfo = VELVATECComm.ReqCardAndPwdInfo(ctrl_id);
            if (cardinfo != null)
            {
                //最多用户数、最大设置密码数、最大管理卡数
                txtMaxUserCard.Text = "2000";
                // These capacities are fixed here, not read from the controller, and the remaining
                // counts below are computed from them.
                txtMaxPwd.Text = "200";
                txtMaxMast.Text = "5";

                //已经占用
                txtOccUserCard.Text = cardinfo.nUserCard.ToString();
                txtOccPwd.Text = cardinfo.nEntryPwd.ToString();
                txtOccMast.Text = cardinfo.nMastCard.ToString();

                //计算剩余量
                txtReUserCard.Text = Convert.ToString(2000 - cardinfo.nUserCard);
                // Remaining is capacity minus occupied; for example 150 user cards occupied gives
                // 2000 - 150 = 1850.
                txtRePwd.Text = Convert.ToString(200 - cardinfo.nEntryPwd);
                txtReMast.Text = Convert.ToString(5 - cardinfo.nMastCard);
            }
        }

        /// <summary>
        /// 查询事件记录存储状态信息
        /// </summary>
        /// <param name="ctrl_id"></param>
        private void ScanRecordInfo(int ctrl_id)
        {
            // Unlike card info, the capacities here come from the controller's reply.
            VELVATEC.lib.entity.CtrllerRecordInfo record = VELVATECComm.ReqRecrodInfo(ctrl_id);
            if (record != null)
            {
                //最大存储容量
                txtMaxRec.Text = record.MaxDoorCnt.ToString();
                txtMaxEvent.Text = record.MaxEventCnt.ToString();
                //控制器存储量
                txtOccRec.Text = record.DoorCnt.ToString();
                txtOccEvent.Text = record.EventCnt.ToString();
                //计算剩余量
                txtReRec.Text = Convert.ToString(record.MaxDoorCnt - record.DoorCnt);
                // For example MaxEventCnt 1000 and EventCnt 400 show 600 remaining events.
                txtReEvent.Text = Convert.ToString(record.MaxEventCnt - record.EventCnt);
            }
        }

        /// <summary>
        /// 查询报警和开门输出参数
        /// </summary>
        /// <param name="ctrl_id"></param>
        private void ScanAlarmInfo(int ctrl_id)
        {
            // A null reply leaves both check boxes unchecked and the overtime box empty.
            VELVATEC.lib.entity.CtrllerAlarmInfo alarm = VELVATECComm.ReqAlarmParam(ctrl_id);
            if (alarm != null)
            {
                chkabnor.Checked = alarm.bCtrlAbnormal;
                chkopl.Checked = alarm.bDoorOpl;
                txtOvertime.Text = alarm.overtime.ToString();
            }
        }

        /// <summary>
        /// 查询时区使能情况
        /// </summary>
        /// <param name="ctrl_id"></param>
        private void ScanTzSetting(int ctrl_id)
        {
            // A null reply leaves the three time zone boxes unchecked.
            TzSetInfo tz = VELVATECComm.ReqTimeZoneEn(ctrl_id);
            if (tz != null)
            {
                chkPz.Checked = tz.PwdEn;
                chkEz.Checked = tz.LockEn;
                chkAz.Checked = tz.AlarmEn;
            }
        }

        /// <summary>
        /// 查询刷卡开门模式
        /// </summary>
        /// <param name="ctrl_id">主控板ID</param>
        private void ScanEntryMode(int ctrl_id)
        {
            int mode = VELVATECComm.ReqCardPwdOpMode(ctrl_id);
            // A reply of FAIL counts as no answer. The combo and
            // chkGlbPwd then stay as CleanAllDisp left them, blank and unchecked.
            if (mode != VELVATECComm.FAIL)//无指令返回
            {
                chkGlbPwd.Checked = false;
                // Modes 3 and 4 share combo indexes with 1 and 0 and differ only by the global
                // password flag. A value outside 0 to 4 leaves the flag and the combo cleared.
                switch (mode)
                {
                    case 0://M006--卡--0
                        cboEntrymode.SelectedIndex = 0;
                        break;
                    case 1://M007--卡+密码--1
                        cboEntrymode.SelectedIndex = 1;
                        break;
                    case 2://M008--卡或密码--2
                        cboEntrymode.SelectedIndex = 2;
                        break;
                    case 3://M007--卡+密码--1 与全局密码
                        cboEntrymode.SelectedIndex = 1;
                        chkGlbPwd.Checked = true;
                        break;
                    case 4://M006--卡--0 与全局密码
                        cboEntrymode.SelectedIndex = 0;
                        chkGlbPwd.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 查询锁打开保持时间
        /// </summary>
        /// <param name="ctrl_id">主控板ID</param>
        private void ScanLockOpenTime(int ctrl_id)
        {
            // A reply of -1 counts as no answer and leaves the hold time box blank.
            int openTime = VELVATECComm.ReqLockOpenTime(ctrl_id);
            if (openTime != -1)
            {
                txtELockHolTime.Text = openTime.ToString();
            }
        }

        /// <summary>
        /// 查询全局密码
        /// </summary>
        /// <param name="ctrl_id"></param>
        private void ScanReqGlobalPwd(int ctrl_id)
        {
            // As with the lock time, -1 means no answer and the box stays blank.
            long glbPwd = VELVATECComm.ReqGlobalPwd(ctrl_id);
            if (glbPwd != -1)
                txtGlobalPwd.Text = glbPwd.ToString();
        }


        //查询控制器信息
        private void ScanCtrlInfo(TreeNode node)
        {
            // The tree is walked depth first. ProcessStatus is checked before each child, and the
            // loop at this level stops when it returns false.
            foreach (TreeNode item in node.Nodes)
            {
                if (!VELVATECComm.ProcessStatus())
                {
                    // break ends only this level; the callers up the recursion go on and check
                    // ProcessStatus again for their next children.
                    break;
                }
                //控制器节点
                if (item.Parent != null && item.FirstNode == null)
                {
                    //判断是否选择了节点
                    if (item.Parent.Parent != null && item.Checked)//判断父层-连接层
                    {
                        // A node is treated as a controller when it has a parent and a grandparent
                        // and no children, and it is queried only if checked.
                        string link_id = Global.GetLinkID(item.Parent.Text);//解析的连接ID
                        int ctrl_id = Global.GetCtrlID(item.Text);//解析的控制器ID

                        CommLink link = Global.db.GetLink(link_id);
                        // DoEvents lets pending window messages run before the port is opened and
                        // the queries block the UI thread.
                        Application.DoEvents();
                        if (VELVATECComm.OpenComport(link.com_port))//打开串口
                        {
                            // All controllers share the same display boxes, so only the last
                            // checked controller queried stays visible.
                            this.CleanAllDisp();                 //清除显示
                            this.ScanCardInfo(ctrl_id);          //查询卡信息
                            this.ScanRecordInfo(ctrl_id);        //查询记录信息
                            this.ScanAlarmInfo(ctrl_id);         //查询报警和门输出信息
                            this.ScanTzSetting(ctrl_id);         //查询时区信息
                            this.ScanLockOpenTime(ctrl_id);      //查询锁打开保持时间
                            this.ScanEntryMode(ctrl_id);         //查询刷卡开门模式
                            this.ScanReqGlobalPwd(ctrl_id);      //查询全局密码
                        }
                        else
                        {
                            Global.ShowMessage(this, LangLoader.LoadString("M046") + link.com_port.ToString() + LangLoader.LoadString("M047"));
                            // return ends only this call, so recursive callers above still go on
                            // to their next nodes.
                            return;
                        }
                    }
                }

                // Controller leaves are recursed into as well, but they have no children, so that
                // call returns at once.
                ScanCtrlInfo(item);
            }
        }

        //点击查询事件
        private void Scan_Click(object sender, EventArgs e)
        {
            // Stop is enabled and Exit and the close box are disabled for the duration of the
            // query.
            SetItemStatus(false, true); //設置功能使能

            // These are the IDs saved by the last controller click; Scan is disabled at load and
            // first enabled only after such a click.
            string link_id = this.sel_link_id;
            int ctrl_id = this.sel_ctrl_id;

            CommLink link = Global.db.GetLink(link_id);

            Application.DoEvents();
            // The help label shows which link and controller are being queried.
            labHelpInfo.Text = sel_link_id + "-" + sel_ctrl_id.ToString();
            //通信串口打开
            VELVATECComm.StartTransaction();
            // StartTransaction runs before the port is opened, the same order as the node click
            // path.
            if (VELVATECComm.OpenComport(link.com_port))//打开串口
            {
                this.CleanAllDisp();              //清除显示
                this.ScanCardInfo(ctrl_id);       //查询卡信息
                this.ScanRecordInfo(ctrl_id);     //查询记录信息
                this.ScanAlarmInfo(ctrl_id);      //查询报警和门输出信息
                this.ScanTzSetting(ctrl_id);      //查询时区信息
                this.ScanLockOpenTime(ctrl_id);   //查询锁打开保持时间
                ScanEntryMode(ctrl_id);           //查询刷卡开门模式
                this.ScanReqGlobalPwd(ctrl_id);   //查询全局密码
            }
            else
            {
                Global.ShowMessage(this, LangLoader.LoadString("M046") + link.com_port.ToString() + LangLoader.LoadString("M047"));
            }
             
            // Scan becomes available again, though SetItemStatus still forces it off outside
            // server mode.
            SetItemStatus(true, false); //設置功能使能
        }

        //点击停止按键
        private void Stop_Click(object sender, EventArgs e)
        {
            // Stop only calls EndTransaction; the button is enabled only while
            // SetItemStatus(false, true) is in effect.
            VELVATECComm.EndTransaction();
        }


        //在树上点击事件
        private void tvLink_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The same node tests as ScanCtrlInfo decide whether the clicked node is a controller,
            // but its check state is ignored here.
            TreeNode node = e.Node;
            //判断选中节点
            //控制器节点
            if (node.Parent != null && node.FirstNode == null)
            {
                //判断是否选择了节点
                if (node.Parent.Parent != null)//判断父层-连接层
                {
                    string link_id = Global.GetLinkID(node.Parent.Text);//解析的连接ID
                    int ctrl_id = Global.GetCtrlID(node.Text);//解析的控制器ID

                    // Saving the IDs lets Scan_Click repeat this query later without another
                    // click.
                    sel_link_id = link_id;
                    sel_ctrl_id = ctrl_id;

                    SetItemStatus(false, true); //設置功能使能

                    CommLink link = Global.db.GetLink(link_id);

                    Application.DoEvents();
                    labHelpInfo.Text = sel_link_id + "-" + sel_ctrl_id.ToString();

                    VELVATECComm.StartTransaction();
                    if (VELVATECComm.OpenComport(link.com_port))//打开串口
                    {
                        this.CleanAllDisp();                 //清除显示
                        this.ScanCardInfo(ctrl_id);          //查询卡信息
                        this.ScanRecordInfo(ctrl_id);        //查询记录信息
                        this.ScanAlarmInfo(ctrl_id);         //查询报警和门输出信息
                        this.ScanTzSetting(ctrl_id);         //查询时区信息
                        this.ScanLockOpenTime(ctrl_id);      //查询锁打开保持时间
                        ScanEntryMode(ctrl_id);              //查询刷卡开门模式
                        this.ScanReqGlobalPwd(ctrl_id);      //查询全局密码
                    }
                    else
                    {
                        Global.ShowMessage(this, LangLoader.LoadString("M046") + link.com_port.ToString() + LangLoader.LoadString("M047"));
                    }

                    // Restoring the toolbar also enables Scan for later use, in server mode only.
                    SetItemStatus(true, false); //設置功能使能
                }
            }
        }        

        #endregion

    }
}
