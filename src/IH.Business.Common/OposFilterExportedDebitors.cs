/*
 * Keeps the open items of debtors that have an AF number, i.e. that were exported to the factor.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterExportedDebitors : OposFilterBase
	{
		private readonly SortedList<int, IDebitor> debitoren;

		public OposFilterExportedDebitors(SortedList<int, IDebitor> debitoren)
		{
			this.debitoren = debitoren;
		}

		protected override bool Behalten(IOPOS item)
		{
			IDebitor deb;
			return debitoren.TryGetValue(item.KontoNummer, out deb)
				&& !string.IsNullOrEmpty(deb.Masterdebitornummer2) && deb.Masterdebitornummer2 != "0";
		}
	}
}
