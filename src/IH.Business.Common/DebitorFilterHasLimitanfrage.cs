/*
 * Keeps the debtors with a limit request above 0.
 */
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Debitoren mit Limitantrag.
	/// </summary>
	public class DebitorFilterHasLimitanfrage : DebitorFilterBase
	{
		protected override bool Passt(IDebitor debitor)
		{
			return debitor.Limit.LimitAnfrageBetrag > 0;
		}
	}
}
