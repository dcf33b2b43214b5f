/*
 * The window that hosts a wizard: its back, next, finish and post buttons, the panel that shows
 * the current page, and whether it is displayed (false closes the wizard).
 */
using System.Windows.Forms;

namespace TORDEREL.Factoring.WizardController
{
	public interface IWizardDialog
	{
		Control NavigatePrevious { get; }

		Control NavigateNext { get; }

		Control NavigateFinish { get; }

		Control Post { get; }

		Control UIRoot { get; }

		bool Display { get; set; }
	}
}
