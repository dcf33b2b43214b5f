/*
 * The debtor export (limit requests): writes the chosen debtors of the DebitorExportService into
 * the factor's limit-request file and its protocol (RequestedLimits) in the temp folder that
 * DynaZipFilePathInfoService names, marks the debtors as exported in the database and records the
 * export as a transaction with its files. The summary page then zips the temp folder into the
 * export folder.
 *
 * Limit-request file Limitantrag_<yyyyMMdd_HHmmss>.csv, UTF-8, ';'-separated, one header line:
 *   AF-Nummer;Kunden-Nr.;Name;Strasse;PLZ;Ort;Land;Postfach;Telefon;Telefax;E-Mail;Limitantrag;Waehrung
 * Texts trimmed and cut to their Feldinhalt length; Limitantrag a whole number without separators.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Types;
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
		/// <summary>
		/// Kopfzeile der Limitantragsdatei.
		/// </summary>
		public const string Kopfzeile = "AF-Nummer;Kunden-Nr.;Name;Strasse;PLZ;Ort;Land;Postfach;Telefon;Telefax;E-Mail;Limitantrag;Waehrung";

		private static readonly Encoding dateiEncoding = new UTF8Encoding(false);

		private readonly DebitorExportService debitorExportService;

		private readonly IMandantInhouse mandant;

		private readonly IFactoringDbService dbService;

		private readonly TransactionManagerService transactionManagerService;

		private WorkFlowLimitAntragExport(DebitorExportService debitorExportService, IMandantInhouse mandant, IFactoringDbService dbService,
			TransactionManagerService transactionManagerService)
		{
			this.debitorExportService = debitorExportService;
			this.mandant = mandant;
			this.dbService = dbService;
			this.transactionManagerService = transactionManagerService;
		}

		public static WorkFlowLimitAntragExport GetWorkflow(DebitorExportService debitorExportService, IMandantInhouse mandant, IFactoringDbService dbService,
			DebitorManagerService debitorManagerService, TransactionManagerService transactionManagerService)
		{
			return new WorkFlowLimitAntragExport(debitorExportService, mandant, dbService, transactionManagerService);
		}

		/// <summary>
		/// Führt den Export der ausgewählten Debitoren aus. Schreibt Limitantragsdatei und
		/// Limitanfrageprotokoll in das temporäre Verzeichnis; ohne Simulation werden die Debitoren
		/// als exportiert gespeichert (vorher, mit <paramref name="createBackup"/>, eine Kopie der
		/// Datenbank als &lt;Datenbank&gt;.bak) und eine Transaktion mit den Dateien angelegt.
		/// </summary>
		/// <returns>true, wenn eine Transaktion angelegt wurde.</returns>
		public bool DoDebitorExportWorkflow(bool simulation, string exportPfad, bool createBackup)
		{
			List<IDebitor> debitoren = debitorExportService.ToExportDebitors;
			string tempDir = DynaZipFilePathInfoService.Instanz.GetDebitorExportDateienUserTempDir;
			string stempel = DateTime.Now.ToString("yyyyMMdd_HHmmss");
			string exportDatei = "Limitantrag_" + stempel + ".csv";
			string protokollDatei = "Limitanfrageprotokoll_" + stempel + ".txt";

			File.WriteAllLines(Path.Combine(tempDir, exportDatei), GetExportZeilen(debitoren, mandant), dateiEncoding);
			File.WriteAllText(Path.Combine(tempDir, protokollDatei),
				ProtocolService.GetService().GetRequestedLimits(debitoren, mandant).ToString(), dateiEncoding);

			if (simulation)
			{
				return false;
			}

			if (createBackup && File.Exists(dbService.PathToDb))
			{
				File.Copy(dbService.PathToDb, dbService.PathToDb + ".bak", true);
			}
			foreach (IDebitor debitor in debitoren)
			{
				debitor.NeuOderGeaendert = false;
				debitor.Limit.StatusLimitStatusID = LimitStatus.LimitAnfrageGestellt;
				dbService.Procedures.InsertDebitor(debitor);
			}

			// Das Archiv, in das die Zusammenfassung das temporäre Verzeichnis packt, liegt im
			// Exportverzeichnis; es steht als erste Datei in der Transaktion.
			string archiv = Path.GetFileName(DynaZipFilePathInfoService.Instanz.GetDebitorExportDateienZipFile);
			transactionManagerService.AddDebitorExportTransaktion(new List<string> { archiv, exportDatei, protokollDatei });
			return true;
		}

		/// <summary>
		/// Die Zeilen der Limitantragsdatei: Kopfzeile und eine Zeile je Debitor.
		/// </summary>
		public static List<string> GetExportZeilen(IEnumerable<IDebitor> debitoren, IMandantInhouse mandant)
		{
			List<string> zeilen = new List<string> { Kopfzeile };
			foreach (IDebitor debitor in debitoren)
			{
				zeilen.Add(string.Join(";", new[]
				{
					FeldinhaltFacade.GetAfNummer(debitor, mandant),
					debitor.KontonummerRewe.ToString(CultureInfo.InvariantCulture),
					FeldinhaltFacade.GetName(debitor.Name, debitor.Name2, Feldinhalt.Name),
					FeldinhaltFacade.GetValue(debitor.Strasse, Feldinhalt.Strasse),
					FeldinhaltFacade.GetValue(debitor.Plz, Feldinhalt.Postleitzahl),
					FeldinhaltFacade.GetValue(debitor.Ort, Feldinhalt.Ort),
					FeldinhaltFacade.GetValue(debitor.Land, Feldinhalt.Länderkennzeichen),
					FeldinhaltFacade.GetValue(debitor.Postfach, Feldinhalt.Postfach),
					FeldinhaltFacade.GetValue(debitor.Telefonnummer, Feldinhalt.Telefon),
					FeldinhaltFacade.GetValue(debitor.Faxnummer, Feldinhalt.Telefax),
					FeldinhaltFacade.GetValue(debitor.EMail, Feldinhalt.EMailAdresse),
					decimal.Round(debitor.Limit.LimitAnfrageBetrag).ToString("0", CultureInfo.InvariantCulture),
					debitor.Limit.Waehrung ?? string.Empty
				}));
			}
			return zeilen;
		}
	}
}
