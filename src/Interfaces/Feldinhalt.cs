/*
 * The fields of the factor's file formats, each with its maximum length (Lenght, sic) and whether
 * the factor requires it. FeldinhaltFacade cuts values to these lengths and checks the required
 * ones. The string conversion gives the field's name.
 */
namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Ein Feld der Austauschdateien mit seiner maximalen Länge.
	/// </summary>
	public sealed class Feldinhalt
	{
		public static readonly Feldinhalt Name = new Feldinhalt("Name", 40, true);
		public static readonly Feldinhalt Strasse = new Feldinhalt("Strasse", 30, true);
		public static readonly Feldinhalt Postleitzahl = new Feldinhalt("Postleitzahl", 10, true);
		public static readonly Feldinhalt Ort = new Feldinhalt("Ort", 30, true);
		public static readonly Feldinhalt Länderkennzeichen = new Feldinhalt("Länderkennzeichen", 3, true);
		public static readonly Feldinhalt Postfach = new Feldinhalt("Postfach", 10, false);
		public static readonly Feldinhalt Telefon = new Feldinhalt("Telefon", 20, false);
		public static readonly Feldinhalt Telefax = new Feldinhalt("Telefax", 20, false);
		public static readonly Feldinhalt EMailAdresse = new Feldinhalt("EMailAdresse", 50, false);
		public static readonly Feldinhalt Belegnummer = new Feldinhalt("Belegnummer", 15, true);
		public static readonly Feldinhalt ObjektName = new Feldinhalt("ObjektName", 30, false);

		private readonly string feldname;

		private Feldinhalt(string feldname, int lenght, bool pflichtfeld)
		{
			this.feldname = feldname;
			Lenght = lenght;
			Pflichtfeld = pflichtfeld;
		}

		/// <summary>
		/// Maximale Länge des Feldinhalts.
		/// </summary>
		public int Lenght { get; private set; }

		/// <summary>
		/// True, wenn der Factor das Feld verlangt.
		/// </summary>
		public bool Pflichtfeld { get; private set; }

		public override string ToString()
		{
			return feldname;
		}

		public static explicit operator string(Feldinhalt feld)
		{
			return feld == null ? null : feld.feldname;
		}
	}
}
