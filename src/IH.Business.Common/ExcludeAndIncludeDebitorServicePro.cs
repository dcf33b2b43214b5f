/*
 * Excludes debtors from factoring by setting the client's exclusion marker in their
 * IndividuellesFeld10, and excludes their open items (selected with the given open-item filter)
 * through the open-item manager; IncludeDebitor undoes both.
 */
using System;
using System.Collections.Generic;

using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Ausschluss und Freigabe von Debitoren für das Factoring.
	/// </summary>
	public class ExcludeAndIncludeDebitorServicePro : IExcludeAndIncludeDebitorService
	{
		private readonly OposFilterOpportunities oposFilter;

		private readonly DebitorManagerService debitorManagerService;

		private readonly OposManagerService oposManagerService;

		private readonly string ausschlussKennzeichen;

		private readonly MandantenKey mandantenKey;

		private ExcludeAndIncludeDebitorServicePro(OposFilterOpportunities oposFilter, DebitorManagerService debitorManagerService,
			OposManagerService oposManagerService, string ausschlussKennzeichen, MandantenKey mandantenKey)
		{
			this.oposFilter = oposFilter;
			this.debitorManagerService = debitorManagerService;
			this.oposManagerService = oposManagerService;
			this.ausschlussKennzeichen = ausschlussKennzeichen;
			this.mandantenKey = mandantenKey;
		}

		public static IExcludeAndIncludeDebitorService GetService(OposFilterOpportunities oposFilter, DebitorManagerService debitorManagerService,
			OposManagerService oposManagerService, string ausschlussKennzeichen, MandantenKey mandantenKey)
		{
			return new ExcludeAndIncludeDebitorServicePro(oposFilter, debitorManagerService, oposManagerService, ausschlussKennzeichen, mandantenKey);
		}

		public bool ExcludeDebitor(ICollection<string> kundennummern, int sachKontoLaenge)
		{
			throw new NotImplementedException("issue 5");
		}

		public bool IncludeDebitor(ICollection<string> kundennummern, int sachKontoLaenge)
		{
			throw new NotImplementedException("issue 5");
		}
	}
}
