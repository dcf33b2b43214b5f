/*
 * Keeps the debtors that are new or changed since the last debtor export.
 */
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Neue und veränderte Debitoren.
	/// </summary>
	public class DebitorFilterNewAndUpdatedDebs : DebitorFilterBase
	{
		protected override bool Passt(IDebitor debitor)
		{
			return debitor.NeuOderGeaendert;
		}
	}
}
