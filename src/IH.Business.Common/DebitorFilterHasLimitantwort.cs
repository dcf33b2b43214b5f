/*
 * Keeps the debtors with a limit answer above 0.
 */
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Debitoren mit Limitantwort.
	/// </summary>
	public class DebitorFilterHasLimitantwort : DebitorFilterBase
	{
		protected override bool Passt(IDebitor debitor)
		{
			return debitor.Limit.LimitAntwortBetrag > 0;
		}
	}
}
