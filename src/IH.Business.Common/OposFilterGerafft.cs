/*
 * Gathers (rafft) the open items of one invoice: items with the same account, invoice number,
 * invoice date and tax rate become one item whose amount is their balance (Soll +, Haben -).
 * An invoice with a single item keeps that item under its own key; several items become a new
 * item with Gerafft = true, keyed by its own FactoringId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterGerafft : IOposFilter
	{
		/// <summary>
		/// The key that the items of one invoice share.
		/// </summary>
		public static string GetRechnungsSchluessel(IOPOS item)
		{
			return string.Format("{0}|{1}|{2:yyyyMMdd}|{3}", item.KontoNummer, item.RechnungsNummer,
				item.Rechnungsdatum, item.Umsatzsteuer.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Balance of the items: Soll counts positive, Haben negative.
		/// </summary>
		public static decimal GetSaldo(IEnumerable<IOPOS> items)
		{
			return items.Sum(elem => elem.SollHaben == SollHabenKennzeichen.Soll ? elem.Basisbetrag : -elem.Basisbetrag);
		}

		public SortedList<string, IOPOS> DoFilterJob(SortedList<string, IOPOS> opos)
		{
			SortedList<string, IOPOS> ret = new SortedList<string, IOPOS>();
			foreach (var gruppe in opos.GroupBy(pair => GetRechnungsSchluessel(pair.Value)))
			{
				List<KeyValuePair<string, IOPOS>> teile = gruppe.ToList();
				if (teile.Count == 1)
				{
					ret.Add(teile[0].Key, teile[0].Value);
				}
				else
				{
					IOPOS gerafft = Raffen(teile.Select(pair => pair.Value).ToList());
					ret.Add(gerafft.FactoringId, gerafft);
				}
			}
			return ret;
		}

		private static IOPOS Raffen(List<IOPOS> teile)
		{
			IOPOS erster = teile[0];
			decimal saldo = GetSaldo(teile);
			decimal saldoFremd = teile.Sum(elem => elem.SollHaben == SollHabenKennzeichen.Soll ? elem.Fremdwaehrungsbetrag : -elem.Fremdwaehrungsbetrag);
			SollHabenKennzeichen seite = saldo >= 0 ? SollHabenKennzeichen.Soll : SollHabenKennzeichen.Haben;
			// The document type is that of the first item on the side of the balance.
			IOPOS typgeber = teile.FirstOrDefault(elem => elem.SollHaben == seite) ?? erster;
			string exportId = teile.All(elem => elem.OposExportId == erster.OposExportId) ? erster.OposExportId : null;

			return new OffenerPosten
			{
				KontoNummer = erster.KontoNummer,
				RechnungsNummer = erster.RechnungsNummer,
				Rechnungsdatum = erster.Rechnungsdatum,
				Umsatzsteuer = erster.Umsatzsteuer,
				SollHaben = seite,
				Basisbetrag = Math.Abs(saldo),
				Fremdwaehrungsbetrag = Math.Abs(saldoFremd),
				Waehrung = erster.Waehrung,
				Gegenkonto = typgeber.Gegenkonto,
				BuSchluessel = typgeber.BuSchluessel,
				Nettotage = typgeber.Nettotage,
				Skontosatz1 = typgeber.Skontosatz1,
				Skontotage1 = typgeber.Skontotage1,
				Skontosatz2 = typgeber.Skontosatz2,
				Skontotage2 = typgeber.Skontotage2,
				FactoringId = erster.FactoringId + "#G",
				BuchungsGuid = erster.BuchungsGuid,
				Zaehler = erster.Zaehler,
				OpBewegungID = erster.OpBewegungID,
				BuchungsjahrBeginn = erster.BuchungsjahrBeginn,
				OposExportId = exportId,
				ExistInDB = teile.All(elem => elem.ExistInDB),
				BelegdateiName = teile.Select(elem => elem.BelegdateiName).FirstOrDefault(name => !string.IsNullOrEmpty(name)),
				OPOSType = typgeber.OPOSType,
				Status = teile.Any(elem => elem.Status == OposStatus.NeuEingelesen) ? OposStatus.NeuEingelesen : erster.Status,
				Gerafft = true,
			};
		}
	}
}
