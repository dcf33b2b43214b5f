/*
 * Base of the debtor filters: keeps, in key order, every debtor for which Passt returns true.
 */
using System.Collections.Generic;

using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Filter, der jeden Debitor einzeln prüft.
	/// </summary>
	public abstract class DebitorFilterBase : IDebitorFilter
	{
		public SortedList<int, IDebitor> DoFilterJob(SortedList<int, IDebitor> debitoren)
		{
			SortedList<int, IDebitor> ret = new SortedList<int, IDebitor>();
			foreach (KeyValuePair<int, IDebitor> eintrag in debitoren)
			{
				if (Passt(eintrag.Value))
				{
					ret.Add(eintrag.Key, eintrag.Value);
				}
			}
			return ret;
		}

		/// <summary>
		/// True, wenn der Debitor in der gefilterten Liste bleibt.
		/// </summary>
		protected abstract bool Passt(IDebitor debitor);
	}
}
