/*
 * Keeps the debtors that have an AF number (Masterdebitornummer2 neither empty nor "0").
 */
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Debitoren mit AF-Nummer.
	/// </summary>
	public class DebitorFilterMasterdebitor : DebitorFilterBase
	{
		internal static bool HatAfNummer(IDebitor debitor)
		{
			return !string.IsNullOrEmpty(debitor.Masterdebitornummer2) && debitor.Masterdebitornummer2.Trim() != "0";
		}

		protected override bool Passt(IDebitor debitor)
		{
			return HatAfNummer(debitor);
		}
	}
}
