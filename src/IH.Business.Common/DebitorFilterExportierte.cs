/*
 * Keeps the debtors known to the factor: those with an AF number or whose limit request was exported.
 */
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// An den Factor exportierte Debitoren.
	/// </summary>
	public class DebitorFilterExportierte : DebitorFilterBase
	{
		private static bool HatAfNummer(IDebitor debitor)
		{
			return !string.IsNullOrEmpty(debitor.Masterdebitornummer2) && debitor.Masterdebitornummer2.Trim() != "0";
		}

		protected override bool Passt(IDebitor debitor)
		{
			return HatAfNummer(debitor) || debitor.Limit.StatusLimitStatusID != LimitStatus.KeinLimitantrag;
		}
	}
}
