/*
 * What OposManagerService.RefreshList synchronises: the open items from the accounting system into
 * the manager only (DisoToSuedOPOS), or accounting system and database (All, Both).
 */
namespace TORDEREL.Factoring.Interfaces
{
	public enum OposSynchronisation
	{
		All,
		Both,
		DisoToSuedOPOS,
	}
}
