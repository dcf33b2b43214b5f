/*
 * Extras | Optionen (FormMandantenOptionen from the main window's menu), its counter-account lists
 * (FormGegenkonten) and the first-run dialog of a new client. The licence stand-in answers
 * "blocked" to the usage control (NukoFunktionssperren), so the dialog opens read-only with a
 * notice; the tests begin behind that usage-control check, writing into the fields it disabled and
 * saving through Accept, "+" and the list buttons, which stay enabled.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORDEREL.Factoring.FS.ObleZo.Presentation;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.Interfaces;
using Xunit;

namespace ObleZo.Tests
{
	public class OptionsTests
	{
		private static void Click(Control parent, string button)
		{
			Ui.Find<Button>(parent, button).PerformClick();
		}

		/// <summary>Extras | Optionen in the main window; returns the options window it shows.</summary>
		private static FormMandantenOptionen OpenFromMenu(MainForm main)
		{
			main.Show();
			Ui.Field<ToolStripMenuItem>(main, "optionenToolStripMenuItem").PerformClick();
			var form = (FormMandantenOptionen)WindowManager.GetInstance.GetWindow(IHForms.Mandantenoptionen);
			Assert.True(form.Visible);
			return form;
		}

		/// <summary>Konto hinzufügen until the queued inputs are used up (or the button is off).</summary>
		private static void AddAll(FormGegenkonten fg, DialogDriver ui)
		{
			Button add = Ui.Find<Button>(fg, "btn_SearchAccount");
			while (ui.PendingInputs > 0 && add.Enabled)
			{
				add.PerformClick();
			}
		}

		/// <summary>The lists are read once per process; a new start reads them from their files again.</summary>
		private static void ForgetCounterAccountLists()
		{
			foreach (Type t in new[] { typeof(SondergegenkontoErloesFunction), typeof(SondergegenkontoTaxFunction), typeof(SondergegenkontoTaxBuFunction),
				typeof(SondergegenkontoSonstigeSollpostenFunction), typeof(SondergegenkontoGutschriftenFunction), typeof(SondergegenkontoTeilrechnungenFunction) })
			{
				((IDictionary)t.GetField("services", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
			}
		}

		/// <summary>Fills the first-run dialog with valid values (Inhouse, both folders, one contract number).</summary>
		private static void FillValid(FormMandantenOptionen form, DialogDriver ui, string folder)
		{
			Directory.CreateDirectory(Path.Combine(folder, "In"));
			Directory.CreateDirectory(Path.Combine(folder, "Out"));
			Ui.Find<ComboBox>(form, "comboBoxInterfaceSolution").SelectedIndex = 1;
			Ui.Find<TextBox>(form, "textBoxImportPath").Text = Path.Combine(folder, "In");
			Ui.Find<TextBox>(form, "tBxExportpfad").Text = Path.Combine(folder, "Out");
			ui.Input("12345");
			Click(form, "buttonObligoNrHinzufuegen");
		}

		[Fact]
		public void MenuDialogShowsTheClientsOptionsAndSavesThemForTheNextStart()
		{
			SampleClient client = SampleClient.Started();
			string export = Path.Combine(client.Root, "NeuerExport");
			Directory.CreateDirectory(export);
			using (MainForm main = client.OpenMainForm())
			using (var ui = new DialogDriver())
			{
				FormMandantenOptionen form = OpenFromMenu(main);
				Assert.Contains(ui.Messages, m => m.Contains("nur lesender Zugriff"));
				Assert.False(Ui.Find<TextBox>(form, "tBxExportpfad").Enabled);
				Assert.Equal(client.Mandant.ImportPfad.TrimEnd('\\') + "\\", Ui.Find<TextBox>(form, "textBoxImportPath").Text);
				Assert.Equal((string)Factors.ObleZoInhouse, Ui.Find<ComboBox>(form, "comboBoxInterfaceSolution").SelectedItem);
				Assert.Equal(client.Mandant.Obligonummern, Ui.Find<ListBox>(form, "listBoxAFNummern").Items.Cast<string>());

				Ui.Find<TextBox>(form, "tBxExportpfad").Text = export;
				ui.Input("54321");
				Click(form, "buttonObligoNrHinzufuegen");
				Ui.Find<CheckBox>(form, "checkBoxCreateBackup").Checked = true;
				Ui.Find<CheckBox>(form, "cBxNk2").Checked = false;
				Click(form, "btnAccept");
				Assert.False(form.Visible);
			}

			IMandantInhouse mandant = client.Start();
			Assert.Equal(export + "\\", mandant.ExportPfad);
			Assert.Contains("54321", mandant.Obligonummern);
			Assert.Contains("54321;", mandant.FactoringKundenNummer);
			Assert.Equal("101111", mandant.Nummernkreise);
			Assert.True(mandant.CreateBackup);
			// The start date stays off: the dialog stored the picker's minimum for "no date".
			using (MainForm main = client.OpenMainForm())
			using (new DialogDriver())
			{
				FormMandantenOptionen form = OpenFromMenu(main);
				Assert.False(Ui.Find<CheckBox>(form, "checkBoxOposEingrenzen").Checked);
				Assert.Equal(export + "\\", Ui.Find<TextBox>(form, "tBxExportpfad").Text);
			}
		}

		[Fact]
		public void MenuDialogCloseBoxKeepsTheStoredOptions()
		{
			SampleClient client = SampleClient.Started();
			string export = client.Mandant.ExportPfad;
			using (MainForm main = client.OpenMainForm())
			using (var ui = new DialogDriver())
			{
				FormMandantenOptionen form = OpenFromMenu(main);
				FillValid(form, ui, Path.Combine(client.Root, "Factoringdateien"));
				form.Close();
				Assert.False(form.Visible);
				Assert.Equal(export, client.Mandant.ExportPfad);

				// After an accept, the next showing again needs Übernehmen to save.
				form = OpenFromMenu(main);
				Click(form, "btnAccept");
				form = OpenFromMenu(main);
				Ui.Find<CheckBox>(form, "checkBoxCreateBackup").Checked = true;
				form.Close();
				Assert.False(form.Visible || client.Mandant.CreateBackup);
			}
			Assert.False(client.Start().CreateBackup);
		}

		[Fact]
		public void MenuDialogKeepsItsMinimumSizeInTheCascade()
		{
			SampleClient client = SampleClient.Started();
			using (MainForm main = client.OpenMainForm())
			using (new DialogDriver())
			{
				FormMandantenOptionen form = OpenFromMenu(main);
				// Opening cascades the MDI windows; the buttons at the bottom stay within the window.
				Assert.True(form.Width >= form.MinimumSize.Width && form.Height >= form.MinimumSize.Height, form.Size.ToString());
			}
		}

		[Fact]
		public void CounterAccountButtonsSaveEachListForTheNextStart()
		{
			SampleClient client = SampleClient.Started();
			using (MainForm main = client.OpenMainForm())
			using (var ui = new DialogDriver())
			{
				FormMandantenOptionen form = OpenFromMenu(main);
				// Ctrl+Shift+F12 unlocks the special revenue accounts, which the blocked licence locks.
				Assert.False(Ui.Find<Button>(form, "buttonZusatzgegenkonten").Enabled);
				Ui.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Shift | Keys.F12));

				Action<FormGegenkonten> addAllAndOk = fg =>
				{
					AddAll(fg, ui);
					Click(fg, "btn_Accept");
				};
				ui.On(addAllAndOk);
				// Not a number: a message, nothing added; a repeated account is kept once.
				ui.Input("80a0", "8000", "8000");
				Click(form, "buttonZusatzgegenkonten");
				Assert.Single(ui.Messages, m => m == TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.FormOposGegenkonten_ReadAllAccounts_);
				// Two deviating tax keys in one session: account, tax value, tax key each.
				ui.Input("8400", "19", "9", "8300", "7", "2");
				Click(form, "button1");
				// BU key, tax value, tax ID, tax key.
				ui.Input("40", "7", "DE123456789", "2");
				Click(form, "buttonBUSchluessel");
				// Zeile leeren removes the selected row (after a Yes).
				ui.Input("1500", "1501", "1502");
				ui.On<FormGegenkonten>(fg =>
				{
					AddAll(fg, ui);
					DataGridView grid = Ui.Find<DataGridView>(fg, "dataGridView");
					grid.ClearSelection();
					grid.Rows[1].Selected = true;
					Click(fg, "btn_DeleteRow");
					Click(fg, "btn_Accept");
				});
				Click(form, "buttonAbzuege");
				ui.On(addAllAndOk);
				ui.Input("1600");
				Click(form, "buttonZahlungen");
				ui.Input("1700");
				Click(form, "button2");
				Click(form, "btnAccept");
			}

			ForgetCounterAccountLists();
			IMandantInhouse mandant = client.Start();
			string datapath = client.Settings.Konfiguration.Datapath;
			Assert.Equal(new[] { 8000 }, SondergegenkontoErloesFunction.GetService(datapath).Sondergegenkonten);
			Assert.Equal(new[] { new Tax(8400, "9", 19, ""), new Tax(8300, "2", 7, "") }, SondergegenkontoTaxFunction.GetService(datapath).Sondergegenkonten);
			Assert.Equal(new[] { new Tax(40, "2", 7, "DE123456789") }, mandant.BuSchluessel);
			Assert.Equal(new[] { 1500, 1502 }, mandant.kontenSonstigeSollPosten);
			Assert.Equal(new[] { 1600 }, mandant.kontenGutschriften);
			Assert.Equal(new[] { 1700 }, mandant.kontenTeilrechnungen);
		}

		[Fact]
		public void CounterAccountThatIsNoNumberIsRefusedOnOkAndTheListKept()
		{
			SampleClient client = SampleClient.Started();
			using (MainForm main = client.OpenMainForm())
			using (var ui = new DialogDriver())
			{
				FormMandantenOptionen form = OpenFromMenu(main);
				ui.On<FormGegenkonten>(fg =>
				{
					AddAll(fg, ui);
					// Typed into the grid instead of a number: OK shows the add button's message and
					// neither clears nor saves the list.
					Ui.Find<DataGridView>(fg, "dataGridView").Rows[1].Cells[0].Value = "15o1";
					Click(fg, "btn_Accept");
					fg.Close();
				});
				ui.Input("1500", "1501");
				Click(form, "buttonAbzuege");
				Assert.Equal(TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.FormOposGegenkonten_ReadAllAccounts_, ui.Messages.Last());
			}
			Assert.Equal(new[] { 1500, 1501 }, client.Mandant.kontenSonstigeSollPosten);
			Assert.False(File.Exists(Path.Combine(client.FactoringFolder, "sonstigesollposten.xml")));
		}

		[Fact]
		public void FirstRunDialogOkGivesTheClientAndAbbrechenIsDisabled()
		{
			SampleClient client = SampleClient.Copy();
			string folder = Path.Combine(client.Root, "Factoringdateien");
			using (var ui = new DialogDriver())
			{
				ui.On<FormMandantenOptionen>(form =>
				{
					FillValid(form, ui, folder);
					Click(form, "btnAccept");
				});
				Assert.NotNull(client.Start((Factors)0));
			}
			Assert.Equal(1, client.SplashHidden);
			Assert.Equal(Factors.ObleZoInhouse, client.Mandant.FactorID);
			Assert.Equal(Path.Combine(folder, "Out") + "\\", client.Mandant.ExportPfad);
			Assert.Contains("12345", client.Mandant.Obligonummern);

			// The stored client starts without the dialog; with its export folder gone the dialog
			// opens again, where Abbrechen is disabled: Übernehmen ends it.
			Assert.NotNull(client.Start((Factors)0));
			Directory.Delete(Path.Combine(folder, "Out"));
			using (var ui = new DialogDriver())
			{
				ui.On<FormMandantenOptionen>(form =>
				{
					Assert.False(Ui.Find<Button>(form, "btnCancel").Enabled);
					FillValid(form, ui, folder);
					Click(form, "btnAccept");
				});
				Assert.NotNull(client.Start((Factors)0));
			}
		}

		[Fact]
		public void FirstRunDialogKeepsItsCheckBoxesForTheNextStart()
		{
			SampleClient client = SampleClient.Copy();
			using (var ui = new DialogDriver())
			{
				ui.On<FormMandantenOptionen>(form =>
				{
					FillValid(form, ui, Path.Combine(client.Root, "Factoringdateien"));
					foreach (string box in new[] { "checkBoxZahlungsbedingungVonDebitor", "checkBoxCreateBackup", "checkBoxAutoIndexFile" })
					{
						Ui.Find<CheckBox>(form, box).Checked = true;
					}
					Click(form, "btnAccept");
				});
				client.Start((Factors)0);
			}
			// Closing the main window saves the options into specificconfiguration.xml.
			client.OpenMainForm().Dispose();
			IMandantInhouse mandant = client.Start();
			Assert.True(mandant.ZahlungsbedingungenFromDebitor && mandant.CreateBackup && mandant.AutoIndexFile);
		}

		[Fact]
		public void MissingFolderDisablesAcceptAndAcceptNamesTheMissingFolder()
		{
			SampleClient client = SampleClient.Started();
			string folder = Path.Combine(client.Root, "Factoringdateien");
			using (MainForm main = client.OpenMainForm())
			using (var ui = new DialogDriver())
			{
				FormMandantenOptionen form = OpenFromMenu(main);
				FillValid(form, ui, folder);
				Button accept = Ui.Find<Button>(form, "btnAccept");
				TextBox export = Ui.Find<TextBox>(form, "tBxExportpfad");
				export.Text = Path.Combine(folder, "Fehlt");
				Assert.False(accept.Enabled);
				export.Text = Path.Combine(folder, "Out");
				Assert.True(accept.Enabled);

				// A folder that vanishes while the dialog is open is named on Accept, which then
				// stays disabled until a path changes.
				int before = ui.Messages.Count;
				Directory.Delete(Path.Combine(folder, "Out"));
				accept.PerformClick();
				Assert.False(accept.Enabled);
				Directory.CreateDirectory(Path.Combine(folder, "Out"));
				export.Text = Path.Combine(folder, "Out") + "\\";
				Directory.Delete(Path.Combine(folder, "In"));
				accept.PerformClick();
				Assert.True(form.Visible);
				Assert.Collection(ui.Messages.Skip(before),
					m => Assert.StartsWith("Der angegebene Exportpfad existiert nicht.", m),
					m => Assert.StartsWith("Der angegebene Importpfad existiert nicht.", m));
				Directory.CreateDirectory(Path.Combine(folder, "In"));
				Ui.Find<TextBox>(form, "textBoxImportPath").Text = Path.Combine(folder, "In") + "\\";
				accept.PerformClick();
				Assert.False(form.Visible);
			}
		}
	}
}
