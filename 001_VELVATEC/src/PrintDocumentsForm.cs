/*
 * Shows DevExpress reports in a ribbon print preview form, prints them, and exports the previewed
 * document to a file. The caller first sets PrintDocumentName and QueryConditionString. It then
 * passes a DataTable together with either a report object or a layout file. The chosen method
 * binds each tagged report control to a table column and fills untagged labels with the query
 * condition, the company name or a language-pack caption. It then hands the report's printing
 * system to the preview control and builds the document, and the ribbon buttons, the export
 * handler and QuickPrint all work on that shared report.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Text;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using tools = VELVATEC.lib.tools;

namespace VELVATEC
{
	/// <summary>
	/// PrintDocumentsForm 的摘要说明。
	/// </summary>
	public class PrintDocumentsForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// The report currently shown. The constructor creates an empty one. The two methods that
		/// take an XtraReport replace it, while the layout-file overload loads into whatever report
		/// this holds at the time.
		/// </summary>
		protected DevExpress.XtraReports.UI.XtraReport fReport;
		#region "属性"
		/// <summary>
		/// Section name for language-pack lookups. It is used for the window title and, in the
		/// report-object overloads, for captions of untagged report controls.
		/// </summary>
		private string printDocumentName;
		/// <summary>
		/// 设置或读取打印时，XtraGrid的名称,主要用于多语言界面设置
		/// </summary>
		public string PrintDocumentName
		{
			get
			{
				return printDocumentName;
			}
			set
			{
				printDocumentName = value;
			}
		}
		/// <summary>
		/// Copied into any report control named "labQueryCondition". Set it before calling a
		/// binding method, because the value is copied once and not refreshed afterwards.
		/// </summary>
		private string queryConditionString;
		/// <summary>
		/// 设置或读取打印时显示的查询条件
		/// </summary>
		public string QueryConditionString
		{
			get
			{
				return queryConditionString;
			}
			set
			{
				queryConditionString = value;
			}
		}
		#endregion
		readonly System.Type[] numericTypes = new System.Type[]{typeof(byte), typeof(decimal), typeof(double), typeof(short), typeof(int),
																typeof(long), typeof(sbyte), typeof(float), typeof(ushort), typeof(uint), typeof(ulong) };

		/// <summary>
		/// The designer attaches this printing system to printView. It is what the preview shows
		/// only until a binding method swaps in the report's own printing system.
		/// </summary>
		private DevExpress.XtraPrinting.PrintingSystem printingSystem;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnPageSize;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnMagins;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnOpenSetting;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnSaveSetting;
		private DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem printPreviewStaticItem1;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnOrientation;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem26;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnPreviousPage;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnNextPage;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnLastPage;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem22;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem23;
		private DevExpress.XtraBars.BarStaticItem barStaticItem2;
		private DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem printPreviewStaticItem2;
		private DevExpress.XtraPrinting.Preview.ZoomTrackBarEditItem zoomTrackBarEditItem1;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup pageGroupNavigation;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnFirstPage;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup pageGroupZoom;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnZoomOut;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnZoomIn;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup pageGroupExport;
		private DevExpress.XtraBars.BarButtonItem btnExportFile;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroupExit;
		private DevExpress.XtraBars.BarButtonItem btnExit;
		private DevExpress.XtraPrinting.Preview.PrintRibbonController printRibbonController;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControlPrint;
		private DevExpress.XtraBars.BarSubItem barSubItem1;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem35;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem36;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem37;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem38;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem39;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem40;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem41;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem42;
		private DevExpress.XtraBars.BarSubItem barSubItem2;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem28;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem29;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem30;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem31;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem32;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem33;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem34;
		private DevExpress.XtraBars.RibbonGalleryBarItem ribbonGallerySkins;
		private DevExpress.XtraBars.BarStaticItem barStaticItem1;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnPrint;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnQuickPrint;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem8;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPage printPreviewRibbonPage1;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup pageGroupDocument;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup pageGroupPrint;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup pageGroupPageSetup;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem1;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem2;
		private DevExpress.XtraEditors.PanelControl panelControlDocument;
		/// <summary>
		/// Preview control driven by printRibbonController. Export and the page-count check read
		/// its current PrintingSystem, so they act on whichever report was bound last.
		/// </summary>
		private DevExpress.XtraPrinting.Control.PrintControl printView;

		/// <summary>
		/// Excel 2007 export layout applied in printView_Load; it defaults to one single file.
		/// </summary>
		private DevExpress.XtraPrinting.XlsxExportMode exportMode = XlsxExportMode.SingleFile;
		private System.ComponentModel.IContainer components = null;
		#region 代码
		public PrintDocumentsForm()
		{
			//
			// 组件设计器支持所必需         
			//
			InitializeComponent();
			// Gives the layout-file overload and QuickPrint a report to work on before any report
			// has been passed in.
			fReport = new DevExpress.XtraReports.UI.XtraReport();
		}

		/// <summary>
		/// 直接从数据表中打印文档
		/// </summary>
		/// <param name="dt"></param>
		public void PrintReportDesignerDocument(System.Data.DataTable dt, DevExpress.XtraReports.UI.XtraReport rpt)
		{
			// Binds the given report to dt with the same rules as the preview overload below, then
			// also prints it. The passed report becomes fReport, so later exports and QuickPrint
			// use it too.
			fReport = rpt;
			foreach (DevExpress.XtraReports.UI.Band band in fReport.Bands)
			{
				// Group bands are matched by type name. A non-empty Tag replaces the field of the
				// first group field, so the band must already have at least one. For example, Tag
				// "CustNo,x" groups by CustNo, and text after the first comma is ignored here.
				if (band.GetType().Name == "GroupHeaderBand")
				{
					// Tag is read through ToString, so the layout needs a Tag object on every band
					// and control. An empty string means the band or control is left as designed.
					if (band.Tag.ToString().Length > 0)
					{
						string[] tagParts = band.Tag.ToString().Split(new char[]{','});
						((DevExpress.XtraReports.UI.GroupHeaderBand) band).GroupFields[0].FieldName = tagParts[0] ;
					}

				}
				foreach (DevExpress.XtraReports.UI.XRControl control in band.Controls)
				{
					if (control.Tag.ToString().Length > 0)
					{
						// Tag format is "column" or "column,format". "OrderNo" binds Text to
						// column OrderNo with an empty format, while "Amount,{0:n2}" binds to
						// Amount with format "{0:n2}". Parts after the second are ignored.
						string[] tagParts = control.Tag.ToString().Split(new char[]{','});
						if(tagParts.Length ==1) control.DataBindings.Add("Text", dt, tagParts[0], "");
						else control.DataBindings.Add("Text", dt, tagParts[0], tagParts[1]);
					}
					else
					 {
						// Untagged controls are filled once, at this point. They get the query
						// text, the company name, or a caption looked up under PrintDocumentName
						// with the key "XtraReports." plus the control name.
						switch (control.Name)
						{
							case "labQueryCondition":
								control.Text = this.QueryConditionString;
								break;
							case "labCompName":
								control.Text = Global.CompanyName;
								break;
							default :
							{
								string caption = VELVATEC.lib.tools.LangLoader.LoadString(PrintDocumentName, "XtraReports." + control.Name);
								// An empty lookup result leaves the designed text in place.
								if (caption != "") control.Text = caption;
							}
							break;
						}
					}
				}
			}
			// Bindings are added before the data source is set. The report's printing system is
			// given to printView before CreateDocument, so the preview displays the document this
			// report builds.
			fReport.DataSource = dt;
			this.printView.PrintingSystem = fReport.PrintingSystem;
			fReport.CreateDocument(true);
			// Printing starts only after CreateDocument has built the pages from dt.
			fReport.Print();
		}
		/// <summary>
		/// 设置文档在打印预览中显示
		/// </summary>
		/// <param name="dt">文档数据</param>
		/// <param name="rpt">文档的报表设计对象</param>
		public void SetPrintReportDesignerDocument(System.Data.DataTable dt, DevExpress.XtraReports.UI.XtraReport rpt)
		{
			// Preview-only form of the method above, with the same tag binding and caption rules.
			// It stops after CreateDocument and leaves printing to the ribbon buttons or
			// QuickPrint.
			fReport = rpt;
			foreach (DevExpress.XtraReports.UI.Band band in fReport.Bands)
			{
				if (band.GetType().Name == "GroupHeaderBand")
				{
					if (band.Tag.ToString().Length > 0)
					{
						string[] tagParts = band.Tag.ToString().Split(new char[]{','});
						((DevExpress.XtraReports.UI.GroupHeaderBand) band).GroupFields[0].FieldName = tagParts[0] ;
					}

				}
				foreach (DevExpress.XtraReports.UI.XRControl control in band.Controls)
				{
					if (control.Tag.ToString().Length > 0)
					{
						string[] tagParts = control.Tag.ToString().Split(new char[]{','});
						if(tagParts.Length ==1) control.DataBindings.Add("Text", dt, tagParts[0], "");
						else control.DataBindings.Add("Text", dt, tagParts[0], tagParts[1]);
					}
					else
					{
						switch (control.Name)
						{
							case "labQueryCondition":
								control.Text = this.QueryConditionString;
								break;
							case "labCompName":
								control.Text = Global.CompanyName;
								break;
							default :
							{
								string caption = VELVATEC.lib.tools.LangLoader.LoadString(PrintDocumentName, "XtraReports." + control.Name);
								if (caption != "") control.Text = caption;
							}
								break;
						}
					}
				}
			}
			fReport.DataSource = dt;
			this.printView.PrintingSystem = fReport.PrintingSystem;
			
			fReport.CreateDocument(true);
		}
		
		/// <summary>
		/// 按布局文件设置文档在打印预览中显示
		/// </summary>
		/// <param name="dt">文档数据</param>
		/// <param name="printDocumentFile">文档的报表设计文件</param>
		public void SetPrintReportDesignerDocument(System.Data.DataTable dt, string printDocumentFile)
		{
			// Loads the layout into the existing fReport rather than into a new report. Unlike the
			// other overloads, "labCompName" is not handled specially here, and captions are
			// looked up by key alone without the PrintDocumentName section.
			fReport.LoadLayout(printDocumentFile);
			foreach (DevExpress.XtraReports.UI.Band band in fReport.Bands)
			{
				if (band.GetType().Name == "GroupHeaderBand")
				{
					if (band.Tag.ToString().Length > 0)
					{
						string[] tagParts = band.Tag.ToString().Split(new char[]{','});
						((DevExpress.XtraReports.UI.GroupHeaderBand) band).GroupFields[0].FieldName = tagParts[0] ;
					}
					
				}
				foreach (DevExpress.XtraReports.UI.XRControl control in band.Controls)
				{
					if (control.Tag.ToString().Length > 0)
					{
						string[] tagParts = control.Tag.ToString().Split(new char[]{','});
						if(tagParts.Length ==1) control.DataBindings.Add("Text", dt, tagParts[0], "");
						else control.DataBindings.Add("Text", dt, tagParts[0], tagParts[1]);
					}
					else
					{
						if (control.Name == "labQueryCondition")
						{
							control.Text = this.QueryConditionString;
						}
						else
						{
							string caption = VELVATEC.lib.tools.LangLoader.LoadString("XtraReports." + control.Name);
							if (caption != "") control.Text = caption;
						}
					}
				}
			}
			fReport.DataSource = dt;
			this.printView.PrintingSystem = fReport.PrintingSystem;
			
			fReport.CreateDocument(true);			
		}

		/// <summary>
		/// Runs on form Load, so PrintDocumentName must be set before the form is shown for the
		/// title lookup to use the right section.
		/// </summary>
		private void PrintForm_Load(object sender, System.EventArgs e)
		{
			ApplyResource();
			// The title comes from the "$this" key in the PrintDocumentName section.
			this.Text = tools.LangLoader.LoadString(PrintDocumentName, this, "$this");
		}

		private void btnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// 导出到文件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnExportFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ExportDataToFile();
		}

		/// <summary>
		/// Virtual so that a derived form can replace the export. Nothing happens when the document
		/// has no pages yet, for example before any binding method has run.
		/// </summary>
		public virtual void ExportDataToFile()
		{
			if (this.printView.PrintingSystem.PageCount == 0)return;
			using (SaveFileDialog sfd = new SaveFileDialog())
			{
				sfd.Title = "导出数据到文件";
				// The extension of the file name entered in the dialog decides the output format,
				// not the filter entry that was selected.
				sfd.Filter = "Microsoft Excel 2007 Files|*.xlsx | Microsoft Excel Files|*.xls | RTF Files|*.rtf | PDF Files|*.pdf | MHT Files|*.mht | Text Files|*.txt";
				if (sfd.ShowDialog() != DialogResult.OK)return ;
				string fileName = sfd.FileName.Trim();
			
				// Saved so that the cursor shown before the export can be restored once the export
				// call returns.
				Cursor currentCursor = Cursor.Current;

				// Takes the text after the last dot in lower case, so "D:\out\Sales.XLSX" gives
				// "xlsx". A name without a dot yields the whole name. When no branch below matches,
				// no file is written.
				string ext = fileName.Substring(fileName.LastIndexOf(".") + 1).ToLower();
				// At most one branch runs, because each one compares ext against a different
				// string.
				Cursor.Current = Cursors.WaitCursor;
				if (ext == "rtf")this.printView.PrintingSystem.ExportToRtf(fileName);
				if (ext == "pdf")this.printView.PrintingSystem.ExportToPdf(fileName);
				if (ext == "mht")this.printView.PrintingSystem.ExportToMht(fileName);
				if (ext == "htm")this.printView.PrintingSystem.ExportToHtml(fileName);
				if (ext == "txt")this.printView.PrintingSystem.ExportToText(fileName);
				if (ext == "xls")this.printView.PrintingSystem.ExportToXls(fileName);
				if (ext == "xlsx")this.printView.PrintingSystem.ExportToXlsx(fileName);
				Cursor.Current = currentCursor;
			}
		}

		/// <summary>
		/// The value is only read in printView_Load, so it takes effect only when this is called
		/// before the preview control loads.
		/// </summary>
		public void SetXlsxExportMode(XlsxExportMode exportMode)
		{
			this.exportMode = exportMode;
		}
		
		/// <summary>
		/// 采用语言包设置动态语言
		/// </summary>
		public void ApplyResource()
		{
			// Applies the general form resources first. The lines below then override the ribbon
			// texts with strings looked up under the "PrintGridForm" section, regardless of
			// PrintDocumentName.
			tools.LangLoader.ApplyResource(this);
			
			this.pageGroupDocument.Text = tools.LangLoader.LoadString("PrintGridForm", this, "pageGroupDocument");
			this.btnOpenSetting.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnOpenSetting");
			this.btnSaveSetting.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnSaveSetting");
			this.pageGroupPrint.Text = tools.LangLoader.LoadString("PrintGridForm", this, "pageGroupPrint");
			this.btnPrint.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnPrint");
			this.btnQuickPrint.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnQuickPrint");
			this.pageGroupPageSetup.Text = tools.LangLoader.LoadString("PrintGridForm", this, "pageGroupPageSetup");
			this.btnMagins.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnMagins");
			this.btnOrientation.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnOrientation");
			this.btnPageSize.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnPageSize");
			this.pageGroupNavigation.Text = tools.LangLoader.LoadString("PrintGridForm", this, "pageGroupNavigation");
			this.btnFirstPage.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnFirstPage");
			this.btnNextPage.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnNextPage");
			this.btnPreviousPage.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnPreviousPage");
			this.btnLastPage.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnLastPage");
			this.pageGroupZoom.Text = tools.LangLoader.LoadString("PrintGridForm", this, "pageGroupZoom");
			this.btnZoomIn.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnZoomIn");
			this.btnZoomOut.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnZoomOut");
			this.pageGroupExport.Text = tools.LangLoader.LoadString("PrintGridForm", this, "pageGroupExport");
			this.btnExportFile.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnExportFile");
			this.pageGroupExit.Text = tools.LangLoader.LoadString("PrintGridForm", this, "pageGroupExit");
			this.btnExit.Caption = tools.LangLoader.LoadString("PrintGridForm", this, "btnExit");
		}

		/// <summary>
		/// Runs when the preview control loads. The options are written to the printing system that
		/// printView holds at that moment.
		/// </summary>
		private void printView_Load(object sender, System.EventArgs e)
		{			
			// Value mode exports cells with their underlying values instead of their display text,
			// for both XLS and XLSX.
			printView.PrintingSystem.ExportOptions.Xls.TextExportMode = TextExportMode.Value;
			printView.PrintingSystem.ExportOptions.Xlsx.TextExportMode = TextExportMode.Value;
			// Only in page-by-page mode is the sheet name set to "Page:". Other modes keep the
			// default sheet name.
			if (this.exportMode == XlsxExportMode.SingleFilePageByPage) printView.PrintingSystem.ExportOptions.Xlsx.SheetName = "Page:";
			printView.PrintingSystem.ExportOptions.Xlsx.ExportMode = exportMode;
		}

		/// <summary>
		/// Prints fReport through a new ReportPrintTool instead of through printView. That tool's
		/// preview window opens first, then the PrintDirect command prints the document without
		/// showing the print dialog.
		/// </summary>
		public void QuickPrint()
		{
			DevExpress.XtraReports.UI.ReportPrintTool pt = new DevExpress.XtraReports.UI.ReportPrintTool(fReport);
			PrintingSystemBase ps = pt.PrintingSystem;
			pt.ShowPreview();
			//List of available commands can be accessed from the DevExpress.XtraPrinting.PrintingSystemCommand enumeration.
			ps.ExecCommand(PrintingSystemCommand.PrintDirect);
		}
		#endregion

		#region "清理工作"
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the printing system and ribbon controller created in
			// InitializeComponent, so disposing it releases them together with the form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region "VS.net自动生产的代码"
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintDocumentsForm));
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
			this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
			this.btnPageSize = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.btnMagins = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.btnOpenSetting = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.btnSaveSetting = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewStaticItem1 = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
			this.btnOrientation = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem26 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.btnPreviousPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.btnNextPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.btnLastPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem22 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem23 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
			this.printPreviewStaticItem2 = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
			this.zoomTrackBarEditItem1 = new DevExpress.XtraPrinting.Preview.ZoomTrackBarEditItem();
			this.pageGroupNavigation = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
			this.btnFirstPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.pageGroupZoom = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
			this.btnZoomOut = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.btnZoomIn = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.pageGroupExport = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
			this.btnExportFile = new DevExpress.XtraBars.BarButtonItem();
			this.pageGroupExit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.btnExit = new DevExpress.XtraBars.BarButtonItem();
			this.printRibbonController = new DevExpress.XtraPrinting.Preview.PrintRibbonController(this.components);
			this.printView = new DevExpress.XtraPrinting.Control.PrintControl();
			this.ribbonControlPrint = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.printPreviewBarItem35 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem36 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem37 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem38 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem39 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem40 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem41 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem42 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
			this.printPreviewBarItem28 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem29 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem30 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem31 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem32 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem33 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem34 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.ribbonGallerySkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
			this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
			this.btnPrint = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.btnQuickPrint = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem8 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.printPreviewRibbonPage1 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPage();
			this.pageGroupDocument = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
			this.pageGroupPrint = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
			this.pageGroupPageSetup = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
			this.printPreviewBarItem1 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.printPreviewBarItem2 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
			this.panelControlDocument = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.printingSystem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printRibbonController)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControlPrint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlDocument)).BeginInit();
			this.SuspendLayout();
			// 
			// printingSystem
			// 
			this.printingSystem.ExportOptions.Xls.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Value;
			this.printingSystem.ExportOptions.Xlsx.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Value;
			// 
			// btnPageSize
			// 
			this.btnPageSize.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnPageSize.Caption = "Size";
			this.btnPageSize.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PaperSize;
			this.btnPageSize.Enabled = false;
			this.btnPageSize.Id = 25;
			this.btnPageSize.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPageSize.LargeGlyph")));
			this.btnPageSize.Name = "btnPageSize";
			// 
			// btnMagins
			// 
			this.btnMagins.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnMagins.Caption = "Margins";
			this.btnMagins.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PageMargins;
			this.btnMagins.Enabled = false;
			this.btnMagins.Id = 26;
			this.btnMagins.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnMagins.LargeGlyph")));
			this.btnMagins.Name = "btnMagins";
			// 
			// btnOpenSetting
			// 
			this.btnOpenSetting.Caption = "Open";
			this.btnOpenSetting.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Open;
			this.btnOpenSetting.Id = 27;
			this.btnOpenSetting.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnOpenSetting.LargeGlyph")));
			this.btnOpenSetting.Name = "btnOpenSetting";
			// 
			// btnSaveSetting
			// 
			this.btnSaveSetting.Caption = "Save";
			this.btnSaveSetting.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Save;
			this.btnSaveSetting.Enabled = false;
			this.btnSaveSetting.Id = 28;
			this.btnSaveSetting.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSaveSetting.LargeGlyph")));
			this.btnSaveSetting.Name = "btnSaveSetting";
			// 
			// printPreviewStaticItem1
			// 
			this.printPreviewStaticItem1.Caption = "Nothing";
			this.printPreviewStaticItem1.Id = 28;
			this.printPreviewStaticItem1.LeftIndent = 1;
			this.printPreviewStaticItem1.Name = "printPreviewStaticItem1";
			this.printPreviewStaticItem1.RightIndent = 1;
			this.printPreviewStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
			this.printPreviewStaticItem1.Type = "PageOfPages";
			// 
			// btnOrientation
			// 
			this.btnOrientation.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnOrientation.Caption = "Orientation";
			this.btnOrientation.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PageOrientation;
			this.btnOrientation.Enabled = false;
			this.btnOrientation.Id = 24;
			this.btnOrientation.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnOrientation.LargeGlyph")));
			this.btnOrientation.Name = "btnOrientation";
			superToolTip1.FixedTooltipWidth = true;
			toolTipTitleItem1.Text = "Page Orientation";
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = "Switch the pages between portrait and landscape layouts.";
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			superToolTip1.MaxWidth = 210;
			this.btnOrientation.SuperTip = superToolTip1;
			// 
			// printPreviewBarItem26
			// 
			this.printPreviewBarItem26.Caption = "Close Print Preview";
			this.printPreviewBarItem26.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ClosePreview;
			this.printPreviewBarItem26.Id = 23;
			this.printPreviewBarItem26.Name = "printPreviewBarItem26";
			superToolTip2.FixedTooltipWidth = true;
			toolTipTitleItem2.Text = "Close Print Preview";
			toolTipItem2.LeftIndent = 6;
			toolTipItem2.Text = "Close Print Preview of the document.";
			superToolTip2.Items.Add(toolTipTitleItem2);
			superToolTip2.Items.Add(toolTipItem2);
			superToolTip2.MaxWidth = 210;
			this.printPreviewBarItem26.SuperTip = superToolTip2;
			// 
			// btnPreviousPage
			// 
			this.btnPreviousPage.Caption = "Previous Page";
			this.btnPreviousPage.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PreviousPage;
			this.btnPreviousPage.Enabled = false;
			this.btnPreviousPage.Id = 15;
			this.btnPreviousPage.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPreviousPage.LargeGlyph")));
			this.btnPreviousPage.Name = "btnPreviousPage";
			// 
			// btnNextPage
			// 
			this.btnNextPage.Caption = "Next  Page ";
			this.btnNextPage.Command = DevExpress.XtraPrinting.PrintingSystemCommand.NextPage;
			this.btnNextPage.Enabled = false;
			this.btnNextPage.Id = 16;
			this.btnNextPage.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnNextPage.LargeGlyph")));
			this.btnNextPage.Name = "btnNextPage";
			// 
			// btnLastPage
			// 
			this.btnLastPage.Caption = "Last  Page ";
			this.btnLastPage.Command = DevExpress.XtraPrinting.PrintingSystemCommand.LastPage;
			this.btnLastPage.Enabled = false;
			this.btnLastPage.Id = 17;
			this.btnLastPage.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnLastPage.LargeGlyph")));
			this.btnLastPage.Name = "btnLastPage";
			// 
			// printPreviewBarItem22
			// 
			this.printPreviewBarItem22.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.printPreviewBarItem22.Caption = "Page Color";
			this.printPreviewBarItem22.Command = DevExpress.XtraPrinting.PrintingSystemCommand.FillBackground;
			this.printPreviewBarItem22.Enabled = false;
			this.printPreviewBarItem22.Id = 19;
			this.printPreviewBarItem22.Name = "printPreviewBarItem22";
			superToolTip3.FixedTooltipWidth = true;
			toolTipTitleItem3.Text = "Background Color";
			toolTipItem3.LeftIndent = 6;
			toolTipItem3.Text = "Choose a color for the background of the document pages.";
			superToolTip3.Items.Add(toolTipTitleItem3);
			superToolTip3.Items.Add(toolTipItem3);
			superToolTip3.MaxWidth = 210;
			this.printPreviewBarItem22.SuperTip = superToolTip3;
			// 
			// printPreviewBarItem23
			// 
			this.printPreviewBarItem23.Caption = "Watermark";
			this.printPreviewBarItem23.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Watermark;
			this.printPreviewBarItem23.Enabled = false;
			this.printPreviewBarItem23.Id = 20;
			this.printPreviewBarItem23.Name = "printPreviewBarItem23";
			superToolTip4.FixedTooltipWidth = true;
			toolTipTitleItem4.Text = "Watermark";
			toolTipItem4.LeftIndent = 6;
			toolTipItem4.Text = "Insert ghosted text or image behind the content of a page.\r\n\r\nThis is often used" +
				" to indicate that a document is to be treated specially.";
			superToolTip4.Items.Add(toolTipTitleItem4);
			superToolTip4.Items.Add(toolTipItem4);
			superToolTip4.MaxWidth = 210;
			this.printPreviewBarItem23.SuperTip = superToolTip4;
			// 
			// barStaticItem2
			// 
			this.barStaticItem2.Id = 29;
			this.barStaticItem2.Name = "barStaticItem2";
			this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// printPreviewStaticItem2
			// 
			this.printPreviewStaticItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.printPreviewStaticItem2.Caption = "100%";
			this.printPreviewStaticItem2.Id = 30;
			this.printPreviewStaticItem2.Name = "printPreviewStaticItem2";
			this.printPreviewStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
			this.printPreviewStaticItem2.Type = "ZoomFactorText";
			this.printPreviewStaticItem2.Width = 42;
			// 
			// zoomTrackBarEditItem1
			// 
			this.zoomTrackBarEditItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.zoomTrackBarEditItem1.Edit = null;
			this.zoomTrackBarEditItem1.Enabled = false;
			this.zoomTrackBarEditItem1.Id = 31;
			this.zoomTrackBarEditItem1.Name = "zoomTrackBarEditItem1";
			this.zoomTrackBarEditItem1.Range = new int[] {
        10,
        500};
			this.zoomTrackBarEditItem1.Width = 140;
			// 
			// pageGroupNavigation
			// 
			this.pageGroupNavigation.ItemLinks.Add(this.btnFirstPage, true);
			this.pageGroupNavigation.ItemLinks.Add(this.btnPreviousPage);
			this.pageGroupNavigation.ItemLinks.Add(this.btnNextPage);
			this.pageGroupNavigation.ItemLinks.Add(this.btnLastPage);
			this.pageGroupNavigation.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.Navigation;
			this.pageGroupNavigation.Name = "pageGroupNavigation";
			this.pageGroupNavigation.ShowCaptionButton = false;
			this.pageGroupNavigation.Text = "Navigation";
			// 
			// btnFirstPage
			// 
			this.btnFirstPage.Caption = "First Page";
			this.btnFirstPage.Command = DevExpress.XtraPrinting.PrintingSystemCommand.FirstPage;
			this.btnFirstPage.Enabled = false;
			this.btnFirstPage.Id = 14;
			this.btnFirstPage.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnFirstPage.LargeGlyph")));
			this.btnFirstPage.Name = "btnFirstPage";
			// 
			// pageGroupZoom
			// 
			this.pageGroupZoom.ItemLinks.Add(this.btnZoomOut);
			this.pageGroupZoom.ItemLinks.Add(this.btnZoomIn);
			this.pageGroupZoom.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.Zoom;
			this.pageGroupZoom.Name = "pageGroupZoom";
			this.pageGroupZoom.ShowCaptionButton = false;
			this.pageGroupZoom.Text = "Zoom";
			// 
			// btnZoomOut
			// 
			this.btnZoomOut.Caption = "Zoom Out";
			this.btnZoomOut.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ZoomOut;
			this.btnZoomOut.Enabled = false;
			this.btnZoomOut.Id = 11;
			this.btnZoomOut.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.LargeGlyph")));
			this.btnZoomOut.Name = "btnZoomOut";
			// 
			// btnZoomIn
			// 
			this.btnZoomIn.Caption = "Zoom In";
			this.btnZoomIn.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ZoomIn;
			this.btnZoomIn.Enabled = false;
			this.btnZoomIn.Id = 12;
			this.btnZoomIn.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.LargeGlyph")));
			this.btnZoomIn.Name = "btnZoomIn";
			// 
			// pageGroupExport
			// 
			this.pageGroupExport.ItemLinks.Add(this.btnExportFile);
			this.pageGroupExport.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.Export;
			this.pageGroupExport.Name = "pageGroupExport";
			this.pageGroupExport.ShowCaptionButton = false;
			this.pageGroupExport.Text = "Export";
			// 
			// btnExportFile
			// 
			this.btnExportFile.Caption = "Export File";
			this.btnExportFile.Id = 34;
			this.btnExportFile.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnExportFile.LargeGlyph")));
			this.btnExportFile.Name = "btnExportFile";
			this.btnExportFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportFile_ItemClick);
			// 
			// pageGroupExit
			// 
			this.pageGroupExit.ItemLinks.Add(this.btnExit);
			this.pageGroupExit.Name = "pageGroupExit";
			this.pageGroupExit.ShowCaptionButton = false;
			this.pageGroupExit.Text = "Exit";
			// 
			// btnExit
			// 
			this.btnExit.Caption = "Exit";
			this.btnExit.Id = 35;
			this.btnExit.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnExit.LargeGlyph")));
			this.btnExit.Name = "btnExit";
			this.btnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExit_ItemClick);
			// 
			// printRibbonController
			// 
			this.printRibbonController.PrintControl = this.printView;
			this.printRibbonController.RibbonControl = this.ribbonControlPrint;
			this.printRibbonController.RibbonStatusBar = null;
			// 
			// printView
			// 
			this.printView.BackColor = System.Drawing.Color.Empty;
			this.printView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printView.ForeColor = System.Drawing.Color.Empty;
			this.printView.IsMetric = true;
			this.printView.Location = new System.Drawing.Point(0, 98);
			this.printView.Name = "printView";
			this.printView.PrintingSystem = this.printingSystem;
			this.printView.Size = new System.Drawing.Size(1073, 362);
			this.printView.TabIndex = 16;
			this.printView.TooltipFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.printView.Load += new System.EventHandler(this.printView_Load);
			// 
			// ribbonControlPrint
			// 
			this.ribbonControlPrint.ExpandCollapseItem.Id = 0;
			this.ribbonControlPrint.ExpandCollapseItem.Name = "";
			this.ribbonControlPrint.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControlPrint.ExpandCollapseItem,
            this.barSubItem1,
            this.barSubItem2,
            this.ribbonGallerySkins,
            this.barStaticItem1,
            this.btnPrint,
            this.btnQuickPrint,
            this.printPreviewBarItem8,
            this.btnZoomOut,
            this.btnZoomIn,
            this.btnFirstPage,
            this.btnPreviousPage,
            this.btnNextPage,
            this.btnLastPage,
            this.printPreviewBarItem22,
            this.printPreviewBarItem23,
            this.printPreviewBarItem26,
            this.btnOrientation,
            this.btnPageSize,
            this.btnMagins,
            this.printPreviewBarItem28,
            this.printPreviewBarItem29,
            this.printPreviewBarItem30,
            this.printPreviewBarItem31,
            this.printPreviewBarItem32,
            this.printPreviewBarItem33,
            this.printPreviewBarItem34,
            this.printPreviewBarItem35,
            this.printPreviewBarItem36,
            this.printPreviewBarItem37,
            this.printPreviewBarItem38,
            this.printPreviewBarItem39,
            this.printPreviewBarItem40,
            this.printPreviewBarItem41,
            this.printPreviewBarItem42,
            this.btnOpenSetting,
            this.btnSaveSetting,
            this.printPreviewStaticItem1,
            this.barStaticItem2,
            this.printPreviewStaticItem2,
            this.zoomTrackBarEditItem1,
            this.barButtonItem1,
            this.btnExportFile,
            this.btnExit});
			this.ribbonControlPrint.Location = new System.Drawing.Point(0, 0);
			this.ribbonControlPrint.MaxItemId = 37;
			this.ribbonControlPrint.Name = "ribbonControlPrint";
			this.ribbonControlPrint.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.printPreviewRibbonPage1});
			this.ribbonControlPrint.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
			this.ribbonControlPrint.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.ribbonControlPrint.Size = new System.Drawing.Size(1073, 98);
			this.ribbonControlPrint.Toolbar.ItemLinks.Add(this.btnQuickPrint);
			this.ribbonControlPrint.Toolbar.ItemLinks.Add(this.printPreviewBarItem35);
			this.ribbonControlPrint.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			this.ribbonControlPrint.TransparentEditors = true;
			// 
			// barSubItem1
			// 
			this.barSubItem1.Caption = "Export To";
			this.barSubItem1.Id = 3;
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem35),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem36),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem37),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem38),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem39),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem40),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem41),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem42)});
			this.barSubItem1.Name = "barSubItem1";
			// 
			// printPreviewBarItem35
			// 
			this.printPreviewBarItem35.Caption = "PDF File";
			this.printPreviewBarItem35.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportPdf;
			this.printPreviewBarItem35.Description = "Adobe Portable Document Format";
			this.printPreviewBarItem35.Enabled = false;
			this.printPreviewBarItem35.Id = 34;
			this.printPreviewBarItem35.Name = "printPreviewBarItem35";
			superToolTip5.FixedTooltipWidth = true;
			toolTipTitleItem5.Text = "Export to PDF";
			toolTipItem5.LeftIndent = 6;
			toolTipItem5.Text = "Export the document to PDF and save it to the file on a disk.";
			superToolTip5.Items.Add(toolTipTitleItem5);
			superToolTip5.Items.Add(toolTipItem5);
			superToolTip5.MaxWidth = 210;
			this.printPreviewBarItem35.SuperTip = superToolTip5;
			// 
			// printPreviewBarItem36
			// 
			this.printPreviewBarItem36.Caption = "HTML File";
			this.printPreviewBarItem36.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportHtm;
			this.printPreviewBarItem36.Description = "Web Page";
			this.printPreviewBarItem36.Enabled = false;
			this.printPreviewBarItem36.Id = 35;
			this.printPreviewBarItem36.Name = "printPreviewBarItem36";
			superToolTip6.FixedTooltipWidth = true;
			toolTipTitleItem6.Text = "Export to HTML";
			toolTipItem6.LeftIndent = 6;
			toolTipItem6.Text = "Export the document to HTML and save it to the file on a disk.";
			superToolTip6.Items.Add(toolTipTitleItem6);
			superToolTip6.Items.Add(toolTipItem6);
			superToolTip6.MaxWidth = 210;
			this.printPreviewBarItem36.SuperTip = superToolTip6;
			// 
			// printPreviewBarItem37
			// 
			this.printPreviewBarItem37.Caption = "Text File";
			this.printPreviewBarItem37.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportTxt;
			this.printPreviewBarItem37.Description = "Plain Text";
			this.printPreviewBarItem37.Enabled = false;
			this.printPreviewBarItem37.Id = 36;
			this.printPreviewBarItem37.Name = "printPreviewBarItem37";
			superToolTip7.FixedTooltipWidth = true;
			toolTipTitleItem7.Text = "Export to Text";
			toolTipItem7.LeftIndent = 6;
			toolTipItem7.Text = "Export the document to Text and save it to the file on a disk.";
			superToolTip7.Items.Add(toolTipTitleItem7);
			superToolTip7.Items.Add(toolTipItem7);
			superToolTip7.MaxWidth = 210;
			this.printPreviewBarItem37.SuperTip = superToolTip7;
			// 
			// printPreviewBarItem38
			// 
			this.printPreviewBarItem38.Caption = "CSV File";
			this.printPreviewBarItem38.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportCsv;
			this.printPreviewBarItem38.Description = "Comma-Separated Values Text";
			this.printPreviewBarItem38.Enabled = false;
			this.printPreviewBarItem38.Id = 37;
			this.printPreviewBarItem38.Name = "printPreviewBarItem38";
			superToolTip8.FixedTooltipWidth = true;
			toolTipTitleItem8.Text = "Export to CSV";
			toolTipItem8.LeftIndent = 6;
			toolTipItem8.Text = "Export the document to CSV and save it to the file on a disk.";
			superToolTip8.Items.Add(toolTipTitleItem8);
			superToolTip8.Items.Add(toolTipItem8);
			superToolTip8.MaxWidth = 210;
			this.printPreviewBarItem38.SuperTip = superToolTip8;
			// 
			// printPreviewBarItem39
			// 
			this.printPreviewBarItem39.Caption = "MHT File";
			this.printPreviewBarItem39.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportMht;
			this.printPreviewBarItem39.Description = "Single File Web Page";
			this.printPreviewBarItem39.Enabled = false;
			this.printPreviewBarItem39.Id = 38;
			this.printPreviewBarItem39.Name = "printPreviewBarItem39";
			superToolTip9.FixedTooltipWidth = true;
			toolTipTitleItem9.Text = "Export to MHT";
			toolTipItem9.LeftIndent = 6;
			toolTipItem9.Text = "Export the document to MHT and save it to the file on a disk.";
			superToolTip9.Items.Add(toolTipTitleItem9);
			superToolTip9.Items.Add(toolTipItem9);
			superToolTip9.MaxWidth = 210;
			this.printPreviewBarItem39.SuperTip = superToolTip9;
			// 
			// printPreviewBarItem40
			// 
			this.printPreviewBarItem40.Caption = "Excel File";
			this.printPreviewBarItem40.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportXls;
			this.printPreviewBarItem40.Description = "Microsoft Excel Workbook";
			this.printPreviewBarItem40.Enabled = false;
			this.printPreviewBarItem40.Id = 39;
			this.printPreviewBarItem40.Name = "printPreviewBarItem40";
			superToolTip10.FixedTooltipWidth = true;
			toolTipTitleItem10.Text = "Export to XLS";
			toolTipItem10.LeftIndent = 6;
			toolTipItem10.Text = "Export the document to XLS and save it to the file on a disk.";
			superToolTip10.Items.Add(toolTipTitleItem10);
			superToolTip10.Items.Add(toolTipItem10);
			superToolTip10.MaxWidth = 210;
			this.printPreviewBarItem40.SuperTip = superToolTip10;
			// 
			// printPreviewBarItem41
			// 
			this.printPreviewBarItem41.Caption = "RTF File";
			this.printPreviewBarItem41.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportRtf;
			this.printPreviewBarItem41.Description = "Rich Text Format";
			this.printPreviewBarItem41.Enabled = false;
			this.printPreviewBarItem41.Id = 40;
			this.printPreviewBarItem41.Name = "printPreviewBarItem41";
			superToolTip11.FixedTooltipWidth = true;
			toolTipTitleItem11.Text = "Export to RTF";
			toolTipItem11.LeftIndent = 6;
			toolTipItem11.Text = "Export the document to RTF and save it to the file on a disk.";
			superToolTip11.Items.Add(toolTipTitleItem11);
			superToolTip11.Items.Add(toolTipItem11);
			superToolTip11.MaxWidth = 210;
			this.printPreviewBarItem41.SuperTip = superToolTip11;
			// 
			// printPreviewBarItem42
			// 
			this.printPreviewBarItem42.Caption = "Image File";
			this.printPreviewBarItem42.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportGraphic;
			this.printPreviewBarItem42.Description = "BMP, GIF, JPEG, PNG, TIFF, EMF, WMF";
			this.printPreviewBarItem42.Enabled = false;
			this.printPreviewBarItem42.Id = 41;
			this.printPreviewBarItem42.Name = "printPreviewBarItem42";
			superToolTip12.FixedTooltipWidth = true;
			toolTipTitleItem12.Text = "Export to Image";
			toolTipItem12.LeftIndent = 6;
			toolTipItem12.Text = "Export the document to Image and save it to the file on a disk.";
			superToolTip12.Items.Add(toolTipTitleItem12);
			superToolTip12.Items.Add(toolTipItem12);
			superToolTip12.MaxWidth = 210;
			this.printPreviewBarItem42.SuperTip = superToolTip12;
			// 
			// barSubItem2
			// 
			this.barSubItem2.Caption = "E-Mail As";
			this.barSubItem2.Id = 4;
			this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem28),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem29),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem30),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem31),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem32),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem33),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewBarItem34)});
			this.barSubItem2.Name = "barSubItem2";
			// 
			// printPreviewBarItem28
			// 
			this.printPreviewBarItem28.Caption = "PDF File";
			this.printPreviewBarItem28.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendPdf;
			this.printPreviewBarItem28.Description = "Adobe Portable Document Format";
			this.printPreviewBarItem28.Enabled = false;
			this.printPreviewBarItem28.Id = 27;
			this.printPreviewBarItem28.Name = "printPreviewBarItem28";
			superToolTip13.FixedTooltipWidth = true;
			toolTipTitleItem13.Text = "E-Mail As PDF";
			toolTipItem13.LeftIndent = 6;
			toolTipItem13.Text = "Export the document to PDF and attach it to the e-mail.";
			superToolTip13.Items.Add(toolTipTitleItem13);
			superToolTip13.Items.Add(toolTipItem13);
			superToolTip13.MaxWidth = 210;
			this.printPreviewBarItem28.SuperTip = superToolTip13;
			// 
			// printPreviewBarItem29
			// 
			this.printPreviewBarItem29.Caption = "Text File";
			this.printPreviewBarItem29.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendTxt;
			this.printPreviewBarItem29.Description = "Plain Text";
			this.printPreviewBarItem29.Enabled = false;
			this.printPreviewBarItem29.Id = 28;
			this.printPreviewBarItem29.Name = "printPreviewBarItem29";
			superToolTip14.FixedTooltipWidth = true;
			toolTipTitleItem14.Text = "E-Mail As Text";
			toolTipItem14.LeftIndent = 6;
			toolTipItem14.Text = "Export the document to Text and attach it to the e-mail.";
			superToolTip14.Items.Add(toolTipTitleItem14);
			superToolTip14.Items.Add(toolTipItem14);
			superToolTip14.MaxWidth = 210;
			this.printPreviewBarItem29.SuperTip = superToolTip14;
			// 
			// printPreviewBarItem30
			// 
			this.printPreviewBarItem30.Caption = "CSV File";
			this.printPreviewBarItem30.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendCsv;
			this.printPreviewBarItem30.Description = "Comma-Separated Values Text";
			this.printPreviewBarItem30.Enabled = false;
			this.printPreviewBarItem30.Id = 29;
			this.printPreviewBarItem30.Name = "printPreviewBarItem30";
			superToolTip15.FixedTooltipWidth = true;
			toolTipTitleItem15.Text = "E-Mail As CSV";
			toolTipItem15.LeftIndent = 6;
			toolTipItem15.Text = "Export the document to CSV and attach it to the e-mail.";
			superToolTip15.Items.Add(toolTipTitleItem15);
			superToolTip15.Items.Add(toolTipItem15);
			superToolTip15.MaxWidth = 210;
			this.printPreviewBarItem30.SuperTip = superToolTip15;
			// 
			// printPreviewBarItem31
			// 
			this.printPreviewBarItem31.Caption = "MHT File";
			this.printPreviewBarItem31.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendMht;
			this.printPreviewBarItem31.Description = "Single File Web Page";
			this.printPreviewBarItem31.Enabled = false;
			this.printPreviewBarItem31.Id = 30;
			this.printPreviewBarItem31.Name = "printPreviewBarItem31";
			superToolTip16.FixedTooltipWidth = true;
			toolTipTitleItem16.Text = "E-Mail As MHT";
			toolTipItem16.LeftIndent = 6;
			toolTipItem16.Text = "Export the document to MHT and attach it to the e-mail.";
			superToolTip16.Items.Add(toolTipTitleItem16);
			superToolTip16.Items.Add(toolTipItem16);
			superToolTip16.MaxWidth = 210;
			this.printPreviewBarItem31.SuperTip = superToolTip16;
			// 
			// printPreviewBarItem32
			// 
			this.printPreviewBarItem32.Caption = "Excel File";
			this.printPreviewBarItem32.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendXls;
			this.printPreviewBarItem32.Description = "Microsoft Excel Workbook";
			this.printPreviewBarItem32.Enabled = false;
			this.printPreviewBarItem32.Id = 31;
			this.printPreviewBarItem32.Name = "printPreviewBarItem32";
			superToolTip17.FixedTooltipWidth = true;
			toolTipTitleItem17.Text = "E-Mail As XLS";
			toolTipItem17.LeftIndent = 6;
			toolTipItem17.Text = "Export the document to XLS and attach it to the e-mail.";
			superToolTip17.Items.Add(toolTipTitleItem17);
			superToolTip17.Items.Add(toolTipItem17);
			superToolTip17.MaxWidth = 210;
			this.printPreviewBarItem32.SuperTip = superToolTip17;
			// 
			// printPreviewBarItem33
			// 
			this.printPreviewBarItem33.Caption = "RTF File";
			this.printPreviewBarItem33.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendRtf;
			this.printPreviewBarItem33.Description = "Rich Text Format";
			this.printPreviewBarItem33.Enabled = false;
			this.printPreviewBarItem33.Id = 32;
			this.printPreviewBarItem33.Name = "printPreviewBarItem33";
			superToolTip18.FixedTooltipWidth = true;
			toolTipTitleItem18.Text = "E-Mail As RTF";
			toolTipItem18.LeftIndent = 6;
			toolTipItem18.Text = "Export the document to RTF and attach it to the e-mail.";
			superToolTip18.Items.Add(toolTipTitleItem18);
			superToolTip18.Items.Add(toolTipItem18);
			superToolTip18.MaxWidth = 210;
			this.printPreviewBarItem33.SuperTip = superToolTip18;
			// 
			// printPreviewBarItem34
			// 
			this.printPreviewBarItem34.Caption = "Image File";
			this.printPreviewBarItem34.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendGraphic;
			this.printPreviewBarItem34.Description = "BMP, GIF, JPEG, PNG, TIFF, EMF, WMF";
			this.printPreviewBarItem34.Enabled = false;
			this.printPreviewBarItem34.Id = 33;
			this.printPreviewBarItem34.Name = "printPreviewBarItem34";
			superToolTip19.FixedTooltipWidth = true;
			toolTipTitleItem19.Text = "E-Mail As Image";
			toolTipItem19.LeftIndent = 6;
			toolTipItem19.Text = "Export the document to Image and attach it to the e-mail.";
			superToolTip19.Items.Add(toolTipTitleItem19);
			superToolTip19.Items.Add(toolTipItem19);
			superToolTip19.MaxWidth = 210;
			this.printPreviewBarItem34.SuperTip = superToolTip19;
			// 
			// ribbonGallerySkins
			// 
			this.ribbonGallerySkins.Caption = "Skins";
			this.ribbonGallerySkins.Id = 5;
			this.ribbonGallerySkins.Name = "ribbonGallerySkins";
			// 
			// barStaticItem1
			// 
			this.barStaticItem1.Caption = resources.GetString("barStaticItem1.Caption");
			this.barStaticItem1.Id = 6;
			this.barStaticItem1.Name = "barStaticItem1";
			this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// btnPrint
			// 
			this.btnPrint.Caption = "Print";
			this.btnPrint.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Print;
			this.btnPrint.Enabled = false;
			this.btnPrint.Id = 3;
			this.btnPrint.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPrint.LargeGlyph")));
			this.btnPrint.Name = "btnPrint";
			// 
			// btnQuickPrint
			// 
			this.btnQuickPrint.Caption = "Quick Print";
			this.btnQuickPrint.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PrintDirect;
			this.btnQuickPrint.Enabled = false;
			this.btnQuickPrint.Glyph = ((System.Drawing.Image)(resources.GetObject("btnQuickPrint.Glyph")));
			this.btnQuickPrint.Id = 4;
			this.btnQuickPrint.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnQuickPrint.LargeGlyph")));
			this.btnQuickPrint.Name = "btnQuickPrint";
			// 
			// printPreviewBarItem8
			// 
			this.printPreviewBarItem8.Caption = "Custom Margins...";
			this.printPreviewBarItem8.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PageSetup;
			this.printPreviewBarItem8.Enabled = false;
			this.printPreviewBarItem8.Id = 5;
			this.printPreviewBarItem8.Name = "printPreviewBarItem8";
			superToolTip20.FixedTooltipWidth = true;
			toolTipTitleItem20.Text = "Page Setup";
			toolTipItem20.LeftIndent = 6;
			toolTipItem20.Text = "Show the Page Setup dialog.";
			superToolTip20.Items.Add(toolTipTitleItem20);
			superToolTip20.Items.Add(toolTipItem20);
			superToolTip20.MaxWidth = 210;
			this.printPreviewBarItem8.SuperTip = superToolTip20;
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.Caption = "barButtonItem1";
			this.barButtonItem1.Id = 32;
			this.barButtonItem1.Name = "barButtonItem1";
			// 
			// printPreviewRibbonPage1
			// 
			this.printPreviewRibbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.pageGroupDocument,
            this.pageGroupPrint,
            this.pageGroupPageSetup,
            this.pageGroupNavigation,
            this.pageGroupZoom,
            this.pageGroupExport,
            this.pageGroupExit});
			this.printPreviewRibbonPage1.Name = "printPreviewRibbonPage1";
			this.printPreviewRibbonPage1.Text = "Print Preview";
			// 
			// pageGroupDocument
			// 
			this.pageGroupDocument.ItemLinks.Add(this.btnOpenSetting);
			this.pageGroupDocument.ItemLinks.Add(this.btnSaveSetting);
			this.pageGroupDocument.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.Document;
			this.pageGroupDocument.Name = "pageGroupDocument";
			this.pageGroupDocument.ShowCaptionButton = false;
			this.pageGroupDocument.Text = "Document";
			// 
			// pageGroupPrint
			// 
			this.pageGroupPrint.ItemLinks.Add(this.btnPrint);
			this.pageGroupPrint.ItemLinks.Add(this.btnQuickPrint);
			this.pageGroupPrint.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.Print;
			this.pageGroupPrint.Name = "pageGroupPrint";
			this.pageGroupPrint.ShowCaptionButton = false;
			this.pageGroupPrint.Text = "Print";
			// 
			// pageGroupPageSetup
			// 
			this.pageGroupPageSetup.ItemLinks.Add(this.btnMagins);
			this.pageGroupPageSetup.ItemLinks.Add(this.btnOrientation);
			this.pageGroupPageSetup.ItemLinks.Add(this.btnPageSize);
			this.pageGroupPageSetup.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.PageSetup;
			this.pageGroupPageSetup.Name = "pageGroupPageSetup";
			superToolTip21.FixedTooltipWidth = true;
			toolTipTitleItem21.Text = "Page Setup";
			toolTipItem21.Appearance.Options.UseImage = true;
			toolTipItem21.LeftIndent = 6;
			toolTipItem21.Text = "Show the Page Setup dialog.";
			superToolTip21.Items.Add(toolTipTitleItem21);
			superToolTip21.Items.Add(toolTipItem21);
			superToolTip21.MaxWidth = 210;
			this.pageGroupPageSetup.SuperTip = superToolTip21;
			this.pageGroupPageSetup.Text = "Page Setup";
			// 
			// printPreviewBarItem1
			// 
			this.printPreviewBarItem1.Caption = "Print";
			this.printPreviewBarItem1.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Print;
			this.printPreviewBarItem1.Enabled = false;
			this.printPreviewBarItem1.Id = 3;
			this.printPreviewBarItem1.Name = "printPreviewBarItem1";
			superToolTip22.FixedTooltipWidth = true;
			toolTipTitleItem22.Text = "Print (Ctrl+P)";
			toolTipItem22.LeftIndent = 6;
			toolTipItem22.Text = "Select a printer, number of copies and other printing options before printing.";
			superToolTip22.Items.Add(toolTipTitleItem22);
			superToolTip22.Items.Add(toolTipItem22);
			superToolTip22.MaxWidth = 210;
			this.printPreviewBarItem1.SuperTip = superToolTip22;
			// 
			// printPreviewBarItem2
			// 
			this.printPreviewBarItem2.Caption = "Last  Page ";
			this.printPreviewBarItem2.Command = DevExpress.XtraPrinting.PrintingSystemCommand.LastPage;
			this.printPreviewBarItem2.Enabled = false;
			this.printPreviewBarItem2.Id = 17;
			this.printPreviewBarItem2.Name = "printPreviewBarItem2";
			superToolTip23.FixedTooltipWidth = true;
			toolTipTitleItem23.Text = "Last Page (Ctrl+End)";
			toolTipItem23.LeftIndent = 6;
			toolTipItem23.Text = "Navigate to the last page of the document.";
			superToolTip23.Items.Add(toolTipTitleItem23);
			superToolTip23.Items.Add(toolTipItem23);
			superToolTip23.MaxWidth = 210;
			this.printPreviewBarItem2.SuperTip = superToolTip23;
			// 
			// panelControlDocument
			// 
			this.panelControlDocument.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControlDocument.Location = new System.Drawing.Point(0, 0);
			this.panelControlDocument.Name = "panelControlDocument";
			this.panelControlDocument.Size = new System.Drawing.Size(1073, 460);
			this.panelControlDocument.TabIndex = 15;
			// 
			// PrintDocumentsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1073, 460);
			this.Controls.Add(this.printView);
			this.Controls.Add(this.ribbonControlPrint);
			this.Controls.Add(this.panelControlDocument);
			this.Name = "PrintDocumentsForm";
			this.Text = "PrintForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.PrintForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.printingSystem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.printRibbonController)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControlPrint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlDocument)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
