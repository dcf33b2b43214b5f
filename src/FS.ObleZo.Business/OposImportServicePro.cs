/*
 * Open-item import from the accounting system (through its IrwImportLogikBase): maps the
 * accounting's open items and their movements to IOPOS and passes them through the given filters.
 * Each movement becomes one item, keyed "<BuchungsjahrBeginn>-<OpBewegungId>"; the movements of
 * one booking (BuchungsGuid) are counted in Zaehler from 1. The client's number ranges
 * (Nummernkreise) choose the debtors, and its special counter accounts for credit notes, partial
 * invoices and other debit items override the document type the accounting gives.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	public class OposImportServicePro : IOposImportService
	{
		private readonly IOposFilter[] filter;
		private readonly IMandantInhouse mandant;

		private OposImportServicePro(IOposFilter[] filter, IMandantInhouse mandant)
		{
			this.filter = filter;
			this.mandant = mandant;
		}

		public static IOposImportService GetService(IOposFilter[] filter, IMandantInhouse mandant)
		{
			return new OposImportServicePro(filter, mandant);
		}

		public SortedList<string, IOPOS> ImportOpenItems()
		{
			string nummernkreise = string.IsNullOrEmpty(mandant.Nummernkreise) ? "111111" : mandant.Nummernkreise;
			DataTable bewegungen = new IrwImportLogikBase().importAllOPOS(nummernkreise, mandant.Key).Tables[0];

			SortedList<string, IOPOS> ret = new SortedList<string, IOPOS>();
			Dictionary<string, int> zaehler = new Dictionary<string, int>();
			foreach (DataRow row in bewegungen.Rows)
			{
				OffenerPosten opos = NeuerPosten(row);
				int anzahl;
				zaehler.TryGetValue(opos.BuchungsGuid, out anzahl);
				zaehler[opos.BuchungsGuid] = ++anzahl;
				opos.Zaehler = anzahl;
				ret.Add(opos.FactoringId, opos);
			}

			if (filter != null)
			{
				foreach (IOposFilter oposFilter in filter)
					ret = oposFilter.DoFilterJob(ret);
			}
			return ret;
		}

		private OffenerPosten NeuerPosten(DataRow row)
		{
			OffenerPosten opos = new OffenerPosten();
			opos.OpBewegungID = (int)row["OpBewegungId"];
			opos.BuchungsjahrBeginn = (int)row["BuchungsjahrBeginn"];
			opos.FactoringId = string.Format("{0}-{1}", opos.BuchungsjahrBeginn, opos.OpBewegungID);
			opos.BuchungsGuid = Text(row, "BuchungsGuid");
			opos.AusgleichsZuordnung = Zahl(row, "AusgleichsNr");
			opos.KontoNummer = (int)row["KontoNummer"];
			opos.Gegenkonto = row.IsNull("Gegenkonto") ? 0 : (int)row["Gegenkonto"];
			opos.OPOSType = Belegart(Text(row, "Belegart"), opos.Gegenkonto);
			opos.RechnungsNummer = Text(row, "RechnungsNummer");
			opos.Rechnungsdatum = row.IsNull("Rechnungsdatum") ? DateTime.MinValue : (DateTime)row["Rechnungsdatum"];
			opos.SollHaben = Text(row, "SollHaben").Trim().ToUpperInvariant() == "H" ? SollHabenKennzeichen.Haben : SollHabenKennzeichen.Soll;
			opos.Basisbetrag = Zahl(row, "Basisbetrag");
			opos.Waehrung = Text(row, "Waehrung").Length == 0 ? "EUR" : Text(row, "Waehrung");
			opos.Fremdwaehrungsbetrag = Zahl(row, "Fremdwaehrungsbetrag");
			opos.Umsatzsteuer = Zahl(row, "Umsatzsteuer");
			opos.BuSchluessel = Text(row, "BuSchluessel");
			opos.Nettotage = row.IsNull("Nettotage") ? 0 : (int)row["Nettotage"];
			opos.Skontosatz1 = Zahl(row, "Skontosatz1");
			opos.Skontotage1 = row.IsNull("Skontotage1") ? 0 : (int)row["Skontotage1"];
			opos.Skontosatz2 = Zahl(row, "Skontosatz2");
			opos.Skontotage2 = row.IsNull("Skontotage2") ? 0 : (int)row["Skontotage2"];
			return opos;
		}

		/// <summary>
		/// The accounting's document type, unless the counter account is one of the client's special
		/// counter accounts.
		/// </summary>
		private OposType Belegart(string text, int gegenkonto)
		{
			if (mandant.kontenGutschriften != null && mandant.kontenGutschriften.Contains(gegenkonto))
				return OposType.TypeGutschrift;
			if (mandant.kontenTeilrechnungen != null && mandant.kontenTeilrechnungen.Contains(gegenkonto))
				return OposType.TypeTeilrechnung;
			if (mandant.kontenSonstigeSollPosten != null && mandant.kontenSonstigeSollPosten.Contains(gegenkonto))
				return OposType.TypeSonstigeSollposten;
			return text.Trim().Length == 0 ? OposType.TypeRechnung : (OposType)text;
		}

		private static string Text(DataRow row, string spalte)
		{
			return row.IsNull(spalte) ? string.Empty : (string)row[spalte];
		}

		private static decimal Zahl(DataRow row, string spalte)
		{
			return row.IsNull(spalte) ? 0m : (decimal)row[spalte];
		}
	}
}
