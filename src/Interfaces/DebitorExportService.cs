/*
 * Holds the debtors chosen on the first page of the debtor export (ToExportDebitors), which the
 * summary page counts and WorkFlowLimitAntragExport exports.
 */
using System.Collections.Generic;

using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Sammelt die zu exportierenden Debitoren.
	/// </summary>
	public class DebitorExportService
	{
		private readonly List<IDebitor> toExportDebitors = new List<IDebitor>();

		/// <summary>
		/// Legt einen Export-Service an; Exportpfad und Factoring-Kundennummer braucht er nicht.
		/// </summary>
		public static DebitorExportService GetService(string exportPfad, string factoringKundenNummer)
		{
			return new DebitorExportService();
		}

		/// <summary>
		/// Die zum Export ausgewählten Debitoren.
		/// </summary>
		public List<IDebitor> ToExportDebitors
		{
			get { return toExportDebitors; }
		}
	}
}
