/*
 * The database service: keeps the program's DataSet in the XML file at PathToDb (written with its
 * schema). DbStartUp loads the file, or creates it at DbVersion.V1Point9 when it is missing;
 * Transformation brings an older file up to date. Partial: the debtor and open-item parts add the
 * schema of their tables through CreateDebitorTables and CreateOposTables in their own files.
 */
using System.Data;
using System.IO;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Database
{
	/// <summary>
	/// Datenbank-Service (DataSet als XML-Datei).
	/// </summary>
	public partial class FactoringDbService : IFactoringDbService
	{
		public const string TabelleInfo = "Info";
		public const string TabelleMandant = "Mandant";
		public const string TabelleTransaktion = "Transaktion";
		public const string TabelleTransaktionsDatei = "TransaktionsDatei";

		private FactoringDbData data;
		private FactoringDbProcedures procedures;

		private FactoringDbService()
		{
		}

		/// <summary>
		/// A service with no database loaded yet; set PathToDb, then call DbStartUp.
		/// </summary>
		public static IFactoringDbService CreateFactoringDbService()
		{
			return new FactoringDbService();
		}

		public string PathToDb { get; set; }

		public DataSet Datenbank { get; private set; }

		public FactoringDbData Data
		{
			get { return data ?? (data = new FactoringDbData(this)); }
		}

		public FactoringDbProcedures Procedures
		{
			get { return procedures ?? (procedures = new FactoringDbProcedures(this)); }
		}

		/// <summary>
		/// The version a database file has; a file without an Info row counts as V1Point6.
		/// </summary>
		public DbVersion Version
		{
			get
			{
				DataTable info = Datenbank.Tables[TabelleInfo];
				if (info == null || info.Rows.Count == 0)
				{
					return DbVersion.V1Point6;
				}
				return (DbVersion)(int)info.Rows[0]["Version"];
			}
			set
			{
				DataTable info = Datenbank.Tables[TabelleInfo];
				if (info == null)
				{
					info = Datenbank.Tables.Add(TabelleInfo);
					info.Columns.Add("Version", typeof(int));
				}
				if (info.Rows.Count == 0)
				{
					info.Rows.Add((int)value);
				}
				else
				{
					info.Rows[0]["Version"] = (int)value;
				}
			}
		}

		public void DbStartUp()
		{
			DataSet ds = new DataSet("FactoringDb");
			if (File.Exists(PathToDb))
			{
				ds.ReadXml(PathToDb, XmlReadMode.ReadSchema);
				Datenbank = ds;
			}
			else
			{
				CreateSchema(ds);
				Datenbank = ds;
				Version = DbVersion.V1Point9;
				Speichern();
			}
			data = null;
		}

		public void Speichern()
		{
			string dir = Path.GetDirectoryName(PathToDb);
			if (!string.IsNullOrEmpty(dir))
			{
				Directory.CreateDirectory(dir);
			}
			Datenbank.AcceptChanges();
			Datenbank.WriteXml(PathToDb, XmlWriteMode.WriteSchema);
		}

		/// <summary>
		/// The schema of the current version (DbVersion.V1Point9).
		/// </summary>
		private void CreateSchema(DataSet ds)
		{
			DataTable info = ds.Tables.Add(TabelleInfo);
			info.Columns.Add("Version", typeof(int));

			DataTable m = ds.Tables.Add(TabelleMandant);
			m.Columns.Add("BeraterNummer", typeof(int));
			m.Columns.Add("MandantenNummer", typeof(int));
			m.Columns.Add("Wirtschaftsjahr", typeof(int));
			m.Columns.Add("Datenpfad", typeof(string));
			m.Columns.Add("Factor", typeof(int));
			m.Columns.Add("LetzterAufruf", typeof(System.DateTime));
			m.Columns.Add("ExportPfad", typeof(string));
			m.Columns.Add("ImportPfad", typeof(string));
			m.Columns.Add("JournalExportPfad", typeof(string));
			m.Columns.Add("FactoringKundenNummer2", typeof(string));
			m.Columns.Add("Obligonummern", typeof(string));
			m.Columns.Add("OPOSUebernahmeDatum", typeof(System.DateTime));
			m.Columns.Add("Nummernkreise", typeof(string));
			m.Columns.Add("KNRFactoringForderungenKonto", typeof(int));
			m.PrimaryKey = new[] { m.Columns["BeraterNummer"], m.Columns["MandantenNummer"] };

			DataTable t = ds.Tables.Add(TabelleTransaktion);
			t.Columns.Add("TransaktionId", typeof(int));
			t.Columns.Add("BeraterNummer", typeof(int));
			t.Columns.Add("MandantenNummer", typeof(int));
			t.Columns.Add("Typ", typeof(string));
			t.Columns.Add("TransaktionsDatum", typeof(System.DateTime));
			t.PrimaryKey = new[] { t.Columns["TransaktionId"] };

			DataTable d = ds.Tables.Add(TabelleTransaktionsDatei);
			d.Columns.Add("TransaktionId", typeof(int));
			d.Columns.Add("Dateiname", typeof(string));

			CreateDebitorTables(ds);
			CreateOposTables(ds);
		}

		/// <summary>Adds the debtor tables of the current version (debtor part).</summary>
		partial void CreateDebitorTables(DataSet ds);

		/// <summary>Adds the open-item tables of the current version (open-item part).</summary>
		partial void CreateOposTables(DataSet ds);
	}
}
