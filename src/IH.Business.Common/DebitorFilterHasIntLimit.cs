/*
 * Keeps the debtors with an internal limit above 0.
 */
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Debitoren mit internem Limit.
	/// </summary>
	public class DebitorFilterHasIntLimit : DebitorFilterBase
	{
		protected override bool Passt(IDebitor debitor)
		{
			return debitor.KrwLimit > 0;
		}
	}
}
