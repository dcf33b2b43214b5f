/*
 * Data read from the program's database for the managers: the open items already stored.
 */
using System.Collections.Generic;
using System.Data;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.IH.Types.Common;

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
		/// The current client's (MandantInhouse.Instanz) open items stored in the database, keyed by their OP key (FactoringId).
		/// </summary>
		public SortedList<string, IOPOS> DBOpenItems
		{
			get
			{
				SortedList<string, IOPOS> ret = new SortedList<string, IOPOS>();
				foreach (KeyValuePair<DataRow, IOPOS> item in FactoringDbProcedures.ReadOposRows(db,
					MandantInhouse.Instanz.Key.BeraterNummer, MandantInhouse.Instanz.Key.MandantenNummer))
				{
					ret.Add(item.Value.FactoringId, item.Value);
				}
				return ret;
			}
		}
	}
}
