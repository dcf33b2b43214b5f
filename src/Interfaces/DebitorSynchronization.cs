/*
 * What DebitorManagerService.Refresh synchronises: Local reloads the manager's list from the
 * database; Both (and All, its other name) first brings the debtors of the accounting system into
 * the database and then reloads.
 */
namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Art des Abgleichs der Debitoren.
	/// </summary>
	public enum DebitorSynchronization
	{
		Local = 0,
		Both = 1,
		All = 2
	}
}
