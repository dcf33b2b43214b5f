/*
 * The special account lists of the options dialog, one per FormGegenkonten mode. FormMandantenOptionen
 * casts a member to TabPages and hands it to FormGegenkonten.CreateInstance, so each
 * value is the number of the FormGegenkonten mode that edits the list.
 */
namespace TORDEREL.Factoring.Interfaces
{
	public enum TabControl
	{
		Sondererloeskonten = 0,
		AbweichendeSteuerschluessel = 1,
		BuSchluessel = 2,
		Absetzungskonten = 3,
		Gutschriftenkonten = 4,
		Teilrechnungskonten = 5
	}
}
