/*
 * Checks the licence, then turns one comma-separated argument into a client key and settings
 * service, initialises the database and runs the main window. The splash screen is shown until
 * just before the message loop starts. The settings service also gets a delegate that can close
 * it. Any exception that escapes ends up in one of two catch blocks, which build the same
 * diagnostic text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Business;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.Presentation.Common;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
	internal static class Program

	{
		/// <summary>
		/// Lets the settings service close the splash screen without referencing the SplashScreen
		/// type.
		/// </summary>
		private delegate void HideSplashScreen();

		private const string ErrorstringParam = "Der Anwendung wurden die falschen Parameter übergeben.";
		private const string KomponentenID = "B0000500";
		[STAThread]
		private static void Main(string[] args)
		{
			try
			{
				// When the check returns false, Main ends without showing any message.
				if (new Torderel.Factoring.Softwareschutz.Softwareschutz().CheckNuko(KomponentenID, "1.0"))
				{
					{
						Application.EnableVisualStyles();
						Application.SetCompatibleTextRenderingDefault(false);
						Application.SetUnhandledExceptionMode(UnhandledExceptionMode.Automatic);

						// Only args[0] is read, so further arguments are ignored. With no
						// arguments, an error box is shown and an ArgumentException goes to the
						// catch below.
						if ((args != null) && (args.Length > 0))
						{
							using (SplashScreen splashScreen = new SplashScreen())
							{
								splashScreen.Show();
								// Pumps pending messages so the splash screen paints before the
								// blocking startup work.
								Application.DoEvents();

								int beraterNummer, mandantNummer, wirtschaftsJahr, factor;
								string datenPfad;
								string zusatz;

								// ParseParams only ever returns true. Malformed input throws from
								// Convert or from the array index instead, and reaches the general
								// catch.
								if (ParseParams(args[0], out beraterNummer, out mandantNummer, out wirtschaftsJahr, out datenPfad, out factor, out zusatz))
								{
									// When the fifth field is absent, factor stays 0 and is cast
									// to Factors as is.
									MandantenKey mandantenkey = new MandantenKey(beraterNummer, mandantNummer, wirtschaftsJahr, datenPfad, (Factors)factor);
									using (SettingsService settingsService = SettingsService.CreateInstance(mandantenkey, datenPfad, new HideSplashScreen(splashScreen.Close), (Factors)factor))
									{
										try
										{
											settingsService.DBService.DbStartUp();
										}
										catch (Exception)
										{
											// OK carries on with an uninitialised database. Cancel
											// leaves Main, and the using blocks dispose the
											// service and the splash screen.
											if (MessageBox.Show("Die Datenbank konnte nicht initialisiert werden. Möchten Sie den Vorgang trotzdem fortsetzten? \n\n>> Informieren Sie ggf. den Factoring-Support. ", FormVersionInfo.ProgrammName, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
											{
												return;
											}
										}

										// When Mandant is null the main window is skipped and Main
										// ends silently.
										if (settingsService.Mandant != null)
										{
											MainForm mainForm = new MainForm(settingsService);
											try
											{
												splashScreen.Hide();
												Application.Run(mainForm);
											}
											catch (Exception)
											{
												// The form is disposed here only when Run throws.
												// The exception is then rethrown to the outer
												// handlers.
												mainForm.Dispose();
												throw;
											}
										}
									}
								}
							}
						}
						else
						{
							MessageBox.Show("Die Anwendung wurde mit den falschen Parametern aufgerufen. \n\n>> Informieren Sie den Factoring-Support. ", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							throw new ArgumentException(ErrorstringParam);
						}
					}
				}
			}
			catch (ArgumentException ex)
			{
				StringBuilder errStr = new StringBuilder("Run() mit Exception beendet.");

				errStr.Append($"\nTyp: {ex.GetType()}");
				errStr.Append("\nMsg: " + ex.Message);
				errStr.Append("\nSrc: " + ex.Source);
				errStr.Append("\nStackTrace:\n" + ex.StackTrace);

				MessageBox.Show("Es ist eine schwerwiegende Ausnahme aufgetreten, die die weitere Programmausführung verhindert. \n'Factoring SüdFactoring' muss beendet werden.\n\n>> Informieren Sie den Factoring-Support. \n\n " + errStr, FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				StringBuilder errStr = new StringBuilder("Run() mit Exception beendet.");

				errStr.Append($"\nTyp: {ex.GetType()}");
				errStr.Append("\nMsg: " + ex.Message);
				errStr.Append("\nSrc: " + ex.Source);
				errStr.Append("\nStackTrace:\n" + ex.StackTrace);

				MessageBox.Show("Es ist eine schwerwiegende Ausnahme aufgetreten, die die weitere Programmausführung verhindert. \n'Factoring SüdFactoring' muss beendet werden.\n\n>> Informieren Sie den Factoring-Support. \n\n " + errStr, FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Splits on commas. Fields 0 to 2 are integers and field 3 is the path; fields 4 and 5 are
		/// optional. For example "5,12,3,D:\x,2" gives advisor 5, client 12, year 3, path D:\x,
		/// factor 2 and an empty zusatz. A comma inside the path shifts all later fields.
		/// </summary>
		private static bool ParseParams(string param, out int beraterNummer, out int mandantNummer, out int wirtschaftsJahr, out string datenPfad, out int factor, out string zusatz)
		{
			beraterNummer = 0;
			mandantNummer = 0;
			wirtschaftsJahr = 0;
			datenPfad = string.Empty;
			zusatz = string.Empty;
			factor = 0;
			string[] strArray = param.Split(new char[] { ',' });

			beraterNummer = Convert.ToInt32(strArray[0]);
			mandantNummer = Convert.ToInt32(strArray[1]);
			wirtschaftsJahr = Convert.ToInt32(strArray[2]);
			datenPfad = strArray[3];
			// Fewer than four fields makes one of the four indexes above throw
			// IndexOutOfRangeException.
			if (strArray.Length > 4)
			{
				factor = Convert.ToInt32(strArray[4]);
			}

			if (strArray.Length > 5)
			{
				zusatz = strArray[5];
			}


			return true;
		}
	}
}
