/*
 * Search dialog of the open-item list: document number, customer number, a further criterion
 * (SearchType.Suspect), amount and a free text. GetSelectExpression turns the filled fields into a
 * DataTable.Select filter over the columns the caller names; a field whose column is "" is not
 * used, and an empty filter matches every row. One instance is kept and shown again.
 */
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace TORDEREL.Factoring.Presentation.Common
{
	public class SelectOpos : Form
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
			AddButtons(this, 5);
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

		internal static void AppendLike(StringBuilder expression, string column, TextBox textBox)
		{
			string text = textBox.Text.Trim();
			if (column.Length == 0 || text.Length == 0 || !textBox.Enabled)
			{
				return;
			}
			StringBuilder pattern = new StringBuilder();
			foreach (char c in text)
			{
				if (c == '\'')
				{
					pattern.Append("''");
				}
				else if (c == '[' || c == ']' || c == '*' || c == '%')
				{
					pattern.Append('[').Append(c).Append(']');
				}
				else
				{
					pattern.Append(c);
				}
			}
			Append(expression, "Convert([" + column + "], 'System.String') LIKE '%" + pattern + "%'");
		}

		private static void Append(StringBuilder expression, string condition)
		{
			if (expression.Length > 0)
			{
				expression.Append(" AND ");
			}
			expression.Append(condition);
		}

		private TextBox AddField(string label, int row)
		{
			Label labelField = new Label();
			labelField.Location = new Point(12, 15 + row * 28);
			labelField.Size = new Size(100, 20);
			labelField.Text = label;
			TextBox textBox = new TextBox();
			textBox.Location = new Point(115, 12 + row * 28);
			textBox.Size = new Size(200, 20);
			Controls.Add(labelField);
			Controls.Add(textBox);
			return textBox;
		}

		/// <summary>
		/// OK and Cancel below the given number of fields, and the dialog's frame.
		/// </summary>
		internal static void AddButtons(Form form, int rows)
		{
			Button buttonOk = new Button();
			buttonOk.DialogResult = DialogResult.OK;
			buttonOk.Location = new Point(159, 16 + rows * 28);
			buttonOk.Size = new Size(75, 23);
			buttonOk.Text = "&Suchen";
			Button buttonCancel = new Button();
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(240, 16 + rows * 28);
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.Text = "Abbrechen";
			form.Controls.Add(buttonOk);
			form.Controls.Add(buttonCancel);
			form.AcceptButton = buttonOk;
			form.CancelButton = buttonCancel;
			form.ClientSize = new Size(327, 51 + rows * 28);
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.ShowInTaskbar = false;
			form.StartPosition = FormStartPosition.CenterParent;
		}
	}
}
