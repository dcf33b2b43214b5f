/*
 * Base of every wizard page: a UserControl that carries its wizard name, the names of the pages
 * before and after it and the button settings that the WizardController applies when it shows
 * the page. The controller calls ReadData each time the page is shown and then raises shown;
 * Next and Post ask OnForwardClicked before they leave the page.
 */
using System;
using System.Windows.Forms;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.WizardController
{
	public class WizardControl : UserControl
	{
		/// <summary>
		/// Raised by the controller after the page was put into the dialog and ReadData ran.
		/// </summary>
		public event EventHandler shown;

		public event ChangeActivateControlsEventHandler ChangeActiveControls;

		private readonly string wizardName;
		private readonly string previousName;
		private readonly string nextName;
		private readonly bool isFinish;
		private readonly bool isPost;
		private readonly ButtonType defaultButton;
		private readonly bool isLast;

		/// <param name="name">Name of the page in the wizard (kept apart from Control.Name, which the designer code sets).</param>
		/// <param name="prev">Page that "Zurück" shows; null disables it.</param>
		/// <param name="next">Page that "Weiter" or "Fertig" shows; null disables them.</param>
		/// <param name="finish">The finish button is enabled.</param>
		/// <param name="post">Forward runs through "Fertig" instead of "Weiter".</param>
		/// <param name="btype">The default button.</param>
		/// <param name="enabledState">Not read.</param>
		/// <param name="isLast">Last page: nothing comes after it.</param>
		protected WizardControl(string name, string prev, string next, bool finish, bool post, ButtonType btype, bool enabledState, bool isLast)
		{
			this.wizardName = name;
			this.previousName = prev;
			this.nextName = next;
			this.isFinish = finish;
			this.isPost = post;
			this.defaultButton = btype;
			this.isLast = isLast;
		}

		public string WizardName
		{
			get { return wizardName; }
		}

		public string PreviousName
		{
			get { return previousName; }
		}

		public string NextName
		{
			get { return nextName; }
		}

		public bool IsFinish
		{
			get { return isFinish; }
		}

		public bool IsPost
		{
			get { return isPost; }
		}

		public ButtonType DefaultButton
		{
			get { return defaultButton; }
		}

		public bool IsLast
		{
			get { return isLast; }
		}

		/// <summary>
		/// Text of the finish button while this page is shown; null keeps the dialog's own text.
		/// </summary>
		public string FinishButtonText { get; protected set; }

		/// <summary>
		/// Reads the page's data; called each time the page is shown.
		/// </summary>
		public virtual void ReadData()
		{
		}

		/// <summary>
		/// Called by Next and Post; false keeps the wizard on this page.
		/// </summary>
		public virtual bool OnForwardClicked()
		{
			return true;
		}

		internal void RaiseShown()
		{
			if (shown != null)
			{
				shown(this, EventArgs.Empty);
			}
		}
	}
}
