/*
 * Keeps the open items of one debtor (KontoNummer).
 */
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterOPFromDebitor : IOposFilter
	{
		/// <summary>Account number of the debtor; 0 keeps the items of every debtor.</summary>
		public int KontoNummer { get; set; }

		public OposFilterOPFromDebitor()
		{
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
			return KontoNummer == 0 || item.KontoNummer == KontoNummer;
		}
	}
}
