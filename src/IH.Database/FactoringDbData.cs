/*
 * Data read from the program's database for the managers: the open items already stored.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Database
{
	/// <summary>
	/// Gelesene Daten der Datenbank.
	/// </summary>
	public class FactoringDbData
	{
		private readonly IFactoringDbService db;

		public FactoringDbData(IFactoringDbService db)
		{
			this.db = db;
		}

		/// <summary>
		/// The open items stored in the database, keyed by their OP key (FactoringId).
		/// </summary>
		public SortedList<string, IOPOS> DBOpenItems
		{
			get { throw new System.NotImplementedException("issue 7"); }
		}
	}
}
