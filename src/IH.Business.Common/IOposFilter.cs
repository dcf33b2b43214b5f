/*
 * An open-item filter: takes a list of open items (keyed by FactoringId) and returns the items it
 * keeps as a new list; the given list is left unchanged.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public interface IOposFilter
	{
		SortedList<string, IOPOS> DoFilterJob(SortedList<string, IOPOS> opos);
	}
}
