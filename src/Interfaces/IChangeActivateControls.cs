/*
 * A window whose controls can be switched active or inactive.
 */
namespace TORDEREL.Factoring.Interfaces
{
	public interface IChangeActivateControls
	{
		event ChangeActivateControlsEventHandler ChangeActiveControls;

		void SetActiveControls(bool activate);
	}
}
