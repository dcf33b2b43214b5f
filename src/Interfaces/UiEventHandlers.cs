/*
 * The delegates of the UI contracts: copy availability, combo-box selection, toolbar visibility
 * and activation of controls.
 */
using System.Collections;

namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>Data can (or can no longer) be copied to the clipboard.</summary>
	public delegate void CopyEventHandler(bool canCopy);

	/// <summary>The toolbar combo box shall select the entry at selection.</summary>
	public delegate void ChangeComboBoxEventHandler(int selection);

	/// <summary>The toolbar shall show the items in displayOption, the combo entries in stringList (null: keep them) and summe.</summary>
	public delegate void ChangeVisibilityEventHandler(DisplayOptionButtons displayOption, ArrayList stringList, decimal summe);

	/// <summary>The controls of a window shall be activated or deactivated.</summary>
	public delegate void ChangeActivateControlsEventHandler(bool activate);
}
