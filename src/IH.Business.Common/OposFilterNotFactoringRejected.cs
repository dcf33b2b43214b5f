/*
 * Keeps the open items of debtors allowed for factoring: the debtor is in the given list, is not
 * marked with the client's exclusion marker, and the item is not excluded together with it.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterNotFactoringRejected : OposFilterBase
	{
		private readonly SortedList<int, IDebitor> debitoren;
		private readonly IMandantInhouse mandant;

		public OposFilterNotFactoringRejected(SortedList<int, IDebitor> debitoren, IMandantInhouse mandant)
		{
			this.debitoren = debitoren;
			this.mandant = mandant;
		}

		protected override bool Behalten(IOPOS item)
		{
			IDebitor deb;
			return item.Status != OposStatus.DebitorZuOposAusgeschlossen
				&& debitoren.TryGetValue(item.KontoNummer, out deb)
				&& deb.IndividuellesFeld10 != mandant.AusschlussKennzeichen;
		}
	}
}
