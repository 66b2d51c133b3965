// Stand-in for DevExpress 11.2 XtraGrid (GridControl, GridView, BandedGridView, GridColumn): only what
// QueryEntryRecForm and LangLoader call. The grid shows its DataSource (a DataTable) through the main
// view's visible columns in a read-only table; each cell's text comes from the view, which formats the
// value and raises CustomColumnDisplayText. The exports write the rows as displayed, as plain text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class GridControl : System.Windows.Forms.Control, ISupportInitialize
	{
		private readonly DataGridView table = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, VirtualMode = true,
			AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
		private object dataSource;

		public GridControl()
		{
			Controls.Add(table);
			// Cells are asked for as they are shown, so display-text handlers run only for visible rows.
			table.CellValueNeeded += (s, e) => e.Value = ((GridView)MainView).GetRowCellDisplayText(e.RowIndex, (GridColumn)table.Columns[e.ColumnIndex].Tag);
		}

		public BaseView MainView { get; set; }
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();
		public List<BaseView> Views { get { return ViewCollection; } }

		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				table.RowCount = 0;
				table.Columns.Clear();
				GridView view = (GridView)MainView;
				foreach (GridColumn column in view.VisibleColumns)
				{
					DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn { HeaderText = column.Caption, Width = column.Width, Tag = column };
					if (column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center)
						c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					table.Columns.Add(c);
				}
				if (table.Columns.Count > 0)
					table.RowCount = view.RowCount;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class BaseView
	{
		public GridControl GridControl { get; set; }
		public string Name { get; set; }
	}

	/// <summary>The base of the views that show columns.</summary>
	public class ColumnView : BaseView
	{
		public List<GridColumn> Columns { get; } = new List<GridColumn>();
	}

	public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

	public class CustomColumnDisplayTextEventArgs : EventArgs
	{
		public CustomColumnDisplayTextEventArgs(GridColumn column, int rowHandle, object value, string displayText)
		{
			Column = column;
			RowHandle = rowHandle;
			Value = value;
			DisplayText = displayText;
		}

		public GridColumn Column { get; }
		public int RowHandle { get; }
		public object Value { get; }
		public string DisplayText { get; set; }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>The options are kept as set; the stand-in grid is always read-only, without filters or a group panel.</summary>
	public class ViewOptions
	{
		public bool Editable, AllowColumnMRUFilterList, AllowFilterEditor, AllowFilterIncrementalSearch, AllowMRUFilterList,
			AllowMultiSelectInCheckedFilterPopup, FilterEditorUseMenuForOperandsAndOperators, ShowAllTableValuesInCheckedFilterPopup,
			AutoWidth, ShowGroupPanel;
	}

	public class GridView : ColumnView, ISupportInitialize
	{
		public ViewOptions OptionsBehavior { get; } = new ViewOptions();
		public ViewOptions OptionsFilter { get; } = new ViewOptions();
		public ViewOptions OptionsPrint { get; } = new ViewOptions();
		public ViewOptions OptionsView { get; } = new ViewOptions();
		public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

		private DataTable Table { get { return GridControl == null ? null : GridControl.DataSource as DataTable; } }

		/// <summary>Row handles are the rows' positions in the DataSource.</summary>
		public int RowCount { get { return Table == null ? 0 : Table.Rows.Count; } }

		public IEnumerable<GridColumn> VisibleColumns { get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex); } }

		public DataRow GetDataRow(int rowHandle)
		{
			return Table.Rows[rowHandle];
		}

		public string GetRowCellDisplayText(int rowHandle, GridColumn column)
		{
			DataRow row = GetDataRow(rowHandle);
			object value = row.Table.Columns.Contains(column.FieldName) ? row[column.FieldName] : null;
			string text = column.DisplayFormat.FormatType != FormatType.None && value is IFormattable
				? ((IFormattable)value).ToString(column.DisplayFormat.FormatString, null) : Convert.ToString(value);
			CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, rowHandle, value, text);
			if (CustomColumnDisplayText != null)
				CustomColumnDisplayText(this, e);
			return e.DisplayText;
		}

		public void ExportToRtf(string path) { Export(path); }
		public void ExportToMht(string path) { Export(path); }
		public void ExportToHtml(string path) { Export(path); }
		public void ExportToXls(string path) { Export(path); }
		public void ExportToXlsx(string path) { Export(path); }

		/// <summary>Writes the captions and then each row's display texts, one line each, tab-separated.</summary>
		private void Export(string path)
		{
			List<GridColumn> columns = VisibleColumns.ToList();
			List<string> lines = new List<string> { string.Join("\t", columns.Select(c => c.Caption)) };
			for (int i = 0; i < RowCount; i++)
				lines.Add(string.Join("\t", columns.Select(c => GetRowCellDisplayText(i, c))));
			File.WriteAllLines(path, lines);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
	public class BandedGridView : GridView
	{
		public List<GridBand> Bands { get; } = new List<GridBand>();
	}

	public class GridBand
	{
		public string Caption { get; set; }
		public string Name { get; set; }
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumn
	{
		public string FieldName { get; set; } = "";
		public string Name { get; set; }
		public string Caption { get; set; } = "";
		public bool Visible { get; set; } = true;
		public int VisibleIndex { get; set; }
		public int Width { get; set; } = 75;
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public RepositoryItem ColumnEdit { get; set; }
		/// <summary>Kept as set: the stand-in grid shows rows in the DataSource's order.</summary>
		public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }

		/// <summary>The stand-in grid has no column filters, so there is nothing to clear.</summary>
		public void ClearFilter()
		{
		}
	}
}
