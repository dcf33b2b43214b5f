/*
 * Keeps the debtors excluded from factoring: those whose IndividuellesFeld10 holds the client's exclusion marker (AusschlussKennzeichen).
 */
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Vom Factoring ausgeschlossene Debitoren.
	/// </summary>
	public class DebitorFilterFactoringRejected : DebitorFilterBase
	{
		private readonly string ausschlussKennzeichen;

		public DebitorFilterFactoringRejected(IMandantInhouse mandant)
		{
			ausschlussKennzeichen = mandant.AusschlussKennzeichen;
		}

		protected override bool Passt(IDebitor debitor)
		{
			return debitor.IndividuellesFeld10 == ausschlussKennzeichen;
		}
	}
}
