/*
 * Search dialog of the debtor list: customer number, name and a further criterion
 * (SearchType.VkMoerne). GetSelectExpression turns the filled fields into a DataTable.Select
 * filter (each text matches as a part) over the columns the caller names; a field whose column is
 * "" is not used, and an empty filter matches every row. One instance is kept and shown again.
 */
using System.Text;
using System.Windows.Forms;

namespace TORDEREL.Factoring.Presentation.Common
{
	public class SelectDebitors : SelectForm
	{
		private static SelectDebitors instance;

		private readonly TextBox textBoxKundenNr;
		private readonly TextBox textBoxName;
		private readonly TextBox textBoxVkMoerne;

		public static SelectDebitors Instance
		{
			get
			{
				if (instance == null || instance.IsDisposed)
				{
					instance = new SelectDebitors();
				}
				return instance;
			}
		}

		private SelectDebitors()
		{
			textBoxKundenNr = AddField("&Kundennummer:", 0);
			textBoxName = AddField("&Name:", 1);
			textBoxVkMoerne = AddField("&VK-Nummer:", 2);
			AddButtons(3);
			Text = "Debitoren suchen";
		}

		/// <summary>
		/// Disables the criterion of the given search type.
		/// </summary>
		public void MarkToolStripButtonDisabled(SearchType type)
		{
			if (type == SearchType.VkMoerne)
			{
				textBoxVkMoerne.Enabled = false;
				textBoxVkMoerne.Text = string.Empty;
			}
		}

		public string GetSelectExpression(string kundenNrColumn, string nameColumn, string vkMoerneColumn)
		{
			StringBuilder expression = new StringBuilder();
			AppendLike(expression, kundenNrColumn, textBoxKundenNr);
			AppendLike(expression, nameColumn, textBoxName);
			AppendLike(expression, vkMoerneColumn, textBoxVkMoerne);
			return expression.ToString();
		}
	}
}
