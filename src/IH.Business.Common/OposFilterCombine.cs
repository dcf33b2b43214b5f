/*
 * Keeps the open items of the given debtors (the factoring debtors).
 */
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterCombine : IOposFilter
	{
		private readonly SortedList<int, IDebitor> debitoren;

		public OposFilterCombine(SortedList<int, IDebitor> debitoren)
		{
			this.debitoren = debitoren;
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
			return debitoren.ContainsKey(item.KontoNummer);
		}
	}
}
