/*
 * Counter-accounts of partial invoices (Teilrechnungen, FormGegenkonten mode 5).
 * Stored in teilrechnungen.xml in the client's data folder. GetService returns one service per data folder.
 */
using System.Collections.Generic;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class SondergegenkontoTeilrechnungenFunction : SondergegenkontoFunction<int>
	{
		private const string DateiName = "teilrechnungen.xml";

		private static readonly Dictionary<string, SondergegenkontoTeilrechnungenFunction> services = new Dictionary<string, SondergegenkontoTeilrechnungenFunction>();

		private SondergegenkontoTeilrechnungenFunction(string datapath) : base(datapath, DateiName)
		{
		}

		public static SondergegenkontoTeilrechnungenFunction GetService(string datapath)
		{
			return GetService(services, datapath, d => new SondergegenkontoTeilrechnungenFunction(d));
		}
	}
}
