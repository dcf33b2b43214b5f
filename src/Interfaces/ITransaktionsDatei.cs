/*
 * A file entry of an export transaction (ITransaktion.Dateien).
 */
namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Datei einer Export-Transaktion.
	/// </summary>
	public interface ITransaktionsDatei
	{
		/// <summary>
		/// Name relative to the client's export folder.
		/// </summary>
		string Dateiname { get; }
	}
}
