/*
 * A modal wait window with a progress bar, centred on a parent form. KillMe closes it (through
 * Invoke from another thread).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORDEREL.Factoring.Presentation.Common
{
	public class SplashForm : Form
	{
		/// <param name="value">Progress in percent.</param>
		/// <param name="parent">Form to centre on; may be null.</param>
		public SplashForm(int value, Form parent)
		{
			Label labelText = new Label();
			labelText.Location = new Point(12, 12);
			labelText.Size = new Size(296, 20);
			labelText.Text = "Bitte warten …";

			ProgressBar progressBar = new ProgressBar();
			progressBar.Location = new Point(12, 40);
			progressBar.Size = new Size(296, 20);
			progressBar.Value = Math.Max(0, Math.Min(100, value));

			ClientSize = new Size(320, 72);
			Controls.Add(labelText);
			Controls.Add(progressBar);
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ShowInTaskbar = false;
			Text = "Factoring";
			if (parent != null)
			{
				StartPosition = FormStartPosition.Manual;
				Location = new Point(parent.Left + (parent.Width - Width) / 2, parent.Top + (parent.Height - Height) / 2);
			}
			else
			{
				StartPosition = FormStartPosition.CenterScreen;
			}
		}

		public void KillMe(object sender, EventArgs e)
		{
			Close();
		}
	}
}
