/*
 * Stand-in for the licence check ("Nutzungskontrolle") of the real product, which is not part of
 * this project. CheckNuko always answers false, so Program.Main ends at its check; tests and tries
 * start behind it (see README, "Stand-ins").
 */
namespace Torderel.Factoring.Softwareschutz
{
	/// <summary>
	/// Lizenzprüfung (Platzhalter).
	/// </summary>
	public class Softwareschutz
	{
		/// <summary>
		/// Tells whether the component is licensed in the given version. The stand-in licenses
		/// nothing.
		/// </summary>
		public bool CheckNuko(string komponentenId, string version)
		{
			return false;
		}
	}
}
