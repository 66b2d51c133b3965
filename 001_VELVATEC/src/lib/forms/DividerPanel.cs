/*
 * A panel that draws a three-dimensional border on chosen sides in a chosen style through
 * ControlPaint.DrawBorder3D, in place of the standard panel border.
 */
#region " Imports "

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace VELVATEC.lib.forms
{
	/// <summary>
	/// Main container for panels and controls. Use to position controls better.
	/// </summary>
	[Designer(typeof(DividerPanelDesigner))]
	[ToolboxItem(true), ToolboxBitmap(typeof(DividerPanel))]
	public class DividerPanel : Panel
	{
		private Border3DSide borderSide;
		private Border3DStyle border3DStyle;

		public DividerPanel()
		{
			borderSide = Border3DSide.All;
			border3DStyle = Border3DStyle.Etched;

			// The standard border is turned off so it is not drawn under the custom one.
			BorderStyle = BorderStyle.None;
		}

		[Category("Border Options"),
             DefaultValue(Border3DSide.All),
             Description("Specifies the sides of the panel to apply a three-dimensional border to."),
             Bindable(true)]
		public Border3DSide BorderSide
		{
			get { return borderSide; }
			set
			{
				// Invalidate runs only when the value changes, which avoids needless repaints.
				if (borderSide != value)
				{
					borderSide = value;
					Invalidate();
				}
			}
		}

		[Category("Border Options"),
             DefaultValue(Border3DStyle.Etched),
             Description("Specifies the style of the three-dimensional border."),
             Bindable(true)]
		public Border3DStyle Border3DStyle
		{
			get { return border3DStyle; }
			set
			{
				if (border3DStyle != value)
				{
					border3DStyle = value;
					Invalidate();
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// The border is drawn after base painting, so it lies over the background.
			ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, border3DStyle, borderSide);
		}
	}
}
