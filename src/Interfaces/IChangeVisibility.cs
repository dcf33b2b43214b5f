/*
 * A window that tells the main window which toolbar items to show, the combo-box entries and the
 * sum; LoadView raises ChangeVisibility with its current settings.
 */
namespace TORDEREL.Factoring.Interfaces
{
	public interface IChangeVisibility
	{
		event ChangeVisibilityEventHandler ChangeVisibility;

		void LoadView();
	}
}
