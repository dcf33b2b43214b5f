/*
 * The debtor lists DebitorManagerService.GetDebitors can return. Every list except AlleDebitoren
 * and VomFactoringAusgeschlossen leaves out the debtors excluded from factoring. All, Aktive and
 * FactoringAllowedFilter are the same list under the names the callers use, as are
 * NewAndUpdatedDebitors and ModifiedAndNewDebitors.
 */
namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Auswahl einer Debitorenliste.
	/// </summary>
	public enum DebitorFilterOpportunities
	{
		/// <summary>Alle nicht ausgeschlossenen Debitoren.</summary>
		All = 0,
		/// <summary>Neue und seit dem letzten Export veränderte Debitoren.</summary>
		NewAndUpdatedDebitors = 1,
		/// <summary>Limitantrag ungleich Limitantwort.</summary>
		Limitanfrageunterschiedlich = 2,
		/// <summary>Debitoren mit AF-Nummer (Masterdebitornummer2 weder leer noch "0").</summary>
		Masterdebitor = 3,
		/// <summary>Internes Limit größer 0.</summary>
		HasIntLimit = 4,
		/// <summary>Limitantwort größer 0.</summary>
		HasLimitantwort = 5,
		/// <summary>Limitantrag größer 0.</summary>
		HasLimitanFrage = 6,
		/// <summary>Vom Factoring ausgeschlossene Debitoren.</summary>
		VomFactoringAusgeschlossen = 7,
		/// <summary>Zum Factoring zugelassene (nicht ausgeschlossene) Debitoren.</summary>
		FactoringAllowedFilter = 8,
		/// <summary>Alle Debitoren einschließlich der ausgeschlossenen.</summary>
		AlleDebitoren = 9,
		/// <summary>Aktive (nicht ausgeschlossene) Debitoren.</summary>
		Aktive = 10,
		/// <summary>Wie NewAndUpdatedDebitors.</summary>
		ModifiedAndNewDebitors = 11,
		/// <summary>An den Factor exportierte Debitoren (mit AF-Nummer oder gestelltem Limitantrag).</summary>
		exportierte = 12
	}
}
