/*
 * Follow-up of the database transformation to open items keyed by BuchungsGuid (code 5): lists the
 * clients in the database, reads each client's stored open items and writes them back once they
 * have their keys. It works on the program's database (FactoringDbService.Instanz).
 */
using System.Collections.Generic;
using System.Data;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Database
{
	/// <summary>
	/// Migration der offenen Posten auf BuchungsGuid-Schlüssel.
	/// </summary>
	public class MigrateOposService
	{
		private readonly IFactoringDbService db = FactoringDbService.Instanz;

		/// <summary>
		/// The rows the items of GetOposFromDb were read from, so UpdateOpos finds them again.
		/// </summary>
		private readonly Dictionary<IOPOS, DataRow> rows = new Dictionary<IOPOS, DataRow>();

		/// <summary>
		/// The clients stored in the database, keyed by "BeraterNummer/MandantenNummer".
		/// </summary>
		public SortedList<string, MandantenKey> GetClientsFromDb()
		{
			SortedList<string, MandantenKey> ret = new SortedList<string, MandantenKey>();
			foreach (DataRow row in db.Datenbank.Tables[FactoringDbService.TabelleMandant].Rows)
			{
				MandantenKey key = new MandantenKey((int)row["BeraterNummer"], (int)row["MandantenNummer"],
					(int)row["Wirtschaftsjahr"], (string)row["Datenpfad"], (Factors)(int)row["Factor"]);
				ret.Add(key.BeraterNummer + "/" + key.MandantenNummer, key);
			}
			return ret;
		}

		/// <summary>
		/// The stored open items of the client with the key from GetClientsFromDb (the client works
		/// with the given factor).
		/// </summary>
		public List<IOPOS> GetOposFromDb(string key, int factor)
		{
			string[] nummern = key.Split('/');
			List<IOPOS> ret = new List<IOPOS>();
			foreach (KeyValuePair<DataRow, IOPOS> item in FactoringDbProcedures.ReadOposRows(db, int.Parse(nummern[0]), int.Parse(nummern[1])))
			{
				rows[item.Value] = item.Key;
				ret.Add(item.Value);
			}
			return ret;
		}

		/// <summary>
		/// Writes the open items back (into the loaded database; UpdateProcedures saves it).
		/// </summary>
		public void UpdateOpos(List<IOPOS> opos)
		{
			foreach (IOPOS op in opos)
			{
				FactoringDbProcedures.WriteOpos(rows[op], op);
			}
		}

		/// <summary>
		/// Finishes the migration once every client is done: writes the database file.
		/// </summary>
		public void UpdateProcedures()
		{
			db.Speichern();
		}
	}
}
