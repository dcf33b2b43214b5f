/*
 * Keeps the open items that are or may be exported: newly read or exported, not hidden, settled or
 * excluded.
 */
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterExportedOPs : OposFilterBase
	{
		protected override bool Behalten(IOPOS item)
		{
			return item.Status == OposStatus.NeuEingelesen || item.Status == OposStatus.Exportiert;
		}
	}
}
