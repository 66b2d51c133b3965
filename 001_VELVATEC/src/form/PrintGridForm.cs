using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;

namespace VELVATEC.form
{
	/// <summary>
	/// A print preview of a grid's rows as the grid shows them: its visible columns in their order
	/// and width, under their captions and the header text. Print and export are
	/// PrintDocumentsForm's; the ribbon captions are this form's language rows.
	/// </summary>
	public class PrintGridForm : PrintDocumentsForm
	{
		/// <summary>
		/// name is the grid's form, whose language rows give the title; header heads each page.
		/// </summary>
		public void SetPrintGrid(GridControl grid, string name, string header)
		{
			GridView view = (GridView)grid.MainView;
			DataTable dt = new DataTable();
			PageHeaderBand pageHeader = new PageHeaderBand();
			DetailBand detail = new DetailBand();
			XRLabel title = new XRLabel();
			title.Name = "labTitle";
			title.Text = header;
			title.SizeF = new SizeF(650, 30);
			pageHeader.Controls.Add(title);
			pageHeader.HeightF = 53;
			float x = 0;
			foreach (GridColumn col in view.VisibleColumns)
			{
				dt.Columns.Add(col.Name);
				XRLabel caption = new XRLabel();
				caption.Name = "cap" + col.Name;
				caption.Text = col.Caption;
				caption.LocationFloat = new PointFloat(x, 30);
				caption.SizeF = new SizeF(col.Width, 23);
				pageHeader.Controls.Add(caption);
				XRLabel field = new XRLabel();
				field.Name = "fld" + col.Name;
				field.Tag = col.Name;
				field.LocationFloat = new PointFloat(x, 0);
				field.SizeF = new SizeF(col.Width, 23);
				detail.Controls.Add(field);
				x += col.Width;
			}
			for (int i = 0; i < view.RowCount; i++)
			{
				DataRow row = dt.NewRow();
				foreach (GridColumn col in view.VisibleColumns)
					row[col.Name] = view.GetRowCellDisplayText(i, col);
				dt.Rows.Add(row);
			}
			detail.HeightF = 23;
			XtraReport rpt = new XtraReport();
			rpt.Bands.AddRange(new Band[] { pageHeader, detail });
			PrintDocumentName = name;
			SetPrintReportDesignerDocument(dt, rpt);
		}
	}
}
