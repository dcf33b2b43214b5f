/*
 * Holds what the next open-item export works on: the items to export (gathered per invoice), the
 * single items to insert into the database and those to update there, and the special tax accounts
 * the export file's tax column reads.
 */
using System.Collections.Generic;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.Interfaces
{
	public class OposExportService
	{
		private readonly List<IOPOS> toExportOpenItems = new List<IOPOS>();

		private OposExportService(List<Tax> sondergegenkontenTax)
		{
			SondergegenkontenTax = sondergegenkontenTax;
			ToInsertOpenItemsInDb = new List<IOPOS>();
			ToUpdateOpenItems = new List<IOPOS>();
		}

		public static OposExportService GetService(string exportPfad, string factoringKundenNummer, List<Tax> sondergegenkontenTax, IMandantInhouse mandant)
		{
			return new OposExportService(sondergegenkontenTax);
		}

		public List<Tax> SondergegenkontenTax { get; private set; }

		public List<IOPOS> ToExportOpenItems
		{
			get { return toExportOpenItems; }
		}

		public List<IOPOS> ToInsertOpenItemsInDb { get; set; }

		public IList<IOPOS> ToUpdateOpenItems { get; set; }

		/// <summary>
		/// Called when the open-item page hands its lists over; the service keeps nothing of an
		/// earlier export beyond the three item lists, which stay as they are.
		/// </summary>
		public void Clear()
		{
		}
	}
}
