/*
 * One export transaction (a debtor export with limit requests, or an open-item export) with the
 * files it wrote. TransactionManagerService keeps them in the database.
 */
using System;
using System.Collections.Generic;

namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Eine Export-Transaktion.
	/// </summary>
	public interface ITransaktion
	{
		DateTime TransaktionsDatum { get; }

		/// <summary>
		/// The files of the transaction; Dateiname of the first is the name of the archive the
		/// export wrote into the client's export folder.
		/// </summary>
		IList<ITransaktionsDatei> Dateien { get; }
	}
}
