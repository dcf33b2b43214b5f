/*
 * Holds the debtors chosen on the first page of the debtor export (ToExportDebitors) together with
 * the export folder and the client's factoring customer number, for the summary page and
 * WorkFlowLimitAntragExport.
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

		private DebitorExportService(string exportPfad, string factoringKundenNummer)
		{
			ExportPfad = exportPfad;
			FactoringKundenNummer = factoringKundenNummer;
		}

		/// <summary>
		/// Legt einen Export-Service für den Exportpfad und die Factoring-Kundennummer an.
		/// </summary>
		public static DebitorExportService GetService(string exportPfad, string factoringKundenNummer)
		{
			return new DebitorExportService(exportPfad, factoringKundenNummer);
		}

		public string ExportPfad { get; private set; }

		public string FactoringKundenNummer { get; private set; }

		/// <summary>
		/// Die zum Export ausgewählten Debitoren.
		/// </summary>
		public List<IDebitor> ToExportDebitors
		{
			get { return toExportDebitors; }
		}
	}
}
