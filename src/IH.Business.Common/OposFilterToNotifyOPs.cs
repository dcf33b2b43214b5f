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
		private readonly IMandantInhouse mandant;

		public OposFilterToNotifyOPs(IMandantInhouse mandant)
		{
			this.mandant = mandant;
		}

		protected override bool Behalten(IOPOS item)
		{
			return item.Status != OposStatus.Ausgebucht;
		}
	}
}
