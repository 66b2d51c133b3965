#pragma warning disable 1591

using System;

namespace VELVATEC   {
    public class rptEntryRecordReport : DevExpress.XtraReports.UI.XtraReport   {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public rptEntryRecordReport()
        {
            InitializeComponent();
        }

        private void ToTimeStringFromMinutes(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DevExpress.XtraReports.UI.XRLabel aControl = sender as DevExpress.XtraReports.UI.XRLabel;
            if (aControl.Text != "")
            {
                int aTotalMinutes = Convert.ToInt16(aControl.Text);
                if (aTotalMinutes > 0)
                    aControl.Text = Global.GetTimeStringFromMinutes(aTotalMinutes);
                else
                    aControl.Text = "";
            }
        }

        private void SetDetailControlHeight(DevExpress.XtraReports.UI.DetailBand detailBand)
        {
            DevExpress.XtraReports.UI.XRLabel control;
            foreach (DevExpress.XtraReports.UI.XRControl item in detailBand.Controls)
            {
                control = (DevExpress.XtraReports.UI.XRLabel)item;
                if (control.Height > maxHeight)
                    maxHeight = control.Height;
            }

            foreach (DevExpress.XtraReports.UI.XRControl item in detailBand.Controls)
            {
                control = (DevExpress.XtraReports.UI.XRLabel)item;
                control.HeightF = maxHeight;
            }
        }

        private void SummaryCalculated(object sender, DevExpress.XtraReports.UI.TextFormatEventArgs e)
        {
            e.Text = Global.GetTimeStringFromMinutes(Convert.ToInt16(e.Value));
        }

        private void fldToltalWork_TimeSum_SummaryCalculated(object sender, DevExpress.XtraReports.UI.TextFormatEventArgs e)
        {
            e.Text = Global.GetTimeStringFromMinutes(Convert.ToInt32(e.Value));
        }

        public void SetEntryDateRange(string dateRange)
        {
            labEntryDateRange.Text = dateRange;
        }

        public void SetRecordCondition(string recordType)
        {
            this.recordType = recordType;
        }

        private string recordType = "";

        private void PageHeader_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            labRecord_desc.Text = VELVATEC.lib.tools.LangLoader.LoadString(recordType);
        }

        private void fldIn_out_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (fldIn_out.Text == "1" || fldIn_out.Text == "3")
            {
                fldIn_out.Text = VELVATEC.lib.tools.LangLoader.LoadString("Message.EntryRecord_In");
            }
            else
            {
                fldIn_out.Text = VELVATEC.lib.tools.LangLoader.LoadString("Message.EntryRecord_Out");
            }
        }

        private void fldEntryStatus_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            fldEntryStatus.Text = VELVATEC.lib.tools.LangLoader.LoadString("I00" + fldEntryStatus.Text);
        }

        float maxHeight = 0;

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            this.entryRecordDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.fldEntryStatus = new DevExpress.XtraReports.UI.XRLabel();
            this.fldIn_out = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.fldOccurAt = new DevExpress.XtraReports.UI.XRLabel();
            this.fldPanel_id = new DevExpress.XtraReports.UI.XRLabel();
            this.fldEmp_no = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.labEntryDateRange = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.labCompName = new DevExpress.XtraReports.UI.XRLabel();
            this.labTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.labPrintDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.labCard_id = new DevExpress.XtraReports.UI.XRLabel();
            this.labName = new DevExpress.XtraReports.UI.XRLabel();
            this.labEntryDate = new DevExpress.XtraReports.UI.XRLabel();
            this.labEntryStatus = new DevExpress.XtraReports.UI.XRLabel();
            this.labPanel_id = new DevExpress.XtraReports.UI.XRLabel();
            this.labIn_out = new DevExpress.XtraReports.UI.XRLabel();
            this.labOccurAt = new DevExpress.XtraReports.UI.XRLabel();
            this.labRecord_desc = new DevExpress.XtraReports.UI.XRLabel();
            this.labRecord = new DevExpress.XtraReports.UI.XRLabel();
            this.labQueryCondition = new DevExpress.XtraReports.UI.XRLabel();
            this.labCondition = new DevExpress.XtraReports.UI.XRLabel();
            this.labAttnDate = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.labPage = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.labReportCount = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // entryRecordDetail
            // 
            this.entryRecordDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.fldEntryStatus,
            this.fldIn_out,
            this.xrLabel6,
            this.fldOccurAt,
            this.fldPanel_id,
            this.fldEmp_no,
            this.xrLabel8});
            this.entryRecordDetail.HeightF = 26.04167F;
            this.entryRecordDetail.KeepTogether = true;
            this.entryRecordDetail.KeepTogetherWithDetailReports = true;
            this.entryRecordDetail.Name = "entryRecordDetail";
            this.entryRecordDetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.entryRecordDetail.SortFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.entryRecordDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // fldEntryStatus
            // 
            this.fldEntryStatus.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)(((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom) 
            | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.fldEntryStatus.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.fldEntryStatus.CanGrow = false;
            this.fldEntryStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldEntryStatus.LocationFloat = new DevExpress.Utils.PointFloat(874.4164F, 0F);
            this.fldEntryStatus.Multiline = true;
            this.fldEntryStatus.Name = "fldEntryStatus";
            this.fldEntryStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fldEntryStatus.SizeF = new System.Drawing.SizeF(214.5836F, 26.04166F);
            this.fldEntryStatus.StylePriority.UseBorders = false;
            this.fldEntryStatus.StylePriority.UseFont = false;
            this.fldEntryStatus.StylePriority.UseTextAlignment = false;
            this.fldEntryStatus.Tag = "IO_status";
            this.fldEntryStatus.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.fldEntryStatus.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.fldEntryStatus_BeforePrint);
            // 
            // fldIn_out
            // 
            this.fldIn_out.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)(((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom) 
            | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.fldIn_out.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.fldIn_out.CanGrow = false;
            this.fldIn_out.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldIn_out.LocationFloat = new DevExpress.Utils.PointFloat(817.1245F, 0F);
            this.fldIn_out.Name = "fldIn_out";
            this.fldIn_out.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fldIn_out.SizeF = new System.Drawing.SizeF(57.29193F, 26.04166F);
            this.fldIn_out.StylePriority.UseBorders = false;
            this.fldIn_out.StylePriority.UseFont = false;
            this.fldIn_out.StylePriority.UseTextAlignment = false;
            this.fldIn_out.Tag = "Reader_id";
            this.fldIn_out.Text = "In / out";
            this.fldIn_out.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.fldIn_out.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.fldIn_out_BeforePrint);
            // 
            // xrLabel6
            // 
            this.xrLabel6.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)(((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom) 
            | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.xrLabel6.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel6.CanGrow = false;
            this.xrLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(134.375F, 26.04166F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Tag = "Card_no";
            this.xrLabel6.Text = "01234567890123456789";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // fldOccurAt
            // 
            this.fldOccurAt.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.fldOccurAt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldOccurAt.LocationFloat = new DevExpress.Utils.PointFloat(586.9166F, 0F);
            this.fldOccurAt.Multiline = true;
            this.fldOccurAt.Name = "fldOccurAt";
            this.fldOccurAt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fldOccurAt.SizeF = new System.Drawing.SizeF(230.2079F, 26.04166F);
            this.fldOccurAt.StylePriority.UseBorders = false;
            this.fldOccurAt.StylePriority.UseFont = false;
            this.fldOccurAt.StylePriority.UseTextAlignment = false;
            this.fldOccurAt.Tag = "ctrl_desc";
            this.fldOccurAt.Text = "fldOccurAt";
            this.fldOccurAt.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // fldPanel_id
            // 
            this.fldPanel_id.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)(((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom) 
            | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.fldPanel_id.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.fldPanel_id.CanGrow = false;
            this.fldPanel_id.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldPanel_id.LocationFloat = new DevExpress.Utils.PointFloat(482.7499F, 0F);
            this.fldPanel_id.Name = "fldPanel_id";
            this.fldPanel_id.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fldPanel_id.SizeF = new System.Drawing.SizeF(104.1666F, 26.04166F);
            this.fldPanel_id.StylePriority.UseBorders = false;
            this.fldPanel_id.StylePriority.UseFont = false;
            this.fldPanel_id.StylePriority.UseTextAlignment = false;
            this.fldPanel_id.Tag = "ctrl_id";
            this.fldPanel_id.Text = "fldPanel_id";
            this.fldPanel_id.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // fldEmp_no
            // 
            this.fldEmp_no.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)(((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom) 
            | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.fldEmp_no.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.fldEmp_no.CanGrow = false;
            this.fldEmp_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldEmp_no.LocationFloat = new DevExpress.Utils.PointFloat(134.3749F, 0F);
            this.fldEmp_no.Name = "fldEmp_no";
            this.fldEmp_no.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fldEmp_no.SizeF = new System.Drawing.SizeF(191.4161F, 26.04166F);
            this.fldEmp_no.StylePriority.UseBorders = false;
            this.fldEmp_no.StylePriority.UseFont = false;
            this.fldEmp_no.StylePriority.UseTextAlignment = false;
            this.fldEmp_no.Tag = "Emp_no";
            this.fldEmp_no.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel8
            // 
            this.xrLabel8.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)(((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom) 
            | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.xrLabel8.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel8.CanGrow = false;
            this.xrLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(325.791F, 0F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(156.959F, 26.04166F);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Tag = "Entry_dt,{0:yyyy-MM-dd HH:mm:ss}";
            this.xrLabel8.Text = "fldDate";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labEntryDateRange
            // 
            this.labEntryDateRange.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labEntryDateRange.CanGrow = false;
            this.labEntryDateRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labEntryDateRange.LocationFloat = new DevExpress.Utils.PointFloat(134.3749F, 91.66673F);
            this.labEntryDateRange.Name = "labEntryDateRange";
            this.labEntryDateRange.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labEntryDateRange.SizeF = new System.Drawing.SizeF(348.3751F, 20.83333F);
            this.labEntryDateRange.StylePriority.UseBorders = false;
            this.labEntryDateRange.StylePriority.UseFont = false;
            this.labEntryDateRange.StylePriority.UseTextAlignment = false;
            this.labEntryDateRange.Text = "labEntryDateRange";
            this.labEntryDateRange.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 62F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 41F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // labCompName
            // 
            this.labCompName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.labCompName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.labCompName.Name = "labCompName";
            this.labCompName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labCompName.SizeF = new System.Drawing.SizeF(1089F, 34.375F);
            this.labCompName.StylePriority.UseFont = false;
            this.labCompName.StylePriority.UseTextAlignment = false;
            this.labCompName.Text = "labCompName";
            this.labCompName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labTitle
            // 
            this.labTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.labTitle.LocationFloat = new DevExpress.Utils.PointFloat(6.357829E-05F, 34.375F);
            this.labTitle.Name = "labTitle";
            this.labTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labTitle.SizeF = new System.Drawing.SizeF(1089F, 26.04167F);
            this.labTitle.StylePriority.UseFont = false;
            this.labTitle.StylePriority.UseTextAlignment = false;
            this.labTitle.Text = "labTitle";
            this.labTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrPageInfo1.Format = "{0:yyyy-MM-dd HH:mm:ss}";
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(962.9581F, 133.75F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(126.0419F, 20.83334F);
            this.xrPageInfo1.StartPageNumber = 0;
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labPrintDateTime
            // 
            this.labPrintDateTime.CanGrow = false;
            this.labPrintDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labPrintDateTime.LocationFloat = new DevExpress.Utils.PointFloat(874.416F, 133.75F);
            this.labPrintDateTime.Name = "labPrintDateTime";
            this.labPrintDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labPrintDateTime.SizeF = new System.Drawing.SizeF(88.54199F, 20.83333F);
            this.labPrintDateTime.StylePriority.UseFont = false;
            this.labPrintDateTime.StylePriority.UseTextAlignment = false;
            this.labPrintDateTime.Text = "labPrintDateTime";
            this.labPrintDateTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.labCard_id,
            this.labName,
            this.labEntryDate,
            this.labEntryStatus,
            this.labPanel_id,
            this.labIn_out,
            this.labOccurAt,
            this.labRecord_desc,
            this.labRecord,
            this.labQueryCondition,
            this.labCondition,
            this.labCompName,
            this.labTitle,
            this.xrPageInfo1,
            this.labPrintDateTime,
            this.labAttnDate,
            this.labEntryDateRange});
            this.PageHeader.HeightF = 190F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.PageHeader_BeforePrint);
            // 
            // labCard_id
            // 
            this.labCard_id.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labCard_id.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labCard_id.LocationFloat = new DevExpress.Utils.PointFloat(0.0003258387F, 154.5833F);
            this.labCard_id.Name = "labCard_id";
            this.labCard_id.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labCard_id.SizeF = new System.Drawing.SizeF(134.375F, 35.41667F);
            this.labCard_id.StylePriority.UseBorders = false;
            this.labCard_id.StylePriority.UseFont = false;
            this.labCard_id.StylePriority.UseTextAlignment = false;
            this.labCard_id.Text = "labCard_id";
            this.labCard_id.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labName
            // 
            this.labName.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labName.LocationFloat = new DevExpress.Utils.PointFloat(134.3753F, 154.5833F);
            this.labName.Name = "labName";
            this.labName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labName.SizeF = new System.Drawing.SizeF(191.4157F, 35.41667F);
            this.labName.StylePriority.UseBorders = false;
            this.labName.StylePriority.UseFont = false;
            this.labName.StylePriority.UseTextAlignment = false;
            this.labName.Text = "labName";
            this.labName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labEntryDate
            // 
            this.labEntryDate.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labEntryDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labEntryDate.LocationFloat = new DevExpress.Utils.PointFloat(325.791F, 154.5833F);
            this.labEntryDate.Name = "labEntryDate";
            this.labEntryDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labEntryDate.SizeF = new System.Drawing.SizeF(156.9589F, 35.41667F);
            this.labEntryDate.StylePriority.UseBorders = false;
            this.labEntryDate.StylePriority.UseFont = false;
            this.labEntryDate.StylePriority.UseTextAlignment = false;
            this.labEntryDate.Text = "Time";
            this.labEntryDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labEntryStatus
            // 
            this.labEntryStatus.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labEntryStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labEntryStatus.LocationFloat = new DevExpress.Utils.PointFloat(874.416F, 154.5833F);
            this.labEntryStatus.Name = "labEntryStatus";
            this.labEntryStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labEntryStatus.SizeF = new System.Drawing.SizeF(214.584F, 35.41667F);
            this.labEntryStatus.StylePriority.UseBorders = false;
            this.labEntryStatus.StylePriority.UseFont = false;
            this.labEntryStatus.StylePriority.UseTextAlignment = false;
            this.labEntryStatus.Text = "Entry status";
            this.labEntryStatus.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labPanel_id
            // 
            this.labPanel_id.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labPanel_id.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labPanel_id.LocationFloat = new DevExpress.Utils.PointFloat(482.7499F, 154.5833F);
            this.labPanel_id.Name = "labPanel_id";
            this.labPanel_id.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labPanel_id.SizeF = new System.Drawing.SizeF(104.1665F, 35.41667F);
            this.labPanel_id.StylePriority.UseBorders = false;
            this.labPanel_id.StylePriority.UseFont = false;
            this.labPanel_id.StylePriority.UseTextAlignment = false;
            this.labPanel_id.Text = "Panel ID";
            this.labPanel_id.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labIn_out
            // 
            this.labIn_out.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.labIn_out.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labIn_out.LocationFloat = new DevExpress.Utils.PointFloat(817.1245F, 154.5833F);
            this.labIn_out.Name = "labIn_out";
            this.labIn_out.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labIn_out.SizeF = new System.Drawing.SizeF(57.29163F, 35.41667F);
            this.labIn_out.StylePriority.UseBorders = false;
            this.labIn_out.StylePriority.UseFont = false;
            this.labIn_out.StylePriority.UseTextAlignment = false;
            this.labIn_out.Text = "In / out";
            this.labIn_out.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labOccurAt
            // 
            this.labOccurAt.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labOccurAt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labOccurAt.LocationFloat = new DevExpress.Utils.PointFloat(586.9164F, 154.5833F);
            this.labOccurAt.Name = "labOccurAt";
            this.labOccurAt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labOccurAt.SizeF = new System.Drawing.SizeF(230.208F, 35.41667F);
            this.labOccurAt.StylePriority.UseBorders = false;
            this.labOccurAt.StylePriority.UseFont = false;
            this.labOccurAt.StylePriority.UseTextAlignment = false;
            this.labOccurAt.Text = "Occur at";
            this.labOccurAt.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labRecord_desc
            // 
            this.labRecord_desc.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labRecord_desc.CanGrow = false;
            this.labRecord_desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labRecord_desc.LocationFloat = new DevExpress.Utils.PointFloat(134.3749F, 133.3334F);
            this.labRecord_desc.Name = "labRecord_desc";
            this.labRecord_desc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labRecord_desc.SizeF = new System.Drawing.SizeF(348.3751F, 20.83333F);
            this.labRecord_desc.StylePriority.UseBorders = false;
            this.labRecord_desc.StylePriority.UseFont = false;
            this.labRecord_desc.StylePriority.UseTextAlignment = false;
            this.labRecord_desc.Text = "The 1st and the last record ";
            this.labRecord_desc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labRecord
            // 
            this.labRecord.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labRecord.LocationFloat = new DevExpress.Utils.PointFloat(0.0003258387F, 133.3334F);
            this.labRecord.Name = "labRecord";
            this.labRecord.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labRecord.SizeF = new System.Drawing.SizeF(134.3748F, 20.83334F);
            this.labRecord.StylePriority.UseBorders = false;
            this.labRecord.StylePriority.UseFont = false;
            this.labRecord.StylePriority.UseTextAlignment = false;
            this.labRecord.Text = "Record";
            this.labRecord.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labQueryCondition
            // 
            this.labQueryCondition.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labQueryCondition.CanGrow = false;
            this.labQueryCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labQueryCondition.LocationFloat = new DevExpress.Utils.PointFloat(134.375F, 112.5001F);
            this.labQueryCondition.Name = "labQueryCondition";
            this.labQueryCondition.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labQueryCondition.SizeF = new System.Drawing.SizeF(348.3749F, 20.83334F);
            this.labQueryCondition.StylePriority.UseBorders = false;
            this.labQueryCondition.StylePriority.UseFont = false;
            this.labQueryCondition.StylePriority.UseTextAlignment = false;
            this.labQueryCondition.Text = "labCondition";
            this.labQueryCondition.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labCondition
            // 
            this.labCondition.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labCondition.LocationFloat = new DevExpress.Utils.PointFloat(0.0002543131F, 112.5F);
            this.labCondition.Name = "labCondition";
            this.labCondition.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labCondition.SizeF = new System.Drawing.SizeF(134.3747F, 20.83334F);
            this.labCondition.StylePriority.UseBorders = false;
            this.labCondition.StylePriority.UseFont = false;
            this.labCondition.StylePriority.UseTextAlignment = false;
            this.labCondition.Text = "Condition";
            this.labCondition.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labAttnDate
            // 
            this.labAttnDate.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labAttnDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labAttnDate.LocationFloat = new DevExpress.Utils.PointFloat(0.0001907349F, 91.6667F);
            this.labAttnDate.Name = "labAttnDate";
            this.labAttnDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labAttnDate.SizeF = new System.Drawing.SizeF(134.3748F, 20.83334F);
            this.labAttnDate.StylePriority.UseBorders = false;
            this.labAttnDate.StylePriority.UseFont = false;
            this.labAttnDate.StylePriority.UseTextAlignment = false;
            this.labAttnDate.Text = "Entry date range";
            this.labAttnDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.labPage,
            this.xrPageInfo2});
            this.PageFooter.HeightF = 46.875F;
            this.PageFooter.Name = "PageFooter";
            // 
            // labPage
            // 
            this.labPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labPage.LocationFloat = new DevExpress.Utils.PointFloat(482.7499F, 10.00001F);
            this.labPage.Name = "labPage";
            this.labPage.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labPage.SizeF = new System.Drawing.SizeF(56.25003F, 20.83333F);
            this.labPage.StylePriority.UseFont = false;
            this.labPage.StylePriority.UseTextAlignment = false;
            this.labPage.Text = "labPage";
            this.labPage.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(538.9999F, 10.00001F);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 100F);
            this.xrPageInfo2.SizeF = new System.Drawing.SizeF(47.91656F, 20.83334F);
            this.xrPageInfo2.StylePriority.UseFont = false;
            this.xrPageInfo2.StylePriority.UsePadding = false;
            this.xrPageInfo2.StylePriority.UseTextAlignment = false;
            this.xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel2,
            this.xrLabel12,
            this.labReportCount});
            this.ReportFooter.HeightF = 33.33333F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xrLabel2
            // 
            this.xrLabel2.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)(((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom) 
            | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.xrLabel2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel2.CanGrow = false;
            this.xrLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(134.375F, 3.958321F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(88.54189F, 25.41666F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            xrSummary2.Func = DevExpress.XtraReports.UI.SummaryFunc.Count;
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.xrLabel2.Summary = xrSummary2;
            this.xrLabel2.Tag = "Emp_no";
            this.xrLabel2.Text = "labCount";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel12
            // 
            this.xrLabel12.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(222.9166F, 3.958321F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(866.0834F, 25.41666F);
            this.xrLabel12.StylePriority.UseBorders = false;
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.StylePriority.UseTextAlignment = false;
            this.xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labReportCount
            // 
            this.labReportCount.AnchorVertical = ((DevExpress.XtraReports.UI.VerticalAnchorStyles)(((DevExpress.XtraReports.UI.VerticalAnchorStyles.Top | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom) 
            | DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom)));
            this.labReportCount.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labReportCount.CanGrow = false;
            this.labReportCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labReportCount.LocationFloat = new DevExpress.Utils.PointFloat(0.0001220703F, 3.958334F);
            this.labReportCount.Name = "labReportCount";
            this.labReportCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labReportCount.SizeF = new System.Drawing.SizeF(134.375F, 25.41666F);
            this.labReportCount.StylePriority.UseBorders = false;
            this.labReportCount.StylePriority.UseFont = false;
            this.labReportCount.StylePriority.UseTextAlignment = false;
            xrSummary1.Func = DevExpress.XtraReports.UI.SummaryFunc.Count;
            this.labReportCount.Summary = xrSummary1;
            this.labReportCount.Text = "labReportCount";
            this.labReportCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // rptEntryRecordReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.entryRecordDetail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.PageFooter,
            this.ReportFooter});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(39, 41, 62, 41);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "11.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand entryRecordDetail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;

        private DevExpress.XtraReports.UI.XRLabel labPrintDateTime;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;

        private DevExpress.XtraReports.UI.XRLabel labTitle;
        private DevExpress.XtraReports.UI.XRLabel labCompName;
        private DevExpress.XtraReports.UI.XRLabel fldEmp_no;

        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel labEntryDateRange;
        private DevExpress.XtraReports.UI.XRLabel labAttnDate;
        private DevExpress.XtraReports.UI.XRLabel fldPanel_id;
        private DevExpress.XtraReports.UI.XRLabel fldOccurAt;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel labPage;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel labRecord_desc;
        private DevExpress.XtraReports.UI.XRLabel labRecord;
        private DevExpress.XtraReports.UI.XRLabel labQueryCondition;
        private DevExpress.XtraReports.UI.XRLabel labCondition;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel labReportCount;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel fldEntryStatus;
        private DevExpress.XtraReports.UI.XRLabel fldIn_out;
        private DevExpress.XtraReports.UI.XRLabel labCard_id;
        private DevExpress.XtraReports.UI.XRLabel labName;
        private DevExpress.XtraReports.UI.XRLabel labEntryDate;
        private DevExpress.XtraReports.UI.XRLabel labEntryStatus;
        private DevExpress.XtraReports.UI.XRLabel labPanel_id;
        private DevExpress.XtraReports.UI.XRLabel labIn_out;
        private DevExpress.XtraReports.UI.XRLabel labOccurAt;
    }
}

#pragma warning restore 1591
