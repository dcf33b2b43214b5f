/*
 * The limit data of one debtor: the limit request sent to the factor, the answer it gave, the
 * status of the request, the limit code (Limitkennzeichen) and the currency.
 */
namespace TORDEREL.Factoring.FS.ObleZo.Types
{
	/// <summary>
	/// Limitdaten eines Debitors.
	/// </summary>
	public interface ILimit
	{
		decimal LimitAnfrageBetrag { get; set; }

		decimal LimitAntwortBetrag { get; set; }

		LimitStatus StatusLimitStatusID { get; set; }

		/// <summary>
		/// Hält das Limitkennzeichen der letzten Antwort des Factors (siehe Limiterlaeuterung).
		/// </summary>
		decimal LimitKennzeichen { get; set; }

		string Waehrung { get; set; }
	}
}
