/*
 * Keeps the debtors allowed for factoring: those whose IndividuellesFeld10 does not hold the client's exclusion marker (AusschlussKennzeichen).
 */
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Zum Factoring zugelassene Debitoren.
	/// </summary>
	public class DebitorFilterNotFactoringRejected : DebitorFilterBase
	{
		private readonly string ausschlussKennzeichen;

		public DebitorFilterNotFactoringRejected(IMandantInhouse mandant)
		{
			ausschlussKennzeichen = mandant.AusschlussKennzeichen;
		}

		protected override bool Passt(IDebitor debitor)
		{
			return debitor.IndividuellesFeld10 != ausschlussKennzeichen;
		}
	}
}
