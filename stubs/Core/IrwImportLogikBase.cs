/*
 * Stand-in for the import interface of the accounting system ("IRW") that starts the program and
 * owns the client's master data, debtors and open items. The accounting system is a host program
 * and not part of this project; this class reads the client's accounting data from XML files in
 * the client's data folder instead, sample: stubs/data/. Format: one file per table (mandant.xml,
 * debitoren.xml, opos.xml), as DataSet.WriteXml writes it without a schema: a root element, one
 * element per row named after the table, one child element per column; the columns are those of the
 * Create...Schema methods below.
 * It has only the members the program's own import services call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace TORDEREL.Factoring.Core
{
	/// <summary>
	/// Import-Schnittstelle der Buchhaltung (Platzhalter, liest XML-Dateien im Datenpfad des Mandanten).
	/// </summary>
	public class IrwImportLogikBase
	{
		/// <summary>Master data of the client: table Stammdaten, one row.</summary>
		public const string MandantDatei = "mandant.xml";

		/// <summary>Debtors of the client: table Debitor, one row per debtor account.</summary>
		public const string DebitorenDatei = "debitoren.xml";

		/// <summary>Open items with their movements: table OpBewegung, one row per movement.</summary>
		public const string OposDatei = "opos.xml";

		/// <summary>
		/// Reads the client's master data. Tables[0] ("Stammdaten") has one row with NameLang,
		/// Strasse, Plz, Ort, Kontenrahmen and SachKontoLaenge.
		/// </summary>
		public DataSet importMandant(IIrwMandantenKey key)
		{
			DataSet ds = CreateMandantSchema();
			ds.ReadXml(Path.Combine(key.Datenpfad, MandantDatei), XmlReadMode.IgnoreSchema);
			return ds;
		}

		/// <summary>
		/// Reads the client's debtors. Tables[0] ("Debitor") has one row per debtor: KontoNummer,
		/// Name, Name2, Strasse, Plz, Ort, Land, Postfach, Telefon, Telefax, EMail, UStIdNr,
		/// KrwLimit, FactoringNummer and IndividuellesFeld10.
		/// </summary>
		public DataSet importDebitoren(IIrwMandantenKey key)
		{
			DataSet ds = CreateDebitorenSchema();
			ds.ReadXml(Path.Combine(key.Datenpfad, DebitorenDatei), XmlReadMode.IgnoreSchema);
			return ds;
		}

		/// <summary>
		/// Writes factoring numbers (AF numbers) back to the client's debtors, keyed by debtor
		/// account; "" removes a debtor's number. Accounts the client does not have are ignored.
		/// </summary>
		public void exportFactoringNummern(IIrwMandantenKey key, IDictionary<int, string> factoringNummern)
		{
			string file = Path.Combine(key.Datenpfad, DebitorenDatei);
			DataSet ds = CreateDebitorenSchema();
			ds.ReadXml(file, XmlReadMode.IgnoreSchema);
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				string nummer;
				if (factoringNummern.TryGetValue((int)row["KontoNummer"], out nummer))
				{
					row["FactoringNummer"] = nummer;
				}
			}
			ds.WriteXml(file, XmlWriteMode.IgnoreSchema);
		}

		/// <summary>
		/// Reads all open-item movements of the client whose debtor lies in a number range that
		/// <paramref name="code"/> releases. The code has one character per debtor range 1..6 (the
		/// first digit of the debtor account); '1' releases the range. Tables[0] ("OpBewegung") has
		/// one row per movement, among others OpBewegungId, BuchungsjahrBeginn, BuchungsGuid and
		/// AusgleichsNr.
		/// </summary>
		public DataSet importAllOPOS(string code, IIrwMandantenKey key)
		{
			DataSet ds = CreateOposSchema();
			ds.ReadXml(Path.Combine(key.Datenpfad, OposDatei), XmlReadMode.IgnoreSchema);

			DataTable table = ds.Tables[0];
			for (int i = table.Rows.Count - 1; i >= 0; i--)
			{
				if (!IsReleased(code, (int)table.Rows[i]["KontoNummer"]))
				{
					table.Rows.RemoveAt(i);
				}
			}
			table.AcceptChanges();
			return ds;
		}

		/// <summary>
		/// A debtor account's range is its first digit; range n is released when character n-1 of
		/// the code is '1'.
		/// </summary>
		private static bool IsReleased(string code, int kontoNummer)
		{
			int range = kontoNummer.ToString()[0] - '0';
			return range >= 1 && range <= code.Length && code[range - 1] == '1';
		}

		private static DataSet CreateMandantSchema()
		{
			DataSet ds = new DataSet("Mandant");
			DataTable t = ds.Tables.Add("Stammdaten");
			t.Columns.Add("NameLang", typeof(string));
			t.Columns.Add("Strasse", typeof(string));
			t.Columns.Add("Plz", typeof(string));
			t.Columns.Add("Ort", typeof(string));
			t.Columns.Add("Kontenrahmen", typeof(int));
			t.Columns.Add("SachKontoLaenge", typeof(int));
			return ds;
		}

		private static DataSet CreateDebitorenSchema()
		{
			DataSet ds = new DataSet("Debitoren");
			DataTable t = ds.Tables.Add("Debitor");
			t.Columns.Add("KontoNummer", typeof(int));
			foreach (string column in new[] { "Name", "Name2", "Strasse", "Plz", "Ort", "Land", "Postfach", "Telefon", "Telefax", "EMail", "UStIdNr" })
			{
				t.Columns.Add(column, typeof(string));
			}
			t.Columns.Add("KrwLimit", typeof(decimal));
			t.Columns.Add("FactoringNummer", typeof(string));
			t.Columns.Add("IndividuellesFeld10", typeof(string));
			return ds;
		}

		private static DataSet CreateOposSchema()
		{
			DataSet ds = new DataSet("Opos");
			DataTable t = ds.Tables.Add("OpBewegung");
			t.Columns.Add("OpBewegungId", typeof(int));
			t.Columns.Add("BuchungsjahrBeginn", typeof(int));
			t.Columns.Add("BuchungsGuid", typeof(string));
			t.Columns.Add("AusgleichsNr", typeof(decimal));
			t.Columns.Add("KontoNummer", typeof(int));
			t.Columns.Add("Gegenkonto", typeof(int));
			t.Columns.Add("Belegart", typeof(string));
			t.Columns.Add("RechnungsNummer", typeof(string));
			t.Columns.Add("Rechnungsdatum", typeof(DateTime));
			t.Columns.Add("Buchungsdatum", typeof(DateTime));
			t.Columns.Add("SollHaben", typeof(string));
			t.Columns.Add("Basisbetrag", typeof(decimal));
			t.Columns.Add("Waehrung", typeof(string));
			t.Columns.Add("Fremdwaehrungsbetrag", typeof(decimal));
			t.Columns.Add("Umsatzsteuer", typeof(decimal));
			t.Columns.Add("BuSchluessel", typeof(string));
			t.Columns.Add("Nettotage", typeof(int));
			t.Columns.Add("Skontosatz1", typeof(decimal));
			t.Columns.Add("Skontotage1", typeof(int));
			t.Columns.Add("Skontosatz2", typeof(decimal));
			t.Columns.Add("Skontotage2", typeof(int));
			return ds;
		}
	}
}
