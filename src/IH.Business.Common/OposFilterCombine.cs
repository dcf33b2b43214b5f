/*
 * Keeps the open items of the given debtors (the factoring debtors).
 */
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterCombine : OposFilterBase
	{
		private readonly SortedList<int, IDebitor> debitoren;

		public OposFilterCombine(SortedList<int, IDebitor> debitoren)
		{
			this.debitoren = debitoren;
		}

		protected override bool Behalten(IOPOS item)
		{
			return debitoren.ContainsKey(item.KontoNummer);
		}
	}
}
