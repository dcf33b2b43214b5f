/*
 * The return-file synchronisation: finds the factor's D2 dispo files of the client's contract
 * numbers in the import folder (D2 + first letter of NameLang + contract number + ".CSV", 27
 * ';'-separated fields per line), stages them in the temp folder that is zipped afterwards, reads
 * their limit answers per debtor and writes them into the debtors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Database;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	public class WorkFlowDispoImport
	{
		/// <summary>Number of fields of a D2 line.</summary>
		public const int D2Feldanzahl = 27;

		private const int FeldVertragsnummer = 0;
		private const int FeldKundenNummer = 2;
		private const int FeldLimit = 9;
		private const int FeldLimitkennzeichen = 10;

		private readonly IMandantInhouse mandant;
		private readonly SortedList<int, IDebitor> debitoren;

		/// <summary>The D2 files found by the last GetNewFiles.</summary>
		private readonly List<string> neueDateien = new List<string>();

		/// <summary>Result of the merge, kept until ResetRueckinfo.</summary>
		private SortedList<int, IRueckInfo> rueckInfos;

		private WorkFlowDispoImport(IMandantInhouse mandant, SortedList<int, IDebitor> debitoren)
		{
			this.mandant = mandant;
			this.debitoren = debitoren;
		}

		public static WorkFlowDispoImport GetWorkflow(IMandantInhouse mandant, SortedList<int, IDebitor> debitoren, TransactionManagerService transactionManagerService)
		{
			return new WorkFlowDispoImport(mandant, debitoren);
		}

		/// <summary>
		/// Names of the D2 files of the client: one per contract number in FactoringKundenNummer.
		/// </summary>
		public static List<string> GetD2Dateinamen(IMandantInhouse mandant)
		{
			List<string> ret = new List<string>();
			foreach (string nummer in (mandant.FactoringKundenNummer ?? string.Empty).Split(';'))
			{
				if (!string.IsNullOrEmpty(nummer.Trim()))
					ret.Add("D2" + mandant.NameLang.Substring(0, 1).ToUpper() + nummer.Trim() + ".CSV");
			}
			return ret;
		}

		/// <summary>
		/// Looks for the client's D2 files in its import folder and copies them into the emptied temp
		/// folder of the imported files (zipped after the synchronisation).
		/// </summary>
		public void GetNewFiles(string dataPath)
		{
			neueDateien.Clear();
			if (string.IsNullOrEmpty(mandant.ImportPfad))
				return;

			foreach (string alt in Directory.GetFiles(DynaZipFilePathInfoService.Instanz.GetDebitorImportDateienUserTempDir))
				File.Delete(alt);
			string tempDir = DynaZipFilePathInfoService.Instanz.GetDebitorImportDateienUserTempDir;
			foreach (string name in GetD2Dateinamen(mandant))
			{
				string datei = Path.Combine(mandant.ImportPfad, name);
				if (!File.Exists(datei))
					continue;

				neueDateien.Add(datei);
				Directory.CreateDirectory(tempDir);
				File.Copy(datei, Path.Combine(tempDir, name), true);
			}
		}

		public void ResetRueckinfo()
		{
			rueckInfos = null;
		}

		/// <summary>
		/// True when every file found is a readable D2 file.
		/// </summary>
		public bool CheckDispoFile()
		{
			foreach (string datei in neueDateien)
			{
				DataTable table = new DataTable();
				if (!FileService.GetTableFromCsv(datei, ref table) || table.Columns.Count != D2Feldanzahl)
					return false;
			}
			return true;
		}

		/// <summary>
		/// The new limit answers of the files found, one per debtor (key: the debtor's account
		/// number): answers that differ from the debtor's stored answer or limit code, or that
		/// answer a pending limit request. Lines of unknown debtors and lines whose contract number
		/// is 0 or not one of the client's are left out. Kept until ResetRueckinfo.
		/// </summary>
		public SortedList<int, IRueckInfo> MergeDispoAndLimitantragInfo()
		{
			if (rueckInfos != null)
				return rueckInfos;

			rueckInfos = new SortedList<int, IRueckInfo>();
			foreach (string datei in neueDateien)
			{
				foreach (RueckInfo info in LeseDispoDatei(datei, debitoren))
				{
					if (IstNeu(info) && info.FactoringNummer != "0" && !string.IsNullOrEmpty(info.FactoringNummer)
						&& mandant.Obligonummern.Contains(info.FactoringNummer))
						rueckInfos[info.KundenNummer] = info;
				}
			}
			return rueckInfos;
		}

		/// <summary>
		/// True when the answer is not yet stored in its debtor.
		/// </summary>
		public static bool IstNeu(IRueckInfo info)
		{
			ILimit limit = info.Debitor.Limit;
			return limit.StatusLimitStatusID == LimitStatus.LimitAnfrageGestellt
				|| limit.LimitAntwortBetrag != info.LimitAntwort
				|| limit.LimitKennzeichen != info.LimitKennzeichen;
		}

		/// <summary>
		/// The limit answers of one D2 file; an unreadable file or one with another field count
		/// gives none, lines of debtors missing from debitoren are left out.
		/// </summary>
		public static List<RueckInfo> LeseDispoDatei(string datei, SortedList<int, IDebitor> debitoren)
		{
			List<RueckInfo> ret = new List<RueckInfo>();
			DataTable table = new DataTable();
			if (!FileService.GetTableFromCsv(datei, ref table) || table.Columns.Count != D2Feldanzahl)
				return ret;

			foreach (DataRow row in table.Rows)
			{
				int kundenNummer;
				IDebitor debitor;
				if (!int.TryParse(row[FeldKundenNummer].ToString(), out kundenNummer) || !debitoren.TryGetValue(kundenNummer, out debitor))
					continue;

				decimal limit;
				int kennzeichen;
				decimal.TryParse(row[FeldLimit].ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out limit);
				int.TryParse(row[FeldLimitkennzeichen].ToString(), out kennzeichen);

				ret.Add(new RueckInfo
				{
					FactoringNummer = row[FeldVertragsnummer].ToString(),
					KundenNummer = kundenNummer,
					Debitor = debitor,
					LimitAntwort = limit,
					LimitKennzeichen = kennzeichen,
					Dateiname = Path.GetFileName(datei),
				});
			}
			return ret;
		}

		/// <summary>
		/// Writes the merged limit answers into the debtors of the passed list (a debtor missing
		/// there: the one the merge found), stores them in the database and reloads the debtor list.
		/// </summary>
		public void SyncDebitorsDispo(DebitorManagerService debitorManagerService, IFactoringDbService dbService,
			SortedList<int, IDebitor> debitoren, TransactionManagerService transactionManagerService)
		{
			foreach (IRueckInfo info in MergeDispoAndLimitantragInfo().Values)
			{
				IDebitor debitor;
				if (debitoren == null || !debitoren.TryGetValue(info.KundenNummer, out debitor))
					debitor = info.Debitor;

				Uebernehmen(info, debitor.Limit);
				if (debitor != info.Debitor)
					Uebernehmen(info, info.Debitor.Limit);
				dbService.Procedures.InsertDebitor(debitor);
			}
			debitorManagerService.Refresh(DebitorSynchronization.Local);
		}

		private static void Uebernehmen(IRueckInfo info, ILimit limit)
		{
			limit.LimitAntwortBetrag = info.LimitAntwort;
			limit.LimitKennzeichen = info.LimitKennzeichen;
			limit.StatusLimitStatusID = LimitStatus.LimitAntwortErhalten;
		}
	}
}
