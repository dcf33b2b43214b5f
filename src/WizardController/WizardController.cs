/*
 * Runs a wizard: a dialog (IWizardDialog) and its pages (WizardControl) in the order they were
 * added. Showing a page puts it alone into the dialog's UIRoot, calls ReadData, displays the
 * dialog if needed, raises the page's shown event and sets the buttons from the page. Next and
 * Post go to the page named by the current page's next name when its OnForwardClicked agrees,
 * Previous goes to its previous name, and finishing closes the wizard through Display = false.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.WizardController
{
	public class WizardController : IDisposable
	{
		private readonly ArrayList controls = new ArrayList();
		private IWizardDialog dialog;
		private WizardControl current;
		private string finishText;
		private bool finished;

		/// <summary>
		/// The pages in the order they were added; index 0 is the first page.
		/// </summary>
		public ArrayList Controls
		{
			get { return controls; }
		}

		/// <summary>
		/// Keeps the dialog and wires its four buttons.
		/// </summary>
		public void SetDialog(IWizardDialog dialog)
		{
			this.dialog = dialog;
			finishText = dialog.NavigateFinish.Text;
			dialog.NavigatePrevious.Click += PreviousClick;
			dialog.NavigateNext.Click += ForwardClick;
			dialog.Post.Click += ForwardClick;
			dialog.NavigateFinish.Click += FinishClick;
		}

		public void AddControl(WizardControl control)
		{
			controls.Add(control);
		}

		/// <summary>
		/// Shows the dialog with the first page.
		/// </summary>
		public void StartWizard()
		{
			finished = false;
			if (controls.Count > 0)
			{
				ShowControl((WizardControl)controls[0]);
			}
			else
			{
				dialog.Display = true;
			}
		}

		/// <summary>
		/// Closes the wizard. Without forceExit only a page that allows finishing closes it.
		/// </summary>
		public void WizardNavigateFinish(object sender, EventArgs e, bool forceExit)
		{
			if (finished || dialog == null)
			{
				return;
			}
			if (!forceExit && current != null && !current.IsFinish)
			{
				return;
			}
			finished = true;
			Form parent = (dialog as Form)?.MdiParent;
			dialog.Display = false;
			// The window that becomes active sets the main toolbar again (LoadView, as on MDI activation,
			// which Mono does not raise for a hidden child).
			if (parent != null && parent.ActiveMdiChild != dialog)
			{
				(parent.ActiveMdiChild as IMdiChild)?.LoadView();
			}
		}

		/// <summary>
		/// "Weiter" and "Fertig": leaves the page only when it agrees.
		/// </summary>
		internal void NavigateForward()
		{
			if (current == null || !current.OnForwardClicked())
			{
				return;
			}
			WizardControl target = FindControl(current.NextName);
			if (target != null)
			{
				ShowControl(target);
			}
		}

		/// <summary>
		/// "Zurück".
		/// </summary>
		internal void NavigatePrevious()
		{
			if (current == null)
			{
				return;
			}
			WizardControl target = FindControl(current.PreviousName);
			if (target != null)
			{
				ShowControl(target);
			}
		}

		private void ForwardClick(object sender, EventArgs e)
		{
			NavigateForward();
		}

		private void PreviousClick(object sender, EventArgs e)
		{
			NavigatePrevious();
		}

		private void FinishClick(object sender, EventArgs e)
		{
			WizardNavigateFinish(sender, e, false);
		}

		private WizardControl FindControl(string name)
		{
			if (name == null)
			{
				return null;
			}
			foreach (WizardControl control in controls)
			{
				if (control.WizardName == name)
				{
					return control;
				}
			}
			return null;
		}

		private void ShowControl(WizardControl page)
		{
			current = page;
			dialog.UIRoot.Controls.Clear();
			page.Dock = DockStyle.Fill;
			dialog.UIRoot.Controls.Add(page);
			// ReadData runs before the dialog is first displayed, so a page has its data when its
			// Load event comes.
			page.ReadData();
			if (!dialog.Display)
			{
				dialog.Display = true;
			}
			page.RaiseShown();
			SetButtons(page);
		}

		private void SetButtons(WizardControl page)
		{
			bool hasNext = page.NextName != null && !page.IsLast;
			dialog.NavigatePrevious.Enabled = page.PreviousName != null;
			dialog.NavigateNext.Enabled = hasNext && !page.IsPost;
			dialog.Post.Enabled = hasNext && page.IsPost;
			dialog.NavigateFinish.Enabled = page.IsFinish;
			dialog.NavigateFinish.Text = page.FinishButtonText ?? finishText;

			Form form = dialog.UIRoot.FindForm();
			if (form != null)
			{
				Control accept;
				switch (page.DefaultButton)
				{
					case ButtonType.Previous:
						accept = dialog.NavigatePrevious;
						break;
					case ButtonType.Close:
						accept = dialog.NavigateFinish;
						break;
					default:
						accept = page.IsPost ? dialog.Post : dialog.NavigateNext;
						break;
				}
				form.AcceptButton = accept as IButtonControl;
			}
		}

		public void Dispose()
		{
			if (dialog != null)
			{
				dialog.NavigatePrevious.Click -= PreviousClick;
				dialog.NavigateNext.Click -= ForwardClick;
				dialog.Post.Click -= ForwardClick;
				dialog.NavigateFinish.Click -= FinishClick;
				dialog = null;
			}
			current = null;
			controls.Clear();
		}
	}
}
