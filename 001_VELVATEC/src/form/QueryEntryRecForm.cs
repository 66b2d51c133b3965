/*
 * Queries in/out entry records (card_no, emp_no, entry_dt, io_status, link_id, ctrl_id) through
 * Global.db and shows them in a read-only DevExpress grid, which can then be exported or printed.
 * The Load handler fills the sort choices, sets a default time range and lists every controller.
 * Query_Click builds a sort order, a sort field, a condition from GetQueryCondition and an
 * optional date range, then binds the returned table to the grid.
 * gridViewEntryrec_CustomColumnDisplayText replaces raw ids and status codes with descriptions
 * while the grid shows them. Export either writes the grid through DevExpress exporters or, for
 * text files, queries again and writes fixed-width lines through WriteRecordTofile, with
 * SetItemStatus locking the toolbar and options around each database call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using log4net;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using VELVATEC.lib.entity;

namespace VELVATEC.form
{
    /// <summary>
    /// 查询进出资料
    /// </summary>
    public class QueryEntryRecForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton Export;
        private System.Windows.Forms.ToolStripButton Exit;
        private System.Windows.Forms.GroupBox gpoSort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboSortorder;
        private System.Windows.Forms.ComboBox cboSortStyle;
        private System.Windows.Forms.GroupBox gpoDataRange;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// When checked, Query_Click and Export_Txt add an entry_dt range built from the four
        /// pickers; when unchecked the pickers are disabled and no range is sent.
        /// </summary>
        private System.Windows.Forms.CheckBox chkShowWithRange;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radioByCtrl;
        private System.Windows.Forms.RadioButton radioByName;
        private System.Windows.Forms.RadioButton radioByCardno;
        private System.Windows.Forms.TextBox txtName;
        /// <summary>
        /// Item text is built in the Load handler as "link-ctrl description: desc", and
        /// GetQueryCondition parses that text back, so the two must change together.
        /// </summary>
        private System.Windows.Forms.ComboBox cboCtrlList;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel labStatus;
        /// <summary>
        /// Only Export_Txt drives this bar; Query_Click leaves it as it is.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar progNow;
        private System.Windows.Forms.DateTimePicker dtEndTime;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        /// <summary>
        /// The designer limits input to digits within 0..4294967295, the full range of uint, which
        /// matches the Convert.ToUInt32 applied to card_no in Export_Txt.
        /// </summary>
        private VELVATEC.lib.forms.TextBoxEx txtCardno;
        private System.Windows.Forms.ToolStripButton Query;
        private DevExpress.XtraGrid.GridControl gridEntryrec;
        /// <summary>
        /// Its columns bind by FieldName to the card_no, emp_no, entry_dt, io_status, link_id and
        /// ctrl_id columns of the table that Query_Click supplies.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEntryrec;
        private DevExpress.XtraGrid.Columns.GridColumn gridRecords_Card_no;
        private DevExpress.XtraGrid.Columns.GridColumn gridRecords_Emp_no;
        private DevExpress.XtraGrid.Columns.GridColumn gridRecords_Entry_dt;
        private DevExpress.XtraGrid.Columns.GridColumn gridRecords_IO_status;
        private DevExpress.XtraGrid.Columns.GridColumn gridRecords_Link_id;
        private DevExpress.XtraGrid.Columns.GridColumn gridRecords_Ctrl_id;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private System.Windows.Forms.ToolStripButton toolPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private DevExpress.XtraEditors.PanelControl panelControl2;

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

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryEntryRecForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.Query = new System.Windows.Forms.ToolStripButton();
            this.Export = new System.Windows.Forms.ToolStripButton();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Exit = new System.Windows.Forms.ToolStripButton();
            this.gpoSort = new System.Windows.Forms.GroupBox();
            this.cboSortStyle = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboSortorder = new System.Windows.Forms.ComboBox();
            this.gpoDataRange = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.chkShowWithRange = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtCardno = new VELVATEC.lib.forms.TextBoxEx();
            this.cboCtrlList = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.radioByCtrl = new System.Windows.Forms.RadioButton();
            this.radioByName = new System.Windows.Forms.RadioButton();
            this.radioByCardno = new System.Windows.Forms.RadioButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.labStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.progNow = new System.Windows.Forms.ToolStripProgressBar();
            this.gridEntryrec = new DevExpress.XtraGrid.GridControl();
            this.gridViewEntryrec = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridRecords_Card_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridRecords_Emp_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridRecords_Entry_dt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridRecords_IO_status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridRecords_Link_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridRecords_Ctrl_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.toolStrip.SuspendLayout();
            this.gpoSort.SuspendLayout();
            this.gpoDataRange.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEntryrec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEntryrec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Query,
            this.Export,
            this.toolPrint,
            this.toolStripSeparator1,
            this.Exit});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // Query
            // 
            this.Query.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Query, "Query");
            this.Query.Name = "Query";
            this.Query.Click += new System.EventHandler(this.Query_Click);
            // 
            // Export
            // 
            this.Export.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Export, "Export");
            this.Export.Name = "Export";
            this.Export.Click += new System.EventHandler(this.Export_Click);
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolPrint, "toolPrint");
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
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
            // gpoSort
            // 
            this.gpoSort.Controls.Add(this.cboSortStyle);
            this.gpoSort.Controls.Add(this.label2);
            this.gpoSort.Controls.Add(this.label1);
            this.gpoSort.Controls.Add(this.cboSortorder);
            resources.ApplyResources(this.gpoSort, "gpoSort");
            this.gpoSort.Name = "gpoSort";
            this.gpoSort.TabStop = false;
            // 
            // cboSortStyle
            // 
            this.cboSortStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSortStyle.FormattingEnabled = true;
            resources.ApplyResources(this.cboSortStyle, "cboSortStyle");
            this.cboSortStyle.Name = "cboSortStyle";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cboSortorder
            // 
            this.cboSortorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSortorder.FormattingEnabled = true;
            resources.ApplyResources(this.cboSortorder, "cboSortorder");
            this.cboSortorder.Name = "cboSortorder";
            // 
            // gpoDataRange
            // 
            this.gpoDataRange.Controls.Add(this.groupBox4);
            this.gpoDataRange.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.gpoDataRange, "gpoDataRange");
            this.gpoDataRange.Name = "gpoDataRange";
            this.gpoDataRange.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dtEndTime);
            this.groupBox4.Controls.Add(this.dtEndDate);
            this.groupBox4.Controls.Add(this.dtStartTime);
            this.groupBox4.Controls.Add(this.dtStartDate);
            this.groupBox4.Controls.Add(this.chkShowWithRange);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // dtEndTime
            // 
            this.dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtEndTime, "dtEndTime");
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.ShowUpDown = true;
            // 
            // dtEndDate
            // 
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtEndDate, "dtEndDate");
            this.dtEndDate.Name = "dtEndDate";
            // 
            // dtStartTime
            // 
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtStartTime, "dtStartTime");
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            // 
            // dtStartDate
            // 
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtStartDate, "dtStartDate");
            this.dtStartDate.Name = "dtStartDate";
            // 
            // chkShowWithRange
            // 
            resources.ApplyResources(this.chkShowWithRange, "chkShowWithRange");
            this.chkShowWithRange.Name = "chkShowWithRange";
            this.chkShowWithRange.UseVisualStyleBackColor = true;
            this.chkShowWithRange.CheckedChanged += new System.EventHandler(this.chkShowWithRange_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtCardno);
            this.groupBox3.Controls.Add(this.cboCtrlList);
            this.groupBox3.Controls.Add(this.txtName);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.radioByCtrl);
            this.groupBox3.Controls.Add(this.radioByName);
            this.groupBox3.Controls.Add(this.radioByCardno);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // txtCardno
            // 
            resources.ApplyResources(this.txtCardno, "txtCardno");
            this.txtCardno.Masked = VELVATEC.lib.forms.Mask.Digit;
            this.txtCardno.Max = ((long)(4294967295));
            this.txtCardno.Min = ((long)(0));
            this.txtCardno.Name = "txtCardno";
            // 
            // cboCtrlList
            // 
            this.cboCtrlList.DisplayMember = "link_id,ctrl_id";
            this.cboCtrlList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCtrlList.FormattingEnabled = true;
            resources.ApplyResources(this.cboCtrlList, "cboCtrlList");
            this.cboCtrlList.Name = "cboCtrlList";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Name = "label7";
            // 
            // radioByCtrl
            // 
            resources.ApplyResources(this.radioByCtrl, "radioByCtrl");
            this.radioByCtrl.Name = "radioByCtrl";
            this.radioByCtrl.UseVisualStyleBackColor = true;
            // 
            // radioByName
            // 
            resources.ApplyResources(this.radioByName, "radioByName");
            this.radioByName.Name = "radioByName";
            this.radioByName.UseVisualStyleBackColor = true;
            // 
            // radioByCardno
            // 
            resources.ApplyResources(this.radioByCardno, "radioByCardno");
            this.radioByCardno.Checked = true;
            this.radioByCardno.Name = "radioByCardno";
            this.radioByCardno.TabStop = true;
            this.radioByCardno.UseVisualStyleBackColor = true;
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
            this.labStatus.Name = "labStatus";
            resources.ApplyResources(this.labStatus, "labStatus");
            // 
            // progNow
            // 
            this.progNow.Name = "progNow";
            resources.ApplyResources(this.progNow, "progNow");
            // 
            // gridEntryrec
            // 
            resources.ApplyResources(this.gridEntryrec, "gridEntryrec");
            this.gridEntryrec.MainView = this.gridViewEntryrec;
            this.gridEntryrec.Name = "gridEntryrec";
            this.gridEntryrec.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3});
            this.gridEntryrec.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEntryrec});
            // 
            // gridViewEntryrec
            // 
            this.gridViewEntryrec.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridRecords_Card_no,
            this.gridRecords_Emp_no,
            this.gridRecords_Entry_dt,
            this.gridRecords_IO_status,
            this.gridRecords_Link_id,
            this.gridRecords_Ctrl_id});
            this.gridViewEntryrec.GridControl = this.gridEntryrec;
            this.gridViewEntryrec.Name = "gridViewEntryrec";
            this.gridViewEntryrec.OptionsBehavior.Editable = false;
            this.gridViewEntryrec.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewEntryrec.OptionsFilter.AllowFilterEditor = false;
            this.gridViewEntryrec.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridViewEntryrec.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewEntryrec.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridViewEntryrec.OptionsFilter.FilterEditorUseMenuForOperandsAndOperators = false;
            this.gridViewEntryrec.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.gridViewEntryrec.OptionsPrint.AutoWidth = false;
            this.gridViewEntryrec.OptionsView.ShowGroupPanel = false;
            this.gridViewEntryrec.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewEntryrec_CustomColumnDisplayText);
            // 
            // gridRecords_Card_no
            // 
            resources.ApplyResources(this.gridRecords_Card_no, "gridRecords_Card_no");
            this.gridRecords_Card_no.FieldName = "card_no";
            this.gridRecords_Card_no.Name = "gridRecords_Card_no";
            // 
            // gridRecords_Emp_no
            // 
            resources.ApplyResources(this.gridRecords_Emp_no, "gridRecords_Emp_no");
            this.gridRecords_Emp_no.FieldName = "emp_no";
            this.gridRecords_Emp_no.Name = "gridRecords_Emp_no";
            // 
            // gridRecords_Entry_dt
            // 
            resources.ApplyResources(this.gridRecords_Entry_dt, "gridRecords_Entry_dt");
            this.gridRecords_Entry_dt.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gridRecords_Entry_dt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridRecords_Entry_dt.FieldName = "entry_dt";
            this.gridRecords_Entry_dt.Name = "gridRecords_Entry_dt";
            // 
            // gridRecords_IO_status
            // 
            this.gridRecords_IO_status.AppearanceCell.Options.UseTextOptions = true;
            this.gridRecords_IO_status.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridRecords_IO_status, "gridRecords_IO_status");
            this.gridRecords_IO_status.FieldName = "io_status";
            this.gridRecords_IO_status.Name = "gridRecords_IO_status";
            // 
            // gridRecords_Link_id
            // 
            resources.ApplyResources(this.gridRecords_Link_id, "gridRecords_Link_id");
            this.gridRecords_Link_id.FieldName = "link_id";
            this.gridRecords_Link_id.Name = "gridRecords_Link_id";
            // 
            // gridRecords_Ctrl_id
            // 
            this.gridRecords_Ctrl_id.AppearanceCell.Options.UseTextOptions = true;
            this.gridRecords_Ctrl_id.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridRecords_Ctrl_id, "gridRecords_Ctrl_id");
            this.gridRecords_Ctrl_id.FieldName = "ctrl_id";
            this.gridRecords_Ctrl_id.Name = "gridRecords_Ctrl_id";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemTextEdit3
            // 
            resources.ApplyResources(this.repositoryItemTextEdit3, "repositoryItemTextEdit3");
            this.repositoryItemTextEdit3.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.gpoSort);
            this.panelControl2.Controls.Add(this.gridEntryrec);
            this.panelControl2.Controls.Add(this.gpoDataRange);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // QueryEntryRecForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "QueryEntryRecForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.QueryEntryRecForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.gpoSort.ResumeLayout(false);
            this.gpoSort.PerformLayout();
            this.gpoDataRange.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEntryrec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEntryrec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
       
        public QueryEntryRecForm()
        {
            InitializeComponent();
            // One editor is shared by three columns; ExportMode.DisplayText makes grid exports
            // write the text from gridViewEntryrec_CustomColumnDisplayText, such as descriptions
            // and status labels, instead of the raw values.
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit1.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            gridRecords_Link_id.ColumnEdit = repositoryItemTextEdit1;
            gridRecords_Ctrl_id.ColumnEdit = repositoryItemTextEdit1;
            gridRecords_IO_status.ColumnEdit = repositoryItemTextEdit1;
        }
        /// <summary>
        /// 设置工具栏按钮状态
        /// </summary>
        /// <param name="bEnable">true : full enabled , false ; show executing status</param>
        private void SetItemStatus(Boolean bEnable)
        {
            // Print is left enabled here; Query, Export and Exit are toggled, so a query cannot
            // start while a text export runs.
            toolStrip.Items["Query"].Enabled = bEnable;
            toolStrip.Items["Export"].Enabled = bEnable;                  
            toolStrip.Items["Exit"].Enabled = bEnable;
            // Disabling the group boxes also disables every sort and range control inside them, so
            // the conditions cannot change while a query runs.
            gpoSort.Enabled = bEnable;
            gpoDataRange.Enabled = bEnable;
            // Hiding the ControlBox removes the title-bar close button while disabled, so the form
            // cannot be closed during a query or text export.
            this.ControlBox = bEnable;         
            // Only enabling resets the status text; callers that disable set their own, as
            // Export_Txt does with M110.
            if (bEnable)
            {
                labStatus.Text = VELVATEC.lib.tools.LangLoader.LoadString("M001");//"就绪. ";
            }
        }
        private void QueryEntryRecForm_Load(object sender, System.EventArgs e)
        {
            VELVATEC.lib.tools.LangLoader.ApplyResource(this);//装入多语言资料
            //排序顺序
            cboSortorder.Items.Add(VELVATEC.lib.tools.LangLoader.LoadString("M106"));//"升序");
            cboSortorder.Items.Add(VELVATEC.lib.tools.LangLoader.LoadString("M107"));//"降序");
            // Index 0 is ascending; Query_Click and Export_Txt map index 0 to "Asc" and any other
            // index to "Desc", so the items must stay in this order.
            cboSortorder.SelectedIndex =0;

            //排序方式
            cboSortStyle.Items.Add(VELVATEC.lib.tools.LangLoader.LoadString("M108"));//"按时间排序");
            cboSortStyle.Items.Add(VELVATEC.lib.tools.LangLoader.LoadString("M109"));//"按卡级联动");
            // Index 0 sorts by entry_dt and the other by emp_no, through the same index mapping in
            // Query_Click and Export_Txt.
            cboSortStyle.SelectedIndex =0;

            // Moves the start date to day 1 of the picker's current month: on day 17, AddDays(1 -
            // 17) subtracts 16 days.
            dtStartDate.Value = dtStartDate.Value.AddDays(1 - dtStartDate.Value.Day);
            // These three steps set the start time to 08:00:00 from any current time; from
            // 14:35:12, AddHours(-6) gives 08:35:12, then minus 35 minutes and 12 seconds gives
            // 08:00:00. Sub-second parts remain, but only HH:mm:ss is read later.
            dtStartTime.Value = dtStartTime.Value.AddHours(8 - dtStartTime.Value.Hour);
            dtStartTime.Value = dtStartTime.Value.AddMinutes(-dtStartTime.Value.Minute);
            dtStartTime.Value = dtStartTime.Value.AddSeconds(-dtStartTime.Value.Second);

            // The same steps set the end time to 22:00:00; the end date keeps the picker's initial
            // value.
            dtEndTime.Value = dtEndTime.Value.AddHours(22 - dtEndTime.Value.Hour);
            dtEndTime.Value = dtEndTime.Value.AddMinutes(-dtEndTime.Value.Minute);
            dtEndTime.Value = dtEndTime.Value.AddSeconds(-dtEndTime.Value.Second);

            // The pickers follow the checkbox only while Exit is enabled, that is, outside a
            // SetItemStatus(false) period; at load Exit still has its designer state.
            if (toolStrip.Items["Exit"].Enabled)
            {
                dtStartDate.Enabled = chkShowWithRange.Checked;
                dtStartTime.Enabled = chkShowWithRange.Checked;
                dtEndDate.Enabled = chkShowWithRange.Checked;
                dtEndTime.Enabled = chkShowWithRange.Checked;
            }
            // The empty first item lets the user clear the controller choice, and
            // GetQueryCondition then returns no condition for that mode.
            cboCtrlList.Items.Add("");
            // Each controller row adds one item, in the order GetCtrllersEx returns them.
            DataSet ds = Global.db.GetCtrllersEx("%");                  //加载所有控制器

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                String link_id = ds.Tables[0].Rows[i]["link_id"].ToString();
                String ctrl_id = ds.Tables[0].Rows[i]["ctrl_id"].ToString();
                String desc = ds.Tables[0].Rows[i]["ctrl_desc"].ToString();
                cboCtrlList.Items.Add(link_id + "-" + ctrl_id + " description: " + desc);
            }
            // The title gets the M025 string appended in every run mode other than Server.
            if (Global.RunMode != RunMode.Server)
            {
                this.Text += VELVATEC.lib.tools.LangLoader.LoadString("M025"); //"[演示版]";
            }
            // Enabling at the end also sets the ready text M001.
            SetItemStatus(true);
        }

        private void Exit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void chkShowWithRange_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same guard as in the Load handler, so the pickers are not re-enabled while a query
            // or text export holds the form disabled.
            if (toolStrip.Items["Exit"].Enabled)
            {
                dtStartDate.Enabled = chkShowWithRange.Checked;
                dtStartTime.Enabled = chkShowWithRange.Checked;
                dtEndDate.Enabled = chkShowWithRange.Checked;
                dtEndTime.Enabled = chkShowWithRange.Checked;            
            }
        }
       
        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        private String GetQueryCondition()
        {
            /*按卡号查询*/
            if (radioByCardno.Checked)
            {
                // An empty card number falls through; the radios share groupBox3, so only one is
                // checked, and the method ends at String.Empty, meaning no filter.
                if (txtCardno.Text != "")
                {
                    // Single quotes are doubled inside the quoted value, though the digit mask
                    // already keeps them out of this box.
                    return "card_no='" + txtCardno.Text.Replace("'", "''") + "'";
                }                
            }
            /*按姓名查询*/
            if (radioByName.Checked)
            {
                if (txtName.Text != "")
                {
                    // The name mode filters on the emp_no field; an input a'b becomes 'a''b'.
                    return  "emp_no='" + txtName.Text.Replace("'", "''") + "'";
                }                
            }
            /*按控制器查询*/
            if (radioByCtrl.Checked)
            {
                if (cboCtrlList.Text != "")
                {
                    // For the item "L1-3 description: Gate", words[0] is "L1-3", the ids give
                    // link_id "L1" and ctrl_id "3", and the result is "link_id='L1' and ctrl_id=3"
                    // with ctrl_id unquoted as a number.
                    String[] words = cboCtrlList.Text.Split(' ');
                    String[] ids = words[0].Split('-');
                    String link_id = ids[0];
                    String ctrl_id = ids[1];
                    return "link_id='" + link_id.Replace("'", "''") + "' and ctrl_id=" + ctrl_id;
                }
            }
            // An empty string stands for no filter; callers pass it to GetEntryRec unchanged.
            return String.Empty;
        }
        /// <summary>
        /// 写内容到文件
        /// </summary>
        /// <param name="filepath">文件路径</param>
        /// <param name="rec">记录对象实体</param>
        private void WriteRecordTofile(String filepath, EntryRecord rec)
        {
            String str = string.Empty;
            // Each line starts with the time of the export, not of the record; the record time
            // comes last as yyyyMMddHHmmss.
            str += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:");
            // PadLeft only widens: when no field exceeds its width the line is
            // 20+22+10+3+10+3+3+14 = 85 characters, e.g. ctrl_id 5 gives "005" and card_no 12345
            // gives "0000012345"; longer values shift later fields right.
            str += rec.emp_no.PadLeft(22, ' ');
            str += rec.link_id.PadLeft(10, ' ');
            str += rec.ctrl_id.ToString().PadLeft(3, '0');
            str += rec.card_no.ToString().PadLeft(10, '0');
            str += rec.entry_status.ToString().PadLeft(3, '0');
            str += rec.reader_mark.ToString().PadLeft(3, '0');
            str += rec.entry_time.ToString("yyyyMMddHHmmss");
            // The file is opened for appending and closed for every record, so lines accumulate
            // after the emptying done in Export_Txt.
            StreamWriter sw = System.IO.File.AppendText(filepath);
            sw.WriteLine(str);
            sw.Flush();
            sw.Close(); 
        }

        public virtual void ExportDataToFile()
        {
            if (gridViewEntryrec == null) return;
            //类型
            string filter = "Microsoft Excel 2007 Files|*.xlsx "
                         + "| Microsoft Excel Files|*.xls "
                         + "| RTF Files|*.rtf "
                         + "| MHT Files|*.mht "
                         + "| Text Files|*.txt";
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = VELVATEC.lib.tools.LangLoader.LoadString("M165");
                sfd.Filter = filter;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string FilePath = sfd.FileName.Trim();
                    //获取保存成的类型
                    System.Windows.Forms.Cursor cur = System.Windows.Forms.Cursor.Current;
                    // The extension after the last '.' is matched in any case, so "XLS" exports as
                    // "xls"; a name with no dot exports nothing. "htm" is checked but is not offered
                    // by the dialog filter.
                    string extension = FilePath.Substring(FilePath.LastIndexOf(".") + 1).ToLower();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;                
                    // Every format other than txt exports the grid as it is shown, so it holds
                    // what Query_Click last bound, with the display text from the shared editor;
                    // txt goes through Export_Txt, which queries the database again.
                    if (extension == "rtf") gridViewEntryrec.ExportToRtf(FilePath);
                    if (extension == "mht") gridViewEntryrec.ExportToMht(FilePath);
                    if (extension == "htm") gridViewEntryrec.ExportToHtml(FilePath);
                    if (extension == "txt") Export_Txt(FilePath);
                    if (extension == "xls") gridViewEntryrec.ExportToXls(FilePath);
                    if (extension == "xlsx") gridViewEntryrec.ExportToXlsx(FilePath);
                    System.Windows.Forms.Cursor.Current = cur;
                }
            }
        }
        /// <summary>
        /// 导出明细记录到txt文件
        /// </summary>
        private void Export_Txt(String FilePath)
        {
            // These conditions are built the same way as in Query_Click from the current options,
            // so a text export can differ from what the grid shows if the options changed after
            // the last query.
            string SortOrder = cboSortorder.SelectedIndex == 0 ? "Asc" : "Desc";
            string SortField = cboSortStyle.SelectedIndex == 0 ? "entry_dt" : "emp_no";
            string Condition = GetQueryCondition();
            string RangeCondition = String.Empty;
            if (chkShowWithRange.Checked)
            {
                string StartTime = dtStartDate.Value.ToString("yyyy-MM-dd") + " " +
                                   dtStartTime.Value.ToString("HH:mm:ss");
                string EndTime = dtEndDate.Value.ToString("yyyy-MM-dd") + " " +
                                 dtEndTime.Value.ToString("HH:mm:ss");
                // Each end joins a date picker's yyyy-MM-dd with its time picker's HH:mm:ss and is
                // wrapped in '#' characters.
                RangeCondition = "entry_dt between #" + StartTime + "# and #" + EndTime + "#";
            }
            // Disabling before the database call keeps the toolbar and option groups locked until
            // the file is written.
            SetItemStatus(false); //禁止使用
            DataSet ds = Global.db.GetEntryRec(SortOrder,
                                                      SortField,
                                                      Condition,
                                                      RangeCondition);
            int icount = ds.Tables[0].Rows.Count;
            if (icount > 0)
            {
                // Creating and closing the writer creates or empties the file so the appends that
                // follow start from nothing; with zero rows the file is left untouched and no
                // message is shown.
                StreamWriter sw = System.IO.File.CreateText(FilePath);
                sw.Close();
                progNow.Value = 0;
                progNow.Step = 1;
                // Maximum equals the row count and Step is 1, so the bar is full after the last
                // record.
                progNow.Maximum = icount;
                labStatus.Text = VELVATEC.lib.tools.LangLoader.LoadString("M110");
              
                for (int i = 0; i < icount; i++)
                {
                    progNow.PerformStep();
                    // DoEvents lets the bar and status label repaint during the loop, while the
                    // disabled buttons keep a second query or export from starting.
                    Application.DoEvents();

                    string   link_id     = ds.Tables[0].Rows[i]["link_id"].ToString();
                    int      ctrl_id     = Convert.ToInt32(ds.Tables[0].Rows[i]["ctrl_id"].ToString());
                    uint     card_no     = Convert.ToUInt32(ds.Tables[0].Rows[i]["card_no"].ToString());
                    DateTime entry_dt    = Convert.ToDateTime(ds.Tables[0].Rows[i]["entry_dt"]);
                    // reader is needed here, which is why this method runs its own query:
                    // Query_Click drops that column before binding.
                    int      reader      = Convert.ToInt32(ds.Tables[0].Rows[i]["reader"].ToString());
                    int      io_status   = Convert.ToInt32(ds.Tables[0].Rows[i]["io_status"].ToString());
                    string   emp_no      = ds.Tables[0].Rows[i]["emp_no"].ToString();
                 
                    EntryRecord entrec   = new EntryRecord();
                    entrec.link_id = link_id;
                    entrec.ctrl_id = ctrl_id;
                    entrec.card_no = card_no;
                    entrec.entry_status = io_status;
                    entrec.reader_mark = reader;
                    entrec.entry_time = entry_dt;
                    entrec.emp_no = emp_no;
                    WriteRecordTofile(FilePath, entrec);               
                }
            }
            SetItemStatus(true);
        }

        private void Export_Click(object sender, System.EventArgs e)
        {
            ExportDataToFile();
        }
        /// <summary>
        /// 查找
        /// </summary>
        private void Query_Click(object sender, EventArgs e)
        {
            string SortOrder = cboSortorder.SelectedIndex == 0 ? "Asc" : "Desc";
            string SortField = cboSortStyle.SelectedIndex == 0 ? "entry_dt" : "emp_no";
            string Condition = GetQueryCondition();
            string RangeCondition = String.Empty;
            if (chkShowWithRange.Checked)
            {
                string StartTime = dtStartDate.Value.ToString("yyyy-MM-dd") + " " +
                                   dtStartTime.Value.ToString("HH:mm:ss");
                string EndTime = dtEndDate.Value.ToString("yyyy-MM-dd") + " " +
                                 dtEndTime.Value.ToString("HH:mm:ss");
                RangeCondition = "entry_dt between #" + StartTime + "# and #" + EndTime + "#";
            }
            SetItemStatus(false); //禁止使用
            DataSet ds = Global.db.GetEntryRec(  SortOrder,  
                                                      SortField,
                                                      Condition,
                                                      RangeCondition);
            // Removing reader keeps it out of the grid and out of the grid-based exports.
            ds.Tables[0].Columns.Remove("reader");
            int icount = ds.Tables[0].Rows.Count;
            // With no rows the M140 message is shown and the previous grid contents stay.
            if (icount == 0)
            {
                Global.ShowInfo(this,VELVATEC.lib.tools.LangLoader.LoadString("M140"));
            }
            else
            {
                // Sorting and filters left from the previous result are cleared on every column
                // before the new table is bound.
                foreach (GridColumn col in gridViewEntryrec.Columns)
                {
                    col.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                    col.ClearFilter();                        
                }
                gridEntryrec.DataSource = ds.Tables[0];
            }
            SetItemStatus(true);
        }


        private void gridViewEntryrec_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            DataRow row = null;
            string link_id = "";          
            // This handler runs for each cell the grid formats, so each link_id and ctrl_id cell
            // performs a lookup through Global.db.
            switch (e.Column.FieldName)
            {
                case "link_id":
                    row = gridViewEntryrec.GetDataRow(e.RowHandle);
                    if (row == null) break;     // not a data row, e.g. the column's filter list
                    link_id = row["link_id"].ToString();
                    // The text becomes "id [desc]" only when the link exists and has a nonempty
                    // description; otherwise the grid's default text stays.
                    CommLink link = Global.db.GetLink(link_id);                   
                    if (link != null)
                    {
                        if (link.link_desc != "")
                        {
                            e.DisplayText = link_id + " [" + link.link_desc + "]";
                        }
                    }
                    break;
                case "ctrl_id":
                    row = gridViewEntryrec.GetDataRow(e.RowHandle);
                    if (row == null) break;     // not a data row, e.g. the column's filter list
                    link_id = row["link_id"].ToString();
                    int ctrl_id = Convert.ToInt32(e.Value);
                    // A controller is looked up by the row's link_id together with its ctrl_id, so
                    // the same ctrl_id can show different descriptions on different links.
                    Controller ctrl = Global.db.GetCtrller(link_id, ctrl_id);
                    if (ctrl != null)
                    {
                        if (ctrl.ctrl_desc != "")
                        {
                            e.DisplayText = ctrl_id.ToString() + " [" + ctrl.ctrl_desc + "]";
                        }
                    }
                    break;
                case "io_status":
                    // The value is padded to three digits to form a resource key, e.g. 1 gives
                    // "I001".
                    e.DisplayText = VELVATEC.lib.tools.LangLoader.LoadString("I" + Convert.ToString(e.Value).PadLeft(3,'0'));
                    break;
            }
        }

        public virtual void PrintData(String printPageHeaderText = "")
        {
            // The print form is shown without a modal loop, so this returns at once; it receives
            // the grid itself and this form's Name.
            PrintGridForm frmPrint = new PrintGridForm();                  
            frmPrint.SetPrintGrid(gridEntryrec,
                                 this.Name,
                                 printPageHeaderText);
            frmPrint.Show(); 
        }
        private void toolPrint_Click(object sender, EventArgs e)
        {
            // The M153 string supplies the printed page header.
            PrintData(VELVATEC.lib.tools.LangLoader.LoadString("M153"));//"查询明记录");
        }
      
    }
}
