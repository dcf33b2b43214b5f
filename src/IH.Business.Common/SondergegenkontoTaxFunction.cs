/*
 * Deviating tax keys per counter-account ("abweichende Steuer", FormGegenkonten mode 1): account, tax key and tax value.
 * Stored in sondersteuerschluessel.xml in the client's data folder. GetService returns one service per data folder.
 */
using System.Collections.Generic;

using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class SondergegenkontoTaxFunction : SondergegenkontoFunction<Tax>
	{
		private const string DateiName = "sondersteuerschluessel.xml";

		private static readonly Dictionary<string, SondergegenkontoTaxFunction> services = new Dictionary<string, SondergegenkontoTaxFunction>();

		private SondergegenkontoTaxFunction(string datapath) : base(datapath, DateiName)
		{
		}

		public static SondergegenkontoTaxFunction GetService(string datapath)
		{
			return GetService(services, datapath, d => new SondergegenkontoTaxFunction(d));
		}
	}
}
