/*
 * What the main window asks of an MDI child through its toolbar: refresh, mark and unmark
 * debtors, the combo-box filter, search, document information, focus and the toolbar view.
 */
namespace TORDEREL.Factoring.Interfaces
{
	public interface IMdiChild
	{
		/// <summary>Toolbar "Aktualisieren".</summary>
		void RefreshView();

		/// <summary>Toolbar "Debitoren exportieren": marks the selected rows.</summary>
		void SelectDebitor();

		/// <summary>Toolbar "Debitoren NICHT exportieren": unmarks the selected rows.</summary>
		void DeSelectDebitor();

		/// <summary>Toolbar "Selektierung aufheben".</summary>
		void DeSelectAllDebitors();

		/// <summary>Toolbar "Alle Debitoren selektieren".</summary>
		void SelectAllDebitors();

		/// <summary>The toolbar combo box chose the entry at selection.</summary>
		void RefreshAll(int selection);

		/// <summary>Called before SelectAllDebitors.</summary>
		void DrawLoader();

		/// <summary>Toolbar "Beleginformationen aktualisieren".</summary>
		void Beleginformationen();

		/// <summary>Toolbar "Suchen".</summary>
		void Search();

		/// <summary>Puts the focus on the child's main control.</summary>
		void Focus();

		/// <summary>Raises the child's toolbar settings again (on MDI activation).</summary>
		void LoadView();
	}
}
