/*
 * Test helper: the sample client of stubs/data in a fresh temp folder, started behind the licence
 * check as Program.Main does (SettingsService.CreateInstance, DBService.DbStartUp(), Mandant), and
 * the main window opened on it as Program.Main opens it.
 *
 *   var client = SampleClient.Started();          // copy + start, Mandant != null
 *   MainForm main = client.OpenMainForm();        // new MainForm(client.Settings)
 *   client.Start();                               // a second start on the same folders
 *   MainForm main = client.ShowWizard(WizardAction.Sync);  // main window shown, wizard opened
 *
 * Modal dialogs are answered by DialogDriver.
 *
 * Each start first clears the program's process-wide singletons (ResetProcessState), because in
 * the real program every start is a new process.
 */
using System;
using System.IO;
using System.Reflection;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Presentation;
using TORDEREL.Factoring.Interfaces;
using Xunit;

namespace ObleZo.Tests
{
	internal sealed class SampleClient
	{
		public const int BeraterNummer = 1000;
		public const int MandantenNummer = 10001;
		public const int Wirtschaftsjahr = 20240101;
		public const string ClientFolder = "Mandant10001";

		private SampleClient(string root)
		{
			Root = root;
			Datenpfad = Path.Combine(root, ClientFolder);
		}

		/// <summary>The temp copy of stubs/data (the accounting system's folder).</summary>
		public string Root { get; }

		/// <summary>The client's data folder (datenpfad of the start argument).</summary>
		public string Datenpfad { get; }

		/// <summary>The client's factoring folder (Konfig.Datapath).</summary>
		public string FactoringFolder => Path.Combine(Datenpfad, Konfig.FactoringOrdner);

		/// <summary>The program's database file.</summary>
		public string DatabaseFile => Path.Combine(Root, Konfig.DatenbankOrdner, "ObleZoInhouse.xml");

		/// <summary>The settings service of the last Start.</summary>
		public SettingsService Settings { get; private set; }

		/// <summary>The client of the last Start (settingsService.Mandant); null when the start gave none.</summary>
		public IMandantInhouse Mandant { get; private set; }

		/// <summary>How often the program called the splash delegate (before a dialog).</summary>
		public int SplashHidden { get; private set; }

		/// <summary>The repository's stubs/data folder.</summary>
		public static string StubsData
		{
			get
			{
				DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
				while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "stubs", "data")))
				{
					dir = dir.Parent;
				}
				Assert.NotNull(dir);
				return Path.Combine(dir.FullName, "stubs", "data");
			}
		}

		/// <summary>A fresh copy of stubs/data in a new temp folder; not started.</summary>
		public static SampleClient Copy()
		{
			string root = Path.Combine(Path.GetTempPath(), "oblezo-test-" + Path.GetRandomFileName());
			CopyFolder(StubsData, root);
			return new SampleClient(root);
		}

		/// <summary>A fresh copy, started; asserts that the start found the client.</summary>
		public static SampleClient Started(Factors? factor = null)
		{
			SampleClient client = Copy();
			client.Start(factor);
			Assert.NotNull(client.Mandant);
			return client;
		}

		/// <summary>
		/// Starts on this folder as Program.Main does with the argument
		/// "1000,10001,20240101,&lt;Datenpfad&gt;,&lt;factor&gt;" (default ObleZoInhouse): settings
		/// service, database start, client. Returns the client (null when the start gives none).
		/// </summary>
		public IMandantInhouse Start(Factors? factor = null)
		{
			Factors f = factor ?? Factors.ObleZoInhouse;
			ResetProcessState();
			MandantenKey key = new MandantenKey(BeraterNummer, MandantenNummer, Wirtschaftsjahr, Datenpfad, f);
			Action hideSplash = () => SplashHidden++;
			Settings = SettingsService.CreateInstance(key, Datenpfad, hideSplash, f);
			Settings.DBService.DbStartUp();
			Mandant = Settings.Mandant;
			return Mandant;
		}

		/// <summary>The main window on the started client, as Program.Main creates it (not shown).</summary>
		public MainForm OpenMainForm()
		{
			return new MainForm(Settings);
		}

		/// <summary>
		/// The main window on the started client, shown, with the wizard of the action opened from
		/// it as its menu opens it (WindowManager.ShowWizard).
		/// </summary>
		public MainForm ShowWizard(WizardAction action)
		{
			MainForm main = OpenMainForm();
			main.Show();
			WindowManager.GetInstance.ShowWizard(action, main);
			return main;
		}

		/// <summary>
		/// Clears the program's static singletons so the next start behaves like a new process.
		/// </summary>
		public static void ResetProcessState()
		{
			Clear("TORDEREL.Factoring.FS.ObleZo.Presentation.SpecificConfiguration", "instance");
			Clear("TORDEREL.Factoring.FS.ObleZo.Presentation.WindowManager", "m_singleton");
			Clear("TORDEREL.Factoring.FS.ObleZo.Presentation.WzdFormMain", "m_singleton");
			Clear("TORDEREL.Factoring.FS.ObleZo.Presentation.FormVersionInfo", "_singleton");
			Clear("TORDEREL.Factoring.FS.ObleZo.Presentation.FormGegenkonten", "instance");
			Clear("TORDEREL.Factoring.Presentation.Common.SelectDebitors", "instance");
			Clear("TORDEREL.Factoring.Presentation.Common.SelectOpos", "instance");
			Clear("TORDEREL.Factoring.IH.Business.Common.DebitorManagerService", "instance");
		}

		private static void Clear(string typeName, string fieldName)
		{
			Type type = typeof(SettingsService).Assembly.GetType(typeName);
			FieldInfo field = type?.GetField(fieldName, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
			if (field != null && !field.IsInitOnly)
			{
				field.SetValue(null, null);
			}
		}

		private static void CopyFolder(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from))
			{
				File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
			}
			foreach (string dir in Directory.GetDirectories(from))
			{
				CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
			}
		}
	}
}
