/*
 * Keeps the open items not yet exported: without export id, neither on the item nor on the item
 * stored in the database.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterNewOPs : OposFilterBase
	{
		private readonly IDictionary<string, IOPOS> dbOpenItems;

		public OposFilterNewOPs(IDictionary<string, IOPOS> dbOpenItems)
		{
			this.dbOpenItems = dbOpenItems;
		}

		protected override bool Behalten(IOPOS item)
		{
			IOPOS dbItem;
			if (!string.IsNullOrEmpty(item.OposExportId))
				return false;
			return dbOpenItems == null || !dbOpenItems.TryGetValue(item.FactoringId, out dbItem)
				|| string.IsNullOrEmpty(dbItem.OposExportId);
		}
	}
}
