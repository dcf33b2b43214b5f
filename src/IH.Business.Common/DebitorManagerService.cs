/*
 * Keeps the client's debtors in one local list (built on first use from the accounting data and the
 * database) and hands out filtered views of it: every call returns a new SortedList keyed by
 * account number that holds the same debtor objects, so a change made through one view is seen by
 * the next. The filters for excluded and allowed debtors are requested through the two
 * initializer events, because they need the client. DebitorListChanged is raised after each
 * synchronisation with the accounting data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using TORDEREL.Factoring.FS.ObleZo.Business;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.IH.Database;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Verwaltet die Debitoren des Mandanten.
	/// </summary>
	public class DebitorManagerService
	{
		/// <summary>
		/// Argumente des Ereignisses DebitorListChanged.
		/// </summary>
		public class DebitorListChangedEventArgs : EventArgs
		{
		}

		public delegate void DebitorListChangedHandler(DebitorListChangedEventArgs e);

		public delegate DebitorFilterNotFactoringRejected DebFilterNotFactoringRejectedInitializer();

		public delegate DebitorFilterFactoringRejected DebitorFilterFactoringRejectedInitializer();

		private static DebitorManagerService instance;

		private readonly IDebitorImportService importService;

		private readonly IFactoringDbService dbService;

		/// <summary>
		/// Alle Debitoren des Mandanten; null bis zum ersten Zugriff und nach ClearLocalDebitorList.
		/// </summary>
		private SortedList<int, IDebitor> localDebitoren;

		private DebitorManagerService(IDebitorImportService importService, IFactoringDbService dbService)
		{
			this.importService = importService;
			this.dbService = dbService;
		}

		/// <summary>
		/// Wird bei jedem Neuladen der lokalen Liste ausgelöst.
		/// </summary>
		public event DebitorListChangedHandler DebitorListChanged;

		/// <summary>
		/// Liefert den Filter der zum Factoring zugelassenen Debitoren.
		/// </summary>
		public event DebFilterNotFactoringRejectedInitializer DebFilterNotFactoringRejectedInitNeeded;

		/// <summary>
		/// Liefert den Filter der vom Factoring ausgeschlossenen Debitoren.
		/// </summary>
		public event DebitorFilterFactoringRejectedInitializer DebFilterFactoringRejectedInitNeeded;

		/// <summary>
		/// Legt den Service an; danach liefert GetService diese Instanz.
		/// </summary>
		public static DebitorManagerService CreateService(IDebitorImportService importService, IFactoringDbService dbService)
		{
			instance = new DebitorManagerService(importService, dbService);
			return instance;
		}

		/// <summary>
		/// Die zuletzt mit CreateService angelegte Instanz.
		/// </summary>
		public static DebitorManagerService GetService()
		{
			return instance;
		}

		/// <summary>
		/// Liefert die Debitoren der gewünschten Auswahl, nach Kontonummer sortiert.
		/// </summary>
		public SortedList<int, IDebitor> GetDebitors(DebitorFilterOpportunities filter)
		{
			SortedList<int, IDebitor> alle = LocalDebitoren;

			switch (filter)
			{
				case DebitorFilterOpportunities.AlleDebitoren:
					return new SortedList<int, IDebitor>(alle);
				case DebitorFilterOpportunities.VomFactoringAusgeschlossen:
					return DebFilterFactoringRejectedInitNeeded().DoFilterJob(alle);
			}

			SortedList<int, IDebitor> zugelassen = DebFilterNotFactoringRejectedInitNeeded().DoFilterJob(alle);
			switch (filter)
			{
				case DebitorFilterOpportunities.All:
				case DebitorFilterOpportunities.Aktive:
				case DebitorFilterOpportunities.FactoringAllowedFilter:
					return zugelassen;
				case DebitorFilterOpportunities.NewAndUpdatedDebitors:
				case DebitorFilterOpportunities.ModifiedAndNewDebitors:
					return new DebitorFilterNewAndUpdatedDebs().DoFilterJob(zugelassen);
				case DebitorFilterOpportunities.Limitanfrageunterschiedlich:
					return new DebitorFilterLimitanfrageUnterschiedlich().DoFilterJob(zugelassen);
				case DebitorFilterOpportunities.Masterdebitor:
					return new DebitorFilterMasterdebitor().DoFilterJob(zugelassen);
				case DebitorFilterOpportunities.HasIntLimit:
					return new DebitorFilterHasIntLimit().DoFilterJob(zugelassen);
				case DebitorFilterOpportunities.HasLimitantwort:
					return new DebitorFilterHasLimitantwort().DoFilterJob(zugelassen);
				case DebitorFilterOpportunities.HasLimitanFrage:
					return new DebitorFilterHasLimitanfrage().DoFilterJob(zugelassen);
				case DebitorFilterOpportunities.exportierte:
					return new DebitorFilterExportierte().DoFilterJob(zugelassen);
				default:
					throw new InvalidEnumArgumentException("filter", (int)filter, typeof(DebitorFilterOpportunities));
			}
		}

		/// <summary>
		/// Local lädt die lokale Liste beim nächsten Zugriff neu aus der Datenbank; Both und All
		/// gleichen vorher die Debitoren der Buchhaltung mit der Datenbank ab und lösen danach
		/// DebitorListChanged aus. Local löst es nicht aus: die Debitorenseite ruft es mitten in
		/// der Bearbeitung ihrer markierten Zeilen auf, die ein Neuaufbau verwerfen würde.
		/// </summary>
		public void Refresh(DebitorSynchronization synchronisation)
		{
			localDebitoren = null;
			if (synchronisation != DebitorSynchronization.Local)
			{
				SynchronisiereBuchhaltungUndDatenbank();
				OnDebitorListChanged();
			}
		}

		/// <summary>
		/// Verwirft die lokale Liste; der nächste Zugriff baut sie neu auf.
		/// </summary>
		public void ClearLocalDebitorList()
		{
			localDebitoren = null;
		}

		private SortedList<int, IDebitor> LocalDebitoren
		{
			get
			{
				if (localDebitoren == null)
				{
					localDebitoren = LadeDebitoren();
				}
				return localDebitoren;
			}
		}

		/// <summary>
		/// Baut die Liste aller Debitoren aus den Debitoren der Buchhaltung und den in der
		/// Datenbank gespeicherten Factoringdaten.
		/// </summary>
		private SortedList<int, IDebitor> LadeDebitoren()
		{
			SortedList<int, IDebitor> gespeichert = dbService.Procedures.RefreshDebitoren();
			SortedList<int, IDebitor> ret = new SortedList<int, IDebitor>();
			foreach (KeyValuePair<int, IDebitor> eintrag in importService.Debitoren)
			{
				IDebitor debitor = eintrag.Value;
				IDebitor gespeicherterDebitor;
				if (gespeichert.TryGetValue(eintrag.Key, out gespeicherterDebitor))
				{
					UebernimmFactoringdaten(gespeicherterDebitor, debitor);
				}
				else
				{
					// Noch nie in der Datenbank: der Debitor ist neu.
					debitor.NeuOderGeaendert = true;
				}
				ret.Add(eintrag.Key, debitor);
			}
			return ret;
		}

		/// <summary>
		/// Die Daten, die das Programm am Debitor pflegt (Limitdaten, Ausschlusskennzeichen, Exportstand),
		/// gelten aus der Datenbank; Stammdaten und AF-Nummer kommen aus der Buchhaltung.
		/// </summary>
		private static void UebernimmFactoringdaten(IDebitor von, IDebitor nach)
		{
			nach.Limit.LimitAnfrageBetrag = von.Limit.LimitAnfrageBetrag;
			nach.Limit.LimitAntwortBetrag = von.Limit.LimitAntwortBetrag;
			nach.Limit.StatusLimitStatusID = von.Limit.StatusLimitStatusID;
			nach.Limit.LimitKennzeichen = von.Limit.LimitKennzeichen;
			nach.Limit.Waehrung = von.Limit.Waehrung;
			nach.IndividuellesFeld10 = von.IndividuellesFeld10;
			nach.NeuOderGeaendert = von.NeuOderGeaendert;
		}

		/// <summary>
		/// True, wenn sich Stammdaten oder AF-Nummer des Debitors in der Buchhaltung gegenüber
		/// der Datenbank geändert haben.
		/// </summary>
		private static bool StammdatenGeaendert(IDebitor buchhaltung, IDebitor gespeichert)
		{
			return Anders(buchhaltung.Name, gespeichert.Name) || Anders(buchhaltung.Name2, gespeichert.Name2)
				|| Anders(buchhaltung.Strasse, gespeichert.Strasse) || Anders(buchhaltung.Plz, gespeichert.Plz)
				|| Anders(buchhaltung.Ort, gespeichert.Ort) || Anders(buchhaltung.Land, gespeichert.Land)
				|| Anders(buchhaltung.Postfach, gespeichert.Postfach) || Anders(buchhaltung.Telefonnummer, gespeichert.Telefonnummer)
				|| Anders(buchhaltung.Faxnummer, gespeichert.Faxnummer) || Anders(buchhaltung.EMail, gespeichert.EMail)
				|| Anders(buchhaltung.Masterdebitornummer2, gespeichert.Masterdebitornummer2)
				|| buchhaltung.KrwLimit != gespeichert.KrwLimit;
		}

		private static bool Anders(string a, string b)
		{
			return (a ?? string.Empty) != (b ?? string.Empty);
		}

		/// <summary>
		/// Speichert einen Debitor, dessen Factoringdaten (z.B. das Ausschlusskennzeichen) geändert
		/// wurden, in der Datenbank.
		/// </summary>
		public void SpeichereDebitor(IDebitor debitor)
		{
			dbService.Procedures.InsertDebitor(debitor);
		}

		/// <summary>
		/// Übernimmt neue und geänderte Debitoren der Buchhaltung in die Datenbank.
		/// </summary>
		private void SynchronisiereBuchhaltungUndDatenbank()
		{
			SortedList<int, IDebitor> gespeichert = dbService.Procedures.RefreshDebitoren();
			foreach (KeyValuePair<int, IDebitor> eintrag in importService.Debitoren)
			{
				IDebitor debitor = eintrag.Value;
				IDebitor gespeicherterDebitor;
				if (!gespeichert.TryGetValue(eintrag.Key, out gespeicherterDebitor))
				{
					debitor.NeuOderGeaendert = true;
					dbService.Procedures.InsertDebitor(debitor);
				}
				else if (StammdatenGeaendert(debitor, gespeicherterDebitor))
				{
					UebernimmFactoringdaten(gespeicherterDebitor, debitor);
					debitor.NeuOderGeaendert = true;
					dbService.Procedures.UpdateDebitor(debitor);
				}
			}
		}

		private void OnDebitorListChanged()
		{
			DebitorListChangedHandler handler = DebitorListChanged;
			if (handler != null)
			{
				handler(new DebitorListChangedEventArgs());
			}
		}
	}
}
