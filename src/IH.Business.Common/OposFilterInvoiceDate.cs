/*
 * Keeps the open items dated on or after the client's takeover date (OPOSUebernahmeDatum;
 * DateTime.MinValue keeps all).
 */
using System.Collections.Generic;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterInvoiceDate : IOposFilter
	{
		private readonly IMandantInhouse mandant;

		public OposFilterInvoiceDate(IMandantInhouse mandant)
		{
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
			return item.Rechnungsdatum.Date >= mandant.OPOSUebernahmeDatum.Date;
		}
	}
}
