/*
 * A debtor of the client as the program sees it: the master data from the accounting system
 * (account number, names, address, contact data, internal limit), the factoring data kept in the
 * program's database (AF number, limit request and answer) and the exclusion marker. The debtor
 * lists are keyed by KontonummerRewe.
 */
namespace TORDEREL.Factoring.FS.ObleZo.Types
{
	/// <summary>
	/// Ein Debitor des Mandanten.
	/// </summary>
	public interface IDebitor
	{
		/// <summary>
		/// Kontonummer in der Buchhaltung (ReWe); Schlüssel der Debitorenlisten.
		/// </summary>
		int KontonummerRewe { get; }

		string Name { get; }

		string Name2 { get; }

		string Strasse { get; set; }

		string Plz { get; set; }

		string Ort { get; set; }

		/// <summary>
		/// Länderkennzeichen, z.B. "DE".
		/// </summary>
		string Land { get; }

		string Postfach { get; }

		string Telefonnummer { get; }

		string Faxnummer { get; }

		string EMail { get; }

		/// <summary>
		/// Umsatzsteuer-Identifikationsnummer (UStIdNr der Buchhaltung).
		/// </summary>
		string UStIdNr { get; }

		/// <summary>
		/// Internes Limit aus der Buchhaltung.
		/// </summary>
		decimal KrwLimit { get; set; }

		/// <summary>
		/// AF-Nummer (Vertragsnummer) des Debitors; leer oder "0" heißt: keine.
		/// </summary>
		string Masterdebitornummer2 { get; set; }

		/// <summary>
		/// Trägt das Ausschlusskennzeichen des Mandanten ("nein"), wenn der Debitor vom Factoring
		/// ausgeschlossen ist.
		/// </summary>
		string IndividuellesFeld10 { get; set; }

		/// <summary>
		/// Limitantrag, Limitantwort und Limitstatus.
		/// </summary>
		ILimit Limit { get; }

		/// <summary>
		/// True, wenn der Debitor seit dem letzten Debitorenexport neu ist oder sich geändert hat.
		/// </summary>
		bool NeuOderGeaendert { get; set; }
	}
}
