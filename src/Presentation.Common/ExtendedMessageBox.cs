/*
 * The program's message box: shows a text with caption, buttons and icon.
 */
using System.Windows.Forms;

namespace TORDEREL.Factoring.Presentation.Common
{
	public static class ExtendedMessageBox
	{
		public static DialogResult ShowAlternative(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}
	}
}
