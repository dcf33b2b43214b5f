/*
 * Keeps the open items dated on or after the client's takeover date (OPOSUebernahmeDatum;
 * DateTime.MinValue keeps all).
 */
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterInvoiceDate : OposFilterBase
	{
		private readonly IMandantInhouse mandant;

		public OposFilterInvoiceDate(IMandantInhouse mandant)
		{
			this.mandant = mandant;
		}

		protected override bool Behalten(IOPOS item)
		{
			return item.Rechnungsdatum.Date >= mandant.OPOSUebernahmeDatum.Date;
		}
	}
}
