/*
 * One answer of the factor from its return files (D2 dispo file): the limit granted for a debtor
 * under a contract number.
 */
using System;

namespace TORDEREL.Factoring.FS.ObleZo.Types
{
	public interface IRueckInfo
	{
		/// <summary>Contract number (AF-Nummer) the answer belongs to.</summary>
		string FactoringNummer { get; }

		/// <summary>Customer number in the return file (the debtor's account number).</summary>
		int KundenNummer { get; }

		/// <summary>The debtor the answer belongs to, or null when the program has none.</summary>
		IDebitor Debitor { get; }

		decimal LimitAntwort { get; }

		int LimitKennzeichen { get; }

		/// <summary>Name of the return file the answer comes from.</summary>
		string Dateiname { get; }
	}
}
