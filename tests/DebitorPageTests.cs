/*
 * Tests of the first page of "Debitoren exportieren" (WzdFormDebitorExport) as the main window opens
 * it through WindowManager.ShowWizard(WizardAction.DebitorExport): the nine views of its combo box,
 * limits, exclusion and inclusion, AF numbers, search, copy, Aktualisieren, "Weiter", and the validity rules
 * behind it (FeldinhaltFacade). Modal dialogs are answered by DialogDriver.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TORDEREL.Factoring.FS.ObleZo.Presentation;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.Presentation.Common;
using Xunit;
using Resources = TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources;

namespace ObleZo.Tests
{
	/// <summary>
	/// Each test opens page 1 of the debtor export through Open on a sample client. Tests that
	/// check what is stored pass the same client to a second Open, whose new Start reads the data
	/// back in.
	/// </summary>
	public class DebitorPageTests
	{
		/// <summary>The page opened on a started client; Dispose finishes the wizard and closes the main window.</summary>
		private sealed class Page : IDisposable
		{
			/// <summary>
			/// Client, Main and Form are set by Open; Form is the wizard's page at index 0.
			/// </summary>
			public SampleClient Client;
			public MainForm Main;
			public WzdFormDebitorExport Form;
			/// <summary>
			/// Looked up by field name on each access, so it always returns the grid the form holds
			/// at that moment.
			/// </summary>
			public DataGridView Grid => Ui.Field<DataGridView>(Form, "dGV_DebitorOverview");
			/// <summary>
			/// The DataTable behind the grid. The tests edit its rows directly (for example
			/// ColumnExport), and OnForwardClicked then reads those edits.
			/// </summary>
			public DataTable Table => Ui.Table(Grid);

			/// <summary>
			/// Switches the page to a view index from 0 to 8 and returns the account numbers in
			/// table order. ColumnKundenNr holds strings, so the numbers come back as text.
			/// </summary>
			public string[] Show(int view)
			{
				Form.RefreshAll(view);
				return Table.Rows.Cast<DataRow>().Select(r => (string)r["ColumnKundenNr"]).ToArray();
			}

			/// <summary>
			/// Single throws when no row, or more than one row, has this number, so a debtor
			/// missing from the current view fails the test here.
			/// </summary>
			public DataRow Row(int kundenNr)
			{
				return Table.Select("ColumnKundenNr = '" + kundenNr + "'").Single();
			}

			/// <summary>
			/// Marks grid rows by account number. The numbers are turned into strings to match
			/// ColumnKundenNr.
			/// </summary>
			public void Select(params int[] kundenNr)
			{
				Ui.Select(Grid, "ColumnKundenNr", kundenNr.Select(k => k.ToString()).ToArray());
			}

			/// <summary>
			/// Runs the context-menu item of the grid that has this name.
			/// </summary>
			public void Menu(string item)
			{
				Ui.Menu(Grid, Form, item);
			}

			/// <summary>
			/// Reads the debtor from the unfiltered debtor list, indexed by account number. The
			/// tests set Limit values on this object before calling the page.
			/// </summary>
			public IDebitor Debitor(int kundenNr)
			{
				return Client.Settings.DebManagerService.GetDebitors(DebitorFilterOpportunities.AlleDebitoren)[kundenNr];
			}

			/// <summary>
			/// Finishes the wizard first and then disposes the main window that hosts it.
			/// </summary>
			public void Dispose()
			{
				WindowManager.GetInstance.NavigateWizardToFinish(true);
				Main.Dispose();
			}
		}

		/// <summary>Starts the client (a fresh sample copy by default) and opens the debtor export wizard from the main window.</summary>
		private static Page Open(SampleClient client = null, Action<IMandantInhouse> beforeWizard = null)
		{
			// A null client means a fresh sample copy. Passing the client of an earlier Page
			// reopens the same data folder.
			client = client ?? SampleClient.Copy();
			client.Start();
			// Runs after Start but before ShowWizard, so changes to the client (such as contract
			// numbers) are in place when the page is built.
			beforeWizard?.Invoke(client.Mandant);
			// The page's OnLoad reads the open items; without them it would fail inside the window.
			Assert.NotNull(client.Settings.AlloposListGathered);
			Page page = new Page { Client = client, Main = client.ShowWizard(WizardAction.DebitorExport) };
			page.Form = Ui.Page<WzdFormDebitorExport>(0);
			// Every test starts in view 0. DoEvents lets queued window messages run before the
			// test goes on.
			page.Form.RefreshAll(0);
			Application.DoEvents();
			return page;
		}

		/// <summary>
		/// In the fresh sample, view 8 lists only 20002, and views 3, 6 and 7 are empty. The first
		/// grid column is hidden.
		/// </summary>
		[Fact]
		public void TheNineViewsListTheSampleDebtorsTheyShould()
		{
			using (Page page = Open())
			{
				Assert.Equal(new[] { "10001", "10002", "20001" }, page.Show(0));
				Assert.Equal(new[] { "10002" }, page.Show(1));
				Assert.Equal(new[] { "10001", "10002", "20001" }, page.Show(2));
				Assert.Empty(page.Show(3));
				Assert.Equal(new[] { "10001", "20001" }, page.Show(4));
				Assert.Equal(new[] { "10001", "10002", "20001" }, page.Show(5));
				Assert.Empty(page.Show(6));
				Assert.Empty(page.Show(7));
				Assert.Equal(new[] { "20002" }, page.Show(8));
				Assert.False(page.Grid.Columns[0].Visible);
			}
		}

		[Fact]
		public void ALimitRequestIsRoundedSavedAndStillThereAfterANewStart()
		{
			SampleClient client;
			using (Page page = Open())
			{
				client = page.Client;
				// Whole thousands, half to even; zero and negative amounts give 0.
				decimal[] input = { -5m, 0m, 1m, 999m, 1499m, 1500m, 2500m, 3500m, 12499.99m };
				decimal[] expected = { 0m, 0m, 1000m, 1000m, 1000m, 2000m, 2000m, 4000m, 12000m };
				// Runde is called by name on the form; each input is paired with the expected
				// value at the same index.
				Assert.Equal(expected, input.Select(v => (decimal)Ui.Call(page.Form, "Runde", v)));

				page.Select(10002, 20001);
				// The InputBox gets 12500. Runde turns this into 12000 (12.5 thousands, half to
				// even, gives 12), and the value is set on both selected debtors.
				using (new DialogDriver().Input("12500"))
				{
					page.Menu("limitantragFürMarkierteDebitorenEingebenToolStripMenuItem");
				}
				Assert.Equal(12000m, page.Row(10002)["ColumnLimitantrag"]);
				Assert.Equal(12000m, page.Debitor(20001).Limit.LimitAnfrageBetrag);
				// View 7 now lists the two debtors that have a request.
				Assert.Equal(new[] { "10002", "20001" }, page.Show(7));
			}

			// After a new start the request is read back. View 3, empty in the fresh sample, now
			// lists both debtors as well.
			using (Page page = Open(client))
			{
				Assert.Equal(12000m, page.Debitor(10002).Limit.LimitAnfrageBetrag);
				Assert.Equal(new[] { "10002", "20001" }, page.Show(7));
				Assert.Equal(new[] { "10002", "20001" }, page.Show(3));
			}
		}

		[Fact]
		public void ALimitAnswerIsTakenOnlyAfterARequestWasExported()
		{
			SampleClient client;
			using (Page page = Open())
			{
				client = page.Client;
				page.Select(10001);
				// 10001 has no request yet, so the answer is refused with one message. The row and
				// the debtor both keep 0.
				using (var ui = new DialogDriver().Input("30000"))
				{
					page.Menu("limitantwortSetzenToolStripMenuItem");
					Assert.Contains("erst möglich nachdem ein Limitantrag gestellt wurde", Assert.Single(ui.Messages));
				}
				Assert.Equal(0m, page.Row(10001)["ColumnLimitantwort"]);
				Assert.Equal(0m, page.Debitor(10001).Limit.LimitAntwortBetrag);

				// As after a debtor export: the request is out, so the answer is taken and saved.
				page.Debitor(10001).Limit.StatusLimitStatusID = LimitStatus.LimitAnfrageGestellt;
				// With the status set directly on the debtor object, the same input is taken
				// without a message, and view 6 then lists 10001.
				page.Select(10001);
				using (var ui = new DialogDriver().Input("30000"))
				{
					page.Menu("limitantwortSetzenToolStripMenuItem");
					Assert.Empty(ui.Messages);
				}
				Assert.Equal(new[] { "10001" }, page.Show(6));
			}

			using (Page page = Open(client))
			{
				// The reopened client reads the answer of 30000 back.
				Assert.Equal(30000m, page.Debitor(10001).Limit.LimitAntwortBetrag);
			}
		}

		[Fact]
		public void ExcludingAndIncludingMovesADebtorBetweenTheViews()
		{
			SampleClient client;
			using (Page page = Open())
			{
				client = page.Client;
				page.Show(0);
				// Excluding 10002 shows one message and moves the debtor from view 0 into view 8,
				// next to 20002.
				page.Select(10002);
				using (var ui = new DialogDriver())
				{
					page.Menu("toolStripMenuItemDebitorVomFactoringAuschließen");
					Assert.Single(ui.Messages);
				}
				Assert.Equal(new[] { "10001", "20001" }, page.Show(0));
				Assert.Equal(new[] { "10002", "20002" }, page.Show(8));

				// Both excluded debtors are selected and included with one message. View 8 empties
				// and view 0 lists all four.
				page.Select(20002, 10002);
				using (var ui = new DialogDriver())
				{
					page.Menu("toolStripMenuItemZumFactoringFreigeben");
					Assert.Single(ui.Messages);
				}
				Assert.Empty(page.Show(8));
				Assert.Equal(new[] { "10001", "10002", "20001", "20002" }, page.Show(0));
			}

			using (Page page = Open(client))
			{
				// View 8 is still empty after a new start, so the inclusion was stored.
				Assert.Empty(page.Show(8));
			}
		}

		[Fact]
		public void AnAfNumberChosenInTheSelectBoxShowsInItsRowAndGoesToTheAccounting()
		{
			// The menu items are enabled at construction from the client's contract numbers.
			using (Page page = Open(null, m => m.Obligonummern = new List<string> { "4711", "4712" }))
			{
				page.Show(0);
				page.Select(10002);
				// The SelectBox is answered by picking 4712 in its list and closing it with OK.
				using (new DialogDriver().On<SelectBox>(f =>
				{
					Ui.Field<ListBox>(f, "listBoxAFnummern").SelectedItem = "4712";
					f.DialogResult = DialogResult.OK;
				}))
				{
					page.Menu("debitorenObligonummerZuweisenToolStripMenuItem");
				}
				// The row shows 4712, view 4 now also lists 10002, and the debtor file in the data
				// folder carries 4712 in its FactoringNummer element.
				Assert.Equal("4712", page.Row(10002)["ColumAFNr"]);
				Assert.Equal(new[] { "10001", "10002", "20001" }, page.Show(4));
				XElement deb = XDocument.Load(Path.Combine(page.Client.Datenpfad, "debitoren.xml")).Root.Elements()
					.Single(e => (string)e.Element("KontoNummer") == "10002");
				Assert.Equal("4712", (string)deb.Element("FactoringNummer"));

				page.Select(10002);
				// Removing the number takes 10002 out of view 4 again.
				page.Menu("debitorenObligonummerVerwerfenToolStripMenuItem");
				Assert.Equal(new[] { "10001", "20001" }, page.Show(4));
			}
		}

		[Fact]
		public void SearchFindsADebtorByNumberAndByNameAndCopyTakesTheSelectedRows()
		{
			using (Page page = Open())
			{
				// Each tuple gives the search box to fill, the text, and the debtor expected to be
				// selected. The lowercase "colombo" is expected to find 20001.
				foreach (var search in new[] { Tuple.Create("textBoxKundenNr", "10002", 10002), Tuple.Create("textBoxName", "colombo", 20001) })
				{
					using (new DialogDriver().On<SelectDebitors>(f =>
					{
						// Every text box is cleared first, so the value from the earlier search is
						// not still set.
						f.Controls.OfType<TextBox>().ToList().ForEach(t => t.Text = string.Empty);
						Ui.Field<TextBox>(f, search.Item1).Text = search.Item2;
						f.DialogResult = DialogResult.OK;
					}))
					{
						page.Form.Search();
					}
					Assert.Equal(search.Item3.ToString(), page.Grid.SelectedRows.Cast<DataGridViewRow>().Single().Cells["ColumnKundenNr"].Value);
				}

				page.Select(10001, 10002);
				// Only the two selected rows are copied; the unselected 20001 is not in the text.
				string text = page.Form.GetClipboardContent.GetText();
				Assert.Contains("Albrecht Werkzeuge KG", text);
				Assert.Contains("Baumann Stahlbau GmbH", text);
				Assert.DoesNotContain("Colombo", text);
			}
		}

		[Fact]
		public void AMissingRequiredFieldMarksTheRowAndWeiterLeavesItOutWhenConfirmed()
		{
			// The XML is edited before Start so that the page reads it. 10002 loses its street and
			// gets a 45-character name; 10001 gets only the long name.
			SampleClient client = SampleClient.Copy();
			string file = Path.Combine(client.Datenpfad, "debitoren.xml");
			XDocument doc = XDocument.Load(file);
			XElement baumann = doc.Root.Elements().Single(e => (string)e.Element("KontoNummer") == "10002");
			baumann.Element("Strasse").Value = string.Empty;
			baumann.Element("Name").Value = new string('N', 45);
			doc.Root.Elements().Single(e => (string)e.Element("KontoNummer") == "10001").Element("Name").Value = new string('N', 45);
			doc.Save(file);

			using (Page page = Open(client))
			{
				DataRow row = page.Row(10002);
				// The empty street marks the row as invalid. The message names both the required
				// field and the limit of 40.
				Assert.True((bool)row["ColumnInvalidItems"]);
				Assert.Contains(Resources.Pflichtfeld, (string)row["ColumnInvalidMessageTxt"]);
				Assert.Contains("40", (string)row["ColumnInvalidMessageTxt"]);

				// A value that is only too long (10001's name) warns but does not block.
				Assert.Contains("40", (string)page.Row(10001)["ColumnInvalidMessageTxt"]);
				Assert.False((bool)page.Row(10001)["ColumnInvalidItems"]);

				// Chained assignment: both debtors get a request of 25000. The export list is
				// cleared so that it holds only what this OnForwardClicked hands over.
				page.Debitor(10001).Limit.LimitAnfrageBetrag = page.Debitor(20001).Limit.LimitAnfrageBetrag = 25000m;
				page.Form.SelectAllDebitors();
				page.Client.Settings.DebitorExportService.ToExportDebitors.Clear();
				using (var ui = new DialogDriver())
				{
					// The one message is the confirmation, which the driver answers. Weiter goes
					// on and leaves 10002 out.
					Assert.True(page.Form.OnForwardClicked());
					Assert.Single(ui.Messages);
				}
				Assert.Equal(new[] { 10001, 20001 },
					page.Client.Settings.DebitorExportService.ToExportDebitors.Select(d => d.KontonummerRewe).ToArray());
			}
		}

		[Fact]
		public void WeiterRefusesTickedDebtorsWithoutALimitRequest()
		{
			using (Page page = Open())
			{
				// Only 10001 has a request, yet all three debtors are ticked.
				page.Debitor(10001).Limit.LimitAnfrageBetrag = 25000m;
				page.Client.Settings.DebitorExportService.ToExportDebitors.Clear();
				foreach (int konto in new[] { 10001, 10002, 20001 })
				{
					page.Row(konto)["ColumnExport"] = true;
				}
				using (var ui = new DialogDriver())
				{
					// Refused with one message, and nothing is handed to the export service.
					Assert.False(page.Form.OnForwardClicked());
					Assert.Equal(Resources.WzdFormDebitorExport_OnForwardClicked_, Assert.Single(ui.Messages));
				}
				Assert.Empty(page.Client.Settings.DebitorExportService.ToExportDebitors);

				// With only 10001 ticked, the same call goes on and hands over 10001 alone.
				page.Row(10002)["ColumnExport"] = page.Row(20001)["ColumnExport"] = false;
				Assert.True(page.Form.OnForwardClicked());
				Assert.Equal(10001, page.Client.Settings.DebitorExportService.ToExportDebitors.Single().KontonummerRewe);
			}
		}

		[Fact]
		public void AfterARefusedWeiterAnotherViewFillsTheGrid()
		{
			using (Page page = Open())
			{
				using (var ui = new DialogDriver())
				{
					((Button)WzdFormMain.GetWzdFormMain("").NavigateNext).PerformClick();
					Assert.Single(ui.Messages);
				}
				// Index 8 of the main window's view box refills the grid just as Show(8) does,
				// even after the refusal.
				Ui.Field<ToolStripComboBox>(page.Main, "toolStripComboBoxGlobal").SelectedIndex = 8;
				Assert.Equal(new[] { "20002" }, page.Table.Rows.Cast<DataRow>().Select(r => (string)r["ColumnKundenNr"]));
			}
		}

		[Fact]
		public void AktualisierenReadsNewAndChangedDebtorsFromTheAccountingAgain()
		{
			using (Page page = Open())
			{
				string file = Path.Combine(page.Client.Datenpfad, "debitoren.xml");
				XDocument doc = XDocument.Load(file);
				// 10001 gets a new street, and 10005 is added as a copy of its element under a new
				// account number.
				XElement albrecht = doc.Root.Elements().Single(e => (string)e.Element("KontoNummer") == "10001");
				albrecht.Element("Strasse").Value = "Neue Straße 5";
				XElement neu = new XElement(albrecht);
				neu.Element("KontoNummer").Value = "10005";
				doc.Root.Add(neu);
				doc.Save(file);

				// The main window's refresh button reads the file again. The new debtor shows in
				// number order.
				Ui.Field<ToolStripButton>(page.Main, "toolStripButtonRefresh").PerformClick();
				Assert.Equal(new[] { "10001", "10002", "10005", "20001" }, page.Show(0));
				Assert.Equal("Neue Straße 5", page.Row(10001)["ColumnStrasse"]);
				// RefreshDebitoren reads from the database, so both the change and the new debtor
				// were stored.
				SortedList<int, IDebitor> gespeichert = page.Client.Settings.DBService.Procedures.RefreshDebitoren();
				Assert.Equal("Neue Straße 5", gespeichert[10001].Strasse);
				Assert.True(gespeichert.ContainsKey(10005));
			}
		}
	}
}
