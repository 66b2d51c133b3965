using System;
using System.Data;
using System.Windows.Forms;

namespace VELVATEC.form
{
	/// <summary>
	/// Picks a card holder; the filter matches the card number.
	/// </summary>
	public class CardHolderSearchForm : SearchForm
	{
		private string _card_no;
		private int _card_type;

		public string card_no
		{
			get { return _card_no; }
		}

		public int card_type
		{
			get { return _card_type; }
		}

		public CardHolderSearchForm()
		{
			AddColumn("colCardNo", "card_no");
			AddColumn("colEmpNo", "emp_no");
			AddColumn("colCardType", "card_type");
			this.Name = "CardHolderSearchForm";
		}

		protected override DataSet Search(string filter)
		{
			return Global.db.GetCardHolders(filter);
		}

		protected override void Pick(DataGridViewRow row)
		{
			_card_no = row.Cells["colCardNo"].Value.ToString();
			_card_type = Convert.ToInt32(row.Cells["colCardType"].Value);
		}
	}
}
