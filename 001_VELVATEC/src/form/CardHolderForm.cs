/*
 * A Windows Forms editor for one access card: its number, card type and employee number, plus the
 * controllers the card is stored on, picked either through a door group or by checking controllers
 * one by one. The add, edit and view state lives only in which toolbar buttons and fields are
 * enabled, and GetOperMode reads that back to choose between insert and update. ShowCtrller
 * rebuilds the controller list from Global.db whenever the card, type, group or mode changes, and
 * CheckControllerFull then marks unusable controllers and sets bCanSave. Saving validates the
 * input and writes one row per controller through Global.db, and closing offers to save pending
 * input and to send changed card holders.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using VELVATEC;
using VELVATEC.lib.dll;
using VELVATEC.lib.entity;
using VELVATEC.lib.forms;
using VELVATEC.lib.tools;

namespace VELVATEC.form
{
    public class CardHolderForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtEmpNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboDoorGrp;
        private System.Windows.Forms.ColumnHeader colCtrlID;
        private System.Windows.Forms.ColumnHeader columnCtrlDesc;
        private System.Windows.Forms.ListView listCtrller;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton AddNew;
        private System.Windows.Forms.ToolStripButton Edit;
        private System.Windows.Forms.ToolStripButton Search;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton Save;
        private System.Windows.Forms.ToolStripButton Undo;
        private System.Windows.Forms.ToolStripButton Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton Exit;
        private ColumnHeader colCardStatus;
        private ColumnHeader colLinkID;
        private ComboBox cboAddType;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel labStatus;
        private ToolStripProgressBar progNow;
        private TextBoxEx txtCardno;
        private RadioButton radioIndiv;
        private RadioButton radioGlobal;
        /// <summary>
        /// Checked by AddNewCardHolder before each controller to end the loop early; SaveCardData
        /// resets it to false before saving.
        /// </summary>
        private bool bStop = false;
        /// <summary>
        /// Set by CheckControllerFull and read by Save_Click, so saving stays blocked until a later
        /// check finds a sequence for every listed controller.
        /// </summary>
        private bool bCanSave = true;
        /// <summary>
        /// Set only by the card-number constructor; CardHolderForm_Load then opens the form in add
        /// mode with cardNo filled in.
        /// </summary>
        private bool bAddNew = false;
        private string cardNo = "";

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CardHolderForm()
        {
            //
            // Windows 窗体设计器支持所必需的 
            //
            InitializeComponent();
        }

        /// <summary>
        /// Opens directly in add mode; the card number is stored here because it can only be
        /// applied after AddNew_Click has cleared the text boxes in CardHolderForm_Load.
        /// </summary>
        public CardHolderForm(string cardNo)
        {
            InitializeComponent();
            this.cardNo = cardNo;
            bAddNew = true;
        }

        /// <summary>
        /// Maps the type combo's index to the stored card type: index 1 gives 2, and any other
        /// index passes through, so index 0 gives 0 and an empty combo (index -1) gives -1.
        /// </summary>
        private int GetCardType()
        {
            if (cboAddType.SelectedIndex == 1)
            {
                return 2;
            }
            return cboAddType.SelectedIndex;
        }

        /// <summary>
        /// 設置權限人基本資料欄位的 Enable 屬性
        /// </summary>
        /// <param name="cardno_enable">卡號欄位的 Enable 屬性</param>
        /// <param name="emp_no_enable">員工號欄位的 Enable 屬性</param>
        private void SetItemStatus(bool cardno_enable, bool emp_no_enable)
        {
            cboAddType.Enabled = cardno_enable;
            txtCardno.Enabled = cardno_enable;
            txtEmpNo.Enabled = emp_no_enable;
        }

        /// <summary>
        /// 設置工具欄按鈕的 enable 屬性
        /// </summary>
        private void EnableToolItem(bool add_enable,bool edit_enable,bool search_enable,bool delete_enable,bool undo_enable,bool save_enable,bool sel_door_enable,bool edit_door_enable)
        {
            // Buttons are looked up by the Name strings set in InitializeComponent; if a Name
            // changes, the lookup returns null and setting Enabled throws.
            toolStrip.Items["AddNew"].Enabled = add_enable;
            toolStrip.Items["Edit"].Enabled = edit_enable;
            toolStrip.Items["Search"].Enabled = search_enable;
            toolStrip.Items["Delete"].Enabled = delete_enable;
            toolStrip.Items["Undo"].Enabled = undo_enable;
            toolStrip.Items["Save"].Enabled = save_enable;
            // The door group combo is enabled only when door selection is allowed and group mode
            // is on, so individual mode keeps it disabled whatever the caller passes.
            if (sel_door_enable && radioGlobal.Checked)
            {
                cboDoorGrp.Enabled = true;
            }
            else
            {
                cboDoorGrp.Enabled = false;
            }
            listCtrller.Enabled = edit_door_enable;
            progNow.Visible = false;

            //如果按任意按鈕，禁用套用選項
            radioIndiv.Enabled = sel_door_enable;//套用選項
            radioGlobal.Enabled = sel_door_enable;//套用選項

        }

        /// <summary>
        /// 重新整理及更新控制器列表
        /// </summary>
        private void ShowCtrller()
        {
            // Group mode lists only the doors of the group shown in the combo, and individual mode
            // lists every controller; both results must have link_id and ctrl_id columns in their
            // first table.
            DataSet ds = null;
            if (radioGlobal.Checked)
            {
                ds = Global.db.GetDoorList(cboDoorGrp.Text);
            }
            else
            {
                ds = Global.db.GetAllCtrllers();
            }
            int tb_rows = ds.Tables[0].Rows.Count;
            listCtrller.Items.Clear();
            for (int i = 0; i < tb_rows; i++)
            {
                ListViewItem item = new ListViewItem();
                item.SubItems.Clear();
                string linkID = ds.Tables[0].Rows[i]["link_id"].ToString();
                int ctrlIDNo = Convert.ToInt32(ds.Tables[0].Rows[i]["ctrl_id"].ToString());
                Controller ctrl = Global.db.GetCtrller(linkID, ctrlIDNo);
                // The status is looked up for the current card number text and card type, so the
                // list always reflects whatever card the form shows at that moment.
                CardHolder ch = new CardHolder(linkID, ctrlIDNo, txtCardno.Text, GetCardType());
                int status = Global.db.GetCardStatus(ch);
                // Status -2 means the card has no row on this controller; the switch below then
                // overrides the check, so a row marked -1 shows unchecked even though it exists.
                if (status != -2)
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
                // Column order is link id, controller id, description, status; the other methods
                // read SubItems[0] and [1] back and write status text into SubItems[3].
                item.SubItems[0].Text = linkID;
                item.SubItems.Add(ctrlIDNo.ToString());
                item.SubItems.Add(ctrl.ctrl_desc);
                switch (status)
                {
                    case -2:   //無設置權限
                        item.SubItems.Add("");
                        break;
                    case 0:    //正常下載
                        item.SubItems.Add(LangLoader.LoadString("M019"));
                        item.Checked = true;
                        break;
                    case -1:   //刪除
                        item.SubItems.Add(LangLoader.LoadString("M020"));
                        item.Checked = false;
                        break;
                    case 1:    //新加
                        item.SubItems.Add(LangLoader.LoadString("M021"));
                        item.Checked = true;
                        break;
                    default: item.SubItems.Add("");
                        break;
                }
                listCtrller.Items.Add(item);
            }
        }

        /// <summary>
        /// 清空文本框所有輸入
        /// </summary>
        private void CleanAllItemText()
        {
            txtCardno.Text = "";
            txtEmpNo.Text = "";
        }

        private void CardHolderForm_Load(object sender, System.EventArgs e)
        {
            LangLoader.ApplyResource(this);
            SetItemStatus(false, false);
            EnableToolItem(true, false, true, false, false, false, false, false);
            //控制器組下裝載數據
            DataSet ds = Global.db.GetDoorgroups("%");
            cboDoorGrp.DataSource = ds.Tables[0];
            //初始化門組中的選擇狀態
            Global.db.ClearAllDoorSelected();
            //重新生成控制器列表
            ShowCtrller();

            // The type items are added only here, after the first ShowCtrller, so that first list
            // is built while GetCardType still returns -1.
            cboAddType.Items.Add(LangLoader.LoadString("M022"));
            cboAddType.Items.Add(LangLoader.LoadString("M024"));
            // Setting the index raises cboAddType_SelectedIndexChanged, which sets the card field
            // to 20 characters and runs CheckControllerFull(false) against the list just built.
            cboAddType.SelectedIndex = 0;
            if (Global.RunMode != RunMode.Server)
            {
                //非實戰模式工具欄上加上"演練"標識
                Text = Text + LangLoader.LoadString("M025");
            }

            if (bAddNew)
            {
                // The card number must be written after AddNew_Click, because AddNew_Click clears
                // both text boxes.
                AddNew_Click(this, new EventArgs());
                txtCardno.Text = cardNo;
            }
        }
        /// <summary>
        /// 根據人員資料中聯機號，控制器號發送人員卡資料
        /// </summary>
        private bool SendCardholder(CardHolder holder, int seq)
        {
            CommLink link = Global.db.GetLink(holder.link_id);
            if (link != null)
            {
                if (VELVATECComm.OpenComport(link.com_port))
                {

                }
            }
            return false;
        }
        /// <summary>
        /// 檢查當前列表是否有已勾選的門控制器
        /// </summary>
        /// <returns>是否有門控制器</returns>
        private bool CheckSelectStatus()
        {
            foreach (ListViewItem item in listCtrller.Items)
            {
                if (item.Checked)
                {
                    return true;
                }
            }
            return false;
        }

        private void AddNewCardHolder()
        {
            // Runs only in add mode. Each checked controller gets its own next sequence for the
            // card type and a new row with status 0. A failed insert shows a message, and the loop
            // moves on to the next controller.
            foreach (ListViewItem item in listCtrller.Items)
            {
                if (bStop)
                {
                    break;
                }
                // Lets the form process queued messages between controllers; SaveCardData has
                // already disabled the toolbar, so buttons cannot start another save meanwhile.
                Application.DoEvents();

                if (item.Checked)
                {
                    string linkID = item.SubItems[0].Text;
                    int ctrlIDNo = Convert.ToInt32(item.SubItems[1].Text);
                    int seq = Global.db.GetNextSeq(GetCardType(), linkID, ctrlIDNo);

                    CardHolder newholder = null;
                    // The door group is stored with the row only in group mode; individual mode
                    // stores an empty string, which Undo_Click and Search_Click read as individual
                    // mode.
                    if (radioGlobal.Checked)
                    {
                        newholder = new CardHolder(linkID, ctrlIDNo, txtCardno.Text, txtEmpNo.Text, 0, cboDoorGrp.Text, GetCardType(), seq);
                    }
                    else
                    {
                        newholder = new CardHolder(linkID, ctrlIDNo, txtCardno.Text, txtEmpNo.Text, 0, "", GetCardType(), seq);
                    }
                    if (!Global.db.AddCardHolder(newholder))
                    {
                        Global.ShowMessage(this, LangLoader.LoadString("M026"));
                    }
                }
            }
        }

        private void CheckControllerFull(bool bNew)
        {
            // Reset first so that one passing check can re-enable saving after an earlier one
            // failed.
            bCanSave = true;
            foreach (ListViewItem item in listCtrller.Items)
            {
                string linkID = item.SubItems[0].Text;
                int ctrlIDNo = Convert.ToInt32(item.SubItems[1].Text);
                int seq = Global.db.GetNextSeq(GetCardType(), linkID, ctrlIDNo);
                // A -1 sequence for the current card type on any listed controller clears
                // bCanSave; Save_Click then refuses with the same M037 text written into that
                // row's status column.
                if (seq == -1)
                {
                    bCanSave = false;
                    item.SubItems[3].Text = LangLoader.LoadString("M037");
                }
                else
                {
                    // Usable controllers are checked in group mode and unchecked in individual
                    // mode, replacing whatever checks the list had; rows with -1 keep their
                    // previous check.
                    item.Checked = radioGlobal.Checked;
                    if (bNew)
                    {
                        item.SubItems[3].Text = "";
                    }
                }
            }
        }

        private void UpdateCardHolder()
        {
            // As in AddNewCardHolder, the group is stored in group mode only.
            string doorgrp = radioGlobal.Checked ? cboDoorGrp.Text : "";
            // If the card already exists under a different stored group (individual mode stores
            // ""), every row for this card number and type is deleted before the per-controller
            // pass; a failed delete shows a message and stops the whole update.
            CardHolder oldholder = Global.db.GetCardHolder(txtCardno.Text,GetCardType());
            if (oldholder != null)
            {
                if (oldholder.door_cod != doorgrp)
                {
                    if (!Global.db.DeleteCardHolder(txtCardno.Text,GetCardType()))
                    {
                        Global.ShowMessage(this, LangLoader.LoadString("M027"));
                        return;
                    }
                }
            }

            foreach (ListViewItem item in listCtrller.Items)
            {
                string linkID = item.SubItems[0].Text;
                int ctrlIDNo = Convert.ToInt32(item.SubItems[1].Text);
                // A sequence is computed for every controller and carried in newholder, whichever
                // of the three outcomes below applies.
                int seq = Global.db.GetNextSeq(GetCardType(), linkID, ctrlIDNo);

                CardHolder newholder = new CardHolder(linkID,ctrlIDNo,txtCardno.Text,txtEmpNo.Text,0,doorgrp,GetCardType(),seq);
                // This lookup is by link, controller and card number, without the card type that
                // the lookups above use.
                CardHolder oldCardHolder = Global.db.GetCardHolder(linkID,ctrlIDNo,txtCardno.Text);
                
                if (oldCardHolder != null)
                {
                    if (!item.Checked)
                    {
                        // A card already sent stays in the table, marked for deletion (-1).
                        newholder.card_status = -1;
                        if (!Global.db.DeleteOneCard(newholder))
                        {
                            Global.ShowMessage(this, LangLoader.LoadString("M027"));
                        }
                    }
                    else
                    {
                        // Example: a row marked -1 that is checked again becomes 1, a row at 1
                        // stays 1, and a row at 0 keeps the 0 that newholder was built with.
                        if (oldCardHolder.card_status == -1 || oldCardHolder.card_status == 1)
                        {
                            newholder.card_status = 1;
                        }
                        if (!Global.db.UpdateCardStatus(newholder))
                        {
                            Global.ShowMessage(this, LangLoader.LoadString("M028"));
                        }
                    }
                }
                else
                {
                    // A controller that is unchecked and has no row is left untouched.
                    if (item.Checked)
                    {
                        if (!Global.db.AddCardHolder(newholder))
                        {
                            Global.ShowMessage(this, LangLoader.LoadString("M026"));
                        }
                    }
                }
            }
        }

        private void cboDoorGrp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The order matters: clear all door marks, mark this card's doors for the new group,
            // rebuild the list, then re-check sequences, because ShowCtrller replaces the items
            // that CheckControllerFull writes into.
            Global.db.ClearAllDoorSelected();
            Global.db.SetDoorSelStatus(txtCardno.Text, cboDoorGrp.Text);
            ShowCtrller();
            CheckControllerFull(false);
        }

        /// <summary>
        /// 點擊新增按鈕時
        /// </summary>
        private void AddNew_Click(object sender, EventArgs e)
        {
            // Enables both fields and leaves Edit disabled, the combination that GetOperMode reads
            // as add mode (1); passing true to CheckControllerFull also blanks the status column
            // of every usable row.
            SetItemStatus(true, true);
            EnableToolItem(false, false, false, false, true, true, true, true);
            CleanAllItemText();
            CheckControllerFull(true);
        }

        /// <summary>
        /// 檢查客戶輸入數據的有效性
        /// </summary>
        private bool CheckInput()
        {
            // The checks run in order and the first failure shows its message and returns false:
            // group chosen in group mode, at least one checked controller, both text fields
            // filled, and, in add mode only, no existing card with this number and type.
            if (cboDoorGrp.Text == "" && radioGlobal.Checked)
            {
                Global.ShowMessage(this, LangLoader.LoadString("M029"));
                return false;
            }
            if (!CheckSelectStatus())
            {
                Global.ShowMessage(this, LangLoader.LoadString("M030"));
                return false;
            }
            if ((txtCardno.Text == "") || (txtEmpNo.Text == ""))
            {
                Global.ShowMessage(this, LangLoader.LoadString("M031"));
                return false;
            }
            if (GetOperMode() == 1)
            {
                CardHolder oldholder = Global.db.GetCardHolder(txtCardno.Text, GetCardType());
                if (oldholder != null)
                {
                    Global.ShowMessage(this, LangLoader.LoadString("M032"));
                    return false;
                }
            }
            // Normalizes the card number, e.g. "000123" becomes "123"; the text must parse as an
            // unsigned 64-bit integer.
            txtCardno.Text = Convert.ToUInt64(txtCardno.Text).ToString();
            return true;
        }

        /// <summary>
        /// 獲取當前操作狀態(新增/修改)
        /// </summary>
        private int GetOperMode()
        {
            // Mode is read back from control state: AddNew_Click gives 1 (add), while Edit_Click
            // and every view state disable the card field and so give 2 (update).
            if (toolStrip.Items["Edit"].Enabled == false && txtCardno.Enabled == true)
            {
                return 1;
            }
            else
            {
                return 2;
            }

        }
        /// <summary>
        /// 將指定卡號的資料保存到數據庫
        /// </summary>
        private void SaveCardData()
        {
            if (CheckInput())
            {
                bStop = false;
                // Everything is disabled before writing; the mode is read after this but before
                // SetItemStatus below, so the card field is still enabled and add mode still reads
                // as 1.
                EnableToolItem(false, false, false, false, false, false, false, false);
                switch (GetOperMode())
                {
                    case 1: 
                        AddNewCardHolder();
                        break;
                    case 2:
                        UpdateCardHolder();
                        break;
                }
                SetItemStatus(false,false);
                EnableToolItem(true,true,true,true,false,false,false,false);
                // The list is rebuilt so the status column shows the rows just written.
                ShowCtrller();
            }
        }
        /// <summary>
        /// 保存工具欄按鈕單擊方法
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            // bCanSave reflects the most recent CheckControllerFull, which runs on add, type,
            // group and mode changes.
            if (bCanSave)
            {
                SaveCardData();
            }
            else
            {
                Global.ShowMessage(this, LangLoader.LoadString("M037"));
            }
        }

        private void Undo_Click(object sender, EventArgs e)
        {
            CardHolder holder = null;
            // Both values are captured before CleanAllItemText clears the card number and before
            // any toolbar state changes.
            string cardno = txtCardno.Text;
            bool bEditing = toolStrip.Items["Edit"].Enabled == false;
            CleanAllItemText();
            // Only an edit of an existing card (Edit disabled, card field locked) reloads the
            // stored values; cancelling an add, or undo in view mode, returns to the initial
            // toolbar with empty fields.
            if (bEditing && txtCardno.Enabled == false)
            {
                holder = Global.db.GetCardHolder(cardno, GetCardType());
                if (holder != null)
                {
                    txtCardno.Text = holder.card_no.ToString();
                    txtEmpNo.Text = holder.emp_no;
                    // ComboBox.FindString matches the first item that starts with the text; if
                    // nothing matches, the form falls back to individual mode.
                    if ((holder.door_cod != "") && cboDoorGrp.FindString(holder.door_cod) != -1)
                    {
                        radioGlobal.Checked = true;
                        cboDoorGrp.Text = holder.door_cod;
                    }
                    else
                    {
                        radioGlobal.Checked = false;
                        radioIndiv.Checked = true;
                    }
                    // Any stored type above 0 selects index 1, and the index change re-runs
                    // CheckControllerFull through cboAddType_SelectedIndexChanged.
                    cboAddType.SelectedIndex = (holder.card_type > 0) ? 1 : 0;
                    Global.db.ClearAllDoorSelected();
                    Global.db.SetDoorSelStatus(cardno, holder.door_cod);
                    ShowCtrller();
                }
                EnableToolItem(true, true, true, true, false, false, false, false);
            }
            else
            {
                EnableToolItem(true, false, true, false, false, false, false, false);
            }
            SetItemStatus(false, false);
        }

        /// <summary>
        /// 彈出卡號查詢對話刋
        /// </summary>
        private void Search_Click(object sender, EventArgs e)
        {
            using (CardHolderSearchForm frm = new CardHolderSearchForm())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The dialog supplies both the card number and type; a card that is not found
                    // only shows a message and leaves the form unchanged.
                    CardHolder holder = Global.db.GetCardHolder(frm.card_no, frm.card_type);
                    if (holder != null)
                    {
                        txtCardno.Text = holder.card_no.ToString();
                        txtEmpNo.Text = holder.emp_no;
                        if ((holder.door_cod != "") && cboDoorGrp.FindString(holder.door_cod) != -1)
                        {
                            radioGlobal.Checked = true;
                            cboDoorGrp.Text = holder.door_cod;
                        }
                        else
                        {
                            radioGlobal.Checked = false;
                            radioIndiv.Checked = true;
                        }
                        cboAddType.SelectedIndex = (holder.card_type > 0) ? 1 : 0;
                        Global.db.ClearAllDoorSelected();
                        // Unlike Undo_Click, the door marks use the combo's current text rather
                        // than the stored group, so in individual mode they use whatever group the
                        // combo still shows.
                        Global.db.SetDoorSelStatus(txtCardno.Text,cboDoorGrp.Text);
                        ShowCtrller();
                        EnableToolItem(true, true, true, true, false, false, false, false);
                    }
                    else
                    {
                        Global.ShowMessage(this, LangLoader.LoadString("M033"));
                    }
                }
            }
        }

        private void Edit_Click(object sender, System.EventArgs e)
        {
            // The card number and type stay locked while the employee number and doors become
            // editable; this makes GetOperMode return 2.
            SetItemStatus(false, true);
            EnableToolItem(false, false, false, false, true, true, true, true);
        }

        /// <summary>
        /// 刪除權限人數據
        /// </summary>
        private void Delete_Click(object sender, System.EventArgs e)
        {
            if (Global.ShowQuestion(this, LangLoader.LoadString("M034")) == DialogResult.Yes)
            {
                // Removes every row for this card number and type; only on success does the form
                // return to its initial state, with the list rebuilt for the cleared door marks.
                if (!Global.db.DeleteCardHolder(txtCardno.Text, GetCardType()))
                {
                    Global.ShowMessage(this, LangLoader.LoadString("M035"));
                }
                else
                {
                    Global.db.ClearAllDoorSelected();
                    ShowCtrller();
                    CleanAllItemText();
                    SetItemStatus(false, false);
                    EnableToolItem(true, false, true, false, false, false, false, false);
                }
            }
        }

        /// <summary>
        /// 離開權限人窗刋
        /// </summary>
        private void Exit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void HandleCardHoldersChanged()
        {
            // Called on every close, whether or not anything was saved in this session, so it
            // offers to send every changed card holder.
            if (Global.db.GetCardHoldersChangedCount() > 0)
            {
                if (Global.ShowQuestion(this, LangLoader.LoadString("M162")) == DialogResult.Yes)
                {
                    using (SendParamForm frm = new SendParamForm())
                    {
                        frm.AutoSendNew = true;
                        frm.ShowDialog();
                    }
                }
            }
        }

        private void CardHolderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool bEditEnabled = toolStrip.Items["Edit"].Enabled;
            bool bAddNewDisabled = !toolStrip.Items["AddNew"].Enabled;
            // Saving is offered only when a card number is present, the employee field is editable
            // (add or edit), and Edit is enabled or AddNew disabled; closing goes on whatever the
            // answer or save result.
            if (txtCardno.Text != "")
            {
                if (txtEmpNo.Enabled)
                {
                    if (bEditEnabled || bAddNewDisabled)
                    {
                        if (Global.ShowQuestion(this, LangLoader.LoadString("M036")) == DialogResult.Yes)
                        {
                            SaveCardData();
                        }
                    }
                }
            }

            HandleCardHoldersChanged();
        }

        private void cboAddType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1, the password card type, takes at most 6 characters.
            if (cboAddType.SelectedIndex == 1)
            {
                txtCardno.MaxLength = 6;
            }
            else
            {
                txtCardno.MaxLength = 20;
            }
            // Sequences are looked up per card type, so a type change re-checks every controller.
            CheckControllerFull(false);
        }

        private void listCtrller_ItemCheck(object sender, ItemCheckEventArgs e)
        {

        }

        private void radioGlobal_CheckedChanged(object sender, EventArgs e)
        {
            if (radioGlobal.Checked)
            {
                cboDoorGrp.Enabled = true;
            }
            else
            {
                cboDoorGrp.Enabled = false;
            }
            // Checks are editable only in individual mode; in group mode, CheckControllerFull
            // checks every usable controller of the group.
            listCtrller.Enabled = !radioGlobal.Checked;
            ShowCtrller();
            CheckControllerFull(false);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: radioGlobal starts checked, so the form opens in group mode, and
        /// cboDoorGrp shows the door_cod column of the table bound in CardHolderForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardHolderForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioIndiv = new System.Windows.Forms.RadioButton();
            this.radioGlobal = new System.Windows.Forms.RadioButton();
            this.listCtrller = new System.Windows.Forms.ListView();
            this.colLinkID = new System.Windows.Forms.ColumnHeader();
            this.colCtrlID = new System.Windows.Forms.ColumnHeader();
            this.columnCtrlDesc = new System.Windows.Forms.ColumnHeader();
            this.colCardStatus = new System.Windows.Forms.ColumnHeader();
            this.cboDoorGrp = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCardno = new VELVATEC.lib.forms.TextBoxEx();
            this.cboAddType = new System.Windows.Forms.ComboBox();
            this.txtEmpNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.AddNew = new System.Windows.Forms.ToolStripButton();
            this.Edit = new System.Windows.Forms.ToolStripButton();
            this.Search = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Save = new System.Windows.Forms.ToolStripButton();
            this.Undo = new System.Windows.Forms.ToolStripButton();
            this.Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Exit = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.labStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.progNow = new System.Windows.Forms.ToolStripProgressBar();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioIndiv);
            this.groupBox3.Controls.Add(this.radioGlobal);
            this.groupBox3.Controls.Add(this.listCtrller);
            this.groupBox3.Controls.Add(this.cboDoorGrp);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // radioIndiv
            // 
            resources.ApplyResources(this.radioIndiv, "radioIndiv");
            this.radioIndiv.Name = "radioIndiv";
            this.radioIndiv.UseVisualStyleBackColor = true;
            // 
            // radioGlobal
            // 
            resources.ApplyResources(this.radioGlobal, "radioGlobal");
            this.radioGlobal.Checked = true;
            this.radioGlobal.Name = "radioGlobal";
            this.radioGlobal.TabStop = true;
            this.radioGlobal.UseVisualStyleBackColor = true;
            this.radioGlobal.CheckedChanged += new System.EventHandler(this.radioGlobal_CheckedChanged);
            // 
            // listCtrller
            // 
            this.listCtrller.CheckBoxes = true;
            this.listCtrller.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLinkID,
            this.colCtrlID,
            this.columnCtrlDesc,
            this.colCardStatus});
            this.listCtrller.FullRowSelect = true;
            this.listCtrller.GridLines = true;
            resources.ApplyResources(this.listCtrller, "listCtrller");
            this.listCtrller.Name = "listCtrller";
            this.listCtrller.UseCompatibleStateImageBehavior = false;
            this.listCtrller.View = System.Windows.Forms.View.Details;
            this.listCtrller.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listCtrller_ItemCheck);
            // 
            // colLinkID
            // 
            resources.ApplyResources(this.colLinkID, "colLinkID");
            // 
            // colCtrlID
            // 
            resources.ApplyResources(this.colCtrlID, "colCtrlID");
            // 
            // columnCtrlDesc
            // 
            resources.ApplyResources(this.columnCtrlDesc, "columnCtrlDesc");
            // 
            // colCardStatus
            // 
            resources.ApplyResources(this.colCardStatus, "colCardStatus");
            // 
            // cboDoorGrp
            // 
            this.cboDoorGrp.DisplayMember = "door_cod";
            this.cboDoorGrp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDoorGrp.FormattingEnabled = true;
            resources.ApplyResources(this.cboDoorGrp, "cboDoorGrp");
            this.cboDoorGrp.Name = "cboDoorGrp";
            this.cboDoorGrp.SelectedIndexChanged += new System.EventHandler(this.cboDoorGrp_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCardno);
            this.groupBox2.Controls.Add(this.cboAddType);
            this.groupBox2.Controls.Add(this.txtEmpNo);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtCardno
            // 
            resources.ApplyResources(this.txtCardno, "txtCardno");
            this.txtCardno.Masked = VELVATEC.lib.forms.Mask.BigInteger;
            this.txtCardno.Max = ((long)(0));
            this.txtCardno.Min = ((long)(0));
            this.txtCardno.Name = "txtCardno";
            // 
            // cboAddType
            // 
            this.cboAddType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAddType.FormattingEnabled = true;
            resources.ApplyResources(this.cboAddType, "cboAddType");
            this.cboAddType.Name = "cboAddType";
            this.cboAddType.SelectedIndexChanged += new System.EventHandler(this.cboAddType_SelectedIndexChanged);
            // 
            // txtEmpNo
            // 
            resources.ApplyResources(this.txtEmpNo, "txtEmpNo");
            this.txtEmpNo.Name = "txtEmpNo";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddNew,
            this.Edit,
            this.Search,
            this.toolStripSeparator3,
            this.Save,
            this.Undo,
            this.Delete,
            this.toolStripSeparator4,
            this.Exit});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // AddNew
            // 
            this.AddNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.AddNew, "AddNew");
            this.AddNew.Name = "AddNew";
            this.AddNew.Click += new System.EventHandler(this.AddNew_Click);
            // 
            // Edit
            // 
            this.Edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Edit, "Edit");
            this.Edit.Name = "Edit";
            this.Edit.Click += new System.EventHandler(this.Edit_Click);
            // 
            // Search
            // 
            this.Search.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Search, "Search");
            this.Search.Name = "Search";
            this.Search.Click += new System.EventHandler(this.Search_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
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
            // Delete
            // 
            this.Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Delete, "Delete");
            this.Delete.Name = "Delete";
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // Exit
            // 
            this.Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Exit, "Exit");
            this.Exit.Name = "Exit";
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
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
            // CardHolderForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CardHolderForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CardHolderForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CardHolderForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
