/*
 * The client (Mandant) object the whole program shares: CreateInstance builds it from the start
 * key and makes it the Instanz; the accounting import fills its master data, the database its
 * factoring settings and SettingsService its options. Changes of the long name, the last call
 * and the open-item start date are announced by events.
 */
using System;
using System.Collections.Generic;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Types.Common
{
	/// <summary>
	/// Mandant des Factoring-Programms.
	/// </summary>
	public class MandantInhouse : IMandantInhouse
	{
		private string nameLang;
		private DateTime letzterAufruf;
		private DateTime oposUebernahmeDatum;

		private MandantInhouse(MandantenKey key)
		{
			Key = key;
			FactorID = key.Factor;
			Obligonummern = new List<string>();
			Nummernkreise = "111111";
			kontenSonstigeSollPosten = new List<int>();
			kontenGutschriften = new List<int>();
			kontenTeilrechnungen = new List<int>();
			BuSchluessel = new List<Tax>();
		}

		/// <summary>
		/// Builds the client for the key, with the key's factor and no further data, and makes it
		/// the Instanz.
		/// </summary>
		public static IMandantInhouse CreateInstance(MandantenKey key)
		{
			Instanz = new MandantInhouse(key);
			return Instanz;
		}

		/// <summary>
		/// The client CreateInstance built last, the one SettingsService uses.
		/// </summary>
		public static IMandantInhouse Instanz { get; private set; }

		public MandantenKey Key { get; }

		public string NameLang
		{
			get { return nameLang; }
			set
			{
				if (nameLang != value)
				{
					nameLang = value;
					NameLangChanged?.Invoke(this, new MandantChangedEventArgs());
				}
			}
		}

		public string Strasse { get; set; }

		public string Plz { get; set; }

		public string Ort { get; set; }

		public int Kontenrahmen { get; set; }

		public int SachKontoLaenge { get; set; }

		public Factors FactorID { get; set; }

		public DateTime LetzterAufruf
		{
			get { return letzterAufruf; }
			set
			{
				if (letzterAufruf != value)
				{
					letzterAufruf = value;
					LastCallChanged?.Invoke(this, new MandantChangedEventArgs());
				}
			}
		}

		public string ExportPfad { get; set; }

		public string ImportPfad { get; set; }

		public string JournalExportPfad { get; set; }

		/// <summary>
		/// The contract numbers, each followed by ';' (e.g. "12345;23456;").
		/// </summary>
		public string FactoringKundenNummer
		{
			get
			{
				string ret = string.Empty;
				if (Obligonummern != null)
				{
					foreach (string nr in Obligonummern)
					{
						ret += nr + ";";
					}
				}
				return ret;
			}
		}

		public string FactoringKundenNummer2 { get; set; }

		public List<string> Obligonummern { get; set; }

		public DateTime OPOSUebernahmeDatum
		{
			get { return oposUebernahmeDatum; }
			set
			{
				if (oposUebernahmeDatum != value)
				{
					oposUebernahmeDatum = value;
					OPUebernahmeChanged?.Invoke();
				}
			}
		}

		public string Nummernkreise { get; set; }

		public int KNRFactoringForderungenKonto { get; set; }

		public bool ZahlungsbedingungenFromDebitor { get; set; }

		public bool CreateBackup { get; set; }

		public bool AutoIndexFile { get; set; }

		public bool UnklareAbzuege { get; set; }

		public bool UnklareZahlungen { get; set; }

		public string AusschlussKennzeichen { get; set; }

		public List<int> kontenSonstigeSollPosten { get; set; }

		public List<int> kontenGutschriften { get; set; }

		public List<int> kontenTeilrechnungen { get; set; }

		public List<Tax> BuSchluessel { get; set; }

		public event NameLangChangedHandler NameLangChanged;

		public event LastCallChangedHandler LastCallChanged;

		public event OPUebernahmeChangedHandler OPUebernahmeChanged;
	}
}
