/*
 * Counter-accounts of other debit items (Absetzungskonten, FormGegenkonten mode 3).
 * Stored in sonstigesollposten.xml in the client's data folder. GetService returns one service per data folder.
 */
using System.Collections.Generic;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class SondergegenkontoSonstigeSollpostenFunction : SondergegenkontoFunction<int>
	{
		private const string DateiName = "sonstigesollposten.xml";

		private static readonly Dictionary<string, SondergegenkontoSonstigeSollpostenFunction> services = new Dictionary<string, SondergegenkontoSonstigeSollpostenFunction>();

		private SondergegenkontoSonstigeSollpostenFunction(string datapath) : base(datapath, DateiName)
		{
		}

		public static SondergegenkontoSonstigeSollpostenFunction GetService(string datapath)
		{
			return GetService(services, datapath, d => new SondergegenkontoSonstigeSollpostenFunction(d));
		}
	}
}
