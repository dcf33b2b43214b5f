/*
 * Pairs an amount with its debit or credit indicator; only the indicator can change after
 * construction.
 */
namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
	internal struct OPOSValue
	{
		private decimal betrag;
		private TORDEREL.Factoring.Interfaces.SollHabenKennzeichen sh;

		public decimal Betrag
		{
			get
			{
				return this.betrag;
			}
		}

		public TORDEREL.Factoring.Interfaces.SollHabenKennzeichen Sh
		{
			get
			{
				return this.sh;
			}
			// Because this is a struct, setting this on a copy leaves the original unchanged.
			set
			{
				this.sh = value;
			}
		}

		public OPOSValue(decimal betrag, TORDEREL.Factoring.Interfaces.SollHabenKennzeichen sh)
		{
			this.betrag = betrag;
			this.sh = sh;
		}
	}
}
