/*
 * Changes single debtors of the debtor export page and stores them: the limit request
 * (EditDebitorInDb) and the AF number (EditAfNr, which also goes back to the accounting system).
 * InitObligoNrs refreshes the client's contract numbers. A new instance is made for every call.
 */
using System;
using System.Collections.Generic;

using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.IH.Database;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Speichert Änderungen an Debitoren.
	/// </summary>
	public class DebitorImportService
	{
		private readonly IMandantInhouse mandant;

		private readonly SortedList<int, IDebitor> debitoren;

		private readonly IFactoringDbService dbService;

		private DebitorImportService(IMandantInhouse mandant, SortedList<int, IDebitor> debitoren, IFactoringDbService dbService)
		{
			this.mandant = mandant;
			this.debitoren = debitoren;
			this.dbService = dbService;
		}

		public static DebitorImportService GetService(IMandantInhouse mandant, SortedList<int, IDebitor> debitoren, IFactoringDbService dbService,
			DebitorManagerService debitorManagerService, TransactionManagerService transactionManagerService)
		{
			return new DebitorImportService(mandant, debitoren, dbService);
		}

		/// <summary>
		/// Speichert den Debitor (Limitantrag) in der Datenbank; er gilt danach als geändert.
		/// </summary>
		public void EditDebitorInDb(IDebitor debitor)
		{
			debitor.NeuOderGeaendert = true;
			dbService.Procedures.InsertDebitor(debitor);
		}

		/// <summary>
		/// Setzt die AF-Nummer des Debitors ("" verwirft sie), speichert sie in der Datenbank und
		/// schreibt sie in die Buchhaltung zurück.
		/// </summary>
		public void EditAfNr(IDebitor debitor, string afNr)
		{
			debitor.Masterdebitornummer2 = afNr;
			debitor.NeuOderGeaendert = true;
			dbService.Procedures.InsertDebitor(debitor);
			new IrwImportLogikBase().exportFactoringNummern(mandant.Key,
				new Dictionary<int, string> { { debitor.KontonummerRewe, afNr } });
		}

		/// <summary>
		/// Aktualisiert die Obligonummern (Vertragsnummern) des Mandanten: AF-Nummern, die Debitoren
		/// tragen, die der Mandant aber noch nicht kennt, kommen hinzu und werden gespeichert.
		/// </summary>
		public void InitObligoNrs()
		{
			bool changed = false;
			foreach (IDebitor debitor in debitoren.Values)
			{
				string afNr = debitor.Masterdebitornummer2;
				if (!string.IsNullOrEmpty(afNr) && afNr != "0" && !mandant.Obligonummern.Contains(afNr))
				{
					mandant.Obligonummern.Add(afNr);
					changed = true;
				}
			}
			if (changed)
			{
				dbService.Procedures.UpdateMandantFactor(mandant);
			}
		}
	}
}
