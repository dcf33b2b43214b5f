/*
 * Follow-up of the database transformation to open items keyed by BuchungsGuid (code 5): lists the
 * clients in the database, reads each client's stored open items and writes them back once they
 * have their keys.
 */
using System;
using System.Collections.Generic;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Database
{
	/// <summary>
	/// Migration der offenen Posten auf BuchungsGuid-Schlüssel.
	/// </summary>
	public class MigrateOposService
	{
		/// <summary>
		/// The clients stored in the database, keyed by "BeraterNummer/MandantenNummer".
		/// </summary>
		public SortedList<string, MandantenKey> GetClientsFromDb()
		{
			throw new NotImplementedException("issue 3");
		}

		/// <summary>
		/// The stored open items of the client with the key from GetClientsFromDb and the factor.
		/// </summary>
		public List<IOPOS> GetOposFromDb(string key, int factor)
		{
			throw new NotImplementedException("issue 3");
		}

		/// <summary>
		/// Writes the open items back.
		/// </summary>
		public void UpdateOpos(List<IOPOS> opos)
		{
			throw new NotImplementedException("issue 3");
		}

		/// <summary>
		/// Finishes the migration once every client is done.
		/// </summary>
		public void UpdateProcedures()
		{
			throw new NotImplementedException("issue 3");
		}
	}
}
