/*
 * The database's open-item procedures: storing an open item of the current client
 * (MandantInhouse.Instanz) and the mapping between the open-item table and IOPOS, which
 * FactoringDbData and MigrateOposService use as well.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Database
{
	public partial class FactoringDbProcedures
	{
		/// <summary>
		/// Stores an open item of the current client: inserts it, or updates it when its
		/// FactoringId is already there. It then exists in the database.
		/// </summary>
		public void InsertOpenItem(IOPOS op)
		{
			// Looks the item up by the current client's advisor and client number plus its
			// FactoringId.
			DataRow row = FindOposRow(db, MandantInhouse.Instanz.Key.BeraterNummer, MandantInhouse.Instanz.Key.MandantenNummer, op.FactoringId);
			if (row == null)
			{
				DataTable table = db.Datenbank.Tables[FactoringDbService.TabelleOpos];
				row = table.NewRow();
				row["BeraterNummer"] = MandantInhouse.Instanz.Key.BeraterNummer;
				row["MandantenNummer"] = MandantInhouse.Instanz.Key.MandantenNummer;
				// The key columns are set only when the row is new. WriteOpos leaves the client
				// and FactoringId alone, so an update never moves an item to another key.
				row["FactoringId"] = op.FactoringId;
				table.Rows.Add(row);
			}
			WriteOpos(row, op);
			// The caller's object is marked as stored, the same flag ReadOpos sets on every item
			// it reads back.
			op.ExistInDB = true;
			// Every stored item rewrites the whole XML file.
			db.Speichern();
		}

		/// <summary>
		/// The stored open items of a client, keyed by FactoringId.
		/// </summary>
		internal static List<KeyValuePair<DataRow, IOPOS>> ReadOposRows(IFactoringDbService db, int beraterNummer, int mandantenNummer)
		{
			// Each pair keeps the row next to the item read from it, so a caller can write changes
			// back into that same row with WriteOpos. The items come in table order, not sorted.
			List<KeyValuePair<DataRow, IOPOS>> ret = new List<KeyValuePair<DataRow, IOPOS>>();
			foreach (DataRow row in db.Datenbank.Tables[FactoringDbService.TabelleOpos].Rows)
			{
				// Filters by the advisor and client numbers passed in, not by
				// MandantInhouse.Instanz, so any client's items can be read.
				if ((int)row["BeraterNummer"] == beraterNummer && (int)row["MandantenNummer"] == mandantenNummer)
				{
					ret.Add(new KeyValuePair<DataRow, IOPOS>(row, ReadOpos(row)));
				}
			}
			return ret;
		}

		private static DataRow FindOposRow(IFactoringDbService db, int beraterNummer, int mandantenNummer, string factoringId)
		{
			foreach (DataRow row in db.Datenbank.Tables[FactoringDbService.TabelleOpos].Rows)
			{
				// FactoringId must match exactly, as an ordinal, case-sensitive string comparison.
				if ((int)row["BeraterNummer"] == beraterNummer && (int)row["MandantenNummer"] == mandantenNummer
					&& (string)row["FactoringId"] == factoringId)
				{
					return row;
				}
			}
			return null;
		}

		internal static IOPOS ReadOpos(DataRow row)
		{
			// The non-text columns are cast directly, so a DBNull in any of them throws. Only the
			// text columns (through Text) and AusgleichsZuordnung (null reads as 0) allow null.
			// SollHaben is rebuilt from the first character of the stored one-character string,
			// and an empty string there would throw.
			return new OffenerPosten
			{
				FactoringId = (string)row["FactoringId"],
				KontoNummer = (int)row["KontoNummer"],
				RechnungsNummer = Text(row, "RechnungsNummer"),
				Rechnungsdatum = (DateTime)row["Rechnungsdatum"],
				Umsatzsteuer = (decimal)row["Umsatzsteuer"],
				SollHaben = (SollHabenKennzeichen)((string)row["SollHaben"])[0],
				Basisbetrag = (decimal)row["Basisbetrag"],
				Fremdwaehrungsbetrag = (decimal)row["Fremdwaehrungsbetrag"],
				Waehrung = Text(row, "Waehrung"),
				Gegenkonto = (int)row["Gegenkonto"],
				BuSchluessel = Text(row, "BuSchluessel"),
				Nettotage = (int)row["Nettotage"],
				Skontosatz1 = (decimal)row["Skontosatz1"],
				Skontotage1 = (int)row["Skontotage1"],
				Skontosatz2 = (decimal)row["Skontosatz2"],
				Skontotage2 = (int)row["Skontotage2"],
				Zaehler = (int)row["Zaehler"],
				OpBewegungID = (int)row["OpBewegungID"],
				BuchungsjahrBeginn = (int)row["BuchungsjahrBeginn"],
				BelegdateiName = Text(row, "BelegdateiName"),
				OPOSType = (OposType)(string)row["OPOSType"],
				Status = (OposStatus)(int)row["Status"],
				Gerafft = (bool)row["Gerafft"],
				BuchungsGuid = Text(row, "BuchungsGuid"),
				AusgleichsZuordnung = row.IsNull("AusgleichsZuordnung") ? 0m : (decimal)row["AusgleichsZuordnung"],
				OposExportId = Text(row, "OposExportId"),
				ExistInDB = true
			};
		}

		/// <summary>
		/// Writes every non-key column but does not save. Callers set the key columns on new rows
		/// and call Speichern themselves.
		/// </summary>
		internal static void WriteOpos(DataRow row, IOPOS op)
		{
			row["KontoNummer"] = op.KontoNummer;
			row["RechnungsNummer"] = (object)op.RechnungsNummer ?? DBNull.Value;
			row["Rechnungsdatum"] = op.Rechnungsdatum;
			row["Umsatzsteuer"] = op.Umsatzsteuer;
			// The Soll/Haben marker is stored as a one-character string; ReadOpos turns its first
			// character back into the enum.
			row["SollHaben"] = ((char)op.SollHaben).ToString();
			row["Basisbetrag"] = op.Basisbetrag;
			row["Fremdwaehrungsbetrag"] = op.Fremdwaehrungsbetrag;
			row["Waehrung"] = (object)op.Waehrung ?? DBNull.Value;
			row["Gegenkonto"] = op.Gegenkonto;
			row["BuSchluessel"] = (object)op.BuSchluessel ?? DBNull.Value;
			row["Nettotage"] = op.Nettotage;
			row["Skontosatz1"] = op.Skontosatz1;
			row["Skontotage1"] = op.Skontotage1;
			row["Skontosatz2"] = op.Skontosatz2;
			row["Skontotage2"] = op.Skontotage2;
			row["Zaehler"] = op.Zaehler;
			row["OpBewegungID"] = op.OpBewegungID;
			row["BuchungsjahrBeginn"] = op.BuchungsjahrBeginn;
			row["BelegdateiName"] = (object)op.BelegdateiName ?? DBNull.Value;
			// OPOSType goes through its string conversion, and ReadOpos converts the string back.
			row["OPOSType"] = (string)op.OPOSType;
			// Status is stored as its int value.
			row["Status"] = (int)op.Status;
			row["Gerafft"] = op.Gerafft;
			row["BuchungsGuid"] = (object)op.BuchungsGuid ?? DBNull.Value;
			row["AusgleichsZuordnung"] = op.AusgleichsZuordnung;
			row["OposExportId"] = (object)op.OposExportId ?? DBNull.Value;
		}
	}
}
