/*
 * Excludes debtors from factoring and releases them again. The debtors are given by their customer
 * numbers as text; the result is true only when every one of them was processed.
 */
using System.Collections.Generic;

namespace TORDEREL.Factoring.IH.Business.Common
{
	/// <summary>
	/// Schließt Debitoren vom Factoring aus und gibt sie wieder frei.
	/// </summary>
	public interface IExcludeAndIncludeDebitorService
	{
		bool ExcludeDebitor(ICollection<string> kundennummern, int sachKontoLaenge);

		bool IncludeDebitor(ICollection<string> kundennummern, int sachKontoLaenge);
	}
}
