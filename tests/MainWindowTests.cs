/*
 * Tests of Extras | Archiv-Dateien entpacken (FormUnzipArchiv), ? | Info, and the main window's
 * window menu, toolbar relays and closing, on the sample client started as Program.Main does.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Presentation;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.Presentation.Common;
using Xunit;

namespace ObleZo.Tests
{
	public class MainWindowTests
	{
		/// <summary>
		/// Files of an exchange zipped as the exports do: into the program's temp folder, then with
		/// the password of the sample configuration into the client's export folder.
		/// </summary>
		private static string Archiv(string password)
		{
			string quelle = DynaZipFilePathInfoService.Instanz.GetDebitorExportDateienUserTempDir;
			File.WriteAllText(Path.Combine(quelle, "Limitantrag.csv"), "Debitor;Limit\n10001;5000\n");
			File.WriteAllText(Path.Combine(quelle, "Protokoll.txt"), "2 Debitoren exportiert\n");
			string zip = DynaZipFilePathInfoService.Instanz.GetDebitorExportDateienZipFile;
			Assert.True(DynaZip.GetInstance(password).Zip(quelle, zip, DynaZip.FileTyp.ExportDebitoren, false, true));
			return zip;
		}

		private static string Passwort(SampleClient client)
		{
			return Encryption.GetPassword(AppConfigManager.GetInstance(Path.Combine(client.Root, Konfig.DatenbankOrdner)).ConnectingString);
		}

		/// <summary>
		/// Extras | Archiv-Dateien entpacken: in the dialog "Archiv entpacken" once per archive, each
		/// picked in the file dialog; the question whether to open the folder is answered No.
		/// Returns the messages shown.
		/// </summary>
		private static List<string> Entpacken(SampleClient client, params string[] zips)
		{
			using (MainForm main = client.OpenMainForm())
			using (var ui = new DialogDriver { YesNo = DialogResult.No }.Input(zips).On<FormUnzipArchiv>(f =>
			{
				foreach (string zip in zips)
				{
					f.Controls.OfType<Button>().Single(b => b != f.CancelButton).PerformClick();
				}
				f.Close();
			}))
			{
				main.Show();
				Ui.Field<ToolStripMenuItem>(main, "archivDateienEntpackenToolStripMenuItem").PerformClick();
				return ui.Messages;
			}
		}

		[Fact]
		public void UnzipDialogUnpacksAnArchiveOfTheProgramWithItsPassword()
		{
			SampleClient client = SampleClient.Started();
			string zip = Archiv(Passwort(client));
			Assert.Contains("entpackt", Assert.Single(Entpacken(client, zip)));
			// Into a folder of the archive's name beside it.
			string ziel = Path.ChangeExtension(zip, null);
			Assert.Equal("Debitor;Limit\n10001;5000\n", File.ReadAllText(Path.Combine(ziel, "Limitantrag.csv")));
			Assert.Equal("2 Debitoren exportiert\n", File.ReadAllText(Path.Combine(ziel, "Protokoll.txt")));
		}

		[Fact]
		public void UnzipDialogGivesAMessageForAWrongPasswordOrADamagedArchive()
		{
			SampleClient client = SampleClient.Started();
			string fremd = Archiv("anderes Passwort");
			string kaputt = Path.Combine(client.Mandant.ExportPfad, "kaputt.zip");
			File.WriteAllText(kaputt, "kein Zip-Archiv");

			List<string> meldungen = Entpacken(client, fremd, kaputt);
			Assert.Equal(2, meldungen.Count);
			Assert.All(meldungen, m => Assert.Contains("konnte nicht entpackt werden", m));
			// No folder of half-written (empty) files stays behind.
			Assert.False(Directory.Exists(Path.ChangeExtension(fremd, null)) || Directory.Exists(Path.ChangeExtension(kaputt, null)));
		}

		private static readonly string[] Relays =
		{
			"toolStripButtonRefresh", "toolStripButtonMark", "toolStripButtonDeMark", "toolStripButtonDeMarkAll",
			"toolStripButtonMarkAll", "toolStripButtonSuchen", "toolStripButtonBeleginformationen", "toolStripButtonDebitor",
			"toolStripButtonOpos"
		};

		/// <summary>Clicks every relay the toolbar shows; none may throw on the active window.</summary>
		private static void ClickShownRelays(MainForm main)
		{
			foreach (string name in Relays)
			{
				ToolStripItem item = Ui.Field<ToolStripItem>(main, name);
				if (item.Available)
				{
					item.PerformClick();
				}
			}
		}

		[Fact]
		public void CompleteOpenItemExportStaysOnTheToolbarOfFullserviceClientsOnly()
		{
			foreach (Factors factor in new[] { Factors.ObleZoFullservice, Factors.ObleZoInhouse })
			{
				SampleClient client = SampleClient.Started(factor);
				using (MainForm main = client.OpenMainForm())
				{
					Ui.Call(main, "GetInstance_ChangeVisibility", DisplayOptionButtons.OptionForm, new ArrayList(), 0m);
					Assert.Equal(factor == Factors.ObleZoFullservice, Ui.Field<ToolStripItem>(main, "toolStripMenuItemOposExportKomplett").Available);
				}
			}
		}

		[Fact]
		public void ClosingAWizardGivesTheToolbarBackToTheWindowThatIsActiveThen()
		{
			SampleClient client = SampleClient.Started();
			using (MainForm main = client.ShowWizard(WizardAction.DebitorExport))
			{
				((Button)WzdFormMain.GetWzdFormMain("").NavigateFinish).PerformClick();
				Assert.IsType<FormUeberblick>(main.ActiveMdiChild);
				ClickShownRelays(main);
			}
		}

		[Fact]
		public void OverviewFolderButtonsWorkForStoredExportsWithoutFiles()
		{
			SampleClient client = SampleClient.Started();
			DataTable transaktionen = client.Settings.DBService.Datenbank.Tables["Transaktion"];
			transaktionen.Rows.Add(1, SampleClient.BeraterNummer, SampleClient.MandantenNummer, "DebitorExport", DateTime.Now);
			transaktionen.Rows.Add(2, SampleClient.BeraterNummer, SampleClient.MandantenNummer, "OPExport", DateTime.Now);
			using (MainForm main = client.OpenMainForm())
			using (var ui = new DialogDriver())
			{
				main.Show();
				Form overview = WindowManager.GetInstance.GetWindow(IHForms.Overview);
				Ui.Find<Button>(overview, "buttonLimitantragFolder").PerformClick();
				Ui.Find<Button>(overview, "buttonR7Export").PerformClick();
				Assert.Empty(ui.Messages);
			}
		}

		[Fact]
		public void WindowsGetTheirToolbarInfoShowsTheVariantAndClosingEnds()
		{
			SampleClient client = SampleClient.Started();
			MainForm main = client.OpenMainForm();
			main.Show();
			Application.DoEvents();
			ClickShownRelays(main);

			// A wizard page left its list commands on the toolbar; the options window (shown from
			// the menu) then sets its own, where every list command throws.
			Ui.Call(main, "GetInstance_ChangeVisibility", DisplayOptionButtons.Reload | DisplayOptionButtons.Filter | DisplayOptionButtons.Erase, new ArrayList(), 0m);
			Form optionen = WindowManager.GetInstance.GetWindow(IHForms.Mandantenoptionen);
			Ui.Call(optionen, "FormMandantenOptionenShown", optionen, EventArgs.Empty);
			Assert.False(Ui.Field<ToolStripItem>(main, "toolStripButtonMark").Available);
			ClickShownRelays(main);

			// ? | Info
			Ui.Call(main, "ActionInfoClick", main, EventArgs.Empty);
			Form info = WindowManager.GetInstance.GetWindow(IHForms.Info);
			Assert.Same(info, main.ActiveMdiChild);
			Assert.Equal("Factoring ObleZoInhouse", Ui.Field<TextBox>(info, "txtb_FacVariante").Text);
			ClickShownRelays(main);

			// Fenster | Close All only hides the program's windows; the overview opens again.
			Ui.Call(main, "CloseAllToolStripMenuItem_Click", main, EventArgs.Empty);
			Form overview = WindowManager.GetInstance.GetWindow(IHForms.Overview);
			Assert.False(info.Visible || overview.Visible || info.IsDisposed || overview.IsDisposed);
			Ui.Call(main, "ActionOverviewClick", main, EventArgs.Empty);
			Assert.Same(overview, main.ActiveMdiChild);
			ClickShownRelays(main);

			main.Close();
			Assert.True(main.IsDisposed);
		}
	}
}
