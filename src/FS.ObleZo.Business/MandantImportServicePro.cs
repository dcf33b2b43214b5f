/*
 * Fills a client with its master data (name, address, chart of accounts, account length) read
 * through the accounting system's interface IrwImportLogikBase.
 */
using System;
using System.Data;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Import der Mandantenstammdaten aus der Buchhaltung.
	/// </summary>
	public class MandantImportServicePro : IMandantImportService
	{
		private MandantImportServicePro()
		{
		}

		public static IMandantImportService GetService()
		{
			return new MandantImportServicePro();
		}

		/// <summary>
		/// Copies the master data of the client's key into the same object.
		/// </summary>
		public void Init(ref IMandantInhouse mandant)
		{
			DataSet ds = new IrwImportLogikBase().importMandant(mandant.Key);
			if (ds.Tables[0].Rows.Count == 0)
			{
				return;
			}
			DataRow row = ds.Tables[0].Rows[0];
			mandant.NameLang = row.IsNull("NameLang") ? string.Empty : (string)row["NameLang"];
			mandant.Strasse = row.IsNull("Strasse") ? string.Empty : (string)row["Strasse"];
			mandant.Plz = row.IsNull("Plz") ? string.Empty : (string)row["Plz"];
			mandant.Ort = row.IsNull("Ort") ? string.Empty : (string)row["Ort"];
			mandant.Kontenrahmen = row.IsNull("Kontenrahmen") ? 0 : (int)row["Kontenrahmen"];
			mandant.SachKontoLaenge = row.IsNull("SachKontoLaenge") ? 0 : (int)row["SachKontoLaenge"];
		}
	}
}
