/*
 * Tests of the debtor export's pages 2 and 3: the wizard "Debitoren exportieren" run from
 * the main window with two sample debtors ticked on page 1 and "Fertig" on the summary: transaction,
 * overview, protocols page and "Beenden"; the limit-request file in the archive with its password
 * and the debtors stored as exported; "Fertig" without a debtor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Presentation;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.Presentation.Common;
using TORDEREL.Factoring.WizardController;
using Xunit;

namespace ObleZo.Tests
{
	public class DebitorExportTests
	{
		private const string Passwort = "Muster-2024";

		[Fact]
		public void ExportOfTwoDebtorsZipsTheLimitRequestFileRecordsTheTransactionAndShowsTheProtocols()
		{
			SampleClient client = SampleClient.Started();
			string archiv;
			using (MainForm main = RunExport(client, 10001, 20001))
			{
				ITransaktion transaktion = client.Settings.TransactionManagerService.GetLastDebitorExportTransaktion(true);
				Assert.True(DateTime.Now - transaktion.TransaktionsDatum < TimeSpan.FromMinutes(1));
				List<string> dateien = transaktion.Dateien.Select(d => d.Dateiname).ToList();
				Assert.Equal(3, dateien.Count);
				Assert.StartsWith("Limitantrag_", dateien[0]);
				archiv = Path.Combine(client.Mandant.ExportPfad, dateien[0]);
				Assert.True(File.Exists(archiv));
				Assert.EndsWith(".csv", dateien[1]);
				Assert.StartsWith("Limitanfrageprotokoll_", dateien[2]);

				Form overview = WindowManager.GetInstance.GetWindow(IHForms.Overview);
				Assert.Equal(transaktion.TransaktionsDatum.ToShortDateString() + " " + transaktion.TransaktionsDatum.ToShortTimeString(),
					Ui.Find<TextBox>(overview, "textBoxLetzteDebExport").Text);
				// Its folder button now knows the export (no "no limit requests" message).
				using (var ui = new DialogDriver())
				{
					Ui.Find<Button>(overview, "buttonLimitantragFolder").PerformClick();
					Assert.Empty(ui.Messages);
				}

				string protokoll = Ui.Find<TextBox>(Ui.Page<Control>(2), "textBoxProtocol").Text;
				Assert.Contains("Limitanfrageprotokoll", protokoll);
				Assert.Contains("10001;4711;Albrecht Werkzeuge KG", protokoll);
				Assert.Contains("20001;4711;", protokoll);
				Assert.Contains("Anzahl: 2;", protokoll);
				Assert.Contains("Debitorenprotokoll", protokoll);

				((Button)WzdFormMain.GetWzdFormMain("").NavigateFinish).PerformClick();
				Assert.False(WzdFormMain.DoesWindowExist());
			}
			// The temp folder was emptied into the archive, which opens only with the password.
			Assert.Empty(Directory.GetFiles(DynaZipFilePathInfoService.Instanz.GetDebitorExportDateienUserTempDir));
			string ziel = Path.Combine(client.Root, "entpackt");
			Assert.ThrowsAny<Exception>(() => DynaZip.GetInstance("falsch").Unzip(archiv, ziel));
			DynaZip.GetInstance(Passwort).Unzip(archiv, ziel);
			string[] zeilen = File.ReadAllLines(Directory.GetFiles(ziel, "Limitantrag_*.csv").Single(), Encoding.UTF8);
			Assert.Equal(new[]
			{
				"AF-Nummer;Kunden-Nr.;Name;Strasse;PLZ;Ort;Land;Postfach;Telefon;Telefax;E-Mail;Limitantrag;Waehrung",
				"4711;10001;Albrecht Werkzeuge KG;Hauptstraße 1;80331;München;DE;;089 123456;089 123457;info@albrecht-werkzeuge.example;25000;",
			}, zeilen.Take(2));
			Assert.StartsWith("4711;20001;Colombo Meccanica S.r.l.;", zeilen[2]);
			Assert.Equal(3, zeilen.Length);
			Assert.Single(Directory.GetFiles(ziel, "Limitanfrageprotokoll_*.txt"));

			// A new start reads the debtors from the database as exported with their request.
			client.Start();
			SortedList<int, IDebitor> gespeichert = client.Settings.DBService.Procedures.RefreshDebitoren();
			Assert.Equal(LimitStatus.LimitAnfrageGestellt, gespeichert[10001].Limit.StatusLimitStatusID);
			Assert.False(gespeichert[20001].NeuOderGeaendert);
			Assert.Equal(25000m, gespeichert[20001].Limit.LimitAnfrageBetrag);
		}

		[Fact]
		public void FertigWithoutDebtorGivesMessageAndExportsNothing()
		{
			SampleClient client = SampleClient.Started();
			using (client.ShowWizard(WizardAction.DebitorExport))
			{
				WzdFormSummary summary = Ui.Page<WzdFormSummary>(1);
				summary.ReadData();
				Assert.Contains("Sie haben 0 Debitoren", Ui.Find<RichTextBox>(summary, "rtBx_Summary").Text);

				using (var ui = new DialogDriver())
				{
					Assert.False(summary.OnForwardClicked());
					Assert.Contains("Es wurde kein Debitor selektiert", Assert.Single(ui.Messages));
				}
				Assert.Null(client.Settings.TransactionManagerService.GetLastDebitorExportTransaktion(true));
				Assert.Empty(Directory.GetFiles(client.Mandant.ExportPfad));
				WindowManager.GetInstance.NavigateWizardToFinish(true);
			}
		}

		/// <summary>
		/// Opens "Debitoren exportieren", gives the debtors a limit request, ticks them on page 1,
		/// goes on with "Weiter" and "Fertig" (closing the export note the summary shows) and returns
		/// the main window; the wizard then shows the protocols page.
		/// </summary>
		private static MainForm RunExport(SampleClient client, params int[] konten)
		{
			foreach (int konto in konten)
			{
				client.Settings.DebManagerService.GetDebitors(DebitorFilterOpportunities.AlleDebitoren)[konto].Limit.LimitAnfrageBetrag = 25000m;
			}
			MainForm main = client.ShowWizard(WizardAction.DebitorExport);
			DataTable table = Ui.Table(Ui.Find<DataGridView>(Ui.Page<Control>(0), "dGV_DebitorOverview"));
			foreach (int konto in konten)
			{
				table.Select("ColumnKundenNr = '" + konto + "'")[0]["ColumnExport"] = true;
			}
			IWizardDialog dialog = WzdFormMain.GetWzdFormMain("");
			((Button)dialog.NavigateNext).PerformClick();
			Assert.Same(Ui.Page<Control>(1), dialog.UIRoot.Controls[0]);
			Assert.Contains("Sie haben " + konten.Length + " Debitoren", Ui.Find<RichTextBox>(dialog.UIRoot, "rtBx_Summary").Text);
			// Back and forward again hands the ticked debtors over once.
			((Button)dialog.NavigatePrevious).PerformClick();
			((Button)dialog.NavigateNext).PerformClick();
			Assert.Equal(konten.Length, client.Settings.DebitorExportService.ToExportDebitors.Count);

			SettingsManager.Settings.ShowMessageExport = true;
			int notes = 0;
			using (new DialogDriver().On<MessageWarningExport>(f =>
			{
				notes++;
				f.DialogResult = DialogResult.OK;
			}))
			{
				((Button)dialog.Post).PerformClick();
			}
			Assert.Equal(1, notes);
			Assert.Same(Ui.Page<Control>(2), dialog.UIRoot.Controls[0]);
			return main;
		}
	}
}
