/*
 * The limit-request protocol (Limitanfrageprotokoll) of a debtor export: the client and the exported
 * debtors with their requested limits (including short-term ones), one line each, and the count and
 * sum. Like every protocol its ToString gives its text; the export writes it beside the
 * limit-request file and the protocols page shows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Protokoll der beantragten Limite.
	/// </summary>
	public class RequestedLimits : Protocol
	{
		public RequestedLimits(IEnumerable<IDebitor> debitoren, IMandantInhouse mandant)
			: base("Limitanfrageprotokoll", mandant, "Kunden-Nr.;AF-Nummer;Name;PLZ;Ort;Land;Limitantrag;Währung")
		{
			List<IDebitor> liste = debitoren.ToList();
			Zeilen[0] += DateTime.Now.ToString(" - dd.MM.yyyy HH:mm", deutsch);
			foreach (IDebitor debitor in liste)
			{
				Zeilen.Add(string.Format(deutsch, "{0};{1};{2};{3};{4};{5};{6:N2};{7}", debitor.KontonummerRewe,
					FeldinhaltFacade.GetAfNummer(debitor, mandant), FeldinhaltFacade.GetName(debitor.Name, debitor.Name2, Feldinhalt.Name),
					FeldinhaltFacade.GetValue(debitor.Plz, Feldinhalt.Postleitzahl), FeldinhaltFacade.GetValue(debitor.Ort, Feldinhalt.Ort),
					FeldinhaltFacade.GetValue(debitor.Land, Feldinhalt.Länderkennzeichen), debitor.Limit.LimitAnfrageBetrag, debitor.Limit.Waehrung));
			}
			Zeilen.Add(string.Format(deutsch, "Anzahl: {0}; Summe Limitanträge: {1:N2}", liste.Count, liste.Sum(d => d.Limit.LimitAnfrageBetrag)));
		}
	}
}
