/*
 * State of an open item in the program: newly read, exported, hidden by the customer, settled,
 * or excluded together with its debtor.
 */
namespace TORDEREL.Factoring.IH.Types.Common
{
	public enum OposStatus
	{
		NeuEingelesen = 0,
		Exportiert = 1,
		VomKundenAusgeblendet = 2,
		Ausgebucht = 3,
		DebitorZuOposAusgeschlossen = 4,
	}
}
