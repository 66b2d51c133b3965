using System.Data;
using System.Windows.Forms;

namespace VELVATEC.form
{
	/// <summary>
	/// Picks a communication link.
	/// </summary>
	public class LinkSearchForm : SearchForm
	{
		private string _LinkID;

		public string LinkID
		{
			get { return _LinkID; }
		}

		public LinkSearchForm()
		{
			AddColumn("colLinkID", "link_id");
			AddColumn("colLinkDesc", "link_desc");
			AddColumn("colComPort", "com_port");
			this.Name = "LinkSearchForm";
		}

		protected override DataSet Search(string filter)
		{
			return Global.db.GetLinks(filter);
		}

		protected override void Pick(DataGridViewRow row)
		{
			_LinkID = row.Cells["colLinkID"].Value.ToString();
		}
	}
}
