/*
 * The debtor protocol of a debtor export: the client's debtors admitted to factoring as they stand
 * after the export (account, AF number, name, place, limit request, answer and status), one line
 * each. Like every protocol its ToString gives its text: a title line, a column line, the entries
 * and a count line; the protocols page shows it.
 */
using System.Collections.Generic;
using System.Linq;

using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Debitorenprotokoll.
	/// </summary>
	public class DebitorProtocol : Protocol
	{
		public DebitorProtocol(IEnumerable<IDebitor> debitoren, IMandantInhouse mandant)
			: base("Debitorenprotokoll", mandant, "Kunden-Nr.;AF-Nummer;Name;Ort;Limitantrag;Limitantwort;Limitstatus")
		{
			List<IDebitor> liste = debitoren.ToList();
			foreach (IDebitor debitor in liste)
			{
				Zeilen.Add(string.Format(deutsch, "{0};{1};{2};{3};{4:N2};{5:N2};{6}", debitor.KontonummerRewe,
					FeldinhaltFacade.GetAfNummer(debitor, mandant), FeldinhaltFacade.GetName(debitor.Name, debitor.Name2, Feldinhalt.Name),
					FeldinhaltFacade.GetValue(debitor.Ort, Feldinhalt.Ort), debitor.Limit.LimitAnfrageBetrag,
					debitor.Limit.LimitAntwortBetrag, debitor.Limit.StatusLimitStatusID));
			}
			Zeilen.Add(string.Format("Anzahl: {0}", liste.Count));
		}
	}
}
