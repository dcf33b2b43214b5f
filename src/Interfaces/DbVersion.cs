/*
 * Versions of the program's database file. Transformation brings an older file up to V1Point9.
 */
namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Versionsstand der Datenbank.
	/// </summary>
	public enum DbVersion
	{
		/// <summary>Debtors without address columns.</summary>
		V1Point6 = 16,
		/// <summary>Debtors with address and KRW limit; open items without BuchungsGuid.</summary>
		V1Point7 = 17,
		/// <summary>Open items keyed by BuchungsGuid.</summary>
		V1Point8 = 18,
		/// <summary>Current version: clients carry the release check (Freigabencheck) fields.</summary>
		V1Point9 = 19
	}
}
