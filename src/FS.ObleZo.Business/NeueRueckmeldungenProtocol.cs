/*
 * Protocol of the return-file synchronisation: one line per new limit answer (customer number,
 * AF number, name, limit, limit code) taken over into the debtors.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	public class NeueRueckmeldungenProtocol : Protocol
	{
		public NeueRueckmeldungenProtocol(IDictionary<int, IRueckInfo> rueckInfos, IMandantInhouse mandant)
			: base("Neue Rückmeldungen", mandant, "Kunden-Nr.;AF-Nummer;Name;Limitantwort;Limitkennzeichen;Datei")
		{
			foreach (IRueckInfo info in rueckInfos.Values)
			{
				Zeilen.Add(string.Format(deutsch, "{0};{1};{2};{3:N2};{4};{5}", info.KundenNummer, info.FactoringNummer,
					info.Debitor == null ? string.Empty : info.Debitor.Name, info.LimitAntwort, Limiterlaeuterung.GetKennzeichen(info.LimitKennzeichen), info.Dateiname));
			}
			Zeilen.Add(string.Format("Anzahl: {0}", rueckInfos.Count));
		}
	}
}
