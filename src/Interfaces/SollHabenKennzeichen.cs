/*
 * Debit or credit side of a booking. The values are the letters the grids show ((char)value).
 */
namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Soll-/Haben-Kennzeichen eines Postens.
	/// </summary>
	public enum SollHabenKennzeichen
	{
		Soll = 'S',
		Haben = 'H'
	}
}
