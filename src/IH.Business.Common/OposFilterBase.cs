/*
 * Base of the open-item filters that judge each item alone: keeps, in key order, every item for
 * which Behalten returns true.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public abstract class OposFilterBase : IOposFilter
	{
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

		/// <summary>
		/// True when the item stays in the filtered list.
		/// </summary>
		protected abstract bool Behalten(IOPOS item);
	}
}
