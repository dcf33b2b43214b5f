/*
 * The program's limit object of a debtor (ILimit with plain settable values).
 */
namespace TORDEREL.Factoring.FS.ObleZo.Types
{
	/// <summary>
	/// Limitdaten eines Debitors.
	/// </summary>
	public class DebitorLimit : ILimit
	{
		public decimal LimitAnfrageBetrag { get; set; }

		public decimal LimitAntwortBetrag { get; set; }

		public LimitStatus StatusLimitStatusID { get; set; }

		public decimal LimitKennzeichen { get; set; }

		public string Waehrung { get; set; }
	}
}
