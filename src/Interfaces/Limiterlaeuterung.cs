/*
 * Explains a limit code (Limitkennzeichen) from the factor's answers in words. Any int is
 * accepted; the text is never a number, so callers that parse the cell do not rewrite it again.
 */
using System.Collections.Generic;

namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Texte zu den Limitkennzeichen des Factors.
	/// </summary>
	public static class Limiterlaeuterung
	{
		private static readonly Dictionary<int, string> texte = new Dictionary<int, string>
		{
			{ 0, "" },
			{ 1, "Limit erteilt" },
			{ 2, "Limit teilweise erteilt" },
			{ 3, "Limit abgelehnt" },
			{ 4, "Limit in Prüfung" },
			{ 5, "Limit reduziert" },
			{ 6, "Limit befristet" },
			{ 7, "Limit gekündigt" },
			{ 8, "Limit erloschen" },
			{ 9, "Debitor gesperrt" }
		};

		/// <summary>
		/// Liefert den Text zum Limitkennzeichen; "" für 0, "unbekanntes Kennzeichen" für
		/// unbekannte Werte.
		/// </summary>
		public static string GetKennzeichen(int kennzeichen)
		{
			string text;
			if (texte.TryGetValue(kennzeichen, out text))
			{
				return text;
			}
			return "unbekanntes Kennzeichen";
		}
	}
}
