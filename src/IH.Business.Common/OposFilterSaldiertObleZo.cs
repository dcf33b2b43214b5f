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
	public class OposFilterSaldiertObleZo : OposFilterBase
	{
		private readonly ILookup<string, IOPOS> ungerafft;

		public OposFilterSaldiertObleZo(SortedList<string, IOPOS> ungerafft)
		{
			if (ungerafft != null)
				this.ungerafft = ungerafft.Values.ToLookup(OposFilterGerafft.GetRechnungsSchluessel);
		}

		protected override bool Behalten(IOPOS item)
		{
			string schluessel = OposFilterGerafft.GetRechnungsSchluessel(item);
			IEnumerable<IOPOS> teile = ungerafft != null && ungerafft.Contains(schluessel) ? ungerafft[schluessel] : new[] { item };
			return OposFilterGerafft.GetSaldo(teile) != 0;
		}
	}
}
