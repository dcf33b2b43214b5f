/*
 * The program's debtor object: a plain holder of every IDebitor value, filled by the import from
 * the accounting system and by the database.
 */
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
	}
}
