/*
 * The button of the wizard dialog that a page makes the default (Enter) button.
 */
namespace TORDEREL.Factoring.WizardController
{
	public enum ButtonType
	{
		Next,
		Previous,
		Close
	}
}
