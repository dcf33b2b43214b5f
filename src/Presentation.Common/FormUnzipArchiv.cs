/*
 * Extras | Archiv-Dateien entpacken: the user picks an archive the program wrote for the factor
 * and unpacks it with the password.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.Presentation.Common
{
	public class FormUnzipArchiv : Form
	{
		private readonly Factors factor;

		public FormUnzipArchiv(Factors factor)
		{
			this.factor = factor;

			Button buttonUnzip = new Button();
			buttonUnzip.Location = new Point(12, 12);
			buttonUnzip.Size = new Size(150, 23);
			buttonUnzip.Text = "Archiv &entpacken …";
			buttonUnzip.Click += ButtonUnzipClick;

			Button buttonClose = new Button();
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Location = new Point(197, 12);
			buttonClose.Size = new Size(75, 23);
			buttonClose.Text = "&Schließen";

			CancelButton = buttonClose;
			ClientSize = new Size(284, 47);
			Controls.Add(buttonUnzip);
			Controls.Add(buttonClose);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Archiv-Dateien entpacken";
		}

		private void ButtonUnzipClick(object sender, EventArgs e)
		{
			throw new NotImplementedException("issue 9");
		}
	}
}
