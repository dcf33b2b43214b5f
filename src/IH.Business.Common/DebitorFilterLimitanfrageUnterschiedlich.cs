/*
 * Keeps the debtors whose limit request differs from the factor's limit answer.
 */
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Debitoren mit Limitantrag ungleich Limitantwort.
	/// </summary>
	public class DebitorFilterLimitanfrageUnterschiedlich : DebitorFilterBase
	{
		protected override bool Passt(IDebitor debitor)
		{
			return debitor.Limit.LimitAnfrageBetrag != debitor.Limit.LimitAntwortBetrag;
		}
	}
}
