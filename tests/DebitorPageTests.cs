/*
 * Tests of the first page of "Debitoren exportieren" (WzdFormDebitorExport) as the main window opens
 * it through WindowManager.ShowWizard(WizardAction.DebitorExport): the nine views of its combo box,
 * limits, exclusion and inclusion, AF numbers, search, copy, "Weiter", and the debtor layer behind it
 * (DebitorManagerService, FeldinhaltFacade). Modal dialogs are answered by DialogAnswerer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using TORDEREL.Factoring.FS.ObleZo.Presentation;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;
using Xunit;

namespace ObleZo.Tests
{
	public class DebitorPageTests
	{
		/// <summary>
		/// Answers every modal form that opens while it lives (polled by a WinForms timer, which
		/// also ticks inside a modal loop) and records the type names of the forms it saw.
		/// </summary>
		private sealed class DialogAnswerer : IDisposable
		{
			private readonly Timer timer = new Timer { Interval = 50 };
			private readonly HashSet<Form> handled = new HashSet<Form>();
			public readonly List<string> Seen = new List<string>();

			public DialogAnswerer(Action<Form> answer)
			{
				timer.Tick += (s, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					{
						if (form.Modal && form.Visible && handled.Add(form))
						{
							Seen.Add(form.GetType().Name);
							answer(form);
						}
					}
				};
				timer.Start();
			}

			/// <summary>Clicks the form's button with the given result (or closes it).</summary>
			public static void Click(Form form, DialogResult result)
			{
				Button button = AllControls(form).OfType<Button>().FirstOrDefault(b => b.DialogResult == result);
				if (button != null)
				{
					button.PerformClick();
				}
				else
				{
					form.DialogResult = result;
				}
			}

			public void Dispose()
			{
				timer.Stop();
				timer.Dispose();
			}
		}

		private static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control inner in AllControls(c))
				{
					yield return inner;
				}
			}
		}

		private static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		private static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
		}

		private sealed class Page
		{
			public SampleClient Client;
			public MainForm Main;
			public WzdFormDebitorExport Form;
			public DataGridView Grid => Field<DataGridView>(Form, "dGV_DebitorOverview");
			public DataTable Table => (DataTable)Field<BindingSource>(Form, "bindingSourceDebitoren").DataSource;

			public string[] Show(int view)
			{
				Form.RefreshAll(view);
				return Table.Rows.Cast<DataRow>().Select(r => (string)r["ColumnKundenNr"]).ToArray();
			}

			public DataRow Row(int kundenNr)
			{
				return Table.Select("ColumnKundenNr = '" + kundenNr + "'").Single();
			}

			/// <summary>Selects exactly the grid rows of the given debtors.</summary>
			public void Select(params int[] kundenNr)
			{
				Grid.ClearSelection();
				foreach (DataGridViewRow row in Grid.Rows)
				{
					row.Selected = kundenNr.Contains(int.Parse((string)row.Cells["ColumnKundenNr"].Value));
				}
			}

			/// <summary>Opens the grid's context menu (as a right-click does) and clicks the item.</summary>
			public void Menu(string item)
			{
				Grid.ContextMenuStrip.Show(Grid, 10, 10);
				Field<ToolStripMenuItem>(Form, item).PerformClick();
				Grid.ContextMenuStrip.Close();
			}

			public IDebitor Debitor(int kundenNr)
			{
				return Client.Settings.DebManagerService.GetDebitors(DebitorFilterOpportunities.AlleDebitoren)[kundenNr];
			}
		}

		/// <summary>Starts the sample client and opens the debtor export wizard from the main window.</summary>
		private static Page Open(SampleClient client = null, Action<SampleClient> beforeStart = null, Action<SampleClient> beforeWizard = null)
		{
			if (client == null)
			{
				client = SampleClient.Copy();
				beforeStart?.Invoke(client);
			}
			client.Start();
			beforeWizard?.Invoke(client);
			// The page's OnLoad reads the open items; without them it would fail inside the window.
			Assert.NotNull(client.Settings.AlloposListGathered);
			Page page = new Page { Client = client, Main = client.OpenMainForm() };
			page.Main.Show();
			WindowManager.GetInstance.ShowWizard(WizardAction.DebitorExport, page.Main);
			page.Form = (WzdFormDebitorExport)WindowManager.GetInstance.WizardController.Controls[0];
			page.Form.RefreshAll(0);
			Application.DoEvents();
			return page;
		}

		private static void Close(Page page)
		{
			WindowManager.GetInstance.NavigateWizardToFinish(true);
			page.Main.Dispose();
		}

		[Fact]
		public void TheNineViewsListTheSampleDebtorsTheyShould()
		{
			Page page = Open();
			try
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
			finally
			{
				Close(page);
			}
		}

		[Fact]
		public void ALimitRequestIsRoundedSavedAndStillThereAfterANewStart()
		{
			Page page = Open();
			try
			{
				page.Select(10002, 20001);
				using (new DialogAnswerer(f =>
				{
					AllControls(f).OfType<TextBox>().Single().Text = "12500";
					DialogAnswerer.Click(f, DialogResult.OK);
				}))
				{
					page.Menu("limitantragFürMarkierteDebitorenEingebenToolStripMenuItem");
				}
				Assert.Equal(12000m, page.Row(10002)["ColumnLimitantrag"]);
				Assert.Equal(12000m, page.Debitor(20001).Limit.LimitAnfrageBetrag);
				Assert.Equal(new[] { "10002", "20001" }, page.Show(7));
			}
			finally
			{
				Close(page);
			}

			page = Open(page.Client);
			try
			{
				Assert.Equal(12000m, page.Debitor(10002).Limit.LimitAnfrageBetrag);
				Assert.Equal(new[] { "10002", "20001" }, page.Show(7));
				Assert.Equal(new[] { "10002", "20001" }, page.Show(3));
			}
			finally
			{
				Close(page);
			}
		}

		[Fact]
		public void LimitsAreRoundedToWholeThousandsHalfToEven()
		{
			Page page = Open();
			try
			{
				decimal[] input = { -5m, 0m, 1m, 999m, 1499m, 1500m, 2500m, 3500m, 12499.99m };
				decimal[] expected = { 0m, 0m, 1000m, 1000m, 1000m, 2000m, 2000m, 4000m, 12000m };
				Assert.Equal(expected, input.Select(v => (decimal)Call(page.Form, "Runde", v)).ToArray());
			}
			finally
			{
				Close(page);
			}
		}

		[Fact]
		public void ALimitAnswerIsTakenOnlyAfterARequestWasExported()
		{
			Page page = Open();
			try
			{
				page.Select(10001);
				using (DialogAnswerer dialogs = new DialogAnswerer(f =>
				{
					TextBox box = AllControls(f).OfType<TextBox>().FirstOrDefault();
					if (box != null && !box.ReadOnly)
					{
						box.Text = "30000";
					}
					DialogAnswerer.Click(f, DialogResult.OK);
				}))
				{
					page.Menu("limitantwortSetzenToolStripMenuItem");
					Assert.Equal(2, dialogs.Seen.Count);
				}
				Assert.Equal(0m, page.Row(10001)["ColumnLimitantwort"]);
				Assert.Equal(0m, page.Debitor(10001).Limit.LimitAntwortBetrag);

				// As after a debtor export: the request is out, so the answer is taken and saved.
				page.Debitor(10001).Limit.StatusLimitStatusID = LimitStatus.LimitAnfrageGestellt;
				page.Select(10001);
				using (new DialogAnswerer(f =>
				{
					AllControls(f).OfType<TextBox>().Single().Text = "30000";
					DialogAnswerer.Click(f, DialogResult.OK);
				}))
				{
					page.Menu("limitantwortSetzenToolStripMenuItem");
				}
				Assert.Equal(new[] { "10001" }, page.Show(6));
			}
			finally
			{
				Close(page);
			}

			page = Open(page.Client);
			try
			{
				Assert.Equal(30000m, page.Debitor(10001).Limit.LimitAntwortBetrag);
			}
			finally
			{
				Close(page);
			}
		}

		[Fact]
		public void ExcludingAndIncludingMovesADebtorBetweenTheViews()
		{
			Page page = Open();
			try
			{
				page.Show(0);
				page.Select(10002);
				using (DialogAnswerer dialogs = new DialogAnswerer(f => DialogAnswerer.Click(f, DialogResult.OK)))
				{
					page.Menu("toolStripMenuItemDebitorVomFactoringAuschließen");
					Assert.Single(dialogs.Seen);
				}
				Assert.Equal(new[] { "10001", "20001" }, page.Show(0));
				Assert.Equal(new[] { "10002", "20002" }, page.Show(8));

				page.Select(20002, 10002);
				using (DialogAnswerer dialogs = new DialogAnswerer(f => DialogAnswerer.Click(f, DialogResult.OK)))
				{
					page.Menu("toolStripMenuItemZumFactoringFreigeben");
					Assert.Single(dialogs.Seen);
				}
				Assert.Empty(page.Show(8));
				Assert.Equal(new[] { "10001", "10002", "20001", "20002" }, page.Show(0));
			}
			finally
			{
				Close(page);
			}

			page = Open(page.Client);
			try
			{
				Assert.Empty(page.Show(8));
			}
			finally
			{
				Close(page);
			}
		}

		[Fact]
		public void AnAfNumberChosenInTheSelectBoxShowsInItsRowAndGoesToTheAccounting()
		{
			// The menu items are enabled at construction from the client's contract numbers.
			Page page = Open(null, null, c => c.Mandant.Obligonummern = new List<string> { "4711", "4712" });
			try
			{
				page.Show(0);
				page.Select(10002);
				using (new DialogAnswerer(f =>
				{
					ListBox list = AllControls(f).OfType<ListBox>().Single();
					list.SelectedIndex = list.Items.IndexOf("4712");
					DialogAnswerer.Click(f, DialogResult.OK);
				}))
				{
					page.Menu("debitorenObligonummerZuweisenToolStripMenuItem");
				}
				Assert.Equal("4712", page.Row(10002)["ColumAFNr"]);
				Assert.Equal(new[] { "10001", "10002", "20001" }, page.Show(4));
				XElement deb = XDocument.Load(Path.Combine(page.Client.Datenpfad, "debitoren.xml")).Root.Elements()
					.Single(e => (string)e.Element("KontoNummer") == "10002");
				Assert.Equal("4712", (string)deb.Element("FactoringNummer"));

				page.Select(10002);
				page.Menu("debitorenObligonummerVerwerfenToolStripMenuItem");
				Assert.Equal(new[] { "10001", "20001" }, page.Show(4));
			}
			finally
			{
				Close(page);
			}
		}

		[Fact]
		public void SearchFindsADebtorByNumberAndByNameAndCopyTakesTheSelectedRows()
		{
			Page page = Open();
			try
			{
				foreach (var search in new[] { Tuple.Create(0, "10002", 10002), Tuple.Create(1, "colombo", 20001) })
				{
					using (new DialogAnswerer(f =>
					{
						AllControls(f).OfType<TextBox>().ToList().ForEach(t => t.Text = string.Empty);
						AllControls(f).OfType<TextBox>().ElementAt(search.Item1).Text = search.Item2;
						DialogAnswerer.Click(f, DialogResult.OK);
					}))
					{
						page.Form.Search();
					}
					Assert.Equal(search.Item3.ToString(), page.Grid.SelectedRows.Cast<DataGridViewRow>().Single().Cells["ColumnKundenNr"].Value);
				}

				page.Select(10001, 10002);
				string text = page.Form.GetClipboardContent.GetText();
				Assert.Contains("Albrecht Werkzeuge KG", text);
				Assert.Contains("Baumann Stahlbau GmbH", text);
				Assert.DoesNotContain("Colombo", text);
			}
			finally
			{
				Close(page);
			}
		}

		[Fact]
		public void AMissingRequiredFieldMarksTheRowAndWeiterLeavesItOutWhenConfirmed()
		{
			Page page = Open(null, c =>
			{
				string file = Path.Combine(c.Datenpfad, "debitoren.xml");
				XDocument doc = XDocument.Load(file);
				XElement deb = doc.Root.Elements().Single(e => (string)e.Element("KontoNummer") == "10002");
				deb.Element("Strasse").Value = string.Empty;
				deb.Element("Name").Value = new string('N', 45);
				doc.Save(file);
			});
			try
			{
				DataRow row = page.Row(10002);
				Assert.True((bool)row["ColumnInvalidItems"]);
				Assert.Contains(TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Pflichtfeld, (string)row["ColumnInvalidMessageTxt"]);
				Assert.Contains("40", (string)row["ColumnInvalidMessageTxt"]);
				Assert.False((bool)page.Row(10001)["ColumnInvalidItems"]);

				// A value that is only too long warns but does not block.
				string message;
				Debitor longName = new Debitor { Name = new string('N', 45), Strasse = "S", Plz = "1", Ort = "O", Land = "DE" };
				Assert.False(FeldinhaltFacade.IsValid(longName, page.Client.Mandant, out message));
				Assert.DoesNotContain(TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Pflichtfeld, message);

				page.Form.SelectAllDebitors();
				page.Client.Settings.DebitorExportService.ToExportDebitors.Clear();
				using (new DialogAnswerer(f => DialogAnswerer.Click(f, DialogResult.OK)))
				{
					Assert.True(page.Form.OnForwardClicked());
				}
				Assert.Equal(new[] { 10001, 20001 },
					page.Client.Settings.DebitorExportService.ToExportDebitors.Select(d => d.KontonummerRewe).ToArray());
			}
			finally
			{
				Close(page);
			}
		}
	}
}
