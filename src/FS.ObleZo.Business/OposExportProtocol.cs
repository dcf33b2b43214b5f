/*
 * Protocol of an open-item export: one line per exported item (account, document number and date,
 * type, amount with Soll/Haben side) and the total balance. The protocols page shows its text and
 * the export writes it beside the export file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	public class OposExportProtocol
	{
		private static readonly CultureInfo deutsch = CultureInfo.GetCultureInfo("de-DE");

		public OposExportProtocol(IEnumerable<IOPOS> opos, IMandantInhouse mandant)
		{
			List<IOPOS> liste = opos.ToList();
			Titel = "OPOS-Exportprotokoll";
			Zeilen = new List<string>();
			Zeilen.Add(string.Format("{0} - {1}", Titel, mandant == null ? string.Empty : mandant.NameLang));
			Zeilen.Add("Konto;Belegnummer;Belegdatum;Belegart;Betrag;S/H");
			foreach (IOPOS item in liste.OrderBy(elem => elem.KontoNummer).ThenBy(elem => elem.RechnungsNummer))
			{
				Zeilen.Add(string.Format(deutsch, "{0};{1};{2:dd.MM.yyyy};{3};{4:N2};{5}", item.KontoNummer, item.RechnungsNummer,
					item.Rechnungsdatum, item.OPOSType, item.Basisbetrag, item.SollHaben == SollHabenKennzeichen.Soll ? "S" : "H"));
			}
			Zeilen.Add(string.Format(deutsch, "Anzahl: {0}; Saldo: {1:N2}", liste.Count, OposFilterGerafft.GetSaldo(liste)));
		}

		public string Titel { get; private set; }

		public List<string> Zeilen { get; private set; }

		public override string ToString()
		{
			return string.Join(Environment.NewLine, Zeilen);
		}
	}
}
