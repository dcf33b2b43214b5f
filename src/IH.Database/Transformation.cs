/*
 * Brings a database file of an older version up to the target version and tells the caller which
 * follow-up step the upgrade needs: 4 (debtors got address and KRW-limit columns: fill them from
 * the accounting debtors), 5 (open items got their BuchungsGuid key: migrate them with
 * MigrateOposService), 10 (clients got new settings: reload the client); 0 when the file is up to
 * date, -1 on failure.
 */
using System;
using System.Data;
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
		/// Runs the upgrade; returns the follow-up code (see the file header). A file more than one
		/// version behind gets all steps and the code of its oldest step. The file is written only
		/// when every step succeeded; a file newer than the target fails.
		/// </summary>
		public int StartTransformation()
		{
			try
			{
				DbVersion version = db.Version;
				if (version > target)
				{
					return -1;
				}
				if (version == target)
				{
					return 0;
				}

				DataSet ds = db.Datenbank;
				int code = 0;
				if (version < DbVersion.V1Point7 && target >= DbVersion.V1Point7)
				{
					AddColumns(ds.Tables[FactoringDbService.TabelleDebitor], FactoringDbService.AddDebitorV1Point7Columns);
					code = 4;
				}
				if (version < DbVersion.V1Point8 && target >= DbVersion.V1Point8)
				{
					AddColumns(ds.Tables[FactoringDbService.TabelleOpos], FactoringDbService.AddOposV1Point8Columns);
					code = code == 0 ? 5 : code;
				}
				if (version < DbVersion.V1Point9 && target >= DbVersion.V1Point9)
				{
					AddColumns(ds.Tables[FactoringDbService.TabelleMandant], FactoringDbService.AddMandantV1Point9Columns);
					code = code == 0 ? 10 : code;
				}
				db.Version = target;
				db.Speichern();
				return code;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>
		/// Adds a version's columns to the table; rows already there get the columns' defaults.
		/// </summary>
		private static void AddColumns(DataTable table, Action<DataTable> addColumns)
		{
			int before = table.Columns.Count;
			addColumns(table);
			foreach (DataRow row in table.Rows)
			{
				for (int i = before; i < table.Columns.Count; i++)
				{
					row[i] = table.Columns[i].DefaultValue;
				}
			}
		}
	}
}
