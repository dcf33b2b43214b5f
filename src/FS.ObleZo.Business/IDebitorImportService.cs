/*
 * Reads the client's debtors from the accounting system. Debitoren is keyed by account number
 * (KontonummerRewe).
 */
using System.Collections.Generic;

using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Import der Debitoren aus der Buchhaltung.
	/// </summary>
	public interface IDebitorImportService
	{
		/// <summary>
		/// Die Debitoren der Buchhaltung, nach Kontonummer.
		/// </summary>
		SortedList<int, IDebitor> Debitoren { get; }
	}
}
