/*
 * Where the program of a factoring variant is installed; the manual (Handbuch_ObleZo_FS.pdf) lies
 * there.
 */
using System;
using System.IO;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.Core
{
	/// <summary>
	/// Installationsangaben einer Factoring-Variante.
	/// </summary>
	public class KonfigDB
	{
		/// <summary>
		/// Both variants run from the same program, so the factor selects nothing yet.
		/// </summary>
		public KonfigDB(Factors factor)
		{
		}

		/// <summary>
		/// The program folder, without a trailing separator.
		/// </summary>
		public string GetProgPath()
		{
			return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
		}
	}
}
