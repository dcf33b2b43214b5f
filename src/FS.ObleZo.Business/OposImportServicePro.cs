/*
 * Open-item import from the accounting system (through its IrwImportLogikBase): maps the
 * accounting's open items and their movements to IOPOS and passes them through the given filters.
 */
using System;
using System.Collections.Generic;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.FS.ObleZo.Types;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	public class OposImportServicePro : IOposImportService
	{
		private readonly IOposFilter[] filter;
		private readonly IMandantInhouse mandant;

		private OposImportServicePro(IOposFilter[] filter, IMandantInhouse mandant)
		{
			this.filter = filter;
			this.mandant = mandant;
		}

		public static IOposImportService GetService(IOposFilter[] filter, IMandantInhouse mandant)
		{
			return new OposImportServicePro(filter, mandant);
		}

		public SortedList<string, IOPOS> ImportOpenItems()
		{
			throw new NotImplementedException("issue 7");
		}
	}
}
