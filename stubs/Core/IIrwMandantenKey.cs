/*
 * How the accounting-system stand-in (IrwImportLogikBase) identifies a client: by the client's
 * data folder. The program's MandantenKey implements it, so the program passes its own key while
 * this assembly needs no program type.
 */
namespace TORDEREL.Factoring.Core
{
	/// <summary>
	/// Schlüssel eines Mandanten in der Buchhaltung.
	/// </summary>
	public interface IIrwMandantenKey
	{
		/// <summary>The client's data folder, which holds mandant.xml, debitoren.xml and opos.xml.</summary>
		string Datenpfad { get; }
	}
}
