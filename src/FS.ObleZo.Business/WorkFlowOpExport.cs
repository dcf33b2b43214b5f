/*
 * The open-item export: writes the export file and its protocol into the temp folder of
 * DynaZipFilePathInfoService, stores the exported items in the database, records the export as a
 * transaction and then clears the program's open-item lists.
 */
using System;
using System.Collections.Generic;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Database;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	public class WorkFlowOpExport
	{
		private readonly OposManagerService oposManagerService;
		private readonly OposExportService oposExportService;
		private readonly IFactoringDbService dbService;
		private readonly IMandantInhouse mandant;
		private readonly TransactionManagerService transactionManagerService;
		private readonly DebitorManagerService debitorManagerService;
		private readonly DebitorExportService debitorExportService;
		private readonly Kontenrahmen kontenrahmen;

		private WorkFlowOpExport(OposManagerService oposManagerService, OposExportService oposExportService, IFactoringDbService dbService,
			IMandantInhouse mandant, TransactionManagerService transactionManagerService, DebitorManagerService debitorManagerService,
			DebitorExportService debitorExportService, Kontenrahmen kontenrahmen)
		{
			this.oposManagerService = oposManagerService;
			this.oposExportService = oposExportService;
			this.dbService = dbService;
			this.mandant = mandant;
			this.transactionManagerService = transactionManagerService;
			this.debitorManagerService = debitorManagerService;
			this.debitorExportService = debitorExportService;
			this.kontenrahmen = kontenrahmen;
		}

		public static WorkFlowOpExport GetWorkFlow(OposManagerService oposManagerService, OposExportService oposExportService, IFactoringDbService dbService,
			IMandantInhouse mandant, TransactionManagerService transactionManagerService, DebitorManagerService debitorManagerService,
			DebitorExportService debitorExportService, Kontenrahmen kontenrahmen)
		{
			return new WorkFlowOpExport(oposManagerService, oposExportService, dbService, mandant, transactionManagerService,
				debitorManagerService, debitorExportService, kontenrahmen);
		}

		/// <summary>
		/// Exports OposExportService.ToExportOpenItems (komplett: the complete holdings, simulation
		/// export) and invokes clearOposLists (a parameterless delegate) at the end. Returns false
		/// when no transaction was recorded.
		/// </summary>
		public bool DoOposExportWorkFlow(bool komplett, string exportPfad, Delegate clearOposLists, SortedList<int, IDebitor> debitoren,
			bool testlauf, bool createBackup, string datapath)
		{
			throw new NotImplementedException("issue 7");
		}
	}
}
