/*
 * Keeps the client's debtors in one local list (built on first use from the accounting data and the
 * database) and hands out filtered views of it: every call returns a new SortedList keyed by
 * account number that holds the same debtor objects, so a change made through one view is seen by
 * the next. The filters for excluded and allowed debtors are requested through the two
 * initializer events, because they need the client. DebitorListChanged is raised whenever the local
 * list is reloaded.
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
			public DebitorListChangedEventArgs(DebitorSynchronization synchronisation)
			{
				Synchronisation = synchronisation;
			}

			/// <summary>
			/// Der Abgleich, nach dem die Liste neu geladen wurde.
			/// </summary>
			public DebitorSynchronization Synchronisation { get; private set; }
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
		/// gleichen vorher die Debitoren der Buchhaltung mit der Datenbank ab. Danach wird
		/// DebitorListChanged ausgelöst.
		/// </summary>
		public void Refresh(DebitorSynchronization synchronisation)
		{
			if (synchronisation != DebitorSynchronization.Local)
			{
				SynchronisiereBuchhaltungUndDatenbank();
			}
			localDebitoren = null;
			OnDebitorListChanged(synchronisation);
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
			throw new NotImplementedException("issue 5");
		}

		/// <summary>
		/// Übernimmt neue und geänderte Debitoren der Buchhaltung in die Datenbank.
		/// </summary>
		private void SynchronisiereBuchhaltungUndDatenbank()
		{
			throw new NotImplementedException("issue 5");
		}

		private void OnDebitorListChanged(DebitorSynchronization synchronisation)
		{
			DebitorListChangedHandler handler = DebitorListChanged;
			if (handler != null)
			{
				handler(new DebitorListChangedEventArgs(synchronisation));
			}
		}
	}
}
