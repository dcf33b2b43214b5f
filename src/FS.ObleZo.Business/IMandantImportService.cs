/*
 * Fills a client with its master data from the accounting system.
 */
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Import der Mandantenstammdaten.
	/// </summary>
	public interface IMandantImportService
	{
		void Init(ref IMandantInhouse mandant);
	}
}
