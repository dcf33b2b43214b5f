/*
 * Reads the client's debtors from the accounting system (through IrwImportLogikBase) and maps
 * them to Debitor objects; the optional filters are applied to the result.
 */
using System.Collections.Generic;
using System.Data;

using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Import der Debitoren aus der Buchhaltung.
	/// </summary>
	public class DebitorImportServicePro : IDebitorImportService
	{
		private readonly IMandantInhouse mandant;

		private readonly IDebitorFilter[] filter;

		private DebitorImportServicePro(IMandantInhouse mandant, IDebitorFilter[] filter)
		{
			this.mandant = mandant;
			this.filter = filter;
		}

		/// <summary>
		/// Legt den Import für den Mandanten an; filter darf null sein.
		/// </summary>
		public static IDebitorImportService GetService(IMandantInhouse mandant, IDebitorFilter[] filter)
		{
			return new DebitorImportServicePro(mandant, filter);
		}

		/// <summary>
		/// Die Debitoren der Buchhaltung; bei jedem Zugriff neu gelesen.
		/// </summary>
		public SortedList<int, IDebitor> Debitoren
		{
			get
			{
				return LeseDebitoren();
			}
		}

		private SortedList<int, IDebitor> LeseDebitoren()
		{
			SortedList<int, IDebitor> ret = new SortedList<int, IDebitor>();
			DataSet ds = new IrwImportLogikBase().importDebitoren(mandant.Key);
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				Debitor debitor = Debitor.AusZeile(row, "FactoringNummer", string.Empty);
				debitor.UStIdNr = row.IsNull("UStIdNr") ? string.Empty : (string)row["UStIdNr"];
				ret.Add(debitor.KontonummerRewe, debitor);
			}
			if (filter != null)
			{
				foreach (IDebitorFilter f in filter)
				{
					ret = f.DoFilterJob(ret);
				}
			}
			return ret;
		}
	}
}
