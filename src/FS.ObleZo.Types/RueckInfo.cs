/*
 * A limit answer read from a return file (see IRueckInfo).
 */
using System;

namespace TORDEREL.Factoring.FS.ObleZo.Types
{
	public class RueckInfo : IRueckInfo
	{
		public string FactoringNummer { get; set; }

		public int KundenNummer { get; set; }

		public IDebitor Debitor { get; set; }

		public decimal LimitAntwort { get; set; }

		public int LimitKennzeichen { get; set; }

		public string Dateiname { get; set; }
	}
}
