/*
 * A small window for short notes beside the work. The return-file import page creates one and
 * never shows it.
 */
using System.Windows.Forms;

namespace TORDEREL.Factoring.Core
{
	public class PopupWindow : Form
	{
	}
}
