using System.Windows.Forms.Design;

namespace VELVATEC.lib.forms
{
	/// <summary>
	/// Design-time support for DividerPanel: lets the designer drop child controls into it.
	/// </summary>
	public class DividerPanelDesigner : ParentControlDesigner
	{
	}
}
