// Part 8: Extras | Archiv-Dateien entpacken (FormUnzipArchiv) and the main window's commands.
using System;
using System.IO;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.Presentation.Common;
using Xunit;

namespace ObleZo.Tests
{
	public class MainWindowTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "ObleZoP8_" + Guid.NewGuid().ToString("N"));

		private readonly string passwort;

		public MainWindowTests()
		{
			// The sample client's folders: the database folder holds the configuration with the zip password.
			string data = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(data, "stubs", "data")))
			{
				data = Path.GetDirectoryName(data.TrimEnd(Path.DirectorySeparatorChar));
			}
			data = Path.Combine(data, "stubs", "data");
			Directory.CreateDirectory(Path.Combine(root, "ObleZo"));
			File.Copy(Path.Combine(data, "ObleZo", AppConfigManager.DateiName), Path.Combine(root, "ObleZo", AppConfigManager.DateiName));
			Directory.CreateDirectory(Path.Combine(root, "Mandant10001"));
			Konfig.CreateInstance(new MandantenKey(1000, 10001, 20240101, Path.Combine(root, "Mandant10001"), Factors.ObleZoInhouse), Factors.ObleZoInhouse);
			passwort = Encryption.GetPassword(AppConfigManager.GetInstance(Path.Combine(root, "ObleZo")).ConnectingString);
		}

		public void Dispose()
		{
			Directory.Delete(root, true);
		}

		private string Archiv(string name, string password)
		{
			string quelle = Path.Combine(root, "quelle_" + name);
			Directory.CreateDirectory(quelle);
			File.WriteAllText(Path.Combine(quelle, "Limitantrag.csv"), "Debitor;Limit\n10001;5000\n");
			File.WriteAllText(Path.Combine(quelle, "Protokoll.txt"), "2 Debitoren exportiert\n");
			string zip = Path.Combine(root, "export", name + ".zip");
			Assert.True(DynaZip.GetInstance(password).Zip(quelle, zip, DynaZip.FileTyp.ExportDebitoren, false, false));
			return zip;
		}

		[Fact]
		public void UnzipDialogUnpacksAnArchiveOfTheProgramWithItsPassword()
		{
			Assert.Equal("Muster-2024", passwort);
			string zip = Archiv("Limitantrag_20240101_120000", passwort);

			using (FormUnzipArchiv dialog = new FormUnzipArchiv(Factors.ObleZoInhouse))
			{
				string ziel = FormUnzipArchiv.ZielOrdner(zip);
				Assert.Null(dialog.Entpacken(zip, ziel));
				Assert.Equal(Path.Combine(root, "export", "Limitantrag_20240101_120000"), ziel);
				Assert.Equal("Debitor;Limit\n10001;5000\n", File.ReadAllText(Path.Combine(ziel, "Limitantrag.csv")));
				Assert.Equal("2 Debitoren exportiert\n", File.ReadAllText(Path.Combine(ziel, "Protokoll.txt")));
			}
		}

		[Fact]
		public void UnzipDialogGivesAMessageForAWrongPasswordOrADamagedArchive()
		{
			string fremd = Archiv("fremd", "anderes Passwort");
			string kaputt = Path.Combine(root, "export", "kaputt.zip");
			File.WriteAllText(kaputt, "kein Zip-Archiv");

			using (FormUnzipArchiv dialog = new FormUnzipArchiv(Factors.ObleZoInhouse))
			{
				foreach (string zip in new[] { fremd, kaputt })
				{
					string ziel = FormUnzipArchiv.ZielOrdner(zip);
					string meldung = dialog.Entpacken(zip, ziel);
					Assert.Contains("konnte nicht entpackt werden", meldung);
					// No folder of half-written (empty) files stays behind.
					Assert.False(Directory.Exists(ziel));
				}
			}
		}
	}
}
