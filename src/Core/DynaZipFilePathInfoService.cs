/*
 * Names the folders and zip files of the exchanges with the factoring company: each export (debtors
 * with limit requests, open items) and each import of return files is first written into its own
 * temp folder and then zipped into the client's export folder.
 */
using System;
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

		/// <summary>A new zip file name in the export folder for the debtor export.</summary>
		public string GetDebitorExportDateienZipFile
		{
			get { return ZipFile("Limitantrag"); }
		}

		/// <summary>Temp folder of the open-item export (created on read).</summary>
		public string GetOposExportDateienUserTempDir
		{
			get { return TempDir("OposExport"); }
		}

		/// <summary>A new zip file name in the export folder for the open-item export.</summary>
		public string GetOposExportDateienZipFile
		{
			get { return ZipFile("OPExport"); }
		}

		/// <summary>Temp folder of the imported return files (created on read).</summary>
		public string GetDebitorImportDateienUserTempDir
		{
			get { return TempDir("DebitorImport"); }
		}

		/// <summary>A new zip file name in the export folder for the imported return files.</summary>
		public string GetDebitorImportDateienZipFile
		{
			get { return ZipFile("Rueckdateien"); }
		}

		private string TempDir(string name)
		{
			string dir = Path.Combine(tempRoot, name);
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>
		/// The name carries the time of the read, so each read gives a new archive.
		/// </summary>
		private static string ZipFile(string name)
		{
			return Path.Combine(Konfig.Instanz.ExportPfad, name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".zip");
		}
	}
}
