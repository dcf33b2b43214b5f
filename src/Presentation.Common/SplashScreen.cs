/*
 * The window shown while the program starts. Close only hides it, so that the start can call it
 * before any dialog and still hide it once more later; Program's using block disposes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TORDEREL.Factoring.Presentation.Common
{
	public class SplashScreen : Form
	{
		public SplashScreen()
		{
			Label labelText = new Label();
			labelText.Dock = DockStyle.Fill;
			labelText.Font = new Font(SystemFonts.DefaultFont.FontFamily, 12F, FontStyle.Bold);
			labelText.Text = "Factoring wird gestartet …";
			labelText.TextAlign = ContentAlignment.MiddleCenter;

			BackColor = Color.White;
			ClientSize = new Size(400, 150);
			Controls.Add(labelText);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Factoring";
		}

		/// <summary>
		/// Hides the splash screen.
		/// </summary>
		public new void Close()
		{
			Hide();
		}
	}
}
