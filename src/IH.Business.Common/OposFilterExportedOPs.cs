/*
 * Keeps the open items that are or may be exported: newly read or exported, not hidden, settled or
 * excluded.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterExportedOPs : IOposFilter
	{
		public OposFilterExportedOPs()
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
			return item.Status == OposStatus.NeuEingelesen || item.Status == OposStatus.Exportiert;
		}
	}
}
