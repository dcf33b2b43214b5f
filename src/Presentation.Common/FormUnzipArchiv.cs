/*
 * Extras | Archiv-Dateien entpacken: the user picks an archive the program wrote for the factor
 * (in the client's export folder) and unpacks it with the program's zip password into a folder of
 * the archive's name beside it, which the dialog then offers to open. A wrong password or a damaged
 * archive gives a message.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.Presentation.Common
{
	public class FormUnzipArchiv : Form
	{
		private readonly OpenFileDialog openFileDialog;

		public FormUnzipArchiv(Factors factor)
		{
			Button buttonUnzip = new Button();
			buttonUnzip.Location = new Point(12, 12);
			buttonUnzip.Size = new Size(150, 23);
			buttonUnzip.Text = "Archiv &entpacken …";
			buttonUnzip.Click += ButtonUnzipClick;

			Button buttonClose = new Button();
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Location = new Point(197, 12);
			buttonClose.Size = new Size(75, 23);
			buttonClose.Text = "&Schließen";

			openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Zip-Archive (*.zip)|*.zip";
			openFileDialog.Title = "Archiv-Datei auswählen";

			CancelButton = buttonClose;
			ClientSize = new Size(284, 47);
			Controls.Add(buttonUnzip);
			Controls.Add(buttonClose);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Archiv-Dateien entpacken";
		}

		private void ButtonUnzipClick(object sender, EventArgs e)
		{
			// The archives lie in the client's export folder (DynaZipFilePathInfoService).
			openFileDialog.InitialDirectory = Konfig.Instanz.ExportPfad;
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			string zielOrdner = ZielOrdner(openFileDialog.FileName);
			string fehler = Entpacken(openFileDialog.FileName, zielOrdner);
			if (fehler != null)
			{
				ExtendedMessageBox.ShowAlternative(fehler, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if (ExtendedMessageBox.ShowAlternative("Das Archiv wurde in den Ordner " + zielOrdner + " entpackt.\nMöchten Sie den Ordner öffnen?",
				Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				try
				{
					Process.Start("explorer", zielOrdner);
				}
				catch (Win32Exception)
				{
					ExtendedMessageBox.ShowAlternative("Der Ordner " + zielOrdner + " konnte nicht geöffnet werden.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// The folder an archive unpacks into: beside it, named like it without ".zip".
		/// </summary>
		private static string ZielOrdner(string zipFile)
		{
			return Path.Combine(Path.GetDirectoryName(zipFile), Path.GetFileNameWithoutExtension(zipFile));
		}

		/// <summary>
		/// Unpacks <paramref name="zipFile"/> into <paramref name="zielOrdner"/> with the password of
		/// the application configuration in the database's folder, as the exports zip with it.
		/// </summary>
		/// <returns>null when unpacked, otherwise the message for the user.</returns>
		private string Entpacken(string zipFile, string zielOrdner)
		{
			bool ordnerNeu = !Directory.Exists(zielOrdner);
			try
			{
				string passwort = Encryption.GetPassword(AppConfigManager.GetInstance(Path.GetDirectoryName(Konfig.Instanz.InhouseDBPath + Konfig.Instanz.DBSUFFIX_mdf)).ConnectingString);
				DynaZip.GetInstance(passwort).Unzip(zipFile, zielOrdner);
				return null;
			}
			catch (ZipException)
			{
				// A wrong password leaves empty files behind; a folder made for this archive goes again.
				if (ordnerNeu && Directory.Exists(zielOrdner))
				{
					Directory.Delete(zielOrdner, true);
				}
				return "Das Archiv " + zipFile + " konnte nicht entpackt werden:\ndas Passwort passt nicht oder das Archiv ist beschädigt.";
			}
			catch (IOException ex)
			{
				return "Das Archiv " + zipFile + " konnte nicht entpackt werden:\n" + ex.Message;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				openFileDialog.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
