/*
 * The program's configuration for the started client: where its own files live (the factoring
 * folder with specificconfiguration.xml and the special counter-account lists, the database file
 * shared by all clients of the accounting system), the export folder, and version and copyright
 * for the info dialog. CreateInstance builds it once at start; Instanz is that object.
 *
 * Layout, for the client data folder <root>/<client>:
 *   Datapath        <root>/<client>/Factoring
 *   database file   <root>/ObleZo/ObleZoInhouse.xml  (InhouseDBPath + DBSUFFIX_mdf)
 */
using System.IO;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Types.Common;

namespace TORDEREL.Factoring.Core
{
	/// <summary>
	/// Konfiguration des Programms für den gestarteten Mandanten.
	/// </summary>
	public class Konfig
	{
		/// <summary>Name of the program's folder inside the client's data folder.</summary>
		public const string FactoringOrdner = "Factoring";

		/// <summary>Name of the database folder beside the client folders.</summary>
		public const string DatenbankOrdner = "ObleZo";

		private const string DatenbankName = "ObleZoInhouse";

		private Konfig(MandantenKey key, Factors factor)
		{
			string datenpfad = Path.GetFullPath(key.Datenpfad).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			Datapath = Path.Combine(datenpfad, FactoringOrdner);
			string root = Path.GetDirectoryName(datenpfad) ?? datenpfad;
			InhouseDBPath = Path.Combine(Path.Combine(root, DatenbankOrdner), DatenbankName);

			// The host program owns the data folder; only the program's own subfolder is created.
			if (Directory.Exists(datenpfad))
			{
				Directory.CreateDirectory(Datapath);
			}
		}

		/// <summary>
		/// Builds the configuration for the client key and factor and makes it the Instanz.
		/// </summary>
		public static Konfig CreateInstance(MandantenKey key, Factors factor)
		{
			Instanz = new Konfig(key, factor);
			return Instanz;
		}

		/// <summary>
		/// The configuration CreateInstance built last.
		/// </summary>
		public static Konfig Instanz { get; private set; }

		/// <summary>
		/// The client's factoring folder: specificconfiguration.xml and the special counter-account
		/// lists.
		/// </summary>
		public string Datapath { get; }

		/// <summary>
		/// The database file without its suffix; the full path is InhouseDBPath + DBSUFFIX_mdf.
		/// </summary>
		public string InhouseDBPath { get; }

		/// <summary>
		/// Suffix of the database file (the file is a DataSet written as XML with its schema).
		/// </summary>
		public string DBSUFFIX_mdf
		{
			get { return ".xml"; }
		}

		/// <summary>
		/// The export folder of the current client (IMandantInhouse.ExportPfad); null before the
		/// client is built.
		/// </summary>
		public string ExportPfad
		{
			get { return MandantInhouse.Instanz?.ExportPfad; }
		}

		/// <summary>Short version of the program, shown in the title and the info dialog.</summary>
		public string ComponentVersion
		{
			get { return "1.9"; }
		}

		/// <summary>Year range appended to "Copyright © TORDEREL eG, ".</summary>
		public string Copyright
		{
			get { return "2008-2024"; }
		}
	}
}
