/*
 * Defines an A4 DevExpress report of alarm records. The page header holds the company name, title,
 * query condition, entry date range and print time. Each detail row shows occurrence time, link
 * ID, panel ID, description and status. The report footer counts the rows. Each data label's Tag
 * names a field, optionally followed by a display format.
 */
namespace VELVATEC
{
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.UI;
    using VELVATEC.lib.tools;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;

    public class rptAlarmRecordReport : XtraReport
    {
        private DetailBand entryRecordDetail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRLabel labPrintDateTime;
        private XRPageInfo xrPageInfo1;
        private XRLabel labTitle;
        private XRLabel labCompName;
        private PageHeaderBand PageHeader;
        private XRLabel labEntryDateRange;
        private XRLabel labAttnDate;
        private XRLabel fldPanel_id;
        private XRLabel fldOccurAt;
        private PageFooterBand PageFooter;
        private XRLabel labPage;
        private XRPageInfo xrPageInfo2;
        private XRLabel xrLabel8;
        private XRLabel labQueryCondition;
        private XRLabel labCondition;
        private ReportFooterBand ReportFooter;
        private XRLabel labReportCount;
        private XRLabel xrLabel2;
        private XRLabel fldEntryStatus;
        private XRLabel labAlarmDate;
        private XRLabel labAlarmStatus;
        private XRLabel labPanel_id;
        private XRLabel labOccurAt;
        private XRLabel xrLabel3;
        private XRLabel xrLabel1;
        private IContainer components = null;

        public rptAlarmRecordReport()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Turns the status cell's printed text into a lookup key. For example, a value of "3"
        /// becomes "chkAlarmStatus3", and the text returned by LangLoader.LoadString replaces it.
        /// </summary>
        private void fldEntryStatus_BeforePrint(object sender, PrintEventArgs e)
        {
            XRLabel label = (XRLabel) sender;
            label.Text = "chkAlarmStatus" + label.Text;
            label.Text = LangLoader.LoadString(label.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            XRSummary summary = new XRSummary();
            XRSummary summary2 = new XRSummary();
            this.entryRecordDetail = new DetailBand();
            this.xrLabel3 = new XRLabel();
            this.fldEntryStatus = new XRLabel();
            this.fldOccurAt = new XRLabel();
            this.fldPanel_id = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.labEntryDateRange = new XRLabel();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.labCompName = new XRLabel();
            this.labTitle = new XRLabel();
            this.xrPageInfo1 = new XRPageInfo();
            this.labPrintDateTime = new XRLabel();
            this.PageHeader = new PageHeaderBand();
            this.xrLabel1 = new XRLabel();
            this.labAlarmDate = new XRLabel();
            this.labAlarmStatus = new XRLabel();
            this.labPanel_id = new XRLabel();
            this.labOccurAt = new XRLabel();
            this.labQueryCondition = new XRLabel();
            this.labCondition = new XRLabel();
            this.labAttnDate = new XRLabel();
            this.PageFooter = new PageFooterBand();
            this.labPage = new XRLabel();
            this.xrPageInfo2 = new XRPageInfo();
            this.ReportFooter = new ReportFooterBand();
            this.xrLabel2 = new XRLabel();
            this.labReportCount = new XRLabel();
            ((ISupportInitialize) this).BeginInit();
            XRControl[] controls = new XRControl[] { this.xrLabel3, this.fldEntryStatus, this.fldOccurAt, this.fldPanel_id, this.xrLabel8 };
            this.entryRecordDetail.Controls.AddRange(controls);
            this.entryRecordDetail.HeightF = 26.04167f;
            this.entryRecordDetail.KeepTogether = true;
            this.entryRecordDetail.KeepTogetherWithDetailReports = true;
            this.entryRecordDetail.Name = "entryRecordDetail";
            this.entryRecordDetail.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            GroupField[] items = new GroupField[] { new GroupField("", XRColumnSortOrder.Ascending), new GroupField("", XRColumnSortOrder.Ascending), new GroupField("", XRColumnSortOrder.Ascending), new GroupField("", XRColumnSortOrder.Ascending), new GroupField("", XRColumnSortOrder.Ascending), new GroupField("", XRColumnSortOrder.Ascending), new GroupField("", XRColumnSortOrder.Ascending), new GroupField("", XRColumnSortOrder.Ascending) };
            this.entryRecordDetail.SortFields.AddRange(items);
            this.entryRecordDetail.TextAlignment = TextAlignment.TopLeft;
            this.xrLabel3.AnchorVertical = VerticalAnchorStyles.Both;
            this.xrLabel3.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrLabel3.CanGrow = false;
            this.xrLabel3.Font = new Font("Microsoft Sans Serif", 9f);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(144.7502f, 0f);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel3.SizeF = new SizeF(134.3746f, 26.04166f);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Tag = "link_id";
            this.xrLabel3.Text = "fldLink_id";
            this.xrLabel3.TextAlignment = TextAlignment.MiddleCenter;
            this.fldEntryStatus.AnchorVertical = VerticalAnchorStyles.Both;
            this.fldEntryStatus.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.fldEntryStatus.CanGrow = false;
            this.fldEntryStatus.Font = new Font("Microsoft Sans Serif", 9f);
            this.fldEntryStatus.LocationFloat = new DevExpress.Utils.PointFloat(573.9161f, 0f);
            this.fldEntryStatus.Multiline = true;
            this.fldEntryStatus.Name = "fldEntryStatus";
            this.fldEntryStatus.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.fldEntryStatus.SizeF = new SizeF(206.3754f, 26.04166f);
            this.fldEntryStatus.StylePriority.UseBorders = false;
            this.fldEntryStatus.StylePriority.UseFont = false;
            this.fldEntryStatus.StylePriority.UseTextAlignment = false;
            this.fldEntryStatus.Tag = "event_code";
            this.fldEntryStatus.TextAlignment = TextAlignment.MiddleLeft;
            this.fldEntryStatus.BeforePrint += new PrintEventHandler(this.fldEntryStatus_BeforePrint);
            this.fldOccurAt.Borders = BorderSide.Left | BorderSide.Bottom;
            this.fldOccurAt.Font = new Font("Microsoft Sans Serif", 9f);
            this.fldOccurAt.LocationFloat = new DevExpress.Utils.PointFloat(354.1249f, 0f);
            this.fldOccurAt.Multiline = true;
            this.fldOccurAt.Name = "fldOccurAt";
            this.fldOccurAt.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.fldOccurAt.SizeF = new SizeF(219.7912f, 26.04166f);
            this.fldOccurAt.StylePriority.UseBorders = false;
            this.fldOccurAt.StylePriority.UseFont = false;
            this.fldOccurAt.StylePriority.UseTextAlignment = false;
            this.fldOccurAt.Tag = "Ctrl_desc";
            this.fldOccurAt.Text = "fldOccurAt";
            this.fldOccurAt.TextAlignment = TextAlignment.MiddleLeft;
            this.fldPanel_id.AnchorVertical = VerticalAnchorStyles.Both;
            this.fldPanel_id.Borders = BorderSide.Left | BorderSide.Bottom;
            this.fldPanel_id.CanGrow = false;
            this.fldPanel_id.Font = new Font("Microsoft Sans Serif", 9f);
            this.fldPanel_id.LocationFloat = new DevExpress.Utils.PointFloat(279.1247f, 0f);
            this.fldPanel_id.Name = "fldPanel_id";
            this.fldPanel_id.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.fldPanel_id.SizeF = new SizeF(74.99983f, 26.04166f);
            this.fldPanel_id.StylePriority.UseBorders = false;
            this.fldPanel_id.StylePriority.UseFont = false;
            this.fldPanel_id.StylePriority.UseTextAlignment = false;
            this.fldPanel_id.Tag = "Ctrl_id";
            this.fldPanel_id.Text = "fldCtrl_id";
            this.fldPanel_id.TextAlignment = TextAlignment.MiddleCenter;
            this.xrLabel8.AnchorVertical = VerticalAnchorStyles.Both;
            this.xrLabel8.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrLabel8.CanGrow = false;
            this.xrLabel8.Font = new Font("Microsoft Sans Serif", 9f);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(0.0004688899f, 0f);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel8.SizeF = new SizeF(144.7497f, 26.04166f);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Tag = "occur_time,{0:yyyy-MM-dd HH:mm:ss}";
            this.xrLabel8.Text = "fldoccur_time";
            this.xrLabel8.TextAlignment = TextAlignment.MiddleCenter;
            this.labEntryDateRange.Borders = BorderSide.None;
            this.labEntryDateRange.CanGrow = false;
            this.labEntryDateRange.Font = new Font("Microsoft Sans Serif", 9f);
            this.labEntryDateRange.LocationFloat = new DevExpress.Utils.PointFloat(144.7503f, 91.66673f);
            this.labEntryDateRange.Name = "labEntryDateRange";
            this.labEntryDateRange.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labEntryDateRange.SizeF = new SizeF(304.1662f, 20.83333f);
            this.labEntryDateRange.StylePriority.UseBorders = false;
            this.labEntryDateRange.StylePriority.UseFont = false;
            this.labEntryDateRange.StylePriority.UseTextAlignment = false;
            this.labEntryDateRange.Text = "labEntryDateRange";
            this.labEntryDateRange.TextAlignment = TextAlignment.MiddleLeft;
            this.TopMargin.HeightF = 62f;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            this.BottomMargin.HeightF = 41f;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            this.labCompName.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold);
            this.labCompName.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            this.labCompName.Name = "labCompName";
            this.labCompName.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labCompName.SizeF = new SizeF(783f, 34.375f);
            this.labCompName.StylePriority.UseFont = false;
            this.labCompName.StylePriority.UseTextAlignment = false;
            this.labCompName.Text = "labCompName";
            this.labCompName.TextAlignment = TextAlignment.MiddleCenter;
            this.labTitle.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold);
            this.labTitle.LocationFloat = new DevExpress.Utils.PointFloat(0f, 34.375f);
            this.labTitle.Name = "labTitle";
            this.labTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labTitle.SizeF = new SizeF(783f, 26.04167f);
            this.labTitle.StylePriority.UseFont = false;
            this.labTitle.StylePriority.UseTextAlignment = false;
            this.labTitle.Text = "labTitle";
            this.labTitle.TextAlignment = TextAlignment.MiddleCenter;
            this.xrPageInfo1.Font = new Font("Microsoft Sans Serif", 9f);
            this.xrPageInfo1.Format = "{0:yyyy-MM-dd HH:mm:ss}";
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(655.2917f, 112.5001f);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.xrPageInfo1.PageInfo = PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new SizeF(125f, 20.83334f);
            this.xrPageInfo1.StartPageNumber = 0;
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = TextAlignment.MiddleLeft;
            this.labPrintDateTime.CanGrow = false;
            this.labPrintDateTime.Font = new Font("Microsoft Sans Serif", 9f);
            this.labPrintDateTime.LocationFloat = new DevExpress.Utils.PointFloat(573.9163f, 112.5001f);
            this.labPrintDateTime.Name = "labPrintDateTime";
            this.labPrintDateTime.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labPrintDateTime.SizeF = new SizeF(81.37543f, 20.83333f);
            this.labPrintDateTime.StylePriority.UseFont = false;
            this.labPrintDateTime.StylePriority.UseTextAlignment = false;
            this.labPrintDateTime.Text = "labPrintDateTime";
            this.labPrintDateTime.TextAlignment = TextAlignment.MiddleCenter;
            controls = new XRControl[] { this.xrLabel1, this.labAlarmDate, this.labAlarmStatus, this.labPanel_id, this.labOccurAt, this.labQueryCondition, this.labCondition, this.labCompName, this.labTitle, this.xrPageInfo1, this.labPrintDateTime, this.labAttnDate, this.labEntryDateRange };
            this.PageHeader.Controls.AddRange(controls);
            this.PageHeader.HeightF = 169.1667f;
            this.PageHeader.Name = "PageHeader";
            this.xrLabel1.Borders = BorderSide.Left | BorderSide.Top | BorderSide.Bottom;
            this.xrLabel1.Font = new Font("Microsoft Sans Serif", 9f);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(144.7503f, 133.75f);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel1.SizeF = new SizeF(134.3746f, 35.41667f);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Link ID";
            this.xrLabel1.TextAlignment = TextAlignment.MiddleCenter;
            this.labAlarmDate.Borders = BorderSide.Left | BorderSide.Top | BorderSide.Bottom;
            this.labAlarmDate.Font = new Font("Microsoft Sans Serif", 9f);
            this.labAlarmDate.LocationFloat = new DevExpress.Utils.PointFloat(0f, 133.75f);
            this.labAlarmDate.Name = "labAlarmDate";
            this.labAlarmDate.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labAlarmDate.SizeF = new SizeF(144.7499f, 35.41667f);
            this.labAlarmDate.StylePriority.UseBorders = false;
            this.labAlarmDate.StylePriority.UseFont = false;
            this.labAlarmDate.StylePriority.UseTextAlignment = false;
            this.labAlarmDate.Text = "Time";
            this.labAlarmDate.TextAlignment = TextAlignment.MiddleCenter;
            this.labAlarmStatus.Borders = BorderSide.All;
            this.labAlarmStatus.Font = new Font("Microsoft Sans Serif", 9f);
            this.labAlarmStatus.LocationFloat = new DevExpress.Utils.PointFloat(573.9163f, 133.75f);
            this.labAlarmStatus.Name = "labAlarmStatus";
            this.labAlarmStatus.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labAlarmStatus.SizeF = new SizeF(206.3755f, 35.41667f);
            this.labAlarmStatus.StylePriority.UseBorders = false;
            this.labAlarmStatus.StylePriority.UseFont = false;
            this.labAlarmStatus.StylePriority.UseTextAlignment = false;
            this.labAlarmStatus.Text = "labAlarmStatus";
            this.labAlarmStatus.TextAlignment = TextAlignment.MiddleCenter;
            this.labPanel_id.Borders = BorderSide.Left | BorderSide.Top | BorderSide.Bottom;
            this.labPanel_id.Font = new Font("Microsoft Sans Serif", 9f);
            this.labPanel_id.LocationFloat = new DevExpress.Utils.PointFloat(279.1247f, 133.75f);
            this.labPanel_id.Name = "labPanel_id";
            this.labPanel_id.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labPanel_id.SizeF = new SizeF(74.99983f, 35.41667f);
            this.labPanel_id.StylePriority.UseBorders = false;
            this.labPanel_id.StylePriority.UseFont = false;
            this.labPanel_id.StylePriority.UseTextAlignment = false;
            this.labPanel_id.Text = "Panel ID";
            this.labPanel_id.TextAlignment = TextAlignment.MiddleCenter;
            this.labOccurAt.Borders = BorderSide.Left | BorderSide.Top | BorderSide.Bottom;
            this.labOccurAt.Font = new Font("Microsoft Sans Serif", 9f);
            this.labOccurAt.LocationFloat = new DevExpress.Utils.PointFloat(354.1245f, 133.75f);
            this.labOccurAt.Name = "labOccurAt";
            this.labOccurAt.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labOccurAt.SizeF = new SizeF(219.7917f, 35.41667f);
            this.labOccurAt.StylePriority.UseBorders = false;
            this.labOccurAt.StylePriority.UseFont = false;
            this.labOccurAt.StylePriority.UseTextAlignment = false;
            this.labOccurAt.Text = "Occur at";
            this.labOccurAt.TextAlignment = TextAlignment.MiddleCenter;
            this.labQueryCondition.Borders = BorderSide.None;
            this.labQueryCondition.CanGrow = false;
            this.labQueryCondition.Font = new Font("Microsoft Sans Serif", 9f);
            this.labQueryCondition.LocationFloat = new DevExpress.Utils.PointFloat(144.7503f, 112.5001f);
            this.labQueryCondition.Name = "labQueryCondition";
            this.labQueryCondition.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labQueryCondition.SizeF = new SizeF(304.1664f, 20.83334f);
            this.labQueryCondition.StylePriority.UseBorders = false;
            this.labQueryCondition.StylePriority.UseFont = false;
            this.labQueryCondition.StylePriority.UseTextAlignment = false;
            this.labQueryCondition.Text = "labCondition";
            this.labQueryCondition.TextAlignment = TextAlignment.MiddleLeft;
            this.labCondition.Borders = BorderSide.None;
            this.labCondition.Font = new Font("Microsoft Sans Serif", 9f);
            this.labCondition.LocationFloat = new DevExpress.Utils.PointFloat(0.0004212061f, 112.5f);
            this.labCondition.Name = "labCondition";
            this.labCondition.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labCondition.SizeF = new SizeF(144.7494f, 20.83334f);
            this.labCondition.StylePriority.UseBorders = false;
            this.labCondition.StylePriority.UseFont = false;
            this.labCondition.StylePriority.UseTextAlignment = false;
            this.labCondition.Text = "Condition";
            this.labCondition.TextAlignment = TextAlignment.MiddleLeft;
            this.labAttnDate.Borders = BorderSide.None;
            this.labAttnDate.Font = new Font("Microsoft Sans Serif", 9f);
            this.labAttnDate.LocationFloat = new DevExpress.Utils.PointFloat(0.0003576279f, 91.6667f);
            this.labAttnDate.Name = "labAttnDate";
            this.labAttnDate.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labAttnDate.SizeF = new SizeF(144.7495f, 20.83334f);
            this.labAttnDate.StylePriority.UseBorders = false;
            this.labAttnDate.StylePriority.UseFont = false;
            this.labAttnDate.StylePriority.UseTextAlignment = false;
            this.labAttnDate.Text = "Entry date range";
            this.labAttnDate.TextAlignment = TextAlignment.MiddleLeft;
            controls = new XRControl[] { this.labPage, this.xrPageInfo2 };
            this.PageFooter.Controls.AddRange(controls);
            this.PageFooter.HeightF = 46.875f;
            this.PageFooter.Name = "PageFooter";
            this.labPage.Font = new Font("Microsoft Sans Serif", 9f);
            this.labPage.LocationFloat = new DevExpress.Utils.PointFloat(354.1249f, 16.04166f);
            this.labPage.Name = "labPage";
            this.labPage.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labPage.SizeF = new SizeF(44.79169f, 20.83333f);
            this.labPage.StylePriority.UseFont = false;
            this.labPage.StylePriority.UseTextAlignment = false;
            this.labPage.Text = "labPage";
            this.labPage.TextAlignment = TextAlignment.BottomRight;
            this.xrPageInfo2.Font = new Font("Microsoft Sans Serif", 9f);
            this.xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(398.9166f, 16.04166f);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new PaddingInfo(3, 3, 0, 0, 100f);
            this.xrPageInfo2.SizeF = new SizeF(49.99991f, 20.83334f);
            this.xrPageInfo2.StylePriority.UseFont = false;
            this.xrPageInfo2.StylePriority.UsePadding = false;
            this.xrPageInfo2.StylePriority.UseTextAlignment = false;
            this.xrPageInfo2.TextAlignment = TextAlignment.BottomLeft;
            controls = new XRControl[] { this.xrLabel2, this.labReportCount };
            this.ReportFooter.Controls.AddRange(controls);
            this.ReportFooter.HeightF = 33.33333f;
            this.ReportFooter.Name = "ReportFooter";
            this.xrLabel2.AnchorVertical = VerticalAnchorStyles.Both;
            this.xrLabel2.Borders = BorderSide.None;
            this.xrLabel2.CanGrow = false;
            this.xrLabel2.Font = new Font("Microsoft Sans Serif", 9f);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(144.7502f, 3.958321f);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel2.SizeF = new SizeF(74.99965f, 25.41666f);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            summary.Func = SummaryFunc.Count;
            summary.Running = SummaryRunning.Report;
            this.xrLabel2.Summary = summary;
            this.xrLabel2.Tag = "Emp_no";
            this.xrLabel2.Text = "labCount";
            this.xrLabel2.TextAlignment = TextAlignment.MiddleLeft;
            this.labReportCount.AnchorVertical = VerticalAnchorStyles.Both;
            this.labReportCount.Borders = BorderSide.None;
            this.labReportCount.CanGrow = false;
            this.labReportCount.Font = new Font("Microsoft Sans Serif", 9f);
            this.labReportCount.LocationFloat = new DevExpress.Utils.PointFloat(0.0001192093f, 3.958321f);
            this.labReportCount.Name = "labReportCount";
            this.labReportCount.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labReportCount.SizeF = new SizeF(144.7497f, 25.41666f);
            this.labReportCount.StylePriority.UseBorders = false;
            this.labReportCount.StylePriority.UseFont = false;
            this.labReportCount.StylePriority.UseTextAlignment = false;
            summary2.Func = SummaryFunc.Count;
            this.labReportCount.Summary = summary2;
            this.labReportCount.Text = "labReportCount";
            this.labReportCount.TextAlignment = TextAlignment.MiddleCenter;
            Band[] bands = new Band[] { this.entryRecordDetail, this.TopMargin, this.BottomMargin, this.PageHeader, this.PageFooter, this.ReportFooter };
            this.Bands.AddRange(bands);
            this.Margins = new Margins(22, 22, 62, 41);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = PaperKind.A4;
            this.Version = "11.2";
            ((ISupportInitialize) this).EndInit();
        }

        /// <summary>
        /// Replaces the date range label's placeholder text. The label sits in the page header, so
        /// the value repeats on every page.
        /// </summary>
        public void SetEntryDateRange(string dateRange)
        {
            this.labEntryDateRange.Text = dateRange;
        }
    }
}
