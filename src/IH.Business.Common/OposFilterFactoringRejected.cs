/*
 * Keeps the open items excluded from factoring: the counterpart of OposFilterNotFactoringRejected.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterFactoringRejected : OposFilterBase
	{
		private readonly SortedList<int, IDebitor> debitoren;
		private readonly IMandantInhouse mandant;

		public OposFilterFactoringRejected(SortedList<int, IDebitor> debitoren, IMandantInhouse mandant)
		{
			this.debitoren = debitoren;
			this.mandant = mandant;
		}

		protected override bool Behalten(IOPOS item)
		{
			IDebitor deb;
			return item.Status == OposStatus.DebitorZuOposAusgeschlossen
				|| !debitoren.TryGetValue(item.KontoNummer, out deb)
				|| deb.IndividuellesFeld10 == mandant.AusschlussKennzeichen;
		}
	}
}
