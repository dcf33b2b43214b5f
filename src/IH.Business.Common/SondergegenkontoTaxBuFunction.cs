/*
 * BU keys (FormGegenkonten mode 2): BU key, tax key, tax value and tax ID (USt-Id).
 * Stored in buschluessel.xml in the client's data folder. GetService returns one service per data folder.
 */
using System.Collections.Generic;

using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class SondergegenkontoTaxBuFunction : SondergegenkontoFunction<Tax>
	{
		private const string DateiName = "buschluessel.xml";

		private static readonly Dictionary<string, SondergegenkontoTaxBuFunction> services = new Dictionary<string, SondergegenkontoTaxBuFunction>();

		private SondergegenkontoTaxBuFunction(string datapath) : base(datapath, DateiName)
		{
		}

		public static SondergegenkontoTaxBuFunction GetService(string datapath)
		{
			return GetService(services, datapath, d => new SondergegenkontoTaxBuFunction(d));
		}
	}
}
