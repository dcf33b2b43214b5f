/*
 * The database's procedures: reads and writes of its tables, each saved to the file at once.
 * Partial: this file holds the client procedures; the debtor and open-item parts add theirs in
 * their own files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Database
{
	/// <summary>
	/// Prozeduren der Datenbank.
	/// </summary>
	public partial class FactoringDbProcedures
	{
		private readonly IFactoringDbService db;

		public FactoringDbProcedures(IFactoringDbService db)
		{
			this.db = db;
		}

		/// <summary>
		/// Stores the client's factoring settings: inserts its row, or updates it when the client
		/// (advisor and client number) is already there.
		/// </summary>
		public void InsertMandant(IMandantInhouse mandant)
		{
			DataTable table = db.Datenbank.Tables[FactoringDbService.TabelleMandant];
			DataRow row = FindMandantRow(mandant.Key.BeraterNummer, mandant.Key.MandantenNummer);
			if (row == null)
			{
				row = table.NewRow();
				row["BeraterNummer"] = mandant.Key.BeraterNummer;
				row["MandantenNummer"] = mandant.Key.MandantenNummer;
				table.Rows.Add(row);
			}
			row["Wirtschaftsjahr"] = mandant.Key.Wirtschaftsjahr;
			row["Datenpfad"] = mandant.Key.Datenpfad;
			row["Factor"] = (int)mandant.FactorID;
			row["LetzterAufruf"] = mandant.LetzterAufruf;
			row["ExportPfad"] = (object)mandant.ExportPfad ?? DBNull.Value;
			row["ImportPfad"] = (object)mandant.ImportPfad ?? DBNull.Value;
			row["JournalExportPfad"] = (object)mandant.JournalExportPfad ?? DBNull.Value;
			row["FactoringKundenNummer2"] = (object)mandant.FactoringKundenNummer2 ?? DBNull.Value;
			row["Obligonummern"] = mandant.Obligonummern == null ? string.Empty : string.Join(";", mandant.Obligonummern);
			row["OPOSUebernahmeDatum"] = mandant.OPOSUebernahmeDatum;
			// A file before version 1.9 has no number ranges yet (see Transformation).
			if (table.Columns.Contains("Nummernkreise"))
			{
				row["Nummernkreise"] = (object)mandant.Nummernkreise ?? DBNull.Value;
			}
			row["KNRFactoringForderungenKonto"] = mandant.KNRFactoringForderungenKonto;
			db.Speichern();
		}

		/// <summary>
		/// Stores the client's factoring settings, the last call among them.
		/// </summary>
		public void UpdateMandantFactor(IMandantInhouse mandant)
		{
			InsertMandant(mandant);
		}

		/// <summary>
		/// Reads the client's factoring settings from the database into the same object.
		/// </summary>
		public void RefreshMandant(ref IMandantInhouse mandant)
		{
			LoadMandant(mandant);
		}

		/// <summary>
		/// Copies the stored factoring settings into the client; false when the database holds no
		/// row for it.
		/// </summary>
		public bool LoadMandant(IMandantInhouse mandant)
		{
			DataRow row = FindMandantRow(mandant.Key.BeraterNummer, mandant.Key.MandantenNummer);
			if (row == null)
			{
				return false;
			}
			mandant.FactorID = (Factors)(int)row["Factor"];
			mandant.LetzterAufruf = row.IsNull("LetzterAufruf") ? DateTime.MinValue : (DateTime)row["LetzterAufruf"];
			mandant.ExportPfad = row.IsNull("ExportPfad") ? null : (string)row["ExportPfad"];
			mandant.ImportPfad = row.IsNull("ImportPfad") ? null : (string)row["ImportPfad"];
			mandant.JournalExportPfad = row.IsNull("JournalExportPfad") ? null : (string)row["JournalExportPfad"];
			mandant.FactoringKundenNummer2 = row.IsNull("FactoringKundenNummer2") ? null : (string)row["FactoringKundenNummer2"];
			mandant.Obligonummern = row.IsNull("Obligonummern") ? new List<string>()
				: new List<string>(((string)row["Obligonummern"]).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
			mandant.OPOSUebernahmeDatum = row.IsNull("OPOSUebernahmeDatum") ? DateTime.MinValue : (DateTime)row["OPOSUebernahmeDatum"];
			// A file before version 1.9 has no number ranges yet: the client keeps its own until
			// the transformation's RefreshMandant reads them.
			if (row.Table.Columns.Contains("Nummernkreise"))
			{
				mandant.Nummernkreise = row.IsNull("Nummernkreise") ? null : (string)row["Nummernkreise"];
			}
			mandant.KNRFactoringForderungenKonto = row.IsNull("KNRFactoringForderungenKonto") ? 0 : (int)row["KNRFactoringForderungenKonto"];
			return true;
		}

		private DataRow FindMandantRow(int beraterNummer, int mandantenNummer)
		{
			DataTable table = db.Datenbank.Tables[FactoringDbService.TabelleMandant];
			foreach (DataRow row in table.Rows)
			{
				if ((int)row["BeraterNummer"] == beraterNummer && (int)row["MandantenNummer"] == mandantenNummer)
				{
					return row;
				}
			}
			return null;
		}
	}
}
