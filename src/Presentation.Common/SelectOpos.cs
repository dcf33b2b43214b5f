/*
 * Search dialog of the open-item list: document number, customer number, a further criterion
 * (SearchType.Suspect), amount and a free text. GetSelectExpression turns the filled fields into a
 * DataTable.Select filter over the columns the caller names; a field whose column is "" is not
 * used, and an empty filter matches every row. One instance is kept and shown again.
 */
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace TORDEREL.Factoring.Presentation.Common
{
	public class SelectOpos : SelectForm
	{
		private static SelectOpos instance;

		private readonly TextBox textBoxBelegNr;
		private readonly TextBox textBoxKundenNr;
		private readonly TextBox textBoxSuspect;
		private readonly TextBox textBoxBetrag;
		private readonly TextBox textBoxZusatz;

		public static SelectOpos Instance
		{
			get
			{
				if (instance == null || instance.IsDisposed)
				{
					instance = new SelectOpos();
				}
				return instance;
			}
		}

		private SelectOpos()
		{
			textBoxBelegNr = AddField("&Belegnummer:", 0);
			textBoxKundenNr = AddField("&Kundennummer:", 1);
			textBoxSuspect = AddField("&Merkmal:", 2);
			textBoxBetrag = AddField("Be&trag:", 3);
			textBoxZusatz = AddField("&Zusatz:", 4);
			AddButtons(5);
			Text = "Offene Posten suchen";
		}

		/// <summary>
		/// Disables the criterion of the given search type.
		/// </summary>
		public void MarkToolStripButtonDisabled(SearchType type)
		{
			if (type == SearchType.Suspect)
			{
				textBoxSuspect.Enabled = false;
				textBoxSuspect.Text = string.Empty;
			}
		}

		/// <summary>
		/// The filter over the given columns: texts match as a part (LIKE), the amount matches
		/// exactly (an amount that is no number matches nothing).
		/// </summary>
		public string GetSelectExpression(string belegNrColumn, string kundenNrColumn, string suspectColumn, string betragColumn, string zusatzColumn)
		{
			StringBuilder expression = new StringBuilder();
			AppendLike(expression, belegNrColumn, textBoxBelegNr);
			AppendLike(expression, kundenNrColumn, textBoxKundenNr);
			AppendLike(expression, suspectColumn, textBoxSuspect);
			AppendLike(expression, zusatzColumn, textBoxZusatz);
			string betrag = textBoxBetrag.Text.Trim();
			if (betragColumn.Length > 0 && betrag.Length > 0)
			{
				decimal value;
				if (decimal.TryParse(betrag, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
				{
					Append(expression, "[" + betragColumn + "] = " + value.ToString(CultureInfo.InvariantCulture));
				}
				else
				{
					Append(expression, "1 = 0");
				}
			}
			return expression.ToString();
		}
	}
}
