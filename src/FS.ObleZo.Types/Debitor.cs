/*
 * The program's debtor object: a plain holder of every IDebitor value, filled by the import from
 * the accounting system and by the database (AusZeile reads the master data both tables share).
 */
using System.Data;

namespace TORDEREL.Factoring.FS.ObleZo.Types
{
	/// <summary>
	/// Debitor mit allen Werten aus Buchhaltung und Datenbank.
	/// </summary>
	public class Debitor : IDebitor
	{
		private readonly DebitorLimit limit = new DebitorLimit();

		public int KontonummerRewe { get; set; }

		public string Name { get; set; }

		public string Name2 { get; set; }

		public string Strasse { get; set; }

		public string Plz { get; set; }

		public string Ort { get; set; }

		public string Land { get; set; }

		public string Postfach { get; set; }

		public string Telefonnummer { get; set; }

		public string Faxnummer { get; set; }

		public string EMail { get; set; }

		public string UStIdNr { get; set; }

		public decimal KrwLimit { get; set; }

		public string Masterdebitornummer2 { get; set; }

		public string IndividuellesFeld10 { get; set; }

		public ILimit Limit
		{
			get { return limit; }
		}

		public bool NeuOderGeaendert { get; set; }

		/// <summary>
		/// Ein Debitor mit den Stammdaten einer Tabellenzeile; die AF-Nummer steht in der Spalte
		/// afNummerSpalte, leere Felder ergeben leer.
		/// </summary>
		public static Debitor AusZeile(DataRow row, string afNummerSpalte, string leer)
		{
			return new Debitor
			{
				KontonummerRewe = (int)row["KontoNummer"],
				Name = Text(row, "Name", leer),
				Name2 = Text(row, "Name2", leer),
				Strasse = Text(row, "Strasse", leer),
				Plz = Text(row, "Plz", leer),
				Ort = Text(row, "Ort", leer),
				Land = Text(row, "Land", leer),
				Postfach = Text(row, "Postfach", leer),
				Telefonnummer = Text(row, "Telefon", leer),
				Faxnummer = Text(row, "Telefax", leer),
				EMail = Text(row, "EMail", leer),
				KrwLimit = row.IsNull("KrwLimit") ? 0m : (decimal)row["KrwLimit"],
				Masterdebitornummer2 = Text(row, afNummerSpalte, leer),
				IndividuellesFeld10 = Text(row, "IndividuellesFeld10", leer)
			};
		}

		private static string Text(DataRow row, string column, string leer)
		{
			return row.IsNull(column) ? leer : (string)row[column];
		}
	}
}
