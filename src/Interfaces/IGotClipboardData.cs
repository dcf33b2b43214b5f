/*
 * A window whose selected rows can be copied: it reports whether copying is possible and hands
 * out the selection as clipboard data.
 */
using System.Windows.Forms;

namespace TORDEREL.Factoring.Interfaces
{
	public interface IGotClipboardData
	{
		event CopyEventHandler CanCopyDataToClipboard;

		/// <summary>The selected data, or null when nothing can be copied.</summary>
		DataObject GetClipboardContent { get; }
	}
}
