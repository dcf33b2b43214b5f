/*
 * Keeps the client's export transactions (debtor exports with limit requests, open-item exports)
 * with their files in the program's database, answers the last one of each kind and announces a
 * new one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TORDEREL.Factoring.IH.Database;

namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Verwaltung der Export-Transaktionen eines Mandanten.
	/// </summary>
	public class TransactionManagerService
	{
		public delegate void TransactionChanged(ITransaktion changedTransaction);

		private const string TypDebitorExport = "DebitorExport";
		private const string TypOPExport = "OPExport";

		private readonly IFactoringDbService db;
		private readonly IMandantInhouse mandant;

		private TransactionManagerService(IFactoringDbService db, IMandantInhouse mandant)
		{
			this.db = db;
			this.mandant = mandant;
		}

		public static TransactionManagerService CreateService(IFactoringDbService db, IMandantInhouse mandant)
		{
			return new TransactionManagerService(db, mandant);
		}

		/// <summary>Raised after a debtor export recorded its transaction.</summary>
		public event TransactionChanged LastDebitorExportChangedHandler;

		/// <summary>Raised after an open-item export recorded its transaction.</summary>
		public event TransactionChanged LastOpExportChangedHandler;

		/// <summary>
		/// The client's latest debtor export, or null. The database is always current, so
		/// <paramref name="neuLesen"/> (read again) changes nothing.
		/// </summary>
		public ITransaktion GetLastDebitorExportTransaktion(bool neuLesen)
		{
			return GetLast(TypDebitorExport);
		}

		/// <summary>
		/// The client's latest open-item export, or null. The database is always current, so
		/// <paramref name="neuLesen"/> (read again) changes nothing.
		/// </summary>
		public ITransaktion GetLastOPExportTransaktion(bool neuLesen)
		{
			return GetLast(TypOPExport);
		}

		/// <summary>
		/// Records a debtor export with its files (the first being the archive in the export folder)
		/// and announces it.
		/// </summary>
		public ITransaktion AddDebitorExportTransaktion(IList<string> dateien)
		{
			ITransaktion t = Add(TypDebitorExport, dateien);
			LastDebitorExportChangedHandler?.Invoke(t);
			return t;
		}

		/// <summary>
		/// Records an open-item export with its files (the first being the archive in the export
		/// folder) and announces it.
		/// </summary>
		public ITransaktion AddOPExportTransaktion(IList<string> dateien)
		{
			ITransaktion t = Add(TypOPExport, dateien);
			LastOpExportChangedHandler?.Invoke(t);
			return t;
		}

		private ITransaktion Add(string typ, IList<string> dateien)
		{
			DataTable table = db.Datenbank.Tables[FactoringDbService.TabelleTransaktion];
			DataTable files = db.Datenbank.Tables[FactoringDbService.TabelleTransaktionsDatei];
			int id = 1;
			foreach (DataRow row in table.Rows)
			{
				id = Math.Max(id, (int)row["TransaktionId"] + 1);
			}
			DateTime datum = DateTime.Now;
			table.Rows.Add(id, mandant.Key.BeraterNummer, mandant.Key.MandantenNummer, typ, datum);
			foreach (string datei in dateien)
			{
				files.Rows.Add(id, datei);
			}
			db.Speichern();
			return new Transaktion(datum, dateien);
		}

		private ITransaktion GetLast(string typ)
		{
			DataTable table = db.Datenbank.Tables[FactoringDbService.TabelleTransaktion];
			DataRow last = null;
			foreach (DataRow row in table.Rows)
			{
				if ((int)row["BeraterNummer"] == mandant.Key.BeraterNummer
					&& (int)row["MandantenNummer"] == mandant.Key.MandantenNummer
					&& (string)row["Typ"] == typ
					&& (last == null || (DateTime)row["TransaktionsDatum"] >= (DateTime)last["TransaktionsDatum"]))
				{
					last = row;
				}
			}
			if (last == null)
			{
				return null;
			}
			List<string> dateien = new List<string>();
			foreach (DataRow row in db.Datenbank.Tables[FactoringDbService.TabelleTransaktionsDatei].Rows)
			{
				if ((int)row["TransaktionId"] == (int)last["TransaktionId"])
				{
					dateien.Add((string)row["Dateiname"]);
				}
			}
			return new Transaktion((DateTime)last["TransaktionsDatum"], dateien);
		}

		private class Transaktion : ITransaktion
		{
			public Transaktion(DateTime datum, IEnumerable<string> dateien)
			{
				TransaktionsDatum = datum;
				Dateien = new List<ITransaktionsDatei>();
				foreach (string datei in dateien)
				{
					Dateien.Add(new TransaktionsDatei(datei));
				}
			}

			public DateTime TransaktionsDatum { get; }

			public IList<ITransaktionsDatei> Dateien { get; }
		}

		private class TransaktionsDatei : ITransaktionsDatei
		{
			public TransaktionsDatei(string dateiname)
			{
				Dateiname = dateiname;
			}

			public string Dateiname { get; }
		}
	}
}
