/*
 * The database service: keeps the program's DataSet in the XML file at PathToDb (written with its
 * schema). DbStartUp loads the file, or creates it at DbVersion.V1Point9 when it is missing;
 * Transformation brings an older file up to date. Its procedures are FactoringDbProcedures.
 */
using System.Data;
using System.IO;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Database
{
	/// <summary>
	/// Datenbank-Service (DataSet als XML-Datei).
	/// </summary>
	public class FactoringDbService : IFactoringDbService
	{
		public const string TabelleInfo = "Info";
		public const string TabelleMandant = "Mandant";
		public const string TabelleTransaktion = "Transaktion";
		public const string TabelleTransaktionsDatei = "TransaktionsDatei";
		public const string TabelleDebitor = "Debitor";
		public const string TabelleOpos = "Opos";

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

		/// <summary>
		/// The service that ran DbStartUp last: the program's database (MigrateOposService works on
		/// it).
		/// </summary>
		public static IFactoringDbService Instanz { get; private set; }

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
			Instanz = this;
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
			m.Columns.Add("KNRFactoringForderungenKonto", typeof(int));
			AddMandantV1Point9Columns(m);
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

		/// <summary>
		/// The debtors of all clients (the accounting master data the program keeps and its
		/// factoring data); key: client and account number.
		/// </summary>
		private static void CreateDebitorTables(DataSet ds)
		{
			DataTable d = ds.Tables.Add(TabelleDebitor);
			d.Columns.Add("BeraterNummer", typeof(int));
			d.Columns.Add("MandantenNummer", typeof(int));
			d.Columns.Add("KontoNummer", typeof(int));
			d.Columns.Add("Name", typeof(string));
			d.Columns.Add("Name2", typeof(string));
			d.Columns.Add("Land", typeof(string));
			d.Columns.Add("Postfach", typeof(string));
			d.Columns.Add("Telefon", typeof(string));
			d.Columns.Add("Telefax", typeof(string));
			d.Columns.Add("EMail", typeof(string));
			d.Columns.Add("Masterdebitornummer2", typeof(string));
			d.Columns.Add("IndividuellesFeld10", typeof(string));
			d.Columns.Add("LimitAnfrageBetrag", typeof(decimal));
			d.Columns.Add("LimitAntwortBetrag", typeof(decimal));
			d.Columns.Add("LimitStatus", typeof(int));
			d.Columns.Add("Limitkennzeichen", typeof(decimal));
			d.Columns.Add("Waehrung", typeof(string));
			d.Columns.Add("NeuOderGeaendert", typeof(bool));
			AddDebitorV1Point7Columns(d);
			d.PrimaryKey = new[] { d.Columns["BeraterNummer"], d.Columns["MandantenNummer"], d.Columns["KontoNummer"] };
		}

		/// <summary>
		/// The open items of all clients as the program stored them; key: client and FactoringId.
		/// </summary>
		private static void CreateOposTables(DataSet ds)
		{
			DataTable o = ds.Tables.Add(TabelleOpos);
			o.Columns.Add("BeraterNummer", typeof(int));
			o.Columns.Add("MandantenNummer", typeof(int));
			o.Columns.Add("FactoringId", typeof(string));
			o.Columns.Add("KontoNummer", typeof(int));
			o.Columns.Add("RechnungsNummer", typeof(string));
			o.Columns.Add("Rechnungsdatum", typeof(System.DateTime));
			o.Columns.Add("Umsatzsteuer", typeof(decimal));
			o.Columns.Add("SollHaben", typeof(string));
			o.Columns.Add("Basisbetrag", typeof(decimal));
			o.Columns.Add("Fremdwaehrungsbetrag", typeof(decimal));
			o.Columns.Add("Waehrung", typeof(string));
			o.Columns.Add("Gegenkonto", typeof(int));
			o.Columns.Add("BuSchluessel", typeof(string));
			o.Columns.Add("Nettotage", typeof(int));
			o.Columns.Add("Skontosatz1", typeof(decimal));
			o.Columns.Add("Skontotage1", typeof(int));
			o.Columns.Add("Skontosatz2", typeof(decimal));
			o.Columns.Add("Skontotage2", typeof(int));
			o.Columns.Add("Zaehler", typeof(int));
			o.Columns.Add("OpBewegungID", typeof(int));
			o.Columns.Add("BuchungsjahrBeginn", typeof(int));
			o.Columns.Add("BelegdateiName", typeof(string));
			o.Columns.Add("OPOSType", typeof(string));
			o.Columns.Add("Status", typeof(int));
			o.Columns.Add("Gerafft", typeof(bool));
			AddOposV1Point8Columns(o);
			o.PrimaryKey = new[] { o.Columns["BeraterNummer"], o.Columns["MandantenNummer"], o.Columns["FactoringId"] };
		}

		/// <summary>Version 1.7: the debtors' address and internal (KRW) limit.</summary>
		internal static void AddDebitorV1Point7Columns(DataTable d)
		{
			d.Columns.Add("Strasse", typeof(string));
			d.Columns.Add("Plz", typeof(string));
			d.Columns.Add("Ort", typeof(string));
			d.Columns.Add("KrwLimit", typeof(decimal)).DefaultValue = 0m;
		}

		/// <summary>Version 1.8: the open items' key in the accounting system and their export id.</summary>
		internal static void AddOposV1Point8Columns(DataTable o)
		{
			o.Columns.Add("BuchungsGuid", typeof(string));
			o.Columns.Add("AusgleichsZuordnung", typeof(decimal)).DefaultValue = 0m;
			o.Columns.Add("OposExportId", typeof(string));
		}

		/// <summary>
		/// Version 1.9: the client's released debtor number ranges (Freigabencheck), all released
		/// by default.
		/// </summary>
		internal static void AddMandantV1Point9Columns(DataTable m)
		{
			m.Columns.Add("Nummernkreise", typeof(string)).DefaultValue = "111111";
		}
	}
}
