/*
 * A client (Mandant) as the factoring program sees it: master data from the accounting system,
 * factoring settings from the program's database and options from specificconfiguration.xml and
 * the special counter-account lists. One shared object serves the whole program.
 */
using System;
using System.Collections.Generic;
using TORDEREL.Factoring.Core;

namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Mandant des Factoring-Programms.
	/// </summary>
	public interface IMandantInhouse
	{
		/// <summary>The key the program was started with (advisor, client, fiscal year, data folder, factor).</summary>
		MandantenKey Key { get; }

		#region Stammdaten (Buchhaltung)

		string NameLang { get; set; }

		string Strasse { get; set; }

		string Plz { get; set; }

		string Ort { get; set; }

		/// <summary>Chart of accounts, as the number of Kontenrahmen.Name.</summary>
		int Kontenrahmen { get; set; }

		/// <summary>Length of a general-ledger account; debtor accounts have one digit more.</summary>
		int SachKontoLaenge { get; set; }

		#endregion

		#region Factoring-Einstellungen (Datenbank)

		Factors FactorID { get; set; }

		DateTime LetzterAufruf { get; set; }

		string ExportPfad { get; set; }

		string ImportPfad { get; set; }

		string JournalExportPfad { get; set; }

		/// <summary>The contract numbers (Obligonummern), each followed by ';'.</summary>
		string FactoringKundenNummer { get; }

		string FactoringKundenNummer2 { get; set; }

		List<string> Obligonummern { get; set; }

		/// <summary>Open items before this date are not taken over; DateTime.MinValue = no limit.</summary>
		DateTime OPOSUebernahmeDatum { get; set; }

		/// <summary>Six characters '1'/'0', one per debtor range 1..6 ('1' = released for factoring).</summary>
		string Nummernkreise { get; set; }

		/// <summary>Account for rebooking open items to the factoring company; 0 = no rebooking.</summary>
		int KNRFactoringForderungenKonto { get; set; }

		#endregion

		#region Optionen

		bool ZahlungsbedingungenFromDebitor { get; set; }

		bool CreateBackup { get; set; }

		bool AutoIndexFile { get; set; }

		bool UnklareAbzuege { get; set; }

		bool UnklareZahlungen { get; set; }

		/// <summary>The marker a debtor's IndividuellesFeld10 carries when it is excluded from factoring.</summary>
		string AusschlussKennzeichen { get; set; }

		List<int> kontenSonstigeSollPosten { get; set; }

		List<int> kontenGutschriften { get; set; }

		List<int> kontenTeilrechnungen { get; set; }

		List<Tax> BuSchluessel { get; set; }

		#endregion

		event NameLangChangedHandler NameLangChanged;

		event LastCallChangedHandler LastCallChanged;

		event OPUebernahmeChangedHandler OPUebernahmeChanged;
	}
}
