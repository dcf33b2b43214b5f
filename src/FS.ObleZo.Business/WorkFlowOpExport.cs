/*
 * The open-item export: writes the export file and its protocol into the temp folder of
 * DynaZipFilePathInfoService, stores the exported items in the database, records the export as a
 * transaction and then clears the program's open-item lists.
 *
 * Export file OPExport.csv: ';'-separated, one header line (Kopfzeile), then one line per item of
 * OposExportService.ToExportOpenItems; dates yyyyMMdd, amounts with two decimals and a comma.
 * The simulation (komplett) and a test run write the files only: no database change, no
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Types.Common;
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

		private WorkFlowOpExport(OposManagerService oposManagerService, OposExportService oposExportService, IFactoringDbService dbService,
			IMandantInhouse mandant, TransactionManagerService transactionManagerService)
		{
			this.oposManagerService = oposManagerService;
			this.oposExportService = oposExportService;
			this.dbService = dbService;
			this.mandant = mandant;
			this.transactionManagerService = transactionManagerService;
		}

		public static WorkFlowOpExport GetWorkFlow(OposManagerService oposManagerService, OposExportService oposExportService, IFactoringDbService dbService,
			IMandantInhouse mandant, TransactionManagerService transactionManagerService, DebitorManagerService debitorManagerService,
			DebitorExportService debitorExportService, Kontenrahmen kontenrahmen)
		{
			return new WorkFlowOpExport(oposManagerService, oposExportService, dbService, mandant, transactionManagerService);
		}

		/// <summary>
		/// Exports OposExportService.ToExportOpenItems (komplett: the complete holdings, simulation
		/// export) and invokes clearOposLists (a parameterless delegate) at the end. Returns false
		/// when no transaction was recorded.
		/// </summary>
		public bool DoOposExportWorkFlow(bool komplett, string exportPfad, Delegate clearOposLists, SortedList<int, IDebitor> debitoren,
			bool testlauf, bool createBackup, string datapath)
		{
			List<IOPOS> exportOpos = oposExportService.ToExportOpenItems;
			// Emptied first: the folder read after that takes this export's start for the archive's name.
			foreach (string alt in Directory.GetFiles(DynaZipFilePathInfoService.Instanz.GetOposExportDateienUserTempDir))
				File.Delete(alt);
			string tempDir = DynaZipFilePathInfoService.Instanz.GetOposExportDateienUserTempDir;

			string exportDatei = Path.Combine(tempDir, ExportDateiName);
			File.WriteAllText(exportDatei, GetExportText(exportOpos, debitoren), Encoding.UTF8);
			string protokollDatei = Path.Combine(tempDir, ProtokollDateiName);
			File.WriteAllText(protokollDatei, ProtocolService.GetService().GetOpExportProtocol(exportOpos, mandant).ToString(), Encoding.UTF8);

			bool transaktion = false;
			if (!komplett && !testlauf)
			{
				if (createBackup && File.Exists(dbService.PathToDb))
					File.Copy(dbService.PathToDb, dbService.PathToDb + ".bak", true);
				Speichern(exportOpos);

				transactionManagerService.AddOPExportTransaktion(new List<string>
				{
					Path.GetFileName(DynaZipFilePathInfoService.Instanz.GetOposExportDateienZipFile), ExportDateiName, ProtokollDateiName
				});
				transaktion = true;
			}

			if (clearOposLists != null)
				clearOposLists.DynamicInvoke();
			return transaktion;
		}

		public const string ExportDateiName = "OPExport.csv";

		public const string ProtokollDateiName = "OPExportProtokoll.txt";

		public const string Kopfzeile = "AfNr;Kundennummer;Belegart;Belegnummer;Belegdatum;Waehrung;Betrag;Fremdwaehrungsbetrag;SollHaben;"
			+ "Steuer;Nettotage;Skonto1;Skontotage1;Skonto2;Skontotage2;Mitgliedsnummer;UStId;Belegdatei;ExportId";

		private static readonly CultureInfo deutsch = CultureInfo.GetCultureInfo("de-DE");

		/// <summary>
		/// The export file's text: the header line and one line per item; the debtor gives AF
		/// number, member number and VAT id (empty when the item's debtor is not in the list).
		/// </summary>
		public string GetExportText(IEnumerable<IOPOS> exportOpos, SortedList<int, IDebitor> debitoren)
		{
			StringBuilder text = new StringBuilder();
			text.AppendLine(Kopfzeile);
			foreach (IOPOS opos in exportOpos)
			{
				IDebitor deb = null;
				if (debitoren != null)
					debitoren.TryGetValue(opos.KontoNummer, out deb);
				text.AppendLine(string.Join(";", new[]
				{
					deb == null ? string.Empty : FeldinhaltFacade.GetAfNummer(deb, mandant),
					opos.KontoNummer.ToString(CultureInfo.InvariantCulture),
					(string)opos.OPOSType,
					FeldinhaltFacade.GetValue(opos.RechnungsNummer, Feldinhalt.Belegnummer),
					opos.Rechnungsdatum.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
					opos.Waehrung,
					opos.Basisbetrag.ToString("0.00", deutsch),
					opos.Fremdwaehrungsbetrag.ToString("0.00", deutsch),
					opos.SollHaben == SollHabenKennzeichen.Soll ? "S" : "H",
					FeldinhaltFacade.GetSteuerart(opos, oposExportService.SondergegenkontenTax, mandant.BuSchluessel),
					FeldinhaltFacade.GetNettotage(opos),
					FeldinhaltFacade.GetSkontosatz1(opos),
					FeldinhaltFacade.GetSkontotage1(opos),
					FeldinhaltFacade.GetSkontosatz2(opos),
					FeldinhaltFacade.GetSkontotage2(opos),
					deb == null ? string.Empty : FeldinhaltFacade.GetMitgliednummer(deb),
					deb == null ? string.Empty : FeldinhaltFacade.GetUmsatzsteuerEid(deb),
					FeldinhaltFacade.GetValue(FeldinhaltFacade.GetBelegdateiName(opos), Feldinhalt.ObjektName),
					opos.OposExportId ?? string.Empty,
				}));
			}
			return text.ToString();
		}

		/// <summary>
		/// Stores the export in the database: the new single items (insert list), the changed ones
		/// (update list) and the exported items themselves, gathered ones included; items with an
		/// export id count as exported. Items the customer excluded are stored with that status as
		/// well, so the exclusion holds for later exports.
		/// </summary>
		private void Speichern(List<IOPOS> exportOpos)
		{
			List<IOPOS> speichern = new List<IOPOS>();
			speichern.AddRange(oposExportService.ToInsertOpenItemsInDb ?? new List<IOPOS>());
			speichern.AddRange(oposExportService.ToUpdateOpenItems ?? new List<IOPOS>());
			speichern.AddRange(oposManagerService.GetOpenItems(OposFilterOpportunities.None).Values
				.Where(elem => elem.Status == OposStatus.VomKundenAusgeblendet));
			speichern.AddRange(exportOpos);

			Dictionary<string, IOPOS> eindeutig = new Dictionary<string, IOPOS>();
			foreach (IOPOS opos in speichern)
			{
				if (!string.IsNullOrEmpty(opos.OposExportId) && opos.Status == OposStatus.NeuEingelesen)
					opos.Status = OposStatus.Exportiert;
				eindeutig[opos.FactoringId] = opos;
			}
			foreach (IOPOS opos in eindeutig.Values)
			{
				dbService.Procedures.InsertOpenItem(opos);
				opos.BelegdateiNameChanged = false;
			}
		}
	}
}
