/*
 * Counter-accounts of unclear credit notes (unklare Gutschriften, FormGegenkonten mode 4).
 * Stored in gutschriften.xml in the client's data folder. GetService returns one service per data folder.
 */
using System.Collections.Generic;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class SondergegenkontoGutschriftenFunction : SondergegenkontoFunction<int>
	{
		private const string DateiName = "gutschriften.xml";

		private static readonly Dictionary<string, SondergegenkontoGutschriftenFunction> services = new Dictionary<string, SondergegenkontoGutschriftenFunction>();

		private SondergegenkontoGutschriftenFunction(string datapath) : base(datapath, DateiName)
		{
		}

		public static SondergegenkontoGutschriftenFunction GetService(string datapath)
		{
			return GetService(services, datapath, d => new SondergegenkontoGutschriftenFunction(d));
		}
	}
}
