/*
 * Brings a database file of an older version up to the target version and tells the caller which
 * follow-up step the upgrade needs: 4 (debtors got address and KRW-limit columns: fill them from
 * the accounting debtors), 5 (open items got their BuchungsGuid key: migrate them with
 * MigrateOposService), 10 (clients got new settings: reload the client); 0 when the file is up to
 * date, -1 on failure.
 */
using System;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Database
{
	/// <summary>
	/// Datenbank-Transformation auf eine Zielversion.
	/// </summary>
	public class Transformation
	{
		private readonly IFactoringDbService db;
		private readonly DbVersion target;

		public Transformation(IFactoringDbService db, DbVersion target)
		{
			this.db = db;
			this.target = target;
		}

		/// <summary>
		/// Runs the upgrade; returns the follow-up code (see the file header).
		/// </summary>
		public int StartTransformation()
		{
			throw new NotImplementedException("issue 3");
		}
	}
}
