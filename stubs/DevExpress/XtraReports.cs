// Stand-in for DevExpress 11.2 XtraReports (XtraReport, bands, XRLabel, XRPageInfo, summaries, groups,
// ReportPrintTool): only what the three reports and PrintDocumentsForm call. CreateDocument lays the
// report out into pages from its DataSource rows: it sorts and groups them by the group fields, starts a
// page before a band that asks for it, binds each control's Text with its format, raises BeforePrint,
// computes Count/Sum summaries per group, page or report (raising SummaryCalculated), fills XRPageInfo and
// places the bands top to bottom with the page header and footer on every page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraReports.UI
{
	public enum XRColumnSortOrder { None, Ascending, Descending }

	public enum SummaryFunc { Sum, Count }

	public enum SummaryRunning { None, Group, Page, Report }

	[Flags]
	public enum VerticalAnchorStyles { None = 0, Top = 1, Bottom = 2, Both = 3 }

	public enum PageBreak { None, BeforeBand }

	public delegate void TextFormatEventHandler(object sender, TextFormatEventArgs e);

	public class TextFormatEventArgs : EventArgs
	{
		public TextFormatEventArgs(string text, object value)
		{
			Text = text;
			Value = value;
		}

		public string Text { get; set; }
		public object Value { get; }
	}

	public class GroupField
	{
		public GroupField(string fieldName, XRColumnSortOrder sortOrder)
		{
			FieldName = fieldName;
			SortOrder = sortOrder;
		}

		public string FieldName { get; set; }
		public XRColumnSortOrder SortOrder { get; set; }
	}

	/// <summary>Nothing is computed while Running is None.</summary>
	public class XRSummary
	{
		public SummaryFunc Func { get; set; }
		public SummaryRunning Running { get; set; }
	}

	public class XRBinding
	{
		public string PropertyName, DataMember, FormatString;
		public object DataSource;

		/// <summary>The row's value as text, through the format when there is one ("{0:HH:mm}").</summary>
		internal string Format(object value)
		{
			return string.IsNullOrEmpty(FormatString) ? Convert.ToString(value) : string.Format(FormatString, value);
		}
	}

	public class XRBindingCollection : List<XRBinding>
	{
		public void Add(string propertyName, object dataSource, string dataMember, string formatString)
		{
			Add(new XRBinding { PropertyName = propertyName, DataSource = dataSource, DataMember = dataMember, FormatString = formatString });
		}
	}

	public class StylePriority
	{
		public bool UseBorders, UseFont, UseTextAlignment, UsePadding;
	}

	public class XRControl
	{
		public object Tag { get; set; } = "";
		public string Name { get; set; }
		public string Text { get; set; } = "";
		public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
		public Font Font { get; set; }
		public PointFloat LocationFloat { get; set; } = new PointFloat(0, 0);
		public SizeF SizeF { get; set; } = new SizeF(100, 23);
		public float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }
		public int Height { get { return (int)HeightF; } }
		public PaddingInfo Padding { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public BorderSide Borders { get; set; }
		public StylePriority StylePriority { get; } = new StylePriority();
		public event PrintEventHandler BeforePrint;

		internal void OnBeforePrint()
		{
			if (BeforePrint != null)
				BeforePrint(this, new PrintEventArgs());
		}
	}

	public class XRLabel : XRControl
	{
		public VerticalAnchorStyles AnchorVertical { get; set; }
		public bool CanGrow { get; set; } = true;
		public bool Multiline { get; set; }
		public XRSummary Summary { get; set; } = new XRSummary();
		public event TextFormatEventHandler SummaryCalculated;

		internal void OnSummaryCalculated(TextFormatEventArgs e)
		{
			if (SummaryCalculated != null)
				SummaryCalculated(this, e);
		}
	}

	/// <summary>Shows the print date and time, or the page number of the page count ("1 of 3").</summary>
	public class XRPageInfo : XRControl
	{
		public string Format { get; set; }
		public PageInfo PageInfo { get; set; }
		public int StartPageNumber { get; set; } = 1;
	}

	public class Band : XRControl
	{
		public List<XRControl> Controls { get; } = new List<XRControl>();
		public PageBreak PageBreak { get; set; }
	}

	public class DetailBand : Band
	{
		public bool KeepTogether { get; set; }
		public bool KeepTogetherWithDetailReports { get; set; }
		public List<GroupField> SortFields { get; } = new List<GroupField>();
	}

	public class GroupHeaderBand : Band
	{
		public List<GroupField> GroupFields { get; } = new List<GroupField>();
		public bool RepeatEveryPage { get; set; }
	}

	public class GroupFooterBand : Band
	{
	}

	public class TopMarginBand : Band
	{
	}

	public class BottomMarginBand : Band
	{
	}

	public class PageHeaderBand : Band
	{
	}

	public class PageFooterBand : Band
	{
	}

	public class ReportFooterBand : Band
	{
	}

	/// <summary>Sizes and margins are in hundredths of an inch.</summary>
	public class XtraReport : Component, ISupportInitialize
	{
		public List<Band> Bands { get; } = new List<Band>();
		public object DataSource { get; set; }
		public PrintingSystemBase PrintingSystem { get; } = new PrintingSystem(null);
		public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
		public int PageWidth { get; set; } = 850;
		public int PageHeight { get; set; } = 1100;
		public PaperKind PaperKind { get; set; }
		public bool Landscape { get; set; }
		public string Version { get; set; }

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		/// <summary>Builds the pages now; there is no background building.</summary>
		public void CreateDocument(bool buildPagesInBackground)
		{
			new DocumentBuilder(this).Build();
		}

		/// <summary>Prints the document on the default printer, building it first when there is none.</summary>
		public void Print()
		{
			if (PrintingSystem.PageCount == 0)
				CreateDocument(false);
			PrintingSystem.Print(false);
		}

		/// <summary>Report layout files are not read by this stand-in.</summary>
		public void LoadLayout(string fileName)
		{
			throw new NotSupportedException("Report layout files are not supported: " + fileName);
		}
	}

	internal class DocumentBuilder
	{
		private static readonly Font defaultFont = new Font("Times New Roman", 9.75f);
		private readonly XtraReport report;
		private readonly List<List<Brick>> pages = new List<List<Brick>>();
		// page number texts, filled in once the page count is known
		private readonly List<Tuple<Brick, XRPageInfo, int>> pageNumbers = new List<Tuple<Brick, XRPageInfo, int>>();
		// the values each summary has gathered since its group, page or report began
		private readonly Dictionary<XRLabel, List<object>> summaries;
		private readonly PageHeaderBand pageHeader;
		private readonly PageFooterBand pageFooter;
		private List<Brick> page;
		private float y, pageTop, bottom;
		private DataRow row;

		public DocumentBuilder(XtraReport report)
		{
			this.report = report;
			summaries = report.Bands.SelectMany(b => b.Controls).OfType<XRLabel>()
				.Where(l => l.Summary.Running != SummaryRunning.None).ToDictionary(l => l, l => new List<object>());
			pageHeader = report.Bands.OfType<PageHeaderBand>().FirstOrDefault();
			pageFooter = report.Bands.OfType<PageFooterBand>().FirstOrDefault();
			bottom = report.PageHeight - report.Margins.Bottom - (pageFooter == null ? 0 : pageFooter.HeightF);
		}

		private static object Value(DataRow row, string field)
		{
			object value = row != null && field != null && row.Table.Columns.Contains(field) ? row[field] : null;
			return value == DBNull.Value ? null : value;
		}

		private static string GroupKey(GroupHeaderBand band, DataRow row)
		{
			return string.Join("\u0001", band.GroupFields.Where(f => f.FieldName != "").Select(f => Convert.ToString(Value(row, f.FieldName))));
		}

		public void Build()
		{
			List<GroupHeaderBand> headers = report.Bands.OfType<GroupHeaderBand>().ToList();
			List<GroupFooterBand> footers = report.Bands.OfType<GroupFooterBand>().ToList();
			DetailBand detail = report.Bands.OfType<DetailBand>().FirstOrDefault();
			DataTable table = report.DataSource as DataTable;
			IEnumerable<DataRow> rows = table == null ? new DataRow[0] : table.Rows.Cast<DataRow>();
			// sorted by the group fields, outer group first, then by the detail band's sort fields
			IComparer<object> comparer = Comparer<object>.Default;
			IOrderedEnumerable<DataRow> sorted = null;
			foreach (GroupField field in headers.SelectMany(h => h.GroupFields).Concat(detail == null ? new List<GroupField>() : detail.SortFields)
				.Where(f => f.FieldName != "" && f.SortOrder != XRColumnSortOrder.None))
			{
				Func<DataRow, object> key = r => Value(r, field.FieldName);
				bool descending = field.SortOrder == XRColumnSortOrder.Descending;
				sorted = sorted == null ? (descending ? rows.OrderByDescending(key, comparer) : rows.OrderBy(key, comparer))
					: (descending ? sorted.ThenByDescending(key, comparer) : sorted.ThenBy(key, comparer));
			}
			List<DataRow> list = (sorted ?? rows).ToList();

			NewPage();
			string[] keys = null;
			foreach (DataRow next in list)
			{
				// the first group level whose key changes closes, with the levels inside it
				int level = 0;
				while (level < headers.Count && keys != null && keys[level] == GroupKey(headers[level], next))
					level++;
				if (keys != null)
					for (int g = headers.Count - 1; g >= level; g--)
						Render(g < footers.Count ? footers[g] : null);
				row = next;
				for (int g = level; g < headers.Count; g++)
				{
					if (headers[g].PageBreak == PageBreak.BeforeBand && keys != null)
						NewPage();
					Reset(SummaryRunning.Group, headers[g].Controls.Concat(g < footers.Count ? footers[g].Controls : new List<XRControl>()));
					Render(headers[g]);
				}
				keys = headers.Select(h => GroupKey(h, row)).ToArray();
				Render(detail);
				foreach (KeyValuePair<XRLabel, List<object>> summary in summaries)
					summary.Value.Add(Value(row, summary.Key.DataBindings.Select(b => b.DataMember).FirstOrDefault()));
			}
			if (keys != null)
				for (int g = headers.Count - 1; g >= 0; g--)
					Render(g < footers.Count ? footers[g] : null);
			Render(report.Bands.OfType<ReportFooterBand>().FirstOrDefault());
			EndPage();
			foreach (Tuple<Brick, XRPageInfo, int> number in pageNumbers)
				number.Item1.Text = string.Format(number.Item2.Format ?? "{0} of {1}", number.Item3 + number.Item2.StartPageNumber, pages.Count);
			report.PrintingSystem.SetDocument(pages, new SizeF(report.PageWidth, report.PageHeight), report.Landscape);
		}

		private void Reset(SummaryRunning running, IEnumerable<XRControl> controls)
		{
			foreach (XRLabel label in controls.OfType<XRLabel>().Where(l => summaries.ContainsKey(l) && l.Summary.Running == running))
				summaries[label].Clear();
		}

		private void NewPage()
		{
			if (page != null)
				EndPage();
			page = new List<Brick>();
			pages.Add(page);
			y = report.Margins.Top;
			Reset(SummaryRunning.Page, summaries.Keys);
			if (pageHeader != null)
				Place(pageHeader);
			pageTop = y;
		}

		private void EndPage()
		{
			if (pageFooter == null)
				return;
			y = bottom;
			Place(pageFooter);
		}

		/// <summary>Places a band, on a new page when it does not fit below what the page already holds.</summary>
		private void Render(Band band)
		{
			if (band == null)
				return;
			if (y + band.HeightF > bottom && y > pageTop)
				NewPage();
			Place(band);
		}

		private void Place(Band band)
		{
			band.OnBeforePrint();
			foreach (XRControl control in band.Controls)
			{
				Bind(control);
				control.OnBeforePrint();
				Brick brick = new Brick { Bounds = new RectangleF(report.Margins.Left + control.LocationFloat.X, y + control.LocationFloat.Y, control.SizeF.Width, control.SizeF.Height),
					Text = control.Text, Font = control.Font ?? defaultFont, Alignment = control.TextAlignment, Borders = control.Borders, Padding = control.Padding };
				page.Add(brick);
				XRPageInfo info = control as XRPageInfo;
				if (info != null && info.PageInfo == PageInfo.NumberOfTotal)
					pageNumbers.Add(Tuple.Create(brick, info, pages.Count - 1));
			}
			y += band.HeightF;
		}

		/// <summary>Sets a control's Text from its summary, its data binding or the print time.</summary>
		private void Bind(XRControl control)
		{
			XRBinding binding = control.DataBindings.FirstOrDefault(b => b.PropertyName == "Text");
			XRLabel label = control as XRLabel;
			XRPageInfo info = control as XRPageInfo;
			if (label != null && summaries.ContainsKey(label))
			{
				List<object> values = summaries[label];
				object value = label.Summary.Func == SummaryFunc.Count ? (object)values.Count : values.Where(v => v != null).Sum(v => Convert.ToDecimal(v));
				TextFormatEventArgs e = new TextFormatEventArgs(binding == null ? Convert.ToString(value) : binding.Format(value), value);
				label.OnSummaryCalculated(e);
				label.Text = e.Text;
			}
			else if (binding != null && row != null)
				control.Text = binding.Format(Value(row, binding.DataMember));
			else if (info != null && info.PageInfo == PageInfo.DateTime)
				control.Text = string.Format(info.Format ?? "{0}", DateTime.Now);
		}
	}

	/// <summary>Previews a report in a window of its own.</summary>
	public class ReportPrintTool
	{
		private readonly XtraReport report;

		public ReportPrintTool(XtraReport report)
		{
			this.report = report;
		}

		public PrintingSystemBase PrintingSystem { get { return report.PrintingSystem; } }

		public void ShowPreview()
		{
			if (report.PrintingSystem.PageCount == 0)
				report.CreateDocument(false);
			System.Windows.Forms.Form form = new System.Windows.Forms.Form { WindowState = System.Windows.Forms.FormWindowState.Maximized };
			form.Controls.Add(new PrintControl { Dock = System.Windows.Forms.DockStyle.Fill, PrintingSystem = report.PrintingSystem });
			form.Show();
		}
	}
}

namespace DevExpress.XtraReports.Parameters
{
	/// <summary>rptAlarmRecordReport imports this namespace; nothing in it is used.</summary>
	public class Parameter
	{
	}
}
