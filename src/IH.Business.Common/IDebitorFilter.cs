/*
 * A filter over a debtor list keyed by account number. DoFilterJob returns a new list with the
 * debtors that pass; the debtor objects themselves are the same.
 */
using System.Collections.Generic;

using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Filter auf eine Debitorenliste.
	/// </summary>
	public interface IDebitorFilter
	{
		SortedList<int, IDebitor> DoFilterJob(SortedList<int, IDebitor> debitoren);
	}
}
