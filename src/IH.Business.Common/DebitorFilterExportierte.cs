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
		protected override bool Passt(IDebitor debitor)
		{
			return DebitorFilterMasterdebitor.HatAfNummer(debitor) || debitor.Limit.StatusLimitStatusID != LimitStatus.KeinLimitantrag;
		}
	}
}
