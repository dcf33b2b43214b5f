/*
 * Holds what the next open-item export works on: the items to export (gathered per invoice), the
 * single items to insert into the database and those to update there.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.Interfaces
{
	public class OposExportService
	{
		private readonly List<IOPOS> toExportOpenItems = new List<IOPOS>();
		private readonly List<string> exportDateien = new List<string>();

		private OposExportService(string exportPfad, string factoringKundenNummer, List<Tax> sondergegenkontenTax, IMandantInhouse mandant)
		{
			ExportPfad = exportPfad;
			FactoringKundenNummer = factoringKundenNummer;
			SondergegenkontenTax = sondergegenkontenTax;
			Mandant = mandant;
			ToInsertOpenItemsInDb = new List<IOPOS>();
			ToUpdateOpenItems = new List<IOPOS>();
		}

		public static OposExportService GetService(string exportPfad, string factoringKundenNummer, List<Tax> sondergegenkontenTax, IMandantInhouse mandant)
		{
			return new OposExportService(exportPfad, factoringKundenNummer, sondergegenkontenTax, mandant);
		}

		public string ExportPfad { get; private set; }

		public string FactoringKundenNummer { get; private set; }

		public List<Tax> SondergegenkontenTax { get; private set; }

		public IMandantInhouse Mandant { get; private set; }

		public List<IOPOS> ToExportOpenItems
		{
			get { return toExportOpenItems; }
		}

		public List<IOPOS> ToInsertOpenItemsInDb { get; set; }

		public IList<IOPOS> ToUpdateOpenItems { get; set; }

		/// <summary>
		/// Files written by the last export.
		/// </summary>
		public List<string> ExportDateien
		{
			get { return exportDateien; }
		}

		/// <summary>
		/// Forgets the output of an earlier export; the three item lists stay as they are.
		/// </summary>
		public void Clear()
		{
			exportDateien.Clear();
		}
	}
}
