/*
 * The database's debtor procedures that the first-commit files call. Declared here so that the
 * program compiles; the debtor part (issue 5) owns their behaviour and their table.
 */
using System;
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Database
{
	public partial class FactoringDbProcedures
	{
		/// <summary>
		/// The debtors stored in the database, keyed by their account number.
		/// </summary>
		public SortedList<int, IDebitor> RefreshDebitoren()
		{
			throw new NotImplementedException("issue 3");
		}

		/// <summary>
		/// Writes a stored debtor back.
		/// </summary>
		public void UpdateDebitor(IDebitor debitor)
		{
			throw new NotImplementedException("issue 3");
		}

		/// <summary>
		/// Stores a debtor: inserts it, or updates it when it is already there.
		/// </summary>
		public void InsertDebitor(IDebitor debitor)
		{
			throw new NotImplementedException("issue 5");
		}
	}
}
