/*
 * Drops the balanced (saldiert) open items from a list: an item whose invoice has a balance of 0
 * (Soll +, Haben -). The balance is taken over the matching items (same invoice, see
 * OposFilterGerafft) of the ungathered list given to the constructor, or, when it is null or holds
 * none of them, from the item itself.
 */
using System.Collections.Generic;
using System.Linq;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterSaldiertObleZo : IOposFilter
	{
		private readonly ILookup<string, IOPOS> ungerafft;

		public OposFilterSaldiertObleZo(SortedList<string, IOPOS> ungerafft)
		{
			if (ungerafft != null)
				this.ungerafft = ungerafft.Values.ToLookup(OposFilterGerafft.GetRechnungsSchluessel);
		}

		public SortedList<string, IOPOS> DoFilterJob(SortedList<string, IOPOS> opos)
		{
			SortedList<string, IOPOS> ret = new SortedList<string, IOPOS>();
			foreach (KeyValuePair<string, IOPOS> pair in opos)
			{
				IEnumerable<IOPOS> teile = new[] { pair.Value };
				if (ungerafft != null && ungerafft.Contains(OposFilterGerafft.GetRechnungsSchluessel(pair.Value)))
					teile = ungerafft[OposFilterGerafft.GetRechnungsSchluessel(pair.Value)];

				if (OposFilterGerafft.GetSaldo(teile) != 0)
					ret.Add(pair.Key, pair.Value);
			}
			return ret;
		}
	}
}
