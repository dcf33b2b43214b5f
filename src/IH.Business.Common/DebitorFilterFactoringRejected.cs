/*
 * Keeps the debtors excluded from factoring: exactly those that DebitorFilterNotFactoringRejected
 * drops, whose IndividuellesFeld10 holds the client's exclusion marker (AusschlussKennzeichen).
 */
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Vom Factoring ausgeschlossene Debitoren.
	/// </summary>
	public class DebitorFilterFactoringRejected : DebitorFilterNotFactoringRejected
	{
		public DebitorFilterFactoringRejected(IMandantInhouse mandant)
			: base(mandant)
		{
		}

		protected override bool Passt(IDebitor debitor)
		{
			return !base.Passt(debitor);
		}
	}
}
