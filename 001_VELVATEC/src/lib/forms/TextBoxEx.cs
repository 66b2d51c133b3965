using System;
using System.Windows.Forms;

namespace VELVATEC.lib.forms
{
	/// <summary>
	/// A TextBox that keeps only what Masked allows: Digit takes digits whose value lies within
	/// Min..Max, BigInteger takes digits of any length; the other masks take any text.
	/// A refused change puts the last allowed text back.
	/// </summary>
	public class TextBoxEx : TextBox
	{
		private string lastText = "";

		public Mask Masked { get; set; }
		public long Max { get; set; }
		public long Min { get; set; }

		private bool IsAllowed(string text)
		{
			if (text == "" || (Masked != Mask.Digit && Masked != Mask.BigInteger))
				return true;
			foreach (char c in text)
			{
				if (c < '0' || c > '9')
					return false;
			}
			long value;
			return Masked == Mask.BigInteger || (long.TryParse(text, out value) && value >= Min && value <= Max);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (IsAllowed(Text))
			{
				lastText = Text;
				base.OnTextChanged(e);
			}
			else
			{
				int pos = Math.Max(0, SelectionStart - (Text.Length - lastText.Length));
				Text = lastText;
				SelectionStart = Math.Min(pos, Text.Length);
			}
		}
	}
}
