using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using VELVATEC.lib.entity;
using VELVATEC.lib.tools;

namespace VELVATEC.form
{
    /// <summary>
    /// The main window: its menu opens every function form and the three reports as children.
    /// </summary>
    public class MDIParMain : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MenuStrip menuStrip;

        public MDIParMain()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuStrip.Name = "menuStrip";
            ToolStripMenuItem menu = AddItem(this.menuStrip.Items, "mnuDevice", null);
            AddItem(menu.DropDownItems, "mnuLinkSet", delegate { ShowChild(new LinkSetForm()); });
            AddItem(menu.DropDownItems, "mnuScanCtrl", delegate { ShowChild(new ScanCtrlForm()); });
            AddItem(menu.DropDownItems, "mnuCtrlInfo", delegate { ShowChild(new CtrlInfoForm()); });
            AddItem(menu.DropDownItems, "mnuResetCtrl", delegate { ShowChild(new ResetCtrlForm()); });
            AddItem(menu.DropDownItems, "mnuSetCtrlPwd", delegate { ShowChild(new SetCtrlPwdForm()); });
            AddItem(menu.DropDownItems, "mnuSendParam", delegate { ShowChild(new SendParamForm()); });
            menu = AddItem(this.menuStrip.Items, "mnuCard", null);
            AddItem(menu.DropDownItems, "mnuCardHolder", delegate { ShowChild(new CardHolderForm()); });
            AddItem(menu.DropDownItems, "mnuQueryCard", delegate { ShowChild(new QueryCardForm()); });
            menu = AddItem(this.menuStrip.Items, "mnuRecord", null);
            AddItem(menu.DropDownItems, "mnuUploadData", delegate { ShowChild(new UploadDataForm()); });
            AddItem(menu.DropDownItems, "mnuQueryEntryRec", delegate { ShowChild(new QueryEntryRecForm()); });
            AddItem(menu.DropDownItems, "mnuEntryRecReport", delegate { ShowReport(GetEntryRecTable(), new rptEntryRecordReport()); });
            AddItem(menu.DropDownItems, "mnuAttnReport", delegate { ShowReport(GetAttnTable(), new rptEntryAttnReport()); });
            AddItem(menu.DropDownItems, "mnuAlarmReport", delegate { ShowReport(Global.db.GetEvent("", "order by occur_time").Tables[0], new rptAlarmRecordReport()); });
            menu = AddItem(this.menuStrip.Items, "mnuSystem", null);
            AddItem(menu.DropDownItems, "mnuSysParam", delegate { ShowChild(new SysParamForm()); });
            AddItem(menu.DropDownItems, "mnuResource", delegate { ShowChild(new frmResource()); });
            AddItem(menu.DropDownItems, "mnuSysUser", delegate { ShowChild(new SysUserSerachForm()); });
            AddItem(menu.DropDownItems, "mnuExit", delegate { this.Close(); });
            // 
            // MDIParMain
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MDIParMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MDIParMain_Load);
        }

        private static ToolStripMenuItem AddItem(ToolStripItemCollection items, string name, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = name;
            if (click != null)
                item.Click += click;
            items.Add(item);
            return item;
        }

        private void MDIParMain_Load(object sender, EventArgs e)
        {
            LangLoader.ApplyResource(this);
        }

        private void ShowChild(Form frm)
        {
            frm.MdiParent = this;
            frm.Show();
        }

        private void ShowReport(DataTable dt, XtraReport rpt)
        {
            PrintDocumentsForm frm = new PrintDocumentsForm();
            frm.PrintDocumentName = rpt.GetType().Name;
            frm.SetPrintReportDesignerDocument(dt, rpt);
            ShowChild(frm);
        }

        /// <summary>
        /// The entry records with each controller's description, under the report's field names.
        /// </summary>
        private DataTable GetEntryRecTable()
        {
            DataTable dt = Global.db.GetEntryRec("asc", "entry_dt", "", "").Tables[0];
            dt.Columns["reader"].ColumnName = "Reader_id";
            dt.Columns.Add("ctrl_desc");
            foreach (DataRow row in dt.Rows)
            {
                Controller ctrl = Global.db.GetCtrller(row["link_id"].ToString(), Convert.ToInt32(row["ctrl_id"]));
                if (ctrl != null)
                    row["ctrl_desc"] = ctrl.ctrl_desc;
            }
            return dt;
        }

        /// <summary>
        /// Per employee and day: the first and last entry and the minutes between them.
        /// </summary>
        private DataTable GetAttnTable()
        {
            DataTable attn = new DataTable();
            attn.Columns.Add("Card_no");
            attn.Columns.Add("Emp_no");
            attn.Columns.Add("Attn_dt", typeof(DateTime));
            attn.Columns.Add("minEntry_dt", typeof(DateTime));
            attn.Columns.Add("maxEntry_dt", typeof(DateTime));
            attn.Columns.Add("Work_time", typeof(int));
            Dictionary<string, DataRow> days = new Dictionary<string, DataRow>();
            foreach (DataRow row in Global.db.GetEntryRec("asc", "entry_dt", "", "").Tables[0].Rows)
            {
                DateTime entry = Convert.ToDateTime(row["entry_dt"]);
                string key = row["emp_no"] + "\t" + entry.Date;
                DataRow day;
                if (!days.TryGetValue(key, out day))
                    days[key] = day = attn.Rows.Add(row["card_no"], row["emp_no"], entry.Date, entry, entry, 0);
                day["maxEntry_dt"] = entry;
                day["Work_time"] = (int)(entry - (DateTime)day["minEntry_dt"]).TotalMinutes;
            }
            return attn;
        }
    }
}
