/*
 * Tests of the start behind the licence check (SampleClient starts as Program.Main does): the
 * overview filled from the sample data, closing and starting again, and the database
 * transformation of files of each older version with its follow-up.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TORDEREL.Factoring.FS.ObleZo.Presentation;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.Interfaces;
using Xunit;

namespace ObleZo.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartShowsOverviewFilledFromSampleData()
		{
			SampleClient client = SampleClient.Started();
			using (MainForm main = client.OpenMainForm())
			{
				Form overview = WindowManager.GetInstance.GetWindow(IHForms.Overview);
				Assert.Equal("Musterfirma Maschinenbau GmbH", Ui.Find<TextBox>(overview, "textBoxName").Text);
				Assert.Equal("Industriestraße 12", Ui.Find<TextBox>(overview, "textBoxStrasse").Text);
				Assert.Equal("70173 Stuttgart", Ui.Find<TextBox>(overview, "textBoxPLZOrt").Text);
				// The debtors' AF number 4711 became the client's contract number.
				Assert.Equal("4711;", Ui.Find<TextBox>(overview, "textBoxFNr").Text);
				Assert.NotNull(WindowManager.GetInstance.GetWindow(IHForms.DispoInfo));
			}
			// A new client with a factor gets its import and export folders in its factoring folder.
			Assert.Equal(Path.Combine(client.FactoringFolder, @"Import\"), client.Mandant.ImportPfad);
			Assert.True(Directory.Exists(client.Mandant.ExportPfad));
		}

		[Fact]
		public void SecondStartFindsClientWithLastCallStoredOnClose()
		{
			SampleClient client = SampleClient.Started(Factors.ObleZoFullservice);
			MainForm main = client.OpenMainForm();
			main.Show();
			main.Close();
			DateTime stored = client.Mandant.LetzterAufruf;
			Assert.True(DateTime.Now - stored < TimeSpan.FromMinutes(1));
			Assert.True(File.Exists(Path.Combine(client.FactoringFolder, "specificconfiguration.xml")));

			// Started again without a factor: the stored client is found, no first-run dialog.
			IMandantInhouse again = client.Start((Factors)0);
			Assert.Equal(stored, again.LetzterAufruf);
			Assert.Equal(Factors.ObleZoFullservice, again.FactorID);
			Assert.Equal(0, client.SplashHidden);
		}

		[Fact]
		public void Code4FillsStoredDebtorsFromAccounting()
		{
			SampleClient client = SampleClient.Started();
			client.Settings.DBService.Procedures.InsertDebitor(new Debitor { KontonummerRewe = 10001, Name = "Albrecht" });
			client.Settings.DBService.Procedures.InsertDebitor(new Debitor { KontonummerRewe = 99999, Name = "Unbekannt" });
			MakeOlder(client, DbVersion.V1Point6);

			client.Start();
			var debitoren = client.Settings.DBService.Procedures.RefreshDebitoren();
			Assert.Equal("Hauptstraße 1", debitoren[10001].Strasse);
			Assert.Equal("80331", debitoren[10001].Plz);
			Assert.Equal(50000m, debitoren[10001].KrwLimit);
			Assert.Null(debitoren[99999].Strasse);
			Assert.Equal(DbVersion.V1Point9, client.Settings.DBService.Version);
		}

		[Fact]
		public void Code5GivesStoredOpenItemsTheirAccountingKeys()
		{
			SampleClient client = SampleClient.Started();
			var procedures = client.Settings.DBService.Procedures;
			procedures.InsertOpenItem(new OffenerPosten { FactoringId = "a", OpBewegungID = 1, BuchungsjahrBeginn = 20240101, SollHaben = SollHabenKennzeichen.Soll });
			procedures.InsertOpenItem(new OffenerPosten { FactoringId = "b", OpBewegungID = 8, BuchungsjahrBeginn = 20240101, SollHaben = SollHabenKennzeichen.Soll, Status = OposStatus.Ausgebucht });
			procedures.InsertOpenItem(new OffenerPosten { FactoringId = "c", OpBewegungID = 12, BuchungsjahrBeginn = 20230101, SollHaben = SollHabenKennzeichen.Soll, Status = OposStatus.VomKundenAusgeblendet });
			procedures.InsertOpenItem(new OffenerPosten { FactoringId = "d", OpBewegungID = 99, BuchungsjahrBeginn = 20240101, SollHaben = SollHabenKennzeichen.Haben });
			// A second client with item "a" of its own, keyed in its own accounting data.
			string zweiter = Path.Combine(client.Root, "Mandant10002");
			Directory.CreateDirectory(zweiter);
			File.WriteAllText(Path.Combine(zweiter, "opos.xml"), File.ReadAllText(Path.Combine(client.Datenpfad, "opos.xml")).Replace("6f1c2a10-0001-", "6f1c2a10-0002-"));
			DataSet ds = Load(client);
			foreach (DataRow row in new[] { ds.Tables["Mandant"].Rows[0], ds.Tables["Opos"].Select("FactoringId = 'a'")[0] })
			{
				DataRow kopie = row.Table.NewRow();
				kopie.ItemArray = row.ItemArray;
				kopie["MandantenNummer"] = 10002;
				if (row.Table.Columns.Contains("Datenpfad"))
					kopie["Datenpfad"] = zweiter;
				row.Table.Rows.Add(kopie);
			}
			ds.WriteXml(client.DatabaseFile, XmlWriteMode.WriteSchema);
			MakeOlder(client, DbVersion.V1Point7);

			client.Start();
			var opos = client.Settings.DBService.Data.DBOpenItems;
			Assert.Equal("6f1c2a10-0001-4a6e-9b1e-000000000001", opos["a"].BuchungsGuid);
			Assert.Equal(opos["a"].BuchungsGuid, opos["a"].OposExportId);
			// Only a settled (ausgebucht) item takes the settlement number.
			Assert.Equal(17m, opos["b"].AusgleichsZuordnung);
			Assert.Equal(0m, opos["a"].AusgleichsZuordnung);
			// An item of the previous year is found in the second pass; a hidden one gets no export id.
			Assert.Equal("6f1c2a10-0001-4a6e-9b1e-00000000000a", opos["c"].BuchungsGuid);
			Assert.Equal(string.Empty, opos["c"].OposExportId);
			// An item the accounting system does not know gets a new key.
			Assert.True(Guid.TryParse(opos["d"].BuchungsGuid, out _));
			Assert.Equal(opos["d"].BuchungsGuid, opos["d"].OposExportId);
			Assert.Equal("6f1c2a10-0002-4a6e-9b1e-000000000001", client.Settings.DBService.Datenbank.Tables["Opos"].Select("MandantenNummer = 10002")[0]["BuchungsGuid"]);
		}

		[Fact]
		public void Code10ReloadsClientWithItsNumberRanges()
		{
			SampleClient client = SampleClient.Started();
			MakeOlder(client, DbVersion.V1Point8);

			IMandantInhouse mandant = client.Start();
			Assert.Equal("111111", mandant.Nummernkreise);
			DataSet ds = Load(client);
			Assert.Equal("111111", ds.Tables["Mandant"].Rows[0]["Nummernkreise"]);
			Assert.Equal((int)DbVersion.V1Point9, ds.Tables["Info"].Rows[0]["Version"]);
		}

		[Fact]
		public void CurrentFileNeedsNoTransformationAndNewerFileGivesNoClient()
		{
			SampleClient client = SampleClient.Started();
			string before = File.ReadAllText(client.DatabaseFile);
			client.Start();
			Assert.Equal(before, File.ReadAllText(client.DatabaseFile));

			DataSet ds = Load(client);
			ds.Tables["Info"].Rows[0]["Version"] = 20;
			ds.WriteXml(client.DatabaseFile, XmlWriteMode.WriteSchema);
			using (var ui = new DialogDriver())
			{
				Assert.Null(client.Start());
				Assert.Single(ui.Messages);
				// A later read gives no client on the untransformed file either.
				Assert.Null(client.Settings.Mandant);
			}
			Assert.Equal(20, Load(client).Tables["Info"].Rows[0]["Version"]);
		}

		/// <summary>
		/// Turns the client's database file into one of an older version: drops the columns later
		/// versions added (a 1.6 file has no Info table).
		/// </summary>
		private static void MakeOlder(SampleClient client, DbVersion version)
		{
			DataSet ds = Load(client);
			ds.Tables["Mandant"].Columns.Remove("Nummernkreise");
			if (version < DbVersion.V1Point8)
			{
				foreach (string c in new[] { "BuchungsGuid", "AusgleichsZuordnung", "OposExportId" })
				{
					ds.Tables["Opos"].Columns.Remove(c);
				}
			}
			if (version < DbVersion.V1Point7)
			{
				foreach (string c in new[] { "Strasse", "Plz", "Ort", "KrwLimit" })
				{
					ds.Tables["Debitor"].Columns.Remove(c);
				}
				ds.Tables.Remove("Info");
			}
			else
			{
				ds.Tables["Info"].Rows[0]["Version"] = (int)version;
			}
			ds.WriteXml(client.DatabaseFile, XmlWriteMode.WriteSchema);
		}

		private static DataSet Load(SampleClient client)
		{
			DataSet ds = new DataSet();
			ds.ReadXml(client.DatabaseFile, XmlReadMode.ReadSchema);
			return ds;
		}
	}
}
