/*
 * Last page of every wizard: shows the protocols of the wizard's run (WindowManager's WizardAction)
 * in a read-only text box, each as its ToString gives it: the debtor export's limit-request
 * protocol and debtor protocol, the open-item exports' export protocol, the synchronisation's new
 * answers. It carries the text of the finish button ("&Beenden"), with which the wizard controller
 * closes the wizard (WizardNavigateFinish, as WindowManager.NavigateWizardToFinish does). When
 * shown it sets the main toolbar like the summary page: the overview button only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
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
			shown += WzdFormProtocolsShown;
		}

		/// <summary>
		/// Shows the protocols of the wizard's action.
		/// </summary>
		public override void ReadData()
		{
			SettingsService settings = SettingsService.GetInstance;
			List<object> protokolle = new List<object>();
			switch (WindowManager.GetInstance.WizardAction)
			{
				case WizardAction.DebitorExport:
					protokolle.Add(settings.RequestedLimits);
					protokolle.Add(settings.DebitorExportProtocol);
					break;
				case WizardAction.OffposExport:
				case WizardAction.OffposKomplettExport:
					protokolle.Add(settings.OPExportProt);
					break;
				case WizardAction.Sync:
					protokolle.Add(settings.NeueRueckmeldungenProt);
					break;
			}
			textBoxProtocol.Text = string.Join(Environment.NewLine + Environment.NewLine, protokolle.Select(p => p.ToString()).ToArray());
		}

		private void WzdFormProtocolsShown(object sender, EventArgs e)
		{
			LoadView();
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
		/// Shows the overview button only (like the summary page) and no combo entries.
		/// </summary>
		public void LoadView()
		{
			if (ChangeVisibility != null)
			{
				ChangeVisibility(DisplayOptionButtons.Weiter, new ArrayList(), 0);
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
