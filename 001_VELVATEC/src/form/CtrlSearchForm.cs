using System.Data;
using System.Windows.Forms;

namespace VELVATEC.form
{
	/// <summary>
	/// Picks a controller; the filter matches the link id.
	/// </summary>
	public class CtrlSearchForm : SearchForm
	{
		private string _LinkID;
		private string _CtrlID;

		public string LinkID
		{
			get { return _LinkID; }
		}

		public string CtrlID
		{
			get { return _CtrlID; }
		}

		public CtrlSearchForm()
		{
			AddColumn("colLinkID", "link_id");
			AddColumn("colCtrlID", "ctrl_id");
			AddColumn("colCtrlDesc", "ctrl_desc");
			this.Name = "CtrlSearchForm";
		}

		protected override DataSet Search(string filter)
		{
			return Global.db.GetCtrllersEx(filter);
		}

		protected override void Pick(DataGridViewRow row)
		{
			_LinkID = row.Cells["colLinkID"].Value.ToString();
			_CtrlID = row.Cells["colCtrlID"].Value.ToString();
		}
	}
}
