/*
 * PROVISIONAL (part 6): the basic open-item procedures belong to part 2; this file goes when they
 * are merged.
 */
using System;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Database
{
	public partial class FactoringDbProcedures
	{
		public void InsertOpenItem(IOPOS opos)
		{
			throw new NotImplementedException("issue 3");
		}
	}
}
