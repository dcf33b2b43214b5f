/*
 * Reads the client's open items from the accounting system.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	public interface IOposImportService
	{
		/// <summary>
		/// The client's open items as the accounting system holds them now, keyed by FactoringId.
		/// </summary>
		SortedList<string, IOPOS> ImportOpenItems();
	}
}
