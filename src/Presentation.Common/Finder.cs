/*
 * A small window beside a grid that searches one column: each "Weitersuchen" selects the next row,
 * after the current one and wrapping at the end, whose cell contains the text (case ignored).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORDEREL.Factoring.Presentation.Common
{
	/// <summary>
	/// Searches in the column fixed at construction; the grid and that column index stay the same
	/// for the window's life.
	/// </summary>
	public class Finder : Form
	{
		private readonly DataGridView grid;
		private readonly int column;
		private readonly TextBox textBoxSearch;

		public Finder(DataGridView grid, int columnIndex)
		{
			this.grid = grid;
			// An index outside the columns falls back to 0: with three columns, -1 or 5 both give
			// column 0. A grid with no columns also gets 0, which the title and the search check
			// for before using it.
			this.column = (columnIndex >= 0 && columnIndex < grid.Columns.Count) ? columnIndex : 0;

			textBoxSearch = new TextBox();
			textBoxSearch.Location = new Point(12, 12);
			textBoxSearch.Size = new Size(200, 20);

			Button buttonSearch = new Button();
			buttonSearch.Location = new Point(218, 10);
			buttonSearch.Size = new Size(95, 23);
			buttonSearch.Text = "&Weitersuchen";
			buttonSearch.Click += ButtonSearchClick;

			AcceptButton = buttonSearch;
			ClientSize = new Size(325, 45);
			Controls.Add(textBoxSearch);
			Controls.Add(buttonSearch);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			// Stays null when the grid is not inside a Form, because of the "as" cast.
			Owner = grid.TopLevelControl as Form;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = grid.Columns.Count > 0 ? grid.Columns[column].HeaderText + " suchen" : "Suchen";
		}

		private void ButtonSearchClick(object sender, EventArgs e)
		{
			string text = textBoxSearch.Text.Trim();
			int count = grid.Rows.Count;
			if (text.Length == 0 || count == 0 || grid.Columns.Count == 0)
			{
				return;
			}
			// Without a current cell the start is -1, so the first row checked is row 0.
			int start = grid.CurrentCell != null ? grid.CurrentCell.RowIndex : -1;
			for (int i = 1; i <= count; i++)
			{
				// Trace with count 5 and start 3: i = 1..5 gives rows 4, 0, 1, 2, 3. The current
				// row comes last, so it is found again only when no other row matches.
				int rowIndex = (start + i) % count;
				DataGridViewRow row = grid.Rows[rowIndex];
				object value = row.Cells[column].Value;
				// Skips the grid's new row and empty cells. A match is any part of the cell text,
				// ignoring case in the current culture.
				if (row.IsNewRow || value == null || value.ToString().IndexOf(text, StringComparison.CurrentCultureIgnoreCase) < 0)
				{
					continue;
				}
				if (!row.Visible)
				{
					continue;
				}
				grid.ClearSelection();
				// A hidden cell cannot become the current cell, so a hidden search column falls
				// back to the first visible column. When no column is visible, the current cell
				// stays as it was but the row is still selected.
				DataGridViewColumn shown = grid.Columns[column].Visible ? grid.Columns[column] : grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
				if (shown != null)
				{
					grid.CurrentCell = row.Cells[shown.Index];
				}
				row.Selected = true;
				grid.FirstDisplayedScrollingRowIndex = rowIndex;
				return;
			}
			// Reached only after every row, the current one included, was checked without a match.
			MessageBox.Show("\"" + text + "\" wurde nicht gefunden.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
