/*
 * Protocol of the return-file synchronisation: one line per new limit answer (customer number,
 * AF number, name, limit, limit code) taken over into the debtors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	public class NeueRueckmeldungenProtocol
	{
		private static readonly CultureInfo deutsch = CultureInfo.GetCultureInfo("de-DE");

		public NeueRueckmeldungenProtocol(IDictionary<int, IRueckInfo> rueckInfos, IMandantInhouse mandant)
		{
			Titel = "Neue Rückmeldungen";
			Zeilen = new List<string>();
			Zeilen.Add(string.Format("{0} - {1}", Titel, mandant == null ? string.Empty : mandant.NameLang));
			Zeilen.Add("Kunden-Nr.;AF-Nummer;Name;Limitantwort;Limitkennzeichen;Datei");
			foreach (IRueckInfo info in rueckInfos.Values)
			{
				Zeilen.Add(string.Format(deutsch, "{0};{1};{2};{3:N2};{4};{5}", info.KundenNummer, info.FactoringNummer,
					info.Debitor == null ? string.Empty : info.Debitor.Name, info.LimitAntwort, Limiterlaeuterung.GetKennzeichen(info.LimitKennzeichen), info.Dateiname));
			}
			Zeilen.Add(string.Format("Anzahl: {0}", rueckInfos.Count));
		}

		public string Titel { get; private set; }

		public List<string> Zeilen { get; private set; }

		public override string ToString()
		{
			return string.Join(Environment.NewLine, Zeilen);
		}
	}
}
