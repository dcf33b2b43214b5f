/*
 * Tests of the open-item page (gathered list with its sum, search), the filter flags of
 * OposManagerService, the saldiert rule, exclusion and release, and the open-item export with its
 * file, zip, transaction and database entries, and the simulation export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Presentation;
using TORDEREL.Factoring.FS.ObleZo.Business;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.Presentation.Common;
using Xunit;

namespace ObleZo.Tests
{
	/// <summary>
	/// The tests share the static client below; every test calls Start first, which replaces it, so
	/// helpers such as OpenWizard and Protocol read whichever client the current test started.
	/// </summary>
	public class OposTests
	{
		/// <summary>
		/// Set by Start and read by OpenWizard and the tests themselves; it is null until Start has
		/// run.
		/// </summary>
		private static SampleClient client;

		/// <summary>
		/// The sample client started as Inhouse client, its open items read again as the main
		/// window does before a wizard.
		/// </summary>
		private static SettingsService Start()
		{
			client = SampleClient.Started(Factors.ObleZoInhouse);
			// The lists are emptied before the refresh so it builds them anew; the export test
			// repeats this pair after its first run.
			client.Settings.ClearOposLists();
			client.Settings.OposManagerService.RefreshList(OposSynchronisation.DisoToSuedOPOS);
			return client.Settings;
		}

		/// <summary>The first page of the open-item wizard, opened as the main window opens it.</summary>
		private static WzdFormAllOposExport OpenWizard(WizardAction action)
		{
			// The returned main window is not used here; the page is fetched from the wizard by
			// index instead.
			client.ShowWizard(action);
			// Index 0 is the item list page; Protocol reads index 2, the page reached after two
			// NavigateForward calls.
			return Ui.Page<WzdFormAllOposExport>(0);
		}

		private static DataGridView Grid(WzdFormAllOposExport page)
		{
			return Ui.Find<DataGridView>(page, "dGV_OposOverview");
		}

		private static IEnumerable<string> BelegNummern(WzdFormAllOposExport page)
		{
			// Reads the grid's bound table rather than its displayed rows, so rows hidden by the
			// view still count; each ColumnBelegNr value is cast to string.
			return Ui.Table(Grid(page)).Rows.Cast<DataRow>().Select(row => (string)row["ColumnBelegNr"]);
		}

		private static string Protocol()
		{
			// Only meaningful once the wizard has moved on to its protocol page, as the export
			// test does before calling it.
			return Ui.Find<TextBox>(Ui.Page<Control>(2), "textBoxProtocol").Text;
		}

		private static IOPOS Beleg(SortedList<string, IOPOS> opos, string rechnungsNummer)
		{
			// Single throws if no item or more than one item carries the invoice number, so a
			// duplicate makes the test fail here.
			return opos.Values.Single(elem => elem.RechnungsNummer == rechnungsNummer);
		}

		[Fact]
		public void OpenItemPageShowsTheItemsGatheredPerInvoiceWithTheirSum()
		{
			Start();
			WzdFormAllOposExport page = OpenWizard(WizardAction.OffposExport);
			// The start value of -1 stays if ChangeVisibility never fires, so the sum assertion
			// below also shows that the event was raised.
			decimal summe = -1;
			page.ChangeVisibility += (option, list, s) => summe = s;
			page.RefreshView();

			DataTable rows = Ui.Table(Grid(page));
			// Six entries are expected after gathering; the list is sorted first because the
			// grid's own order is not asserted.
			Assert.Equal(new[] { "GS-2024-001", "RE-2024-001", "RE-2024-002", "RE-2024-004", "SP-2024-001", "TR-2024-001" },
				BelegNummern(page).OrderBy(nr => nr));
			// The movements of the partly paid invoice appear as one row with the remaining 3950.
			DataRow teilbezahlt = rows.Select("ColumnBelegNr = 'RE-2024-002'")[0];
			Assert.Equal(3950m, (decimal)teilbezahlt["ColumnBetragBasisWaehrung"]);
			Assert.Equal("4711", teilbezahlt["ColumnAfNr"]);
			// The expected sum adds the six rows, with one entered negative: 11900 + 3950 - 595 +
			// 8000 + 3570 + 45 = 26870.
			Assert.Equal(11900m + 3950m - 595m + 8000m + 3570m + 45m, summe);
		}

		[Fact]
		public void ADocumentInTheFolderTheOverviewOpensIsFoundByTheOpenItemPage()
		{
			SettingsService settings = Start();
			// With AutoIndexFile set, the open-item page is expected to match files in the
			// documents folder to invoices by name.
			settings.Mandant.AutoIndexFile = true;
			MainForm main = client.OpenMainForm();
			main.Show();
			// The overview's "Aktuelle Belege" opens its folder with explorer: a stand-in on the
			// PATH notes the folder.
			string bin = Path.Combine(client.Root, "bin"), ordner = Path.Combine(bin, "ordner");
			Directory.CreateDirectory(bin);
			// The script writes its first argument to a temporary file and then moves it to the
			// target name, so the file appears only once it is complete.
			File.WriteAllText(Path.Combine(bin, "explorer"), "#!/bin/sh\nprintf '%s' \"$1\" > \"$0.tmp\"; mv \"$0.tmp\" " + ordner + "\n");
			// The script has to be executable before it is found on PATH; chmod, /bin/sh and the
			// ':' separator tie this test to Unix.
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "explorer")).WaitForExit();
			// The bin folder is put first on PATH so that this script is found ahead of any other
			// explorer.
			Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
			Ui.Find<Button>(WindowManager.GetInstance.GetWindow(IHForms.Overview), "buttonAktuelleBelege").PerformClick();
			// The button starts a separate process, so the test polls for up to 5000 ms for the
			// folder file to appear.
			Assert.True(System.Threading.SpinWait.SpinUntil(() => File.Exists(ordner), 5000));
			// The folder path the script recorded receives a file named after the invoice.
			File.WriteAllText(Path.Combine(File.ReadAllText(ordner), "RE-2024-001.pdf"), "%PDF");

			using (var ui = new DialogDriver { YesNo = DialogResult.No })
			{
				// The wizard asks about files still in the folder; DialogDriver answers No, and
				// exactly one such message is expected.
				WindowManager.GetInstance.ShowWizard(WizardAction.OffposExport, main);
				Assert.StartsWith("In dem Ordner 'aktuelle Belege' befinden sich noch Dateien", Assert.Single(ui.Messages));
			}
			WzdFormAllOposExport page = Ui.Page<WzdFormAllOposExport>(0);
			DataRow row = Ui.Table(Grid(page)).Select("ColumnBelegNr = 'RE-2024-001'")[0];
			Assert.Equal("RE-2024-001.pdf", row["ColumnBelegImage"]);
			// Assert.Same requires the row to hold the very image object the page keeps in
			// imageVorhanden, not an equal copy.
			Assert.Same(Ui.Field<object>(page, "imageVorhanden"), row["ColumnBelegInfo"]);
		}

		[Fact]
		public void ADoubleClickedDocumentIsCopiedIntoAktuelleBelegeBeforeItsNameIsStored()
		{
			Start();
			WzdFormAllOposExport page = OpenWizard(WizardAction.OffposExport);
			// The path is built by plain concatenation, so ExportPfad has to end with a separator
			// for this to match the folder the page uses.
			string scans = Path.Combine(client.Root, "scans"), belege = client.Mandant.ExportPfad + "AktuelleBelege";
			Directory.CreateDirectory(scans);
			File.WriteAllText(Path.Combine(scans, "scan.pdf"), "%PDF");
			File.WriteAllText(Path.Combine(scans, "notiz.txt"), "Notiz");
			// Re-queries the table on each call, so it sees changes made after earlier double
			// clicks.
			DataRow Row(string belegNr) => Ui.Table(Grid(page)).Select("ColumnBelegNr = '" + belegNr + "'")[0];
			void DoubleClick(string belegNr)
			{
				// Finds the displayed row index by invoice number, because the event arguments
				// need a row and column index rather than a key.
				int zeile = Grid(page).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColumnBelegNr"].Value == belegNr).Index;
				// OnCellDoubleClick is called directly on the image column, so the page's handler
				// runs without mouse input.
				Ui.Call(Grid(page), "OnCellDoubleClick", new DataGridViewCellEventArgs(Grid(page).Columns["ColumnBelegImage"].Index, zeile));
			}

			// The dialog lists the pdf; a file of another type is not taken.
			using (var ui = new DialogDriver().Input(scans, "notiz.txt"))
			{
				// The file dialog is driven with the scans folder and then notiz.txt; the pdf must
				// be listed, while the text file is refused.
				DoubleClick("RE-2024-001");
				Assert.Contains("scan.pdf", ui.Listed);
			}
			// The refused pick leaves the name as an empty string, not null.
			Assert.Equal(string.Empty, Row("RE-2024-001")["ColumnBelegImage"]);
			// The folder does not exist yet: the copy creates it.
			using (new DialogDriver().Input(Path.Combine(scans, "scan.pdf")))
			{
				DoubleClick("RE-2024-001");
			}
			// The copy is stored under the invoice number with the picked file's extension.
			Assert.Equal("RE-2024-001.pdf", Row("RE-2024-001")["ColumnBelegImage"]);
			Assert.True(File.Exists(Path.Combine(belege, "RE-2024-001.pdf")));
			// A copy that fails (the file is locked) is reported and stores no name.
			using (new FileStream(Path.Combine(belege, "RE-2024-002.pdf"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
			using (var ui = new DialogDriver().Input(Path.Combine(scans, "scan.pdf")))
			{
				DoubleClick("RE-2024-002");
				// Exactly one message is expected, and it reports the failed copy.
				Assert.StartsWith("Der Beleg '", Assert.Single(ui.Messages));
			}
			Assert.Equal(string.Empty, Row("RE-2024-002")["ColumnBelegImage"]);
		}

		[Fact]
		public void AFileNameLongerThanTheFieldIsRefusedAndNotExported()
		{
			SettingsService settings = Start();
			WzdFormAllOposExport page = OpenWizard(WizardAction.OffposExport);
			Ui.Select(Grid(page), "ColumnBelegNr", "RE-2024-001");
			// 31 characters plus ".pdf" make a name of 35 characters, over the limit of 30 that
			// the message names.
			using (var ui = new DialogDriver().Input(new string('x', 31) + ".pdf"))
			{
				Ui.Menu(Grid(page), page, "belegdateinameEingebenToolStripMenuItem");
				Assert.StartsWith("Der Dateiname darf eine Länge von 30 Zeichen", Assert.Single(ui.Messages));
			}
			Assert.Equal(string.Empty, Ui.Table(Grid(page)).Select("ColumnBelegNr = 'RE-2024-001'")[0]["ColumnBelegImage"]);
			using (new DialogDriver())
			{
				// Going forward builds the export list; the DialogDriver answers any question the
				// page asks on the way.
				WindowManager.GetInstance.WizardController.NavigateForward();
			}
			Assert.True(string.IsNullOrEmpty(settings.OposExportService.ToExportOpenItems.Single(o => o.RechnungsNummer == "RE-2024-001").BelegdateiName));
		}

		[Fact]
		public void DraggingAFileOverTheEmptyExcludedViewAllowsNoDrop()
		{
			Start();
			WzdFormAllOposExport page = OpenWizard(WizardAction.OffposExport);
			// RefreshAll(1) switches to the excluded view, RefreshAll(0) back to the main view;
			// nothing is excluded yet, so it is empty.
			page.RefreshAll(1);
			Assert.Empty(BelegNummern(page));
			// Point (20, 40) lies inside the grid and is turned into screen coordinates, as
			// DragEventArgs expects.
			Point mitte = Grid(page).PointToScreen(new Point(20, 40));
			var drag = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "/tmp/scan.pdf" }), 0, mitte.X, mitte.Y, DragDropEffects.Copy, DragDropEffects.Copy);
			Ui.Call(page, "OnDragOver", drag);
			// The page has to reset the offered Copy effect to None over the empty view.
			Assert.Equal(DragDropEffects.None, drag.Effect);
		}

		[Fact]
		public void SearchSelectsTheMatchingRows()
		{
			Start();
			WzdFormAllOposExport page = OpenWizard(WizardAction.OffposExport);
			using (new DialogDriver().On<SelectOpos>(dialog =>
			{
				// The search text goes into the dialog's first text box, and OK confirms it.
				dialog.Controls.OfType<TextBox>().First().Text = "RE-2024-002";
				dialog.DialogResult = DialogResult.OK;
			}))
			{
				page.Search();
			}
			Assert.Equal(new[] { "RE-2024-002" }, Grid(page).SelectedRows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["ColumnBelegNr"].Value));
		}

		[Fact]
		public void FilterFlagsChooseTheItems()
		{
			SettingsService settings = Start();
			OposManagerService manager = settings.OposManagerService;
			// The takeover date of 2024-01-01 is what makes the InvoiceDate filter drop
			// RE-2023-117, dated before it.
			settings.Mandant.OPOSUebernahmeDatum = new DateTime(2024, 1, 1);

			Assert.Equal(13, manager.GetOpenItems(OposFilterOpportunities.None).Count);
			// 13 raw items minus 12 not rejected leaves one rejected item, which the next line
			// names.
			Assert.Equal(12, manager.GetOpenItems(OposFilterOpportunities.NotFactoringRejected).Count);
			Assert.Equal(new[] { "RE-2024-006" }, manager.GetOpenItems(OposFilterOpportunities.FactoringRejected).Values.Select(elem => elem.RechnungsNummer));
			Assert.DoesNotContain(manager.GetOpenItems(OposFilterOpportunities.InvoiceDate).Values, elem => elem.RechnungsNummer == "RE-2023-117");
			// Only items of debtors that have already been exported remain, 9 of the 13.
			Assert.Equal(9, manager.GetOpenItems(OposFilterOpportunities.ExportedDebitors).Count);

			IOPOS exportiert = Beleg(manager.GetOpenItems(OposFilterOpportunities.None), "RE-2024-001");
			// Giving it an export id of the form BuchungsGuid + "#1" marks it as exported; the
			// export file writes the id in the same form.
			exportiert.OposExportId = exportiert.BuchungsGuid + "#1";
			IOPOS ausgeblendet = Beleg(manager.GetOpenItems(OposFilterOpportunities.None), "RE-2024-003");
			ausgeblendet.Status = OposStatus.VomKundenAusgeblendet;
			// The same instances are compared, so the filters hand back the stored objects, not
			// copies.
			Assert.DoesNotContain(exportiert, manager.GetOpenItems(OposFilterOpportunities.NewOPs).Values);
			Assert.Contains(exportiert, manager.GetOpenItems(OposFilterOpportunities.ExportedOPs).Values);
			Assert.DoesNotContain(ausgeblendet, manager.GetOpenItems(OposFilterOpportunities.ExportedOPs).Values);
		}

		[Fact]
		public void GatheringJoinsTheMovementsOfAnInvoiceAndTheSaldiertRuleDropsBalancedOnes()
		{
			SettingsService settings = Start();
			SortedList<string, IOPOS> ungerafft = settings.OposManagerService.GetOpenItems(OposFilterOpportunities.None);
			SortedList<string, IOPOS> gerafft = settings.OposManagerService.GetOpenItems(OposFilterOpportunities.Gerafft);

			// Gathering turns 13 movements into 11 items, two fewer because movements of the same
			// invoice are joined.
			Assert.Equal(11, gerafft.Count);
			IOPOS teilbezahlt = Beleg(gerafft, "RE-2024-002");
			Assert.True(teilbezahlt.Gerafft);
			Assert.Equal(3950m, teilbezahlt.Basisbetrag);
			Assert.Equal(SollHabenKennzeichen.Soll, teilbezahlt.SollHaben);
			IOPOS gutschrift = Beleg(gerafft, "GS-2024-001");
			// An invoice with a single movement is not copied by gathering: it is the same object
			// as in the raw list.
			Assert.Same(Beleg(ungerafft, "GS-2024-001"), gutschrift);

			// The saldiert filter needs the raw list to find balanced invoices; it removes one of
			// the 11 gathered items, RE-2024-005.
			SortedList<string, IOPOS> offen = new OposFilterSaldiertObleZo(ungerafft).DoFilterJob(gerafft);
			Assert.Equal(10, offen.Count);
			Assert.DoesNotContain(offen.Values, elem => elem.RechnungsNummer == "RE-2024-005");
			Assert.Contains(gutschrift, offen.Values);
		}

		[Fact]
		public void ExcludedItemMovesToTheExcludedViewAndReleaseBringsItBack()
		{
			SettingsService settings = Start();
			WzdFormAllOposExport page = OpenWizard(WizardAction.OffposExport);
			decimal summe = -1;
			page.ChangeVisibility += (option, list, s) => summe = s;
			Ui.Select(Grid(page), "ColumnBelegNr", "RE-2024-001");
			using (var ui = new DialogDriver())
			{
				Ui.Menu(Grid(page), page, "oPOSVomFactoringAusschließenToolStripMenuItem");
				// Excluding shows exactly one message.
				Assert.Single(ui.Messages);
			}
			Assert.DoesNotContain("RE-2024-001", BelegNummern(page));
			page.RefreshAll(1);
			Assert.Equal(new[] { "RE-2024-001" }, BelegNummern(page));
			// The excluded view's sum is the single excluded item's 11900.
			Assert.Equal(11900m, summe);

			Ui.Select(Grid(page), "ColumnBelegNr", "RE-2024-001");
			using (var ui = new DialogDriver())
			{
				Ui.Menu(Grid(page), page, "oPOSFürFactoringFreigebenToolStripMenuItem");
				Assert.Single(ui.Messages);
			}
			Assert.Empty(BelegNummern(page));
			// Releasing the Soll item takes its amount off the excluded view's sum.
			Assert.Equal(0m, summe);
			page.RefreshAll(0);
			Assert.Contains("RE-2024-001", BelegNummern(page));
			Assert.Empty(settings.RejectedOpenItemsList);
		}

		[Fact]
		public void OposExportWritesFileZipTransactionAndDatabaseAndTheSimulationListsEverything()
		{
			SettingsService settings = Start();
			settings.Mandant.AutoIndexFile = true;
			settings.Mandant.CreateBackup = true;
			// With ShowMessageExport off, the export finishes without showing its message.
			SettingsManager.Settings.ShowMessageExport = false;
			// A simulation earlier in the run leaves its files in the temp folder (emptied first of
			// what earlier runs left); the export's archive is still named after the export's start.
			foreach (string alt in Directory.GetFiles(DynaZipFilePathInfoService.Instanz.GetOposExportDateienUserTempDir))
				File.Delete(alt);
			OpenWizard(WizardAction.OffposKomplettExport);
			using (new DialogDriver())
			{
				WindowManager.GetInstance.WizardController.NavigateForward();
				WindowManager.GetInstance.WizardController.NavigateForward();
			}
			// This first run of the complete export serves as the earlier simulation; its files
			// stay in the emptied temp folder.
			WindowManager.GetInstance.NavigateWizardToFinish(true);
			// Waiting one second ensures the timestamp taken next falls after the simulation, so
			// the real export's archive name cannot sort before it.
			Thread.Sleep(1000);
			string beginn = "OPExport_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
			settings.ClearOposLists();
			settings.OposManagerService.RefreshList(OposSynchronisation.DisoToSuedOPOS);
			// The sales item is excluded with the status VomKundenAusgeblendet against the active
			// debtors; later checks find it absent from the file and kept in the database.
			IOPOS ausgeschlossen = Beleg(settings.GeraffteOposToExport, "SP-2024-001");
			settings.OposManagerService.ExcludeOpos(new List<IOPOS> { ausgeschlossen },
				settings.DebManagerService.GetDebitors(DebitorFilterOpportunities.Aktive), OposStatus.VomKundenAusgeblendet);

			WzdFormAllOposExport page = OpenWizard(WizardAction.OffposExport);
			string key = (string)Ui.Table(Grid(page)).Select("ColumnBelegNr = 'RE-2024-001'")[0]["ColumnOpKey"];
			// The file name is set through the row's ColumnOpKey, and the export writes it into
			// RE-2024-001's line.
			page.SetBelegdateiName(key, "Scan-RE1.pdf");
			WindowManager.GetInstance.WizardController.NavigateForward();
			// Two forward steps, with no DialogDriver here, run the export itself.
			WindowManager.GetInstance.WizardController.NavigateForward();

			ITransaktion transaktion = settings.TransactionManagerService.GetLastOPExportTransaktion(true);
			string archiv = Assert.Single(Directory.GetFiles(settings.Mandant.ExportPfad, "OPExport_*.zip"));
			// The transaction lists the archive, the export file and the protocol, in that order.
			Assert.Equal(new[] { Path.GetFileName(archiv), WorkFlowOpExport.ExportDateiName, WorkFlowOpExport.ProtokollDateiName },
				transaktion.Dateien.Select(d => d.Dateiname));
			// The archive names use fixed-width digits, so an ordinal comparison orders them by
			// time.
			Assert.True(string.CompareOrdinal(Path.GetFileName(archiv), beginn) >= 0, archiv);
			// CreateBackup, set above, leaves a .bak copy of the database.
			Assert.True(File.Exists(client.DatabaseFile + ".bak"));
			// The overview, open since before the export, opens its folder (no "no export" message).
			using (var ui = new DialogDriver())
			{
				Ui.Find<Button>(WindowManager.GetInstance.GetWindow(IHForms.Overview), "buttonR7Export").PerformClick();
				Assert.Empty(ui.Messages);
			}
			DynaZip.GetInstance("Muster-2024").Unzip(archiv, Path.Combine(client.Root, "entpackt"));
			string[] zeilen = File.ReadAllLines(Path.Combine(client.Root, "entpackt", WorkFlowOpExport.ExportDateiName));
			Assert.Equal(WorkFlowOpExport.Kopfzeile, zeilen[0]);
			// The header plus five records, matching "Anzahl: 5" in the protocol.
			Assert.Equal(6, zeilen.Length);
			IOPOS re1 = Beleg(settings.OposManagerService.GetOpenItems(OposFilterOpportunities.None), "RE-2024-001");
			Assert.Contains(zeilen, z => z == "4711;10001;Rechnung;RE-2024-001;20240201;EUR;11900,00;0,00;S;19;30;2,00;10;0,00;0;10001;DE123456789;Scan-RE1.pdf;"
				+ re1.BuchungsGuid + "#1");
			Assert.Contains(zeilen, z => z.StartsWith("4711;10001;Rechnung;RE-2024-002;20240215;EUR;3950,00;"));
			Assert.DoesNotContain(zeilen, z => z.Contains("SP-2024-001") || z.Contains("RE-2024-005"));

			SortedList<string, IOPOS> db = settings.DBService.Data.DBOpenItems;
			Assert.Equal(OposStatus.Exportiert, db[re1.FactoringId].Status);
			Assert.Equal("Scan-RE1.pdf", db[re1.FactoringId].BelegdateiName);
			// The exclusion is stored in the database beside the exported items.
			Assert.Equal(OposStatus.VomKundenAusgeblendet, db[ausgeschlossen.FactoringId].Status);
			string protokoll = Protocol();
			Assert.StartsWith("OPOS-Exportprotokoll", protokoll);
			Assert.Contains("10001;RE-2024-001;01.02.2024;", protokoll);
			Assert.Contains("Anzahl: 5;", protokoll);

			// A new start finds nothing new to export, the exclusion kept; the simulation lists the
			// complete holdings again and records no transaction.
			client.Start(Factors.ObleZoInhouse);
			// The earlier settings belong to the previous start, so the new ones are taken from
			// the client again.
			settings = client.Settings;
			settings.OposManagerService.RefreshList(OposSynchronisation.DisoToSuedOPOS);
			// Everything was exported, so the refresh finds no new items.
			Assert.Empty(settings.GeraffteOposToExport);
			Assert.Contains(ausgeschlossen.FactoringId, settings.RejectedOpenItemsList.Keys);

			page = OpenWizard(WizardAction.OffposKomplettExport);
			Assert.Contains(Ui.Table(Grid(page)).Rows.Cast<DataRow>(), row => (string)row["ColumnBelegNr"] == "RE-2024-001");
			using (var ui = new DialogDriver())
			{
				WindowManager.GetInstance.WizardController.NavigateForward();
				WindowManager.GetInstance.WizardController.NavigateForward();
				// Invoices without a document file: the page asks and Yes goes on; the summary says a
				// simulation records no transaction.
				Assert.Collection(ui.Messages,
					m => Assert.StartsWith("Die Beleginformationen sind unvollständig.", m),
					m => Assert.StartsWith("Es wurde keine Transaktion erzeugt.", m));
			}
			Assert.Contains(";RE-2024-001;", Protocol());
			string simulation = File.ReadAllText(Path.Combine(DynaZipFilePathInfoService.Instanz.GetOposExportDateienUserTempDir, WorkFlowOpExport.ExportDateiName));
			Assert.Contains(";RE-2024-001;", simulation);
			// The date of the last export transaction is unchanged to the second, so the
			// simulation recorded none.
			Assert.Equal(transaktion.TransaktionsDatum.ToString("s"), settings.TransactionManagerService.GetLastOPExportTransaktion(true).TransaktionsDatum.ToString("s"));
		}
	}
}
