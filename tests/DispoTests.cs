/*
 * Tests of the factor's return files: the "Rückdateien synchronisieren" wizard, the
 * "Dispoinformationen" window, reading a D2 dispo file, the merge of the new limit answers, the
 * sync into the debtors (only its own files, only the answers its page lists) and a malformed
 * file. The sample client carries D2M4711.CSV in its import folder (debtors 10001 and 20001 known,
 * 30005 unknown).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Business;
using TORDEREL.Factoring.FS.ObleZo.Presentation;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;
using Xunit;

namespace ObleZo.Tests
{
	/// <summary>
	/// The tests edit the import folder and the debtors' limits of a started sample client, then
	/// run the sync wizard, the dispo window or the workflow directly.
	/// </summary>
	public class DispoTests
	{
		/// <summary>
		/// The D2 file of contract 4711. The files of 4712 and 4713 below follow the same name
		/// pattern.
		/// </summary>
		private const string D2Datei = "D2M4711.CSV";

		private static IDebitor Debitor(SampleClient client, int konto)
		{
			return client.Settings.DebManagerService.GetDebitors(DebitorFilterOpportunities.AlleDebitoren)[konto];
		}

		/// <summary>
		/// Builds one semicolon-separated D2 line. For example, Zeile("20001", "15000", "2") gives
		/// 4711;0;20001;Name 20001;0;0;0;0;0;15000;2;20240301 followed by fifteen more zero fields,
		/// 27 in all.
		/// </summary>
		private static string Zeile(string kunde, string limit, string kennzeichen, int felder = 27, string vertrag = "4711")
		{
			// Every field not set below stays "0". The felder argument sets the count, and 26
			// gives the line that the tests refuse.
			string[] f = Enumerable.Repeat("0", felder).ToArray();
			f[0] = vertrag;
			f[2] = kunde;
			f[3] = "Name " + kunde;
			f[9] = limit;
			f[10] = kennzeichen;
			f[11] = "20240301";
			return string.Join(";", f);
		}

		[Fact]
		public void SyncWizardListsTheNewAnswersStoresThemAndZipsTheFiles()
		{
			SampleClient client = SampleClient.Started();
			string export = client.Mandant.ExportPfad;
			using (MainForm main = client.ShowWizard(WizardAction.Sync))
			{
				WzdFormMain dialog = WzdFormMain.GetWzdFormMain("");
				WzdFormDebitorFileImport page = Assert.IsType<WzdFormDebitorFileImport>(dialog.UIRoot.Controls[0]);
				DataTable rows = (DataTable)Ui.Field<BindingSource>(page, "bindingSourceDebitorImport").DataSource;
				// The unknown debtor 30005 is not listed. The limit answer is shown as an
				// N2-formatted string.
				Assert.Equal(new[] { "10001", "20001" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["ColumnKundenNr"]));
				Assert.Equal(40000m.ToString("N2"), rows.Rows[0]["ColumnLimitantwort"]);
				Assert.Equal("Limit erteilt", rows.Rows[0]["ColumLimitkennzeichen"]);

				((Button)dialog.NavigateNext).PerformClick();

				// Weiter leads to the protocols page, which names the debtor and the file.
				Assert.IsType<WzdFormProtocols>(dialog.UIRoot.Controls[0]);
				string protokoll = Ui.Find<TextBox>(dialog.UIRoot, "textBoxProtocol").Text;
				Assert.StartsWith("Neue Rückmeldungen", protokoll);
				Assert.Contains("Albrecht Werkzeuge KG", protokoll);
				Assert.Contains(D2Datei, protokoll);
				Assert.Equal(40000m, Debitor(client, 10001).Limit.LimitAntwortBetrag);
				Assert.Equal(2m, Debitor(client, 20001).Limit.LimitKennzeichen);
				// The return file is zipped into a single Rueckdateien archive in the export
				// folder, and the temp folder is left empty.
				Assert.Single(Directory.GetFiles(export, "Rueckdateien_*.zip"));
				Assert.Empty(Directory.GetFiles(DynaZipFilePathInfoService.Instanz.GetDebitorImportDateienUserTempDir));
				WindowManager.GetInstance.NavigateWizardToFinish(true);

				// The same file again has no new data: the page says so and stays.
				WindowManager.GetInstance.ShowWizard(WizardAction.Sync, main);
				page = Ui.Page<WzdFormDebitorFileImport>(0);
				Assert.Empty(((DataTable)Ui.Field<BindingSource>(page, "bindingSourceDebitorImport").DataSource).Rows);
				using (var ui = new DialogDriver())
				{
					Assert.False(page.OnForwardClicked());
					Assert.StartsWith("Die ausgewählte Rückdatei beinhaltet keine neuen Daten.", Assert.Single(ui.Messages));
				}
				WindowManager.GetInstance.NavigateWizardToFinish(true);
			}

			// A new start reads the answers from the database.
			client.Start();
			IDebitor debitor = Debitor(client, 10001);
			Assert.Equal(40000m, debitor.Limit.LimitAntwortBetrag);
			Assert.Equal(1m, debitor.Limit.LimitKennzeichen);
			Assert.Equal(LimitStatus.LimitAntwortErhalten, debitor.Limit.StatusLimitStatusID);
		}

		[Fact]
		public void SyncZipsOnlyItsOwnFilesAfterARefusedSync()
		{
			SampleClient client = SampleClient.Started();
			// The 4712 file has only 26 fields, so the Weiter below fails with one message.
			client.Mandant.Obligonummern = new List<string> { "4711", "4712" };
			string falsch = Path.Combine(client.Mandant.ImportPfad, "D2M4712.CSV");
			File.WriteAllLines(falsch, new[] { Zeile("20002", "5000", "4", 26, "4712") });
			using (MainForm main = client.ShowWizard(WizardAction.Sync))
			{
				WzdFormMain dialog = WzdFormMain.GetWzdFormMain("");
				using (var ui = new DialogDriver())
				{
					((Button)dialog.NavigateNext).PerformClick();
					Assert.StartsWith("Beim verarbeiten der Rückdatei", Assert.Single(ui.Messages));
				}
				WindowManager.GetInstance.NavigateWizardToFinish(true);

				// The faulty file removed, the next sync zips D2M4711.CSV alone.
				File.Delete(falsch);
				WindowManager.GetInstance.ShowWizard(WizardAction.Sync, main);
				Assert.True(Ui.Page<WzdFormDebitorFileImport>(0).OnForwardClicked());
				WindowManager.GetInstance.NavigateWizardToFinish(true);
			}
			using (ZipFile zip = new ZipFile(Assert.Single(Directory.GetFiles(client.Mandant.ExportPfad, "Rueckdateien_*.zip"))))
			{
				Assert.Equal(new[] { D2Datei }, zip.Cast<ZipEntry>().Select(e => e.Name));
			}
		}

		[Fact]
		public void SyncStoresOnlyTheAnswersItsPageLists()
		{
			// The sample file is replaced. Its line for 10001 carries contract 0, so the page
			// lists only 20001.
			SampleClient client = SampleClient.Started(Factors.ObleZoFullservice);
			File.WriteAllLines(Path.Combine(client.Mandant.ImportPfad, D2Datei), new[] { Zeile("10001", "40000", "1", vertrag: "0"), Zeile("20001", "15000", "2") });
			using (client.ShowWizard(WizardAction.Sync))
			{
				WzdFormMain dialog = WzdFormMain.GetWzdFormMain("");
				DataTable rows = (DataTable)Ui.Field<BindingSource>(dialog.UIRoot.Controls[0], "bindingSourceDebitorImport").DataSource;
				Assert.Equal("20001", Assert.Single(rows.Rows.Cast<DataRow>())["ColumnKundenNr"]);

				((Button)dialog.NavigateNext).PerformClick();

				// The unlisted answer for 10001 appears neither in the protocol nor on the debtor;
				// the answer for 20001 is stored.
				Assert.DoesNotContain("Albrecht Werkzeuge KG", Ui.Find<TextBox>(dialog.UIRoot, "textBoxProtocol").Text);
				Assert.NotEqual(40000m, Debitor(client, 10001).Limit.LimitAntwortBetrag);
				Assert.Equal(15000m, Debitor(client, 20001).Limit.LimitAntwortBetrag);
				WindowManager.GetInstance.NavigateWizardToFinish(true);
			}
		}

		[Fact]
		public void DispoInfoShowsTheD2FilesOfEveryContractNumberAndAsksForAMissingOne()
		{
			SampleClient client = SampleClient.Started();
			// Three contract numbers: 4711 has the sample file, 4712 gets one here, and 4713 has
			// none.
			client.Mandant.Obligonummern = new List<string> { "4711", "4712", "4713" };
			File.WriteAllLines(Path.Combine(client.Mandant.ImportPfad, "D2M4712.CSV"), new[] { Zeile("20002", "5000", "4", vertrag: "4712") });
			using (MainForm main = client.OpenMainForm())
			{
				main.Show();

				// D2M4713.CSV is missing: the question for another source is answered No, the file skipped.
				using (var ui = new DialogDriver { YesNo = DialogResult.No })
				{
					Ui.Field<ToolStripMenuItem>(main, "toolStripMenuItemImportDispofile").PerformClick();
					Assert.Contains("D2M4713.CSV", Assert.Single(ui.Messages));
				}
				Form form = WindowManager.GetInstance.GetWindow(IHForms.DispoInfo);
				DataGridView grid = Ui.Field<DataGridView>(form, "dataGridViewDispoFile");
				DataTable table = (DataTable)Ui.Field<BindingSource>(form, "bindingSourceDispoInfo").DataSource;
				Assert.Equal(27, table.Columns.Count);
				// The rows of D2M4711.CSV come first, followed by the one row of D2M4712.CSV.
				Assert.Equal(new[] { "10001", "20001", "30005", "20002" }, table.Rows.Cast<DataRow>().Select(r => (string)r[2]));
				Assert.Equal(4, grid.Rows.Count);
				Assert.Equal("Limitkennzeichen", grid.Columns[10].HeaderText);
				Assert.Equal("Saldo in Delkredere", grid.Columns[26].HeaderText);
			}
		}

		[Fact]
		public void MergeTakesOnlyNewAnswersOfKnownDebtors()
		{
			SampleClient client = SampleClient.Started();
			WorkFlowDispoImport workflow = client.Settings.WorkFlowDispoImportService;
			// 10001 already holds the answer the file gives, while 20001 has a request out.
			ILimit bekannt = Debitor(client, 10001).Limit;
			bekannt.LimitAntwortBetrag = 40000m;
			bekannt.LimitKennzeichen = 1m;
			bekannt.StatusLimitStatusID = LimitStatus.LimitAntwortErhalten;
			ILimit beantragt = Debitor(client, 20001).Limit;
			beantragt.LimitAntwortBetrag = 15000m;
			beantragt.LimitKennzeichen = 2m;
			beantragt.StatusLimitStatusID = LimitStatus.LimitAnfrageGestellt;

			// The file is read before the stored info is reset and merged.
			workflow.GetNewFiles(client.Settings.Konfiguration.Datapath);
			workflow.ResetRueckinfo();
			SortedList<int, IRueckInfo> neu = workflow.MergeDispoAndLimitantragInfo();

			// 10001 is answered already, 30005 is no debtor of the client; 20001 answers a request.
			RueckInfo info = Assert.IsType<RueckInfo>(Assert.Single(neu.Values));
			Assert.Same(Debitor(client, 20001), info.Debitor);
			Assert.Equal("4711", info.FactoringNummer);
			Assert.Equal(15000m, info.LimitAntwort);
			Assert.Equal(2, info.LimitKennzeichen);
			Assert.Equal(D2Datei, info.Dateiname);
			// A second call returns the same list object.
			Assert.Same(neu, workflow.MergeDispoAndLimitantragInfo());
		}

		[Fact]
		public void MalformedD2FileIsRefused()
		{
			SampleClient client = SampleClient.Started();
			string datei = Path.Combine(client.Mandant.ImportPfad, D2Datei);
			WorkFlowDispoImport workflow = client.Settings.WorkFlowDispoImportService;

			// 26 fields: readable, but no D2 file.
			File.WriteAllLines(datei, new[] { Zeile("10001", "40000", "1", 26) });
			workflow.GetNewFiles(client.Settings.Konfiguration.Datapath);
			workflow.ResetRueckinfo();
			Assert.False(workflow.CheckDispoFile());
			Assert.Empty(workflow.MergeDispoAndLimitantragInfo());
		}
	}
}
