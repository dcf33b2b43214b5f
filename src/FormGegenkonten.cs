/*
 * Edits one of six stored account lists in a grid whose columns come from a DataTable, with the
 * list chosen by the mode passed to CreateInstance. The constructor calls InitDataGrid, which
 * copies the mode's current list from its Sondergegenkonto service into the grid. ReadAllAccounts
 * prompts for a new entry and appends it to both the grid and the service's in-memory list, while
 * BtnDeleteRowClick removes selected rows from the grid only. BtnAcceptClick then clears the
 * service list, rebuilds it from the grid rows and calls SaveData, so on OK the grid is what gets
 * stored. Modes 0, 3, 4 and 5 hold plain integer accounts; modes 1 and 2 hold Tax entries with a
 * key and a value, and mode 2 also holds a tax ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using TORDEREL.Factoring.FS.ObleZo.Business;
using TORDEREL.Factoring.FS.ObleZo.Presentation.Properties;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
	public partial class FormGegenkonten : Form
	{

		/// <summary>
		/// Builds a new form on every call, stores it in the static instance field and returns it,
		/// so an earlier instance is replaced rather than reused. The constructor loads the grid at
		/// once, so dataTable must already have its columns.
		/// </summary>
		public static FormGegenkonten CreateInstance(DataTable dataTable, int primaryColumn, int mode)
		{
			instance = new FormGegenkonten(dataTable, primaryColumn, mode);
			return instance;
		}
		/// <summary>
		/// Opens the list of special revenue accounts (mode 0) with the key in column 0.
		/// </summary>
		public static FormGegenkonten CreateInstance(DataTable dataTable)
		{
			return CreateInstance(dataTable, 0, ModeErloesGegenkonten);
		}
		/// <summary>
		/// Opens the list that the page names; the page's number is the mode.
		/// </summary>
		public static FormGegenkonten CreateInstance(DataTable dataTable, int primaryColumn, TabPages tabPage)
		{
			return CreateInstance(dataTable, primaryColumn, (int)tabPage);
		}
		/// <summary>
		/// Handles the add button. Each mode shows its prompts in turn and stops at the first
		/// Cancel, because &amp;&amp; skips the later ShowDialog calls. A prompt's text must parse
		/// before a row is added. The new entry goes into the grid and into the service's in-memory
		/// list, but nothing is saved here.
		/// </summary>
		private void ReadAllAccounts(object sender, EventArgs e)
		{
			btn_SearchAccount.Enabled = false;

			// Declared outside the try so the finally block can dispose whichever prompts the
			// chosen mode created; the others stay null.
			InputBox steuerschluesselEingabe = null;
			InputBox tmpInputBoxTax = null;
			InputBox gegenkontoEingabe = null;
			InputBox buEingabe = null;
			InputBox taxIdInputBox = null;
			InputBox sonstigeSollpostenEingabe = null;
			InputBox gutschriftEingabe = null;

			InputBox teilrechnungsEingabe = null;

			try
			{
				switch (mode)
				{
					case ModeErloesGegenkonten: // Sondergegenkonten
						gegenkontoEingabe = InputBox.Create("Bitte geben Sie die Gegenkontonummer ein:",
															 "Gegenkontoeingabe", string.Empty);
						if (DialogResult.OK == gegenkontoEingabe.ShowDialog())
						{
							int account;
							// int.TryParse uses the current culture and rejects blanks and
							// non-digits. For example, "4711" is added, while "47a1" shows the
							// resource message and adds nothing.
							if (int.TryParse(gegenkontoEingabe.ValueAsstring, out account))
							{
								// The grid has the one column of the DataTable, so the row gets one
								// value; the cast picks Add(params object[]), not Add(int count).
								dataGridView.Rows.Add((object)account);

								SondergegenkontoErloesFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Add(account);
							}
							else
							{
								MessageBox.Show(Resources.FormOposGegenkonten_ReadAllAccounts_, FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
						// Turned back on whether the prompt was confirmed, cancelled or rejected.
						btn_SearchAccount.Enabled = true;
						break;
					case ModeSondersteuerschluessel:
						gegenkontoEingabe = InputBox.Create("Bitte geben Sie die Gegenkontonummer ein:",
															 "Gegenkontoeingabe", string.Empty);
						steuerschluesselEingabe = InputBox.Create("Bitte geben Sie die Steuerschlüssel ein:", "Steuerschlüssel", string.Empty);
						tmpInputBoxTax = InputBox.Create("Bitte geben Sie die Höhe der Steuer ein:", "Steuerwert", string.Empty);
						// The account number is asked first, then the tax value; the tax key is
						// asked only after both have parsed.
						if (DialogResult.OK == gegenkontoEingabe.ShowDialog() && DialogResult.OK == tmpInputBoxTax.ShowDialog())
						{
							int account;
							float tax;
							// float.TryParse follows the current culture's decimal separator. For
							// example, "19,5" under a German culture gives 19.5.
							if (int.TryParse(gegenkontoEingabe.ValueAsstring, out account) && float.TryParse(tmpInputBoxTax.ValueAsstring, out tax))
							{

								if (DialogResult.OK == steuerschluesselEingabe.ShowDialog())
								{
									// The grid keeps the tax value as the typed text, while the
									// Tax object gets the parsed float; BtnAcceptClick parses the
									// text again when saving.
									dataGridView.Rows.Add(account, steuerschluesselEingabe.ValueAsstring, tmpInputBoxTax.ValueAsstring);

									var tax2 = new Tax(account, steuerschluesselEingabe.ValueAsstring, tax, string.Empty);
									SondergegenkontoTaxFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Add(tax2);
								}
							}
							else
							{
								MessageBox.Show(Resources.FormOposGegenkonten_ReadAllAccounts_, FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}

						}
						btn_SearchAccount.Enabled = true;
						break;
					case ModeBuSteuerschluessel: // steuerschlüssel
						buEingabe = InputBox.Create("Bitte geben Sie die BU ein:", "BU-Schlüssel", string.Empty);
						steuerschluesselEingabe = InputBox.Create("Bitte geben Sie die Steuerschlüssel ein:", "Steuerschlüssel", string.Empty);
						tmpInputBoxTax = InputBox.Create("Bitte geben Sie die Höhe der Steuer ein:", "Steuerwert", string.Empty);
						taxIdInputBox = InputBox.Create("Bitte geben Sie die USt-Id ein:", "USt-Id", string.Empty);


						// The prompts run BU key, tax value, then tax ID. The tax key comes last,
						// after BU and value have parsed, and the tax ID is taken as free text
						// with no check.
						if (DialogResult.OK == buEingabe.ShowDialog() && DialogResult.OK == tmpInputBoxTax.ShowDialog()
							&& DialogResult.OK == taxIdInputBox.ShowDialog())
						{
							int bu;
							float tax;
							if (int.TryParse(buEingabe.ValueAsstring, out bu) && float.TryParse(tmpInputBoxTax.ValueAsstring, out tax))
							{
								if (DialogResult.OK == steuerschluesselEingabe.ShowDialog())

								{
									// Four values are added, so the grid needs at least four
									// columns in this mode.
									dataGridView.Rows.Add(bu, steuerschluesselEingabe.ValueAsstring, tmpInputBoxTax.ValueAsstring, taxIdInputBox.ValueAsstring);

									var tax2 = new Tax(bu, steuerschluesselEingabe.ValueAsstring, tax, taxIdInputBox.ValueAsstring);
									SondergegenkontoTaxBuFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Add(tax2);

								}
							}
							else
							{
								MessageBox.Show(Resources.FormOposGegenkonten_ReadAllAccounts_, FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}

						}
						btn_SearchAccount.Enabled = true;
						break;
					case ModeSonstigeSollposten:
						sonstigeSollpostenEingabe = InputBox.Create("Bitte geben Sie die Gegenkontonummer ein:",
															  "Gegenkontoeingabe", string.Empty);
						if (DialogResult.OK == sonstigeSollpostenEingabe.ShowDialog())
						{
							int account;
							if (int.TryParse(sonstigeSollpostenEingabe.ValueAsstring, out account))
							{
								dataGridView.Rows.Add((object)account);

								SondergegenkontoSonstigeSollpostenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Add(account);
							}
							else
							{
								MessageBox.Show(Resources.FormOposGegenkonten_ReadAllAccounts_, FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
						btn_SearchAccount.Enabled = true;
						break;
					case ModeUnklareGutschriften: // unklare Gutschriften
						gutschriftEingabe = InputBox.Create("Bitte geben Sie die Gegenkontonummer ein:",
															   "Gegenkontoeingabe", string.Empty);
						if (DialogResult.OK == gutschriftEingabe.ShowDialog())
						{
							int account;
							if (int.TryParse(gutschriftEingabe.ValueAsstring, out account))
							{
								dataGridView.Rows.Add((object)account);

								SondergegenkontoGutschriftenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Add(account);
							}
							else
							{
								MessageBox.Show(Resources.FormOposGegenkonten_ReadAllAccounts_, FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
						btn_SearchAccount.Enabled = true;
						break;
					case ModeUnklareTeilrechnungen: // Teilrechnungen
						teilrechnungsEingabe = InputBox.Create("Bitte geben Sie die Gegenkontonummer ein:",
													 "Gegenkontoeingabe", string.Empty);
						if (DialogResult.OK == teilrechnungsEingabe.ShowDialog())
						{
							int account;
							if (int.TryParse(teilrechnungsEingabe.ValueAsstring, out account))
							{
								dataGridView.Rows.Add((object)account);

								SondergegenkontoTeilrechnungenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Add(account);
							}
							else
							{
								MessageBox.Show(Resources.FormOposGegenkonten_ReadAllAccounts_, FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
						btn_SearchAccount.Enabled = true;
						break;
				}
			}
			finally
			{
				// Each mode creates only its own prompts, hence the null checks. Prompts that were
				// never shown are disposed too, for example the tax-key box in mode 1 when the
				// account prompt was cancelled.
				if (steuerschluesselEingabe != null)
				{
					steuerschluesselEingabe.Dispose();
				}
				if (tmpInputBoxTax != null)
				{
					tmpInputBoxTax.Dispose();
				}
				if (gegenkontoEingabe != null)
				{
					gegenkontoEingabe.Dispose();
				}
				if (buEingabe != null)
				{
					buEingabe.Dispose();
				}
				if (taxIdInputBox != null)
				{
					taxIdInputBox.Dispose();
				}
				if (sonstigeSollpostenEingabe != null)
				{
					sonstigeSollpostenEingabe.Dispose();
				}
				if (gutschriftEingabe != null)
				{
					gutschriftEingabe.Dispose();
				}
				if (teilrechnungsEingabe != null)
				{
					teilrechnungsEingabe.Dispose();
				}
			}
		}

		/// <summary>
		/// Removes the selected rows from the grid after the user answers Yes. The stored lists
		/// change only when BtnAcceptClick rebuilds them from the grid.
		/// </summary>
		private void BtnDeleteRowClick(object sender, EventArgs e)
		{
			if (MessageBox.Show(Resources.FormOposGegenkonten_BtnDeleteRowClick_Wollen_Sie_die_Einträge_wirklich_entfernen,
								Resources.FormOposGegenkonten_BtnDeleteRowClick_Entfernen_, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// The grid's uncommitted new row cannot be removed (InvalidOperationException), so
				// it is skipped. A caught exception ends the loop, so selected rows after it stay,
				// and the trace goes only to the console.
				try
				{
					foreach (DataGridViewRow row in dataGridView.SelectedRows)
					{
						if (!row.IsNewRow)
						{
							dataGridView.Rows.Remove(row);
						}
					}
				}
				catch (ArgumentException ex)
				{
					Console.Write(ex.StackTrace);
				}
				catch (InvalidOperationException ex)
				{
					Console.Write(ex.StackTrace);
				}
			}
		}

		/// <summary>
		/// Called from the constructor. The DataTable supplies only column names: the designer
		/// columns are dropped and one text column is added per table column, so the table's column
		/// count limits how many values a row can take. The rows themselves come from the mode's
		/// service list, not from the table.
		/// </summary>
		private void InitDataGrid()
		{
			dataGridView.Rows.Clear();
			dataGridView.Columns.Clear();
			foreach (DataColumn tmpDataColumn in dataTable.Columns)
			{
				dataGridView.Columns.Add(tmpDataColumn.ColumnName, tmpDataColumn.ColumnName);
			}
			List<int> tmpSondergegenkonten;
			List<Tax> tmpTax;
			List<int> tmpSonstigeSollposten;
			switch (mode)
			{
				case ModeErloesGegenkonten: // Sondergegenkonten
					tmpSondergegenkonten = SondergegenkontoErloesFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten;
					foreach (var sondergegenkonto in tmpSondergegenkonten)
					{
						// Integers are written as invariant-culture strings into the first cell;
						// BtnAcceptClick converts them back with Convert.ToInt32.
						dataGridView.Rows.Add(sondergegenkonto.ToString(CultureInfo.InvariantCulture));
					}

					break;
				case ModeSondersteuerschluessel:
					tmpTax = SondergegenkontoTaxFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten;
					foreach (var tax in tmpTax)
					{
						// Account, tax key and value fill cells 0, 1 and 2, the same cells
						// BtnAcceptClick reads back. Mode 2 below adds the Zusatz text in cell 3.
						dataGridView.Rows.Add(tax.Account, tax.Steuerschluessel, tax.Value);
					}
					break;
				case ModeBuSteuerschluessel:
					var tmpTax2 = SondergegenkontoTaxBuFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten;
					foreach (var tax in tmpTax2)
					{
						dataGridView.Rows.Add(tax.Account, tax.Steuerschluessel, tax.Value, tax.Zusatz);
					}
					break;
				case ModeSonstigeSollposten:
					tmpSonstigeSollposten = SondergegenkontoSonstigeSollpostenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten;
					foreach (var sonderkonto in tmpSonstigeSollposten)
					{
						dataGridView.Rows.Add(sonderkonto.ToString(CultureInfo.InvariantCulture));
					}
					break;
				case ModeUnklareGutschriften: // unklare Gutschriften
					var tmpGutschriften = SondergegenkontoGutschriftenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten;
					foreach (var sonderkonto in tmpGutschriften)
					{
						dataGridView.Rows.Add(sonderkonto.ToString(CultureInfo.InvariantCulture));
					}
					break;
				case ModeUnklareTeilrechnungen: // Teilrechnungen
					var tmpTeilrechnungen = SondergegenkontoTeilrechnungenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten;
					foreach (var sonderkonto in tmpTeilrechnungen)
					{
						dataGridView.Rows.Add(sonderkonto.ToString(CultureInfo.InvariantCulture));
					}
					break;
			}
		}

		/// <summary>
		/// Handles OK. For the current mode it clears the service list, re-adds one entry per grid
		/// row in grid order and calls SaveData, so entries deleted in the grid vanish from the
		/// stored list. The button's DialogResult is OK, so the form closes after this handler,
		/// unless a row's account or BU key is not a number: then the message of the add button
		/// shows, nothing is cleared or saved and the form stays open.
		/// </summary>
		private void BtnAcceptClick(object sender, EventArgs e)
		{
			for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
			{
				int account;
				object value = dataGridView.Rows[i].Cells[primaryColumn].Value;
				if (value != null && !int.TryParse(Convert.ToString(value), out account))
				{
					MessageBox.Show(Resources.FormOposGegenkonten_ReadAllAccounts_, FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					DialogResult = DialogResult.None;
					return;
				}
			}

			switch (mode)
			{
				case ModeErloesGegenkonten:
					SondergegenkontoErloesFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Clear();
					// Count - 1 skips the last row, which is the grid's blank new-row line, since
					// adding rows is left enabled. For example, three accounts show as four rows
					// and i runs from 0 to 2.
					for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
					{
						// The account is read from primaryColumn, while rows are filled with the
						// account in cell 0. Convert.ToInt32 accepts both the strings from
						// InitDataGrid and the ints from ReadAllAccounts. A null cell gives 0; text
						// that is not a number was refused above.
						int account = Convert.ToInt32(dataGridView.Rows[i].Cells[primaryColumn].Value);
						// Contains drops duplicates, so rows 4711, 4711 and 4800 are stored as
						// 4711 and 4800.
						if (!SondergegenkontoErloesFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Contains(account))
						{
							SondergegenkontoErloesFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Add(account);
						}
					}

					// Saved once, after the whole list has been rebuilt; an empty grid stores an
					// empty list.
					SondergegenkontoErloesFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).SaveData();
					break;
				case ModeSondersteuerschluessel:
					SondergegenkontoTaxFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Clear();
					for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
					{
						float value;
						int account = Convert.ToInt32(dataGridView.Rows[i].Cells[primaryColumn].Value);
						string tax = Convert.ToString(dataGridView.Rows[i].Cells[1].Value);
						// A value that does not parse under the current culture is stored as 0
						// instead of stopping the save, so "abc" becomes 0.
						if (!float.TryParse(Convert.ToString(dataGridView.Rows[i].Cells[2].Value), out value))
						{
							value = 0;
						}
						var tax2 = new Tax(account, tax, value, string.Empty);
						// Duplicate detection depends on Tax's Equals, since List.Contains uses
						// the default equality comparer.
						if (!SondergegenkontoTaxFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Contains(tax2))
						{
							SondergegenkontoTaxFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Add(tax2);
						}
					}

					SondergegenkontoTaxFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).SaveData();
					break;
				case ModeBuSteuerschluessel:
					SondergegenkontoTaxBuFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Clear();
					for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
					{
						// In this mode primaryColumn holds the BU key rather than an account
						// number.
						int bu = Convert.ToInt32(dataGridView.Rows[i].Cells[primaryColumn].Value);
						string tax = Convert.ToString(dataGridView.Rows[i].Cells[1].Value);
						float value;
						if (!float.TryParse(Convert.ToString(dataGridView.Rows[i].Cells[2].Value), out value))
						{
							value = 0f;
						}
						// Cell 3 holds the tax ID; Convert.ToString turns a null cell into an
						// empty string.
						string taxId = Convert.ToString(dataGridView.Rows[i].Cells[3].Value);
						var tax2 = new Tax(bu, tax, value, taxId);

						if (!SondergegenkontoTaxBuFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Contains(tax2))
						{
							SondergegenkontoTaxBuFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Add(tax2);
						}
					}
					SondergegenkontoTaxBuFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).SaveData();
					break;
				case ModeSonstigeSollposten:
					// Same clear, rebuild and save sequence as mode 0, applied to the Sonstige
					// Sollposten list.
					SondergegenkontoSonstigeSollpostenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Clear();
					for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
					{
						int account = Convert.ToInt32(dataGridView.Rows[i].Cells[primaryColumn].Value);
						if (!SondergegenkontoSonstigeSollpostenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Contains(account))
						{
							SondergegenkontoSonstigeSollpostenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Add(account);
						}
					}

					SondergegenkontoSonstigeSollpostenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).SaveData();
					break;
				case ModeUnklareGutschriften: // unklare Gutschriften
					// Same sequence for the unclear credits list, with duplicates again dropped
					// through Contains.
					SondergegenkontoGutschriftenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Clear();
					for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
					{
						int account = Convert.ToInt32(dataGridView.Rows[i].Cells[primaryColumn].Value);
						if (!SondergegenkontoGutschriftenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Contains(account))
						{
							SondergegenkontoGutschriftenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Add(account);
						}
					}

					SondergegenkontoGutschriftenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).SaveData();
					break;
				case ModeUnklareTeilrechnungen: // Teilrechnungen
					// Same sequence for the partial invoices list; SaveData at the end runs even
					// if every row was deleted.
					SondergegenkontoTeilrechnungenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Clear();
					for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
					{
						int account = Convert.ToInt32(dataGridView.Rows[i].Cells[primaryColumn].Value);
						if (!SondergegenkontoTeilrechnungenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Contains(account))
						{
							SondergegenkontoTeilrechnungenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).Sondergegenkonten.Add(account);
						}
					}

					SondergegenkontoTeilrechnungenFunction.GetService(SettingsService.GetInstance.Konfiguration.Datapath).SaveData();
					break;
			}
		}

	}
}
