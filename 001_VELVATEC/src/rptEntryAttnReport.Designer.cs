namespace VELVATEC
{
    partial class rptEntryAttnReport
    {
        private System.ComponentModel.IContainer components = null;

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
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            this.entryRecordDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.fldBookOff = new DevExpress.XtraReports.UI.XRLabel();
            this.fldBookon = new DevExpress.XtraReports.UI.XRLabel();
            this.fldOT_hrs = new DevExpress.XtraReports.UI.XRLabel();
            this.fldEmp_no = new DevExpress.XtraReports.UI.XRLabel();
            this.labEntryDateRange = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.labCompName = new DevExpress.XtraReports.UI.XRLabel();
            this.labTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.labPrintDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.labRecord_desc = new DevExpress.XtraReports.UI.XRLabel();
            this.labRecord = new DevExpress.XtraReports.UI.XRLabel();
            this.labQueryCondition = new DevExpress.XtraReports.UI.XRLabel();
            this.labCondition = new DevExpress.XtraReports.UI.XRLabel();
            this.labAttnDate = new DevExpress.XtraReports.UI.XRLabel();
            this.labEntryDate = new DevExpress.XtraReports.UI.XRLabel();
            this.labCard_id = new DevExpress.XtraReports.UI.XRLabel();
            this.labName = new DevExpress.XtraReports.UI.XRLabel();
            this.labWorkingTime = new DevExpress.XtraReports.UI.XRLabel();
            this.labBookoff = new DevExpress.XtraReports.UI.XRLabel();
            this.labBookon = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.labPage = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.groupStaffID = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.fldWork_hrsSum = new DevExpress.XtraReports.UI.XRLabel();
            this.labWorkTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.labCount = new DevExpress.XtraReports.UI.XRLabel();
            this.labGroupCount = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // entryRecordDetail
            // 
            this.entryRecordDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel8,
            this.xrLabel6,
            this.fldBookOff,
            this.fldBookon,
            this.fldOT_hrs,
            this.fldEmp_no});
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
            // xrLabel8
            // 
            this.xrLabel8.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel8.CanGrow = false;
            this.xrLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(350.1668F, 0F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(94.79169F, 25.41667F);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Tag = "Attn_dt,{0:yyyy-MM-dd}";
            this.xrLabel8.Text = "fldDate";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(134.375F, 25.41666F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Tag = "Card_no";
            this.xrLabel6.Text = "01234567890123456789";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // fldBookOff
            // 
            this.fldBookOff.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.fldBookOff.CanGrow = false;
            this.fldBookOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldBookOff.LocationFloat = new DevExpress.Utils.PointFloat(564.7501F, 0F);
            this.fldBookOff.Name = "fldBookOff";
            this.fldBookOff.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fldBookOff.SizeF = new System.Drawing.SizeF(115.625F, 25.41667F);
            this.fldBookOff.StylePriority.UseBorders = false;
            this.fldBookOff.StylePriority.UseFont = false;
            this.fldBookOff.StylePriority.UseTextAlignment = false;
            this.fldBookOff.Tag = "maxEntry_dt,{0:HH:mm}";
            this.fldBookOff.Text = "fldBookOff";
            this.fldBookOff.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // fldBookon
            // 
            this.fldBookon.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.fldBookon.CanGrow = false;
            this.fldBookon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldBookon.LocationFloat = new DevExpress.Utils.PointFloat(444.9584F, 0F);
            this.fldBookon.Name = "fldBookon";
            this.fldBookon.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fldBookon.SizeF = new System.Drawing.SizeF(119.7916F, 25.41667F);
            this.fldBookon.StylePriority.UseBorders = false;
            this.fldBookon.StylePriority.UseFont = false;
            this.fldBookon.StylePriority.UseTextAlignment = false;
            this.fldBookon.Tag = "minEntry_dt,{0:HH:mm}";
            this.fldBookon.Text = "fldBookon";
            this.fldBookon.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // fldOT_hrs
            // 
            this.fldOT_hrs.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.fldOT_hrs.CanGrow = false;
            this.fldOT_hrs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldOT_hrs.LocationFloat = new DevExpress.Utils.PointFloat(680.375F, 0F);
            this.fldOT_hrs.Name = "fldOT_hrs";
            this.fldOT_hrs.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fldOT_hrs.SizeF = new System.Drawing.SizeF(90.625F, 25.41667F);
            this.fldOT_hrs.StylePriority.UseBorders = false;
            this.fldOT_hrs.StylePriority.UseFont = false;
            this.fldOT_hrs.StylePriority.UseTextAlignment = false;
            this.fldOT_hrs.Tag = "Work_time";
            this.fldOT_hrs.Text = "Working time";
            this.fldOT_hrs.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.fldOT_hrs.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ToTimeStringFromMinutes);
            // 
            // fldEmp_no
            // 
            this.fldEmp_no.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.fldEmp_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldEmp_no.LocationFloat = new DevExpress.Utils.PointFloat(134.3749F, 0F);
            this.fldEmp_no.Name = "fldEmp_no";
            this.fldEmp_no.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fldEmp_no.SizeF = new System.Drawing.SizeF(215.7918F, 25.41666F);
            this.fldEmp_no.StylePriority.UseBorders = false;
            this.fldEmp_no.StylePriority.UseFont = false;
            this.fldEmp_no.StylePriority.UseTextAlignment = false;
            this.fldEmp_no.Tag = "Emp_no";
            this.fldEmp_no.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labEntryDateRange
            // 
            this.labEntryDateRange.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labEntryDateRange.CanGrow = false;
            this.labEntryDateRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labEntryDateRange.LocationFloat = new DevExpress.Utils.PointFloat(134.3749F, 91.66673F);
            this.labEntryDateRange.Name = "labEntryDateRange";
            this.labEntryDateRange.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labEntryDateRange.SizeF = new System.Drawing.SizeF(310.5835F, 20.83333F);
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
            this.labCompName.SizeF = new System.Drawing.SizeF(770.9998F, 34.375F);
            this.labCompName.StylePriority.UseFont = false;
            this.labCompName.StylePriority.UseTextAlignment = false;
            this.labCompName.Text = "labCompName";
            this.labCompName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labTitle
            // 
            this.labTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.labTitle.LocationFloat = new DevExpress.Utils.PointFloat(5.960464E-05F, 34.375F);
            this.labTitle.Name = "labTitle";
            this.labTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labTitle.SizeF = new System.Drawing.SizeF(770.9998F, 26.04167F);
            this.labTitle.StylePriority.UseFont = false;
            this.labTitle.StylePriority.UseTextAlignment = false;
            this.labTitle.Text = "labTitle";
            this.labTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrPageInfo1.Format = "{0:yyyy-MM-dd HH:mm:ss}";
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(645.9998F, 133.3334F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(125F, 20.83334F);
            this.xrPageInfo1.StartPageNumber = 0;
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labPrintDateTime
            // 
            this.labPrintDateTime.CanGrow = false;
            this.labPrintDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labPrintDateTime.LocationFloat = new DevExpress.Utils.PointFloat(564.7498F, 133.3334F);
            this.labPrintDateTime.Name = "labPrintDateTime";
            this.labPrintDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labPrintDateTime.SizeF = new System.Drawing.SizeF(81.25F, 20.83333F);
            this.labPrintDateTime.StylePriority.UseFont = false;
            this.labPrintDateTime.StylePriority.UseTextAlignment = false;
            this.labPrintDateTime.Text = "labPrintDateTime";
            this.labPrintDateTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.labRecord_desc,
            this.labRecord,
            this.labQueryCondition,
            this.labCondition,
            this.labCompName,
            this.labTitle,
            this.xrPageInfo1,
            this.labPrintDateTime,
            this.labAttnDate,
            this.labEntryDateRange,
            this.labCard_id,
            this.labName,
            this.labEntryDate,
            this.labBookoff,
            this.labWorkingTime,
            this.labBookon});
            this.PageHeader.HeightF = 201.4584F;
            this.PageHeader.Name = "PageHeader";
            // 
            // labRecord_desc
            // 
            this.labRecord_desc.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labRecord_desc.CanGrow = false;
            this.labRecord_desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labRecord_desc.LocationFloat = new DevExpress.Utils.PointFloat(134.3749F, 133.3334F);
            this.labRecord_desc.Name = "labRecord_desc";
            this.labRecord_desc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labRecord_desc.SizeF = new System.Drawing.SizeF(310.5835F, 20.83333F);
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
            this.labQueryCondition.SizeF = new System.Drawing.SizeF(310.5834F, 20.83334F);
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
            // labEntryDate
            // 
            this.labEntryDate.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labEntryDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labEntryDate.LocationFloat = new DevExpress.Utils.PointFloat(350.1667F, 166.0417F);
            this.labEntryDate.Name = "labEntryDate";
            this.labEntryDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labEntryDate.SizeF = new System.Drawing.SizeF(94.79163F, 35.41667F);
            this.labEntryDate.StylePriority.UseBorders = false;
            this.labEntryDate.StylePriority.UseFont = false;
            this.labEntryDate.StylePriority.UseTextAlignment = false;
            this.labEntryDate.Text = "Date";
            this.labEntryDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labCard_id
            // 
            this.labCard_id.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labCard_id.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labCard_id.LocationFloat = new DevExpress.Utils.PointFloat(0F, 166.0417F);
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
            this.labName.LocationFloat = new DevExpress.Utils.PointFloat(134.3749F, 166.0417F);
            this.labName.Name = "labName";
            this.labName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labName.SizeF = new System.Drawing.SizeF(215.7918F, 35.41667F);
            this.labName.StylePriority.UseBorders = false;
            this.labName.StylePriority.UseFont = false;
            this.labName.StylePriority.UseTextAlignment = false;
            this.labName.Text = "labName";
            this.labName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labWorkingTime
            // 
            this.labWorkingTime.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.labWorkingTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labWorkingTime.LocationFloat = new DevExpress.Utils.PointFloat(680.375F, 166.0417F);
            this.labWorkingTime.Name = "labWorkingTime";
            this.labWorkingTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labWorkingTime.SizeF = new System.Drawing.SizeF(90.625F, 35.41667F);
            this.labWorkingTime.StylePriority.UseBorders = false;
            this.labWorkingTime.StylePriority.UseFont = false;
            this.labWorkingTime.StylePriority.UseTextAlignment = false;
            this.labWorkingTime.Text = "Working time";
            this.labWorkingTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labBookoff
            // 
            this.labBookoff.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labBookoff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labBookoff.LocationFloat = new DevExpress.Utils.PointFloat(564.75F, 166.0417F);
            this.labBookoff.Name = "labBookoff";
            this.labBookoff.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labBookoff.SizeF = new System.Drawing.SizeF(115.625F, 35.41667F);
            this.labBookoff.StylePriority.UseBorders = false;
            this.labBookoff.StylePriority.UseFont = false;
            this.labBookoff.StylePriority.UseTextAlignment = false;
            this.labBookoff.Text = "Last access time";
            this.labBookoff.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labBookon
            // 
            this.labBookon.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labBookon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labBookon.LocationFloat = new DevExpress.Utils.PointFloat(444.9585F, 166.0417F);
            this.labBookon.Name = "labBookon";
            this.labBookon.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labBookon.SizeF = new System.Drawing.SizeF(119.7915F, 35.41667F);
            this.labBookon.StylePriority.UseBorders = false;
            this.labBookon.StylePriority.UseFont = false;
            this.labBookon.StylePriority.UseTextAlignment = false;
            this.labBookon.Text = "First access time";
            this.labBookon.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.labPage,
            this.xrPageInfo2});
            this.PageFooter.HeightF = 38.54167F;
            this.PageFooter.Name = "PageFooter";
            // 
            // labPage
            // 
            this.labPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labPage.LocationFloat = new DevExpress.Utils.PointFloat(350.1667F, 0F);
            this.labPage.Name = "labPage";
            this.labPage.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labPage.SizeF = new System.Drawing.SizeF(46.87521F, 20.83333F);
            this.labPage.StylePriority.UseFont = false;
            this.labPage.StylePriority.UseTextAlignment = false;
            this.labPage.Text = "labPage";
            this.labPage.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(397.0419F, 0F);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 100F);
            this.xrPageInfo2.SizeF = new System.Drawing.SizeF(47.9166F, 20.83333F);
            this.xrPageInfo2.StylePriority.UseFont = false;
            this.xrPageInfo2.StylePriority.UsePadding = false;
            this.xrPageInfo2.StylePriority.UseTextAlignment = false;
            this.xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // groupStaffID
            // 
            this.groupStaffID.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.groupStaffID.HeightF = 0F;
            this.groupStaffID.Name = "groupStaffID";
            this.groupStaffID.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.groupStaffID.RepeatEveryPage = true;
            this.groupStaffID.Tag = "Emp_no";
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.labGroupCount,
            this.labCount,
            this.labWorkTotal,
            this.fldWork_hrsSum});
            this.GroupFooter1.HeightF = 34.375F;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // fldWork_hrsSum
            // 
            this.fldWork_hrsSum.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.fldWork_hrsSum.CanGrow = false;
            this.fldWork_hrsSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldWork_hrsSum.LocationFloat = new DevExpress.Utils.PointFloat(680.3751F, 0F);
            this.fldWork_hrsSum.Name = "fldWork_hrsSum";
            this.fldWork_hrsSum.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.fldWork_hrsSum.SizeF = new System.Drawing.SizeF(90.62476F, 25.41666F);
            this.fldWork_hrsSum.StylePriority.UseBorders = false;
            this.fldWork_hrsSum.StylePriority.UseFont = false;
            this.fldWork_hrsSum.StylePriority.UseTextAlignment = false;
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.fldWork_hrsSum.Summary = xrSummary1;
            this.fldWork_hrsSum.Tag = "Work_time";
            this.fldWork_hrsSum.Text = "fldWork_hrsSum";
            this.fldWork_hrsSum.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.fldWork_hrsSum.SummaryCalculated += new DevExpress.XtraReports.UI.TextFormatEventHandler(this.SummaryCalculated);
            // 
            // labWorkTotal
            // 
            this.labWorkTotal.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labWorkTotal.CanGrow = false;
            this.labWorkTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labWorkTotal.LocationFloat = new DevExpress.Utils.PointFloat(444.9583F, 0F);
            this.labWorkTotal.Name = "labWorkTotal";
            this.labWorkTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labWorkTotal.SizeF = new System.Drawing.SizeF(235.4167F, 25.41666F);
            this.labWorkTotal.StylePriority.UseBorders = false;
            this.labWorkTotal.StylePriority.UseFont = false;
            this.labWorkTotal.StylePriority.UseTextAlignment = false;
            this.labWorkTotal.Text = "Total working time:";
            this.labWorkTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // labCount
            // 
            this.labCount.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labCount.CanGrow = false;
            this.labCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labCount.LocationFloat = new DevExpress.Utils.PointFloat(134.375F, 0F);
            this.labCount.Name = "labCount";
            this.labCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labCount.SizeF = new System.Drawing.SizeF(310.5835F, 25.41666F);
            this.labCount.StylePriority.UseBorders = false;
            this.labCount.StylePriority.UseFont = false;
            this.labCount.StylePriority.UseTextAlignment = false;
            xrSummary2.Func = DevExpress.XtraReports.UI.SummaryFunc.Count;
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.labCount.Summary = xrSummary2;
            this.labCount.Tag = "Emp_no";
            this.labCount.Text = "labCount";
            this.labCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labGroupCount
            // 
            this.labGroupCount.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.labGroupCount.CanGrow = false;
            this.labGroupCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labGroupCount.LocationFloat = new DevExpress.Utils.PointFloat(0.000111262F, 0F);
            this.labGroupCount.Name = "labGroupCount";
            this.labGroupCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labGroupCount.SizeF = new System.Drawing.SizeF(134.375F, 25.41666F);
            this.labGroupCount.StylePriority.UseBorders = false;
            this.labGroupCount.StylePriority.UseFont = false;
            this.labGroupCount.StylePriority.UseTextAlignment = false;
            xrSummary3.Func = DevExpress.XtraReports.UI.SummaryFunc.Count;
            this.labGroupCount.Summary = xrSummary3;
            this.labGroupCount.Text = "labGroupCount";
            this.labGroupCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // rptEntryAttnReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.entryRecordDetail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.PageFooter,
            this.groupStaffID,
            this.GroupFooter1});
            this.Margins = new System.Drawing.Printing.Margins(24, 32, 62, 41);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "11.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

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
        private DevExpress.XtraReports.UI.XRLabel labWorkingTime;
        private DevExpress.XtraReports.UI.XRLabel labBookoff;
        private DevExpress.XtraReports.UI.XRLabel labBookon;
        private DevExpress.XtraReports.UI.XRLabel fldOT_hrs;
        private DevExpress.XtraReports.UI.XRLabel fldBookon;
        private DevExpress.XtraReports.UI.XRLabel fldBookOff;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel labPage;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
        private DevExpress.XtraReports.UI.XRLabel labName;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel labRecord_desc;
        private DevExpress.XtraReports.UI.XRLabel labRecord;
        private DevExpress.XtraReports.UI.XRLabel labQueryCondition;
        private DevExpress.XtraReports.UI.XRLabel labCondition;
        private DevExpress.XtraReports.UI.XRLabel labEntryDate;
        private DevExpress.XtraReports.UI.XRLabel labCard_id;
        private DevExpress.XtraReports.UI.GroupHeaderBand groupStaffID;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel labGroupCount;
        private DevExpress.XtraReports.UI.XRLabel labCount;
        private DevExpress.XtraReports.UI.XRLabel labWorkTotal;
        private DevExpress.XtraReports.UI.XRLabel fldWork_hrsSum;
    }
}
