/*
 * The key of a client as the start argument gives it: advisor number, client number, fiscal year,
 * the client's data folder in the accounting system and the factoring variant. It is also the key
 * the accounting-system interface (IrwImportLogikBase) reads a client by.
 */
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.Core
{
	/// <summary>
	/// Schlüssel eines Mandanten.
	/// </summary>
	public class MandantenKey : IIrwMandantenKey
	{
		public MandantenKey(int beraterNummer, int mandantenNummer, int wirtschaftsjahr, string datenpfad, Factors factor)
		{
			BeraterNummer = beraterNummer;
			MandantenNummer = mandantenNummer;
			Wirtschaftsjahr = wirtschaftsjahr;
			Datenpfad = datenpfad;
			Factor = factor;
		}

		public int BeraterNummer { get; }

		public int MandantenNummer { get; }

		/// <summary>Start of the fiscal year as yyyyMMdd, e.g. 20240101.</summary>
		public int Wirtschaftsjahr { get; }

		/// <summary>The client's data folder in the accounting system.</summary>
		public string Datenpfad { get; }

		/// <summary>The factoring variant from the start argument; (Factors)0 when it gave none.</summary>
		public Factors Factor { get; }
	}
}
