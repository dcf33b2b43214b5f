/*
 * Protocol of an open-item export: one line per exported item (account, document number and date,
 * type, amount with Soll/Haben side) and the total balance. The protocols page shows its text and
 * the export writes it beside the export file.
 */
using System.Collections.Generic;
using System.Linq;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	public class OposExportProtocol : Protocol
	{
		public OposExportProtocol(IEnumerable<IOPOS> opos, IMandantInhouse mandant)
			: base("OPOS-Exportprotokoll", mandant, "Konto;Belegnummer;Belegdatum;Belegart;Betrag;S/H")
		{
			List<IOPOS> liste = opos.ToList();
			foreach (IOPOS item in liste.OrderBy(elem => elem.KontoNummer).ThenBy(elem => elem.RechnungsNummer))
			{
				Zeilen.Add(string.Format(deutsch, "{0};{1};{2:dd.MM.yyyy};{3};{4:N2};{5}", item.KontoNummer, item.RechnungsNummer,
					item.Rechnungsdatum, item.OPOSType, item.Basisbetrag, item.SollHaben == SollHabenKennzeichen.Soll ? "S" : "H"));
			}
			Zeilen.Add(string.Format(deutsch, "Anzahl: {0}; Saldo: {1:N2}", liste.Count, OposFilterGerafft.GetSaldo(liste)));
		}
	}
}
