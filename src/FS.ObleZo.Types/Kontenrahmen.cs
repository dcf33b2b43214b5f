/*
 * The client's chart of accounts (Kontenrahmen) together with the length of its general ledger
 * accounts (SachKontoLaenge). SettingsService builds it from the client's settings and hands it to
 * the open-item export, which reads nothing of it. Name's values are the numbers the client's
 * Kontenrahmen setting holds.
 */
namespace TORDEREL.Factoring.FS.ObleZo.Types
{
	public class Kontenrahmen
	{
		public enum Name
		{
			SKR03 = 3,
			SKR04 = 4
		}

		public Kontenrahmen(Name name, int sachKontoLaenge)
		{
		}
	}
}
