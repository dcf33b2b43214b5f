/*
 * Keeps the client's open items (read from the accounting system and joined with what the database
 * holds about them) and hands out filtered lists: each bit of OposFilterOpportunities applies one
 * open-item filter. Filters that need current data (debtors, client, stored items) are requested
 * from the program through the ...InitNeeded events each time a list is built.
 */
using System;
using System.Collections.Generic;
using TORDEREL.Factoring.IH.Database;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.FS.ObleZo.Business;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.Interfaces
{
	public class OposManagerService
	{
		public delegate OposFilterFactoringRejected OposFilterFactoringRejectedInitializer();
		public delegate OposFilterInvoiceDate OpFilterInvoiceDateInitializer();
		public delegate OposFilterNewOPs OpFilterNewOpInitializer();
		public delegate OposFilterToNotifyOPs OpFilterToNotifyOPsInitializer();
		public delegate OposFilterNotFactoringRejected OpFilterNotFactRejectedInitializer();
		public delegate OposFilterExportedDebitors OposFilterExportedDebitorsInitializer();
		public delegate OposFilterCombine OpFilterCombineInitializer();

		public event OposFilterFactoringRejectedInitializer OposFilterFactoringRejectedInitNeeded;
		public event OpFilterInvoiceDateInitializer OpFilterInvoiceDateInitNeeded;
		public event OpFilterNewOpInitializer OpFilterNewOpInitNeeded;
		public event OpFilterToNotifyOPsInitializer OpFilterToNotifyOPsInitNeeded;
		public event OpFilterNotFactRejectedInitializer OpFilterNotFactRejectedInitNeeded;
		public event OposFilterExportedDebitorsInitializer OpFilterExportedDebitorsInitNeeded;
		public event OpFilterCombineInitializer OpFilterCombineInitNeeded;

		private readonly IOposImportService importService;
		private readonly IFactoringDbService dbService;
		private readonly List<Tax> sondergegenkontenTax;

		/// <summary>
		/// The client's open items, keyed by FactoringId; null until first needed.
		/// </summary>
		private SortedList<string, IOPOS> offenePosten;

		private OposManagerService(IOposImportService importService, IFactoringDbService dbService, List<Tax> sondergegenkontenTax)
		{
			this.importService = importService;
			this.dbService = dbService;
			this.sondergegenkontenTax = sondergegenkontenTax;
		}

		public static OposManagerService CreateInstance(IOposImportService importService, IFactoringDbService dbService, IMandantInhouse mandant,
			List<int> sondergegenkontenErloes, List<Tax> sondergegenkontenTax, bool gerafftAnsicht)
		{
			return new OposManagerService(importService, dbService, sondergegenkontenTax);
		}

		/// <summary>
		/// Set when the debtors changed; the debtor-dependent filters are requested anew for every
		/// list anyway, so nothing reads it.
		/// </summary>
		public static bool DebitorlistChanged { get; set; }

		/// <summary>
		/// The special tax counter accounts of the client.
		/// </summary>
		public List<Tax> Sondersteuergegenkonten
		{
			get { return sondergegenkontenTax; }
		}

		/// <summary>
		/// The open items that pass every filter whose bit is set; with Gerafft the result is gathered
		/// per invoice after the other filters. The items are the manager's own objects (gathered
		/// items excepted), so changes made to them are kept.
		/// </summary>
		public SortedList<string, IOPOS> GetOpenItems(OposFilterOpportunities filter)
		{
			if (offenePosten == null)
				RefreshList(OposSynchronisation.All);

			SortedList<string, IOPOS> ret = new SortedList<string, IOPOS>(offenePosten);

			ret = Anwenden(ret, filter, OposFilterOpportunities.NotFactoringRejected, OpFilterNotFactRejectedInitNeeded == null ? null : OpFilterNotFactRejectedInitNeeded());
			ret = Anwenden(ret, filter, OposFilterOpportunities.FactoringRejected, OposFilterFactoringRejectedInitNeeded == null ? null : OposFilterFactoringRejectedInitNeeded());
			ret = Anwenden(ret, filter, OposFilterOpportunities.ToNotifyOPs, OpFilterToNotifyOPsInitNeeded == null ? null : OpFilterToNotifyOPsInitNeeded());
			ret = Anwenden(ret, filter, OposFilterOpportunities.OPFromDebitor, new OposFilterOPFromDebitor());
			ret = Anwenden(ret, filter, OposFilterOpportunities.ExportedOPs, new OposFilterExportedOPs());
			ret = Anwenden(ret, filter, OposFilterOpportunities.NewOPs, OpFilterNewOpInitNeeded == null ? null : OpFilterNewOpInitNeeded());
			ret = Anwenden(ret, filter, OposFilterOpportunities.Combine, OpFilterCombineInitNeeded == null ? null : OpFilterCombineInitNeeded());
			ret = Anwenden(ret, filter, OposFilterOpportunities.InvoiceDate, OpFilterInvoiceDateInitNeeded == null ? null : OpFilterInvoiceDateInitNeeded());
			ret = Anwenden(ret, filter, OposFilterOpportunities.ExportedDebitors, OpFilterExportedDebitorsInitNeeded == null ? null : OpFilterExportedDebitorsInitNeeded());
			ret = Anwenden(ret, filter, OposFilterOpportunities.Gerafft, new OposFilterGerafft());
			return ret;
		}

		private static SortedList<string, IOPOS> Anwenden(SortedList<string, IOPOS> opos, OposFilterOpportunities filter,
			OposFilterOpportunities bit, IOposFilter oposFilter)
		{
			if ((filter & bit) == 0 || oposFilter == null)
				return opos;
			return oposFilter.DoFilterJob(opos);
		}

		/// <summary>
		/// Reads the open items again from the accounting system and joins them with what the
		/// database holds about them (export id, status, document type and file): an item found
		/// there is ExistInDB. Every kind of synchronisation does both; the database is written only
		/// by the open-item export.
		/// </summary>
		public void RefreshList(OposSynchronisation synchronisation)
		{
			SortedList<string, IOPOS> neu = importService.ImportOpenItems();
			SortedList<string, IOPOS> gespeichert = dbService.Data.DBOpenItems;
			foreach (IOPOS item in neu.Values)
			{
				IOPOS db;
				if (gespeichert != null && gespeichert.TryGetValue(item.FactoringId, out db))
				{
					item.ExistInDB = true;
					item.OposExportId = db.OposExportId;
					item.Status = db.Status;
					item.BelegdateiName = db.BelegdateiName;
					if (db.OPOSType != null)
						item.OPOSType = db.OPOSType;
				}
			}
			offenePosten = neu;
		}

		/// <summary>
		/// Gives the items the status (VomKundenAusgeblendet: hidden by the customer) that the next
		/// open-item export stores.
		/// </summary>
		public void ExcludeOpos(List<IOPOS> items, SortedList<int, IDebitor> debitoren, OposStatus status)
		{
			foreach (IOPOS item in items)
			{
				item.Status = status;
				IOPOS eigenes;
				if (offenePosten != null && offenePosten.TryGetValue(item.FactoringId, out eigenes))
					eigenes.Status = status;
			}
		}

		/// <summary>
		/// Releases excluded items again: they take the status the caller set (NeuEingelesen).
		/// </summary>
		public void IncludeOpos(List<IOPOS> items)
		{
			foreach (IOPOS item in items)
			{
				IOPOS eigenes;
				if (offenePosten != null && offenePosten.TryGetValue(item.FactoringId, out eigenes))
				{
					eigenes.Status = item.Status;
					eigenes.ExistInDB = item.ExistInDB;
				}
			}
		}
	}
}
