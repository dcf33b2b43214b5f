/*
 * The database's open-item procedures of the open-item export: stores the items of an export,
 * inserting those the database does not hold yet and updating the others.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Database
{
	public partial class FactoringDbProcedures
	{
		/// <summary>
		/// Inserts or updates each item (by FactoringId), then writes the database once.
		/// </summary>
		public void SaveOpenItems(IEnumerable<IOPOS> items)
		{
			SortedList<string, IOPOS> gespeichert = db.Data.DBOpenItems;
			foreach (IOPOS opos in items)
			{
				if (gespeichert.ContainsKey(opos.FactoringId))
					UpdateOpenItem(opos);
				else
					InsertOpenItem(opos);
			}
		}
	}
}
