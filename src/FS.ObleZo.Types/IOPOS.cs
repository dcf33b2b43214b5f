/*
 * One open item (offener Posten) of the client's accounting: an invoice, credit note or other
 * receivable of a debtor, together with what the program keeps about it (export id, status,
 * document file). Lists of open items are SortedList<string, IOPOS> keyed by FactoringId.
 */
using System;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Types.Common;

namespace TORDEREL.Factoring.FS.ObleZo.Types
{
	/// <summary>
	/// Ein offener Posten.
	/// </summary>
	public interface IOPOS
	{
		/// <summary>Account number of the debtor (key of the debtor lists).</summary>
		int KontoNummer { get; }

		string RechnungsNummer { get; }

		DateTime Rechnungsdatum { get; }

		/// <summary>Tax rate in percent.</summary>
		decimal Umsatzsteuer { get; }

		SollHabenKennzeichen SollHaben { get; }

		/// <summary>Amount in the base currency, always positive; SollHaben gives the side.</summary>
		decimal Basisbetrag { get; }

		decimal Fremdwaehrungsbetrag { get; }

		string Waehrung { get; }

		/// <summary>Counter account of the posting (for the special counter accounts).</summary>
		int Gegenkonto { get; }

		/// <summary>Tax key (BU-Schlüssel) of the posting.</summary>
		string BuSchluessel { get; }

		int Nettotage { get; }

		decimal Skontosatz1 { get; }

		int Skontotage1 { get; }

		decimal Skontosatz2 { get; }

		int Skontotage2 { get; }

		/// <summary>Key of the item: unique per item, never contains an apostrophe.</summary>
		string FactoringId { get; }

		string BuchungsGuid { get; set; }

		int Zaehler { get; }

		int OpBewegungID { get; }

		/// <summary>Beginning of the booking year, e.g. 20180101.</summary>
		int BuchungsjahrBeginn { get; }

		decimal AusgleichsZuordnung { get; set; }

		string OposExportId { get; set; }

		bool ExistInDB { get; set; }

		string BelegdateiName { get; set; }

		bool BelegdateiNameChanged { get; set; }

		OposType OPOSType { get; set; }

		OposStatus Status { get; set; }

		/// <summary>True for an item that stands for several gathered items of one invoice.</summary>
		bool Gerafft { get; }

		/// <summary>Copy of the item; later changes to the original do not reach it.</summary>
		IOPOS Clone();
	}
}
