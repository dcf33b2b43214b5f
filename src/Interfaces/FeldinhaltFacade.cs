/*
 * Makes debtor and open-item values fit the fields of the factor's files (Feldinhalt): null becomes
 * "", values are trimmed and cut to the field's length. IsValid checks a debtor for the export: an
 * empty required field gives a message containing the resource text Pflichtfeld, a value longer than
 * its field only a warning. GetAfNummer gives the debtor's contract number as the client knows it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Aufbereitung und Prüfung von Feldinhalten für die Austauschdateien.
	/// </summary>
	public static class FeldinhaltFacade
	{
		/// <summary>
		/// Liefert den Wert getrimmt und auf die Feldlänge gekürzt; null wird "".
		/// </summary>
		public static string GetValue(string value, Feldinhalt feld)
		{
			if (value == null)
			{
				return string.Empty;
			}
			string ret = value.Trim();
			if (ret.Length > feld.Lenght)
			{
				ret = ret.Substring(0, feld.Lenght).TrimEnd();
			}
			return ret;
		}

		/// <summary>
		/// Liefert Name 1 und Name 2, durch ein Leerzeichen getrennt, auf die Feldlänge gekürzt.
		/// </summary>
		public static string GetName(string name1, string name2, Feldinhalt feld)
		{
			string name = ((name1 ?? string.Empty).Trim() + " " + (name2 ?? string.Empty).Trim()).Trim();
			return GetValue(name, feld);
		}

		/// <summary>
		/// Liefert die AF-Nummer des Debitors; "" wenn er keine hat ("0" oder leer) oder wenn sie
		/// nicht zu den Obligonummern des Mandanten gehört (sofern der Mandant welche hat).
		/// </summary>
		public static string GetAfNummer(IDebitor deb, IMandantInhouse mandant)
		{
			string afNummer = deb.Masterdebitornummer2;
			if (string.IsNullOrEmpty(afNummer) || afNummer.Trim() == "0")
			{
				return string.Empty;
			}
			afNummer = afNummer.Trim();
			if (mandant != null && mandant.Obligonummern != null && mandant.Obligonummern.Count > 0
				&& !mandant.Obligonummern.Contains(afNummer))
			{
				return string.Empty;
			}
			return afNummer;
		}

		/// <summary>
		/// Prüft den Debitor auf Vollständigkeit für den Export. Fehlende Pflichtfelder nennen in
		/// der Meldung den Text "Pflichtfeld"; zu lange Werte ergeben nur einen Hinweis.
		/// </summary>
		public static bool IsValid(IDebitor deb, IMandantInhouse mandant, out string message)
		{
			StringBuilder meldung = new StringBuilder();
			Pruefe(meldung, ((deb.Name ?? string.Empty).Trim() + " " + (deb.Name2 ?? string.Empty).Trim()).Trim(), Feldinhalt.Name);
			Pruefe(meldung, deb.Strasse, Feldinhalt.Strasse);
			Pruefe(meldung, deb.Plz, Feldinhalt.Postleitzahl);
			Pruefe(meldung, deb.Ort, Feldinhalt.Ort);
			Pruefe(meldung, deb.Land, Feldinhalt.Länderkennzeichen);
			Pruefe(meldung, deb.Postfach, Feldinhalt.Postfach);
			Pruefe(meldung, deb.Telefonnummer, Feldinhalt.Telefon);
			Pruefe(meldung, deb.Faxnummer, Feldinhalt.Telefax);
			Pruefe(meldung, deb.EMail, Feldinhalt.EMailAdresse);

			message = meldung.ToString().TrimEnd();
			return message.Length == 0;
		}

		private static void Pruefe(StringBuilder meldung, string value, Feldinhalt feld)
		{
			string wert = (value ?? string.Empty).Trim();
			if (feld.Pflichtfeld && wert.Length == 0)
			{
				meldung.AppendLine(string.Format("{0}: {1} fehlt.",
					TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Pflichtfeld, (string)feld));
			}
			else if (wert.Length > feld.Lenght)
			{
				meldung.AppendLine(string.Format("{0} ist länger als {1} Zeichen und wird gekürzt auf \"{2}\".",
					(string)feld, feld.Lenght, GetValue(value, feld)));
			}
		}

		#region Offene Posten

		/// <summary>
		/// True, wenn die Belegdatei des Postens im Belegordner des Exportpfads (AktuelleBelege) liegt.
		/// </summary>
		public static bool BelegFileExists(IOPOS opos, string exportPfad)
		{
			string datei = GetBelegdateiName(opos);
			if (datei.Length == 0 || string.IsNullOrEmpty(exportPfad))
			{
				return false;
			}
			return File.Exists(Path.Combine(exportPfad + "AktuelleBelege", datei));
		}

		/// <summary>
		/// Der Name der Belegdatei des Postens, "" wenn keiner gesetzt ist.
		/// </summary>
		public static string GetBelegdateiName(IOPOS opos)
		{
			return opos.BelegdateiName ?? string.Empty;
		}

		/// <summary>
		/// Die Mitgliedsnummer des Debitors beim Factor: seine Kontonummer in der Buchhaltung.
		/// </summary>
		public static string GetMitgliednummer(IDebitor deb)
		{
			return deb.KontonummerRewe.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Die Umsatzsteuer-Identifikationsnummer des Debitors, "" wenn er keine hat.
		/// </summary>
		public static string GetUmsatzsteuerEid(IDebitor deb)
		{
			return (deb.UStIdNr ?? string.Empty).Trim();
		}

		/// <summary>
		/// Der Steuerschlüssel des Postens: der abweichende Steuerschlüssel seines Gegenkontos, sonst
		/// der seines BU-Schlüssels, sonst sein Steuersatz in Prozent (z.B. "19").
		/// </summary>
		public static string GetSteuerart(IOPOS opos, List<Tax> taxes, List<Tax> buTaxes)
		{
			if (taxes != null)
			{
				foreach (Tax tax in taxes)
				{
					if (tax.Account == opos.Gegenkonto)
					{
						return tax.Steuerschluessel ?? string.Empty;
					}
				}
			}
			int bu;
			if (buTaxes != null && int.TryParse(opos.BuSchluessel, NumberStyles.Integer, CultureInfo.InvariantCulture, out bu))
			{
				foreach (Tax tax in buTaxes)
				{
					if (tax.Account == bu)
					{
						return tax.Steuerschluessel ?? string.Empty;
					}
				}
			}
			return opos.Umsatzsteuer.ToString("0.##", CultureInfo.InvariantCulture);
		}

		public static string GetNettotage(IOPOS opos)
		{
			return opos.Nettotage.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Skontosatz in Prozent mit zwei Nachkommastellen und Komma (z.B. "2,00").
		/// </summary>
		public static string GetSkontosatz1(IOPOS opos)
		{
			return opos.Skontosatz1.ToString("0.00", Deutsch);
		}

		public static string GetSkontotage1(IOPOS opos)
		{
			return opos.Skontotage1.ToString(CultureInfo.InvariantCulture);
		}

		public static string GetSkontosatz2(IOPOS opos)
		{
			return opos.Skontosatz2.ToString("0.00", Deutsch);
		}

		public static string GetSkontotage2(IOPOS opos)
		{
			return opos.Skontotage2.ToString(CultureInfo.InvariantCulture);
		}

		private static readonly CultureInfo Deutsch = CultureInfo.GetCultureInfo("de-DE");

		#endregion Offene Posten
	}
}
