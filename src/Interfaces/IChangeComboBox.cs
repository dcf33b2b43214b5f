/*
 * A window that asks the main window to select an entry of the toolbar combo box.
 */
namespace TORDEREL.Factoring.Interfaces
{
	public interface IChangeComboBox
	{
		event ChangeComboBoxEventHandler ChangeComboBox;

		void SetSelection(int selection);
	}
}
