/*
 * The debtor export (limit requests): writes the chosen debtors of the DebitorExportService into
 * the factor's limit-request file and its protocol in the temp folder, zips them into the export
 * folder, marks the debtors as exported in the database and records the export as a transaction.
 */
using System;

using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.IH.Database;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Ablauf des Debitorenexports (Limitanträge).
	/// </summary>
	public class WorkFlowLimitAntragExport
	{
		private readonly DebitorExportService debitorExportService;

		private readonly IMandantInhouse mandant;

		private readonly IFactoringDbService dbService;

		private readonly DebitorManagerService debitorManagerService;

		private readonly TransactionManagerService transactionManagerService;

		private WorkFlowLimitAntragExport(DebitorExportService debitorExportService, IMandantInhouse mandant, IFactoringDbService dbService,
			DebitorManagerService debitorManagerService, TransactionManagerService transactionManagerService)
		{
			this.debitorExportService = debitorExportService;
			this.mandant = mandant;
			this.dbService = dbService;
			this.debitorManagerService = debitorManagerService;
			this.transactionManagerService = transactionManagerService;
		}

		public static WorkFlowLimitAntragExport GetWorkflow(DebitorExportService debitorExportService, IMandantInhouse mandant, IFactoringDbService dbService,
			DebitorManagerService debitorManagerService, TransactionManagerService transactionManagerService)
		{
			return new WorkFlowLimitAntragExport(debitorExportService, mandant, dbService, debitorManagerService, transactionManagerService);
		}

		/// <summary>
		/// Führt den Export der ausgewählten Debitoren aus; true bei Erfolg.
		/// </summary>
		public bool DoDebitorExportWorkflow(bool simulation, string exportPfad, bool createBackup)
		{
			throw new NotImplementedException("issue 6");
		}
	}
}
