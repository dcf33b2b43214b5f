/*
 * Excludes debtors from factoring by setting the client's exclusion marker in their
 * IndividuellesFeld10, and excludes their open items (selected with the given open-item filter)
 * through the open-item manager; IncludeDebitor undoes both.
 */
using System.Collections.Generic;

using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.IH.Types.Common;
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

		private ExcludeAndIncludeDebitorServicePro(OposFilterOpportunities oposFilter, DebitorManagerService debitorManagerService,
			OposManagerService oposManagerService, string ausschlussKennzeichen)
		{
			this.oposFilter = oposFilter;
			this.debitorManagerService = debitorManagerService;
			this.oposManagerService = oposManagerService;
			this.ausschlussKennzeichen = ausschlussKennzeichen;
		}

		public static IExcludeAndIncludeDebitorService GetService(OposFilterOpportunities oposFilter, DebitorManagerService debitorManagerService,
			OposManagerService oposManagerService, string ausschlussKennzeichen, MandantenKey mandantenKey)
		{
			return new ExcludeAndIncludeDebitorServicePro(oposFilter, debitorManagerService, oposManagerService, ausschlussKennzeichen);
		}

		/// <summary>
		/// Gives each debtor the exclusion marker, stores it and marks its open items as excluded
		/// with their debtor. True when every number named a debtor of the client.
		/// </summary>
		public bool ExcludeDebitor(ICollection<string> kundennummern, int sachKontoLaenge)
		{
			SortedList<int, IDebitor> debitoren;
			bool alle = Kennzeichnen(kundennummern, ausschlussKennzeichen, out debitoren);

			List<IOPOS> opos = OposDerDebitoren(debitoren);
			oposManagerService.ExcludeOpos(opos, debitoren, OposStatus.DebitorZuOposAusgeschlossen);
			return alle;
		}

		/// <summary>
		/// Removes the exclusion marker from each debtor, stores it and releases its excluded open
		/// items again (status NeuEingelesen). True when every number named a debtor of the client.
		/// </summary>
		public bool IncludeDebitor(ICollection<string> kundennummern, int sachKontoLaenge)
		{
			// The items are taken while their debtors are still excluded, since the open-item
			// filter finds them through that.
			SortedList<int, IDebitor> debitoren = Debitoren(kundennummern);
			List<IOPOS> opos = OposDerDebitoren(debitoren);

			bool alle = Kennzeichnen(kundennummern, string.Empty, out debitoren);

			foreach (IOPOS item in opos)
			{
				item.Status = OposStatus.NeuEingelesen;
			}
			oposManagerService.IncludeOpos(opos);
			return alle;
		}

		/// <summary>
		/// Sets IndividuellesFeld10 of the named debtors and stores them; false when a number is
		/// not one of the client's debtors.
		/// </summary>
		private bool Kennzeichnen(ICollection<string> kundennummern, string kennzeichen, out SortedList<int, IDebitor> debitoren)
		{
			debitoren = Debitoren(kundennummern);
			foreach (IDebitor debitor in debitoren.Values)
			{
				debitor.IndividuellesFeld10 = kennzeichen;
				debitorManagerService.SpeichereDebitor(debitor);
			}
			return debitoren.Count == kundennummern.Count;
		}

		/// <summary>
		/// The client's debtors (excluded ones too) named by the customer numbers.
		/// </summary>
		private SortedList<int, IDebitor> Debitoren(ICollection<string> kundennummern)
		{
			SortedList<int, IDebitor> alle = debitorManagerService.GetDebitors(DebitorFilterOpportunities.AlleDebitoren);
			SortedList<int, IDebitor> ret = new SortedList<int, IDebitor>();
			foreach (string kundennummer in kundennummern)
			{
				int nummer;
				IDebitor debitor;
				if (int.TryParse((kundennummer ?? string.Empty).Trim(), out nummer) && alle.TryGetValue(nummer, out debitor)
					&& !ret.ContainsKey(nummer))
				{
					ret.Add(nummer, debitor);
				}
			}
			return ret;
		}

		/// <summary>
		/// The open items of the given debtors among those the service's open-item filter selects.
		/// </summary>
		private List<IOPOS> OposDerDebitoren(SortedList<int, IDebitor> debitoren)
		{
			List<IOPOS> ret = new List<IOPOS>();
			if (debitoren.Count == 0)
			{
				return ret;
			}
			foreach (IOPOS item in oposManagerService.GetOpenItems(oposFilter).Values)
			{
				if (debitoren.ContainsKey(item.KontoNummer))
				{
					ret.Add(item);
				}
			}
			return ret;
		}
	}
}
