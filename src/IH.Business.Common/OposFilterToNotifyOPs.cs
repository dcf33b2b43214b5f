/*
 * Keeps the open items the factor is to be notified of: those not settled (ausgebucht).
 */
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterToNotifyOPs : OposFilterBase
	{
		public OposFilterToNotifyOPs(IMandantInhouse mandant)
		{
		}

		protected override bool Behalten(IOPOS item)
		{
			return item.Status != OposStatus.Ausgebucht;
		}
	}
}
