/*
 * The wait window MainForm shows while it loads. KillMe closes it (through Invoke from another
 * thread).
 */
using System;
using System.Windows.Forms;

namespace TORDEREL.Factoring.Presentation.Common
{
	public class SplashForm : Form
	{
		/// <param name="value">Progress in percent.</param>
		/// <param name="parent">Form to centre on; may be null.</param>
		public SplashForm(int value, Form parent)
		{
		}

		public void KillMe(object sender, EventArgs e)
		{
			Close();
		}
	}
}
