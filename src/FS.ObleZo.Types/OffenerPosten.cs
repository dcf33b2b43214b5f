/*
 * The program's open-item model: an IOPOS whose values are set by whoever builds it (the import
 * from the accounting system, the database, the gathering filter).
 */
using System;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Types.Common;

namespace TORDEREL.Factoring.FS.ObleZo.Types
{
	public class OffenerPosten : IOPOS
	{
		public OffenerPosten()
		{
			OPOSType = OposType.TypeRechnung;
			Status = OposStatus.NeuEingelesen;
			RechnungsNummer = string.Empty;
			Waehrung = "EUR";
		}

		public int KontoNummer { get; set; }

		public string RechnungsNummer { get; set; }

		public DateTime Rechnungsdatum { get; set; }

		public decimal Umsatzsteuer { get; set; }

		public SollHabenKennzeichen SollHaben { get; set; }

		public decimal Basisbetrag { get; set; }

		public decimal Fremdwaehrungsbetrag { get; set; }

		public string Waehrung { get; set; }

		public int Gegenkonto { get; set; }

		public string BuSchluessel { get; set; }

		public int Nettotage { get; set; }

		public decimal Skontosatz1 { get; set; }

		public int Skontotage1 { get; set; }

		public decimal Skontosatz2 { get; set; }

		public int Skontotage2 { get; set; }

		public string FactoringId { get; set; }

		public string BuchungsGuid { get; set; }

		public int Zaehler { get; set; }

		public int OpBewegungID { get; set; }

		public int BuchungsjahrBeginn { get; set; }

		public decimal AusgleichsZuordnung { get; set; }

		public string OposExportId { get; set; }

		public bool ExistInDB { get; set; }

		public string BelegdateiName { get; set; }

		public bool BelegdateiNameChanged { get; set; }

		public OposType OPOSType { get; set; }

		public OposStatus Status { get; set; }

		public bool Gerafft { get; set; }

		/// <summary>
		/// All members are values or immutable, so a member-wise copy is independent of the original.
		/// </summary>
		public IOPOS Clone()
		{
			return (IOPOS)MemberwiseClone();
		}
	}
}
