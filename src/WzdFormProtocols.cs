/*
 * Last page of every wizard: shows the protocols of the wizard's run in a read-only text box and
 * carries the text of the finish button ("&Beenden"), which closes the wizard. The toolbar
 * commands of the main window have nothing to do here. The protocols themselves come with the
 * export and import jobs; until then the box stays empty.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.WizardController;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
	public class WzdFormProtocols : WizardControl, IMdiChild, IChangeComboBox, IChangeVisibility, IChangeActivateControls
	{
		public event ChangeComboBoxEventHandler ChangeComboBox;

		public event ChangeVisibilityEventHandler ChangeVisibility;

		private TextBox textBoxProtocol;

		public WzdFormProtocols(string name, string prev, string next, bool finish, ButtonType btype, string finishButtonText, bool isLast)
			: base(name, prev, next, finish, false, btype, false, isLast)
		{
			InitializeComponent();
			FinishButtonText = finishButtonText;
		}

		#region IMdiChild Member

		public void RefreshView()
		{
		}

		public void SelectDebitor()
		{
		}

		public void DeSelectDebitor()
		{
		}

		public void DeSelectAllDebitors()
		{
		}

		public void SelectAllDebitors()
		{
		}

		public void RefreshAll(int selection)
		{
		}

		public void DrawLoader()
		{
		}

		public void Beleginformationen()
		{
		}

		public void Search()
		{
		}

		public new void Focus()
		{
			textBoxProtocol.Focus();
		}

		/// <summary>
		/// Shows no toolbar items and no combo entries.
		/// </summary>
		public void LoadView()
		{
			if (ChangeVisibility != null)
			{
				ChangeVisibility(DisplayOptionButtons.None, new ArrayList(), 0);
			}
		}

		#endregion IMdiChild Member

		#region IChangeComboBox Member

		public void SetSelection(int selection)
		{
		}

		#endregion IChangeComboBox Member

		#region IChangeActivateControls Member

		public void SetActiveControls(bool activate)
		{
		}

		#endregion IChangeActivateControls Member

		private void InitializeComponent()
		{
			textBoxProtocol = new TextBox();
			SuspendLayout();
			// 
			// textBoxProtocol
			// 
			textBoxProtocol.BackColor = SystemColors.Window;
			textBoxProtocol.Dock = DockStyle.Fill;
			textBoxProtocol.Font = new Font(FontFamily.GenericMonospace, 9F);
			textBoxProtocol.Multiline = true;
			textBoxProtocol.Name = "textBoxProtocol";
			textBoxProtocol.ReadOnly = true;
			textBoxProtocol.ScrollBars = ScrollBars.Both;
			textBoxProtocol.WordWrap = false;
			// 
			// WzdFormProtocols
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(textBoxProtocol);
			Name = "WzdFormProtocols";
			Size = new Size(581, 402);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
