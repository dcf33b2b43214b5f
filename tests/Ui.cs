/*
 * Test helper: reaches the controls, fields and handlers of the program's windows by name, and the
 * pages of the open wizard, as the tests read and click them.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORDEREL.Factoring.FS.ObleZo.Presentation;

namespace ObleZo.Tests
{
	internal static class Ui
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, Members).GetValue(owner);
		}

		public static object Call(object owner, string name, params object[] args)
		{
			return owner.GetType().GetMethod(name, Members).Invoke(owner, args);
		}

		/// <summary>The table behind a grid bound through a BindingSource.</summary>
		public static DataTable Table(DataGridView grid)
		{
			return (DataTable)((BindingSource)grid.DataSource).DataSource;
		}

		/// <summary>Selects exactly the grid rows whose cell in the column holds one of the values.</summary>
		public static void Select(DataGridView grid, string column, params string[] values)
		{
			grid.ClearSelection();
			foreach (DataGridViewRow row in grid.Rows)
			{
				row.Selected = values.Contains((string)row.Cells[column].Value);
			}
		}

		/// <summary>Opens the grid's context menu (as a right-click does) and clicks the owner's item.</summary>
		public static void Menu(DataGridView grid, object owner, string item)
		{
			grid.ContextMenuStrip.Show(grid, 10, 10);
			Field<ToolStripMenuItem>(owner, item).PerformClick();
			grid.ContextMenuStrip.Close();
		}

		/// <summary>The page at the index of the wizard WindowManager runs.</summary>
		public static T Page<T>(int index)
		{
			return (T)WindowManager.GetInstance.WizardController.Controls[index];
		}
	}
}
