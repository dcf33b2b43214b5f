/*
 * Keeps the open items of one debtor (KontoNummer).
 */
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.IH.Business.Common
{
	public class OposFilterOPFromDebitor : OposFilterBase
	{
		/// <summary>Account number of the debtor; 0 keeps the items of every debtor.</summary>
		public int KontoNummer { get; set; }

		protected override bool Behalten(IOPOS item)
		{
			return KontoNummer == 0 || item.KontoNummer == KontoNummer;
		}
	}
}
