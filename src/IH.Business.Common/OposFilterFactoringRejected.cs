/*
 * Keeps the open items excluded from factoring: the counterpart of OposFilterNotFactoringRejected.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterFactoringRejected : IOposFilter
	{
		private readonly SortedList<int, IDebitor> debitoren;
		private readonly IMandantInhouse mandant;

		public OposFilterFactoringRejected(SortedList<int, IDebitor> debitoren, IMandantInhouse mandant)
		{
			this.debitoren = debitoren;
			this.mandant = mandant;
		}

		public SortedList<string, IOPOS> DoFilterJob(SortedList<string, IOPOS> opos)
		{
			SortedList<string, IOPOS> ret = new SortedList<string, IOPOS>();
			foreach (KeyValuePair<string, IOPOS> pair in opos)
			{
				if (Behalten(pair.Value))
					ret.Add(pair.Key, pair.Value);
			}
			return ret;
		}

		private bool Behalten(IOPOS item)
		{
			IDebitor deb;
			return item.Status == OposStatus.DebitorZuOposAusgeschlossen
				|| !debitoren.TryGetValue(item.KontoNummer, out deb)
				|| deb.IndividuellesFeld10 == mandant.AusschlussKennzeichen;
		}
	}
}
