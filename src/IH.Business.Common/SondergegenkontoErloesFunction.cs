/*
 * Special revenue counter-accounts (Sondererlöskonten, FormGegenkonten mode 0).
 * Stored in sondergegenkonten_erloese.xml in the client's data folder. GetService returns one
 * service per data folder; GetService() without a folder returns the one handed out last.
 */
using System;
using System.Collections.Generic;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class SondergegenkontoErloesFunction : SondergegenkontoFunction<int>
	{
		private const string DateiName = "sondergegenkonten_erloese.xml";

		private static readonly Dictionary<string, SondergegenkontoErloesFunction> services = new Dictionary<string, SondergegenkontoErloesFunction>();

		private static SondergegenkontoErloesFunction current;

		private SondergegenkontoErloesFunction(string datapath) : base(datapath, DateiName)
		{
		}

		public static SondergegenkontoErloesFunction GetService(string datapath)
		{
			SondergegenkontoErloesFunction service = GetService(services, datapath, d => new SondergegenkontoErloesFunction(d));
			current = service;
			return service;
		}

		/// <summary>
		/// For callers that do not know the data folder; GetService(datapath) must have run before.
		/// </summary>
		public static SondergegenkontoErloesFunction GetService()
		{
			if (current == null)
			{
				throw new InvalidOperationException("SondergegenkontoErloesFunction.GetService(datapath) has not been called yet.");
			}
			return current;
		}
	}
}
