/*
 * Where a debtor's limit request stands: none yet, sent to the factor with a debtor export, or
 * answered by the factor.
 */
namespace TORDEREL.Factoring.FS.ObleZo.Types
{
	/// <summary>
	/// Status des Limitantrags eines Debitors.
	/// </summary>
	public enum LimitStatus
	{
		KeinLimitantrag = 0,
		LimitAnfrageGestellt = 1,
		LimitAntwortErhalten = 2
	}
}
