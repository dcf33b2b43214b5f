/*
 * A small borderless window that stays on top without taking the focus, for short notes beside
 * the work. The return-file import page keeps one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TORDEREL.Factoring.Core
{
	public class PopupWindow : Form
	{
		public PopupWindow()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			BackColor = SystemColors.Info;
			Size = new Size(300, 80);
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}
	}
}
