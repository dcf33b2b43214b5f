/*
 * The database's debtor procedures: the current client's (MandantInhouse.Instanz) stored debtors,
 * and writing one back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.IH.Types.Common;

namespace TORDEREL.Factoring.IH.Database
{
	public partial class FactoringDbProcedures
	{
		/// <summary>
		/// The debtors stored in the database, keyed by their account number.
		/// </summary>
		public SortedList<int, IDebitor> RefreshDebitoren()
		{
			// Debtors are keyed by KontonummerRewe, and SortedList.Add throws on a duplicate key,
			// so two of this client's rows that read back the same number stop the whole refresh.
			SortedList<int, IDebitor> ret = new SortedList<int, IDebitor>();
			foreach (DataRow row in DebitorRows())
			{
				IDebitor debitor = ReadDebitor(row);
				ret.Add(debitor.KontonummerRewe, debitor);
			}
			return ret;
		}

		/// <summary>
		/// Writes a stored debtor back.
		/// </summary>
		public void UpdateDebitor(IDebitor debitor)
		{
			// Only an existing row is written. A debtor the client has no row for is skipped, and
			// nothing is saved; InsertDebitor is the call that adds rows.
			DataRow row = FindDebitorRow(debitor.KontonummerRewe);
			if (row != null)
			{
				WriteDebitor(row, debitor);
				db.Speichern();
			}
		}

		/// <summary>
		/// Stores a debtor: inserts it, or updates it when it is already there.
		/// </summary>
		public void InsertDebitor(IDebitor debitor)
		{
			// The key columns are set only on a new row. WriteDebitor never writes them, so
			// updating an existing row keeps its key.
			DataRow row = FindDebitorRow(debitor.KontonummerRewe);
			if (row == null)
			{
				DataTable table = db.Datenbank.Tables[FactoringDbService.TabelleDebitor];
				row = table.NewRow();
				row["BeraterNummer"] = MandantInhouse.Instanz.Key.BeraterNummer;
				row["MandantenNummer"] = MandantInhouse.Instanz.Key.MandantenNummer;
				row["KontoNummer"] = debitor.KontonummerRewe;
				table.Rows.Add(row);
			}
			WriteDebitor(row, debitor);
			// Speichern accepts the changes and rewrites the whole XML file on every insert or
			// update.
			db.Speichern();
		}

		/// <summary>
		/// The rows of the current client's debtors.
		/// </summary>
		private List<DataRow> DebitorRows()
		{
			// Scans the whole debtor table on each call and keeps the rows of the current client
			// in MandantInhouse.Instanz. FindDebitorRow calls this too, so every lookup is a full
			// scan.
			List<DataRow> ret = new List<DataRow>();
			foreach (DataRow row in db.Datenbank.Tables[FactoringDbService.TabelleDebitor].Rows)
			{
				// The client columns are read with a plain cast, so they must hold values; a
				// DBNull there throws InvalidCastException.
				if ((int)row["BeraterNummer"] == MandantInhouse.Instanz.Key.BeraterNummer
					&& (int)row["MandantenNummer"] == MandantInhouse.Instanz.Key.MandantenNummer)
				{
					ret.Add(row);
				}
			}
			return ret;
		}

		private DataRow FindDebitorRow(int kontoNummer)
		{
			foreach (DataRow row in DebitorRows())
			{
				// The first row of the client with that account number wins; null when there is
				// none.
				if ((int)row["KontoNummer"] == kontoNummer)
				{
					return row;
				}
			}
			return null;
		}

		private static IDebitor ReadDebitor(DataRow row)
		{
			Debitor d = Debitor.AusZeile(row, "Masterdebitornummer2", null);
			// The limit and flag columns allow null and read back as defaults: false, 0, or
			// KeinLimitantrag for the status.
			d.NeuOderGeaendert = !row.IsNull("NeuOderGeaendert") && (bool)row["NeuOderGeaendert"];
			d.Limit.LimitAnfrageBetrag = row.IsNull("LimitAnfrageBetrag") ? 0m : (decimal)row["LimitAnfrageBetrag"];
			d.Limit.LimitAntwortBetrag = row.IsNull("LimitAntwortBetrag") ? 0m : (decimal)row["LimitAntwortBetrag"];
			// The status is stored as its int value and cast back to the enum, the reverse of
			// WriteDebitor.
			d.Limit.StatusLimitStatusID = row.IsNull("LimitStatus") ? LimitStatus.KeinLimitantrag : (LimitStatus)(int)row["LimitStatus"];
			d.Limit.LimitKennzeichen = row.IsNull("Limitkennzeichen") ? 0m : (decimal)row["Limitkennzeichen"];
			d.Limit.Waehrung = Text(row, "Waehrung");
			return d;
		}

		private static void WriteDebitor(DataRow row, IDebitor d)
		{
			// A null string is stored as DBNull, and Text turns DBNull back into null, so null
			// survives a write and read.
			row["Name"] = (object)d.Name ?? DBNull.Value;
			row["Name2"] = (object)d.Name2 ?? DBNull.Value;
			row["Strasse"] = (object)d.Strasse ?? DBNull.Value;
			row["Plz"] = (object)d.Plz ?? DBNull.Value;
			row["Ort"] = (object)d.Ort ?? DBNull.Value;
			row["Land"] = (object)d.Land ?? DBNull.Value;
			row["Postfach"] = (object)d.Postfach ?? DBNull.Value;
			row["Telefon"] = (object)d.Telefonnummer ?? DBNull.Value;
			row["Telefax"] = (object)d.Faxnummer ?? DBNull.Value;
			row["EMail"] = (object)d.EMail ?? DBNull.Value;
			// KrwLimit is written as a plain value; the column's default of 0 only applies to rows
			// that never get one.
			row["KrwLimit"] = d.KrwLimit;
			row["Masterdebitornummer2"] = (object)d.Masterdebitornummer2 ?? DBNull.Value;
			row["IndividuellesFeld10"] = (object)d.IndividuellesFeld10 ?? DBNull.Value;
			row["NeuOderGeaendert"] = d.NeuOderGeaendert;
			row["LimitAnfrageBetrag"] = d.Limit.LimitAnfrageBetrag;
			row["LimitAntwortBetrag"] = d.Limit.LimitAntwortBetrag;
			row["LimitStatus"] = (int)d.Limit.StatusLimitStatusID;
			row["Limitkennzeichen"] = d.Limit.LimitKennzeichen;
			row["Waehrung"] = (object)d.Limit.Waehrung ?? DBNull.Value;
		}

		private static string Text(DataRow row, string column)
		{
			// Null for DBNull, otherwise the stored string.
			return row.IsNull(column) ? null : (string)row[column];
		}
	}
}
