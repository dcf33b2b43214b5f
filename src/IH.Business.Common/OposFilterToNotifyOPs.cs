/*
 * Keeps the open items the factor is to be notified of: those not settled (ausgebucht).
 */
using System.Collections.Generic;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterToNotifyOPs : IOposFilter
	{
		private readonly IMandantInhouse mandant;

		public OposFilterToNotifyOPs(IMandantInhouse mandant)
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
			return item.Status != OposStatus.Ausgebucht;
		}
	}
}
