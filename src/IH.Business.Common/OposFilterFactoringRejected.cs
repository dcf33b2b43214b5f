/*
 * Keeps the open items excluded from factoring: exactly those that OposFilterNotFactoringRejected
 * drops.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterFactoringRejected : OposFilterNotFactoringRejected
	{
		public OposFilterFactoringRejected(SortedList<int, IDebitor> debitoren, IMandantInhouse mandant)
			: base(debitoren, mandant)
		{
		}

		protected override bool Behalten(IOPOS item)
		{
			return !base.Behalten(item);
		}
	}
}
