/*
 * Names the folders and zip files of the exchanges with the factoring company: each export (debtors
 * with limit requests, open items) and each import of return files is first written into its own
 * temp folder and then zipped into the client's export folder. An archive is named after the time
 * its exchange began, i.e. when its temp folder was last asked for while empty, so the workflow that
 * fills the folder and the page that zips it later name the same archive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.Core
{
	/// <summary>
	/// Pfade der Zip-Archive und ihrer temporären Verzeichnisse.
	/// </summary>
	public class DynaZipFilePathInfoService
	{
		private readonly string tempRoot;

		/// <summary>
		/// Beginn des laufenden Austauschs je temporärem Verzeichnis.
		/// </summary>
		private readonly Dictionary<string, DateTime> beginn = new Dictionary<string, DateTime>();

		private DynaZipFilePathInfoService(Factors factor)
		{
			tempRoot = Path.Combine(Path.Combine(Path.GetTempPath(), "ObleZo"), factor.ToString());
		}

		/// <summary>
		/// Builds the service for the factor and makes it the Instanz.
		/// </summary>
		public static DynaZipFilePathInfoService CreateInstance(Factors factor)
		{
			Instanz = new DynaZipFilePathInfoService(factor);
			return Instanz;
		}

		/// <summary>The service CreateInstance built last.</summary>
		public static DynaZipFilePathInfoService Instanz { get; private set; }

		/// <summary>Temp folder of the debtor export (created on read).</summary>
		public string GetDebitorExportDateienUserTempDir
		{
			get { return TempDir("DebitorExport"); }
		}

		/// <summary>The archive of the current debtor export in the export folder.</summary>
		public string GetDebitorExportDateienZipFile
		{
			get { return ZipFile("Limitantrag", "DebitorExport"); }
		}

		/// <summary>Temp folder of the open-item export (created on read).</summary>
		public string GetOposExportDateienUserTempDir
		{
			get { return TempDir("OposExport"); }
		}

		/// <summary>The archive of the current open-item export in the export folder.</summary>
		public string GetOposExportDateienZipFile
		{
			get { return ZipFile("OPExport", "OposExport"); }
		}

		/// <summary>Temp folder of the imported return files (created on read).</summary>
		public string GetDebitorImportDateienUserTempDir
		{
			get { return TempDir("DebitorImport"); }
		}

		/// <summary>The archive of the current import of return files in the export folder.</summary>
		public string GetDebitorImportDateienZipFile
		{
			get { return ZipFile("Rueckdateien", "DebitorImport"); }
		}

		/// <summary>
		/// Creates the folder; read while it holds no file, it starts a new exchange.
		/// </summary>
		private string TempDir(string name)
		{
			string dir = Path.Combine(tempRoot, name);
			Directory.CreateDirectory(dir);
			if (Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Length == 0)
			{
				beginn[name] = DateTime.Now;
			}
			return dir;
		}

		/// <summary>
		/// The name carries the beginning of the exchange in <paramref name="tempName"/> (the time
		/// of the read when none began yet).
		/// </summary>
		private string ZipFile(string name, string tempName)
		{
			DateTime zeit;
			if (!beginn.TryGetValue(tempName, out zeit))
			{
				zeit = DateTime.Now;
			}
			return Path.Combine(Konfig.Instanz.ExportPfad, name + "_" + zeit.ToString("yyyyMMdd_HHmmss") + ".zip");
		}
	}
}
