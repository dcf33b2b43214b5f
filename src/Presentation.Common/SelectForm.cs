/*
 * Base of the search dialogs (SelectDebitors, SelectOpos): labelled text fields one below the
 * other, OK and Cancel below them, and the pieces of a DataTable.Select filter.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TORDEREL.Factoring.Presentation.Common
{
	public abstract class SelectForm : Form
	{
		protected static void AppendLike(StringBuilder expression, string column, TextBox textBox)
		{
			string text = textBox.Text.Trim();
			// A disabled box adds nothing, even if it still holds text. An empty column name turns
			// the field off.
			if (column.Length == 0 || text.Length == 0 || !textBox.Enabled)
			{
				return;
			}
			StringBuilder pattern = new StringBuilder();
			foreach (char c in text)
			{
				// A quote is doubled so that it ends neither the string literal nor the
				// expression.
				if (c == '\'')
				{
					pattern.Append("''");
				}
				else if (c == '[' || c == ']' || c == '*' || c == '%')
				{
					// These characters are wrapped in brackets so that LIKE matches them
					// literally: "50%" becomes the pattern '%50[%]%'.
					pattern.Append('[').Append(c).Append(']');
				}
				else
				{
					pattern.Append(c);
				}
			}
			// Convert lets LIKE match number columns too. Column "Name" and text "O'Neil" give
			// Convert([Name], 'System.String') LIKE '%O''Neil%'.
			Append(expression, "Convert([" + column + "], 'System.String') LIKE '%" + pattern + "%'");
		}

		protected static void Append(StringBuilder expression, string condition)
		{
			// The first condition gets no " AND ", so one field alone gives a single condition.
			if (expression.Length > 0)
			{
				expression.Append(" AND ");
			}
			expression.Append(condition);
		}

		protected TextBox AddField(string label, int row)
		{
			Label labelField = new Label();
			// The rows are 28 pixels apart, and each label sits 3 pixels below its text box: row 2
			// puts the label at y 71 and the box at y 68.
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
		protected void AddButtons(int rows)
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
			Controls.Add(buttonOk);
			Controls.Add(buttonCancel);
			AcceptButton = buttonOk;
			CancelButton = buttonCancel;
			// With 3 rows the buttons sit at y 100 and the height is 51 + 84 = 135, leaving 12
			// pixels below the 23-pixel buttons.
			ClientSize = new Size(327, 51 + rows * 28);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
