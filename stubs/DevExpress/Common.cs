// Stand-in for DevExpress 11.2 DevExpress.Utils, DevExpress.Data, XtraEditors and XtraTreeList: only the
// types and members VELVATEC calls (PrintDocumentsForm, QueryEntryRecForm, LangLoader and the reports).
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Utils
{
	/// <summary>A position in report units (hundredths of an inch).</summary>
	public class PointFloat
	{
		public PointFloat(float x, float y)
		{
			X = x;
			Y = y;
		}

		public float X { get; set; }
		public float Y { get; set; }
	}

	public class SuperToolTip
	{
		public bool FixedTooltipWidth { get; set; }
		public int MaxWidth { get; set; }
		public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
	}

	public class ToolTipItem
	{
		public string Text { get; set; }
		public int LeftIndent { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class ToolTipTitleItem : ToolTipItem
	{
	}

	public class AppearanceObject
	{
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
	}

	public class AppearanceOptions
	{
		public bool UseTextOptions { get; set; }
		public bool UseImage { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
	}

	/// <summary>How a grid column turns its value into text: FormatString applies unless FormatType is None.</summary>
	public class FormatInfo
	{
		public string FormatString { get; set; } = "";
		public FormatType FormatType { get; set; }
	}

	public enum FormatType { None, DateTime }

	public enum HorzAlignment { Default, Center }
}

namespace DevExpress.Data
{
	public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.XtraEditors
{
	using DevExpress.XtraEditors.Repository;

	public class XtraForm : System.Windows.Forms.Form
	{
	}

	public class PanelControl : System.Windows.Forms.Panel, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>A lookup editor: only its drop-down view's columns are used (by LangLoader).</summary>
	public class GridLookUpEdit : System.Windows.Forms.Control
	{
		public RepositoryItemGridLookUpEdit Properties { get; } = new RepositoryItemGridLookUpEdit();
	}

	public class SearchLookUpEdit : GridLookUpEdit
	{
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem
	{
		public string Name { get; set; }
	}

	/// <summary>The stand-in grid always exports display text, which is what ExportMode.DisplayText asks for.</summary>
	public class RepositoryItemTextEdit : RepositoryItem, ISupportInitialize
	{
		public ExportMode ExportMode { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class RepositoryItemGridLookUpEdit : RepositoryItem
	{
		public DevExpress.XtraGrid.Views.Base.BaseView View { get; set; } = new DevExpress.XtraGrid.Views.Grid.GridView();
	}

	public enum ExportMode { Default, DisplayText }
}

namespace DevExpress.XtraTreeList
{
	public class TreeList : System.Windows.Forms.Control
	{
		public List<DevExpress.XtraTreeList.Columns.TreeListColumn> Columns { get; } = new List<DevExpress.XtraTreeList.Columns.TreeListColumn>();
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		public string Caption { get; set; }
		public string Name { get; set; }
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	/// <summary>LangLoader imports this namespace; nothing in it is used.</summary>
	public class TreeListNode
	{
	}
}
