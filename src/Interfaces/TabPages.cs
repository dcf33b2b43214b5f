/*
 * The page, and so the mode, that FormGegenkonten opens with. The values match TabControl and the
 * mode constants of FormGegenkonten (0 Sondererlöskonten ... 5 Teilrechnungskonten).
 */
namespace TORDEREL.Factoring.Interfaces
{
	public enum TabPages
	{
		Sondererloeskonten = 0,
		AbweichendeSteuerschluessel = 1,
		BuSchluessel = 2,
		Absetzungskonten = 3,
		Gutschriftenkonten = 4,
		Teilrechnungskonten = 5
	}
}
