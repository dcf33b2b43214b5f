/*
 * The debtor protocol of a debtor export: the client's debtors admitted to factoring as they stand
 * after the export (account, AF number, name, place, limit request, answer and status), one line
 * each. Like every protocol its ToString gives its text: a title line, a column line, the entries
 * and a count line; the protocols page shows it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Debitorenprotokoll.
	/// </summary>
	public class DebitorProtocol
	{
		private static readonly CultureInfo deutsch = CultureInfo.GetCultureInfo("de-DE");

		public DebitorProtocol(IEnumerable<IDebitor> debitoren, IMandantInhouse mandant)
		{
			Debitoren = debitoren.ToList();
			Mandant = mandant;
			Erstellt = DateTime.Now;
			Zeilen = new List<string>();
			Zeilen.Add(string.Format("{0} - {1}", Titel, mandant == null ? string.Empty : mandant.NameLang));
			Zeilen.Add("Kunden-Nr.;AF-Nummer;Name;Ort;Limitantrag;Limitantwort;Limitstatus");
			foreach (IDebitor debitor in Debitoren)
			{
				Zeilen.Add(string.Format(deutsch, "{0};{1};{2};{3};{4:N2};{5:N2};{6}", debitor.KontonummerRewe,
					FeldinhaltFacade.GetAfNummer(debitor, mandant), FeldinhaltFacade.GetName(debitor.Name, debitor.Name2, Feldinhalt.Name),
					FeldinhaltFacade.GetValue(debitor.Ort, Feldinhalt.Ort), debitor.Limit.LimitAnfrageBetrag,
					debitor.Limit.LimitAntwortBetrag, debitor.Limit.StatusLimitStatusID));
			}
			Zeilen.Add(string.Format("Anzahl: {0}", Debitoren.Count));
		}

		public string Titel
		{
			get { return "Debitorenprotokoll"; }
		}

		public IList<IDebitor> Debitoren { get; private set; }

		public IMandantInhouse Mandant { get; private set; }

		public DateTime Erstellt { get; private set; }

		public List<string> Zeilen { get; private set; }

		public override string ToString()
		{
			return string.Join(Environment.NewLine, Zeilen);
		}
	}
}
