// Stand-in for DevExpress 11.2 XtraBars and XtraBars.Ribbon: only what PrintDocumentsForm calls. The ribbon
// draws its first page's groups with their items as captioned buttons (drawn, not child controls, since
// LangLoader blanks the Text of child controls) and raises an enabled item's ItemClick when it is clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item)
		{
			Item = item;
		}

		public BarItem Item { get; }
	}

	public enum BarButtonStyle { Default, DropDown }

	public enum BarItemLinkAlignment { Default, Right }

	public class BarItem
	{
		public string Caption { get; set; } = "";
		public int Id { get; set; }
		public string Name { get; set; }
		public bool Enabled { get; set; } = true;
		public Image Glyph { get; set; }
		public Image LargeGlyph { get; set; }
		public SuperToolTip SuperTip { get; set; }
		public string Description { get; set; }
		public BarItemLinkAlignment Alignment { get; set; }
		public int Width { get; set; }
		public event ItemClickEventHandler ItemClick;

		public void PerformClick()
		{
			if (ItemClick != null)
				ItemClick(this, new ItemClickEventArgs(this));
		}
	}

	public class BarButtonItem : BarItem
	{
		public BarButtonStyle ButtonStyle { get; set; }
	}

	public class BarStaticItem : BarItem
	{
		public StringAlignment TextAlignment { get; set; }
	}

	public class BarSubItem : BarItem
	{
		public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
	}

	public class RibbonGalleryBarItem : BarItem
	{
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item)
		{
			Item = item;
		}

		public BarItem Item { get; }
	}

	public class BarItemLinkCollection : List<BarItem>
	{
		public void Add(BarItem item, bool beginGroup)
		{
			Add(item);
		}
	}
}

namespace DevExpress.XtraBars.Ribbon
{
	public enum RibbonControlStyle { Default, Office2010 }

	public enum ShowPageHeadersMode { Default, Show }

	public enum RibbonQuickAccessToolbarLocation { Default, Hidden }

	public class RibbonPage
	{
		public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
		public string Name { get; set; }
		public string Text { get; set; } = "";
	}

	public class RibbonPageGroup
	{
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		public string Name { get; set; }
		public bool ShowCaptionButton { get; set; }
		public string Text { get; set; } = "";
		public SuperToolTip SuperTip { get; set; }
	}

	public class RibbonQuickAccessToolbar
	{
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
	}

	public class RibbonControl : System.Windows.Forms.Control, ISupportInitialize
	{
		private readonly List<KeyValuePair<Rectangle, BarItem>> buttons = new List<KeyValuePair<Rectangle, BarItem>>();

		public RibbonControl()
		{
			Dock = DockStyle.Top;
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public BarItem ExpandCollapseItem { get; } = new BarItem();
		public List<BarItem> Items { get; } = new List<BarItem>();
		public int MaxItemId { get; set; }
		public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
		public RibbonControlStyle RibbonStyle { get; set; }
		public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
		public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
		public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
		public bool TransparentEditors { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>The page caption on top, then each group: its items as buttons and its caption below them.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			buttons.Clear();
			if (Pages.Count == 0)
				return;
			Graphics g = e.Graphics;
			TextRenderer.DrawText(g, Pages[0].Text, Font, new Point(4, 2), ForeColor);
			int x = 4, top = Font.Height + 6, bottom = Height - Font.Height - 6;
			foreach (RibbonPageGroup group in Pages[0].Groups)
			{
				int left = x;
				foreach (BarItem item in group.ItemLinks)
				{
					Rectangle r = new Rectangle(x, top, Math.Max(56, TextRenderer.MeasureText(item.Caption, Font).Width + 10), bottom - top);
					ControlPaint.DrawButton(g, r, item.Enabled ? ButtonState.Normal : ButtonState.Inactive);
					TextRenderer.DrawText(g, item.Caption, Font, r, item.Enabled ? ForeColor : SystemColors.GrayText,
						TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
					buttons.Add(new KeyValuePair<Rectangle, BarItem>(r, item));
					x = r.Right + 2;
				}
				x = Math.Max(x, left + TextRenderer.MeasureText(group.Text, Font).Width);
				TextRenderer.DrawText(g, group.Text, Font, new Rectangle(left, bottom + 2, x - left, Font.Height + 2), ForeColor, TextFormatFlags.HorizontalCenter);
				g.DrawLine(SystemPens.ControlDark, x + 3, top, x + 3, Height - 2);
				x += 8;
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			foreach (KeyValuePair<Rectangle, BarItem> button in buttons)
				if (button.Key.Contains(e.Location) && button.Value.Enabled)
				{
					button.Value.PerformClick();
					return;
				}
		}
	}
}
