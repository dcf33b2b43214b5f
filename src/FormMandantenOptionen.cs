/*
 * Loads one client's factoring settings from the settings service into the controls on Load, lets
 * the user edit them with live validation, and copies them back on closing.
 * InitFormValuesFromMandant fills the controls through the public properties, whose setters add
 * trailing backslashes and decode the six-character range string. UpdateLocalMandant reads the
 * same properties back into the client object. CheckValues runs again after every path or
 * contract-number change and enables or disables the accept button. BtnAcceptClick sets formClose,
 * and FormClosing cancels the close without it; the client object is written to the database only
 * when the form was opened from the menu, where a close without it (the close box) keeps the stored
 * settings.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using TORDEREL.Factoring.Interfaces;


using Cursors = System.Windows.Forms.Cursors;
using TabControl = TORDEREL.Factoring.Interfaces.TabControl;

#endregion

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
	/// <summary>
	/// MandantenOptionen.
	/// </summary>
	public partial class FormMandantenOptionen : Form, IMdiChild, IInbetriebnahme
	{
		/// <summary>
		/// Set only by a successful accept and cleared each time the form is shown; while this is
		/// false, FormClosing cancels every close of the first-run dialog and a menu call closes
		/// without copying or saving.
		/// </summary>
		private bool formClose;
		/// <summary>
		/// Client object being edited; reassigned from the settings service in
		/// InitFormValuesFromMandant and InitSachtKontoLaenge, so it is the same object the service
		/// holds.
		/// </summary>
		private IMandantInhouse mandant;
		/// <summary>
		/// Obtained once in the constructor; gives access to the current client, the database
		/// procedures and the transaction manager.
		/// </summary>
		private SettingsService settingsservice;

		/// <summary>
		/// True when the form was opened from the menu; then FormClosing also persists the settings
		/// and an existing OP export locks the start date.
		/// </summary>
		private bool callFromMenue;

		/// <summary>
		/// Native usage-control check called from FormMandantenOptionen_VisibleChanged with a
		/// function id, a data version and the program version; a return of 1 makes the dialog
		/// read-only.
		/// </summary>
		[DllImport("NukoWrapper.dll", EntryPoint = "NukoFunktionssperren", CallingConvention = CallingConvention.Cdecl)]
		internal static extern int NukoFunktionssperren([Out] [MarshalAs(UnmanagedType.LPTStr)] String programmId, [Out] [MarshalAs(UnmanagedType.LPTStr)] String dataVersion, [Out] [MarshalAs(UnmanagedType.LPTStr)] String programmVersion);

		/// <summary>
		/// Contract numbers held in listBoxAFNummern, which is the only storage for them while the
		/// form is open.
		/// </summary>
		private List<string> FactoringKundenummern
		{
			get
			{
				// The getter returns the list items in display order with nulls and repeats
				// skipped, e.g. items "12345", "23456", "12345" give two entries.
				var factoringKundenummern = new List<string>();
				foreach (var obligoNummer in listBoxAFNummern.Items.Cast<string>().Where(obligoNummer => obligoNummer != null).Where(obligoNummer => !factoringKundenummern.Contains(obligoNummer)))
				{
					factoringKundenummern.Add(obligoNummer);
				}

				return factoringKundenummern;
			}
			set
			{
				// A null list from the client object leaves the list box unchanged.
				if (value == null)
				{
					return;
				}

				// Adds only values that are not yet listed and never clears existing items, so
				// loading ["23456", "34567"] onto a box holding "23456" gives two items, not
				// three.
				foreach (string obligoNummer in value.Where(obligoNummer => obligoNummer != null).Where(obligoNummer => !listBoxAFNummern.Items.Contains(obligoNummer)))
				{
					listBoxAFNummern.Items.Add(obligoNummer);
				}
			}
		}

		private Factors factor;

		/// <summary>
		/// Initializes a new instance of the <see cref="FormMandantenOptionen" /> class.
		/// </summary>
		/// <param name="callFromMenue">if set to <c>true</c> [call from menu].</param>
		public FormMandantenOptionen(bool callFromMenue)
		{
			// Designer setup must run first because every later line touches controls it creates.
			InitializeComponent();

			this.callFromMenue = callFromMenue;

			dtPOPUebernahme.Value = DateTime.Now;

			this.settingsservice = SettingsService.GetInstance;
            // Fullservice is added first and Inhouse second, so index 0 and 1 are what
            // InitFormValuesFromMandant selects for each variant; the string casts are read back
            // by UpdateLocalMandant.
            comboBoxInterfaceSolution.Items.Add((string)Factors.ObleZoFullservice);
            comboBoxInterfaceSolution.Items.Add((string)Factors.ObleZoInhouse);
        }

		/// <summary>
		/// Inits the size of the sacht konto.
		/// </summary>
		private void InitSachtKontoLaenge()
		{
			// Rereads the client from the settings service, replacing any object stored by
			// ShowDialog.
			this.mandant = this.settingsservice.Mandant;

			// Only the six checkbox labels change with the account length; checked states stay as
			// loaded. For example length 6 labels the first box "1.000.000 - 1.999.999". Lengths
			// other than 5 to 8 keep the labels set in the designer.
			if (mandant.SachKontoLaenge == 5)
			{
				this.SetNummernkreisValues("100.000 - 199.999", "200.000 - 299.999", "300.000 - 399.999", "400.000 - 499.999", "500.000 - 599.999", "600.000 - 699.999");
			}
			else if (mandant.SachKontoLaenge == 6)
			{
				this.SetNummernkreisValues("1.000.000 - 1.999.999", "2.000.000 - 2.999.999", "3.000.000 - 3.999.999", "4.000.000 - 4.999.999", "5.000.000 - 5.999.999", "6.000.000 - 6.999.999");
			}
			else if (mandant.SachKontoLaenge == 7)
			{
				this.SetNummernkreisValues("10.000.000 - 19.999.999", "20.000.000 - 29.999.999", "30.000.000 - 39.999.999", "40.000.000 - 49.999.999", "50.000.000 - 59.999.999", "60.000.000 - 69.999.999");
			}
			else if (mandant.SachKontoLaenge == 8)
			{
				this.SetNummernkreisValues("100.000.000 - 199.999.999", "200.000.000 - 299.999.999", "300.000.000 - 399.999.999", "400.000.000 - 499.999.999", "500.000.000 - 599.999.999", "600.000.000 - 699.999.999");
			}
		}

		/// <summary>
		/// Writes the labels in box order 1 to 6, matching the digit order used by the
		/// Nummernkreise property.
		/// </summary>
		private void SetNummernkreisValues(string nummernkreis1, string nummernkreis2, string nummernkreis3, string nummernkreis4, string nummernkreis5, string nummernkreis6)
		{
			cBxNk1.Text = nummernkreis1;
			cBxNk2.Text = nummernkreis2;
			cBxNk3.Text = nummernkreis3;
			cBxNk4.Text = nummernkreis4;
			cBxNk5.Text = nummernkreis5;
			cBxNk6.Text = nummernkreis6;
		}

		/// <summary>
		/// Init form values from the Mandant-Object.
		/// </summary>
		private void InitFormValuesFromMandant()
		{
			// Control values are set through the public properties, so their setters and the
			// change handlers wired in the designer all run during loading.
			mandant = settingsservice.Mandant;

			this.settingsservice = SettingsService.GetInstance;

			// Stores the variant in the Factor field; the combo box selection made further down is
			// what UpdateLocalMandant later writes back.
			this.Factor = mandant.FactorID;

			// Both fields are blanked on the shared client object itself, so the next save also
			// writes them empty.
			mandant.JournalExportPfad = string.Empty;
			mandant.FactoringKundenNummer2 = string.Empty;
            // The setter only appends, so values already in the list box stay.
            FactoringKundenummern = mandant.Obligonummern;

			// DateTime.MinValue, or the picker's minimum that an unchecked box stores, marks "no
			// start date". The checkbox starts checked in the designer, so unchecking it fires
			// CheckBoxOposEingrenzenCheckedChanged, which hides the picker and sets it to its minimum.
			if (mandant.OPOSUebernahmeDatum <= DateTimePicker.MinimumDateTime)
			{
				checkBoxOposEingrenzen.CheckState = CheckState.Unchecked;
			}
			else
			{
				checkBoxOposEingrenzen.CheckState = CheckState.Checked;
				this.OpUebernahme = mandant.OPOSUebernahmeDatum;
			}

		    // Throws ArgumentException if the stored string is not exactly six characters, which
		    // stops the rest of the loading.
		    this.Nummernkreise = mandant.Nummernkreise;
		    this.ExportPfad = mandant.ExportPfad;
			this.ImportPfad = mandant.ImportPfad;

		    // The getter of this property is not involved here; only the text box is written, and
		    // the block below sets checkbox and enabled state from the same value.
		    this.FactoringForderungenKonto = mandant.KNRFactoringForderungenKonto;
			this.checkBoxZahlungsbedingungVonDebitor.Checked = mandant.ZahlungsbedingungenFromDebitor;

			this.checkBoxCreateBackup.Checked = mandant.CreateBackup;
			this.checkBoxAutoIndexFile.Checked = mandant.AutoIndexFile;

		    // Once the transaction manager reports an earlier OP export, a menu call can no longer
		    // change the start date or turn its limit on or off.
		    if (callFromMenue && settingsservice.TransactionManagerService.GetLastOPExportTransaktion(false) != null)
			{
				dtPOPUebernahme.Enabled = false;
				checkBoxOposEingrenzen.Enabled = false;
			}

			// Account 0 means no rebooking of open items, so the checkbox is cleared and the
			// account field locked.
			if (mandant.KNRFactoringForderungenKonto == 0)
			{
				checkBoxUmbuchungOffenerPosten.CheckState = CheckState.Unchecked;
				textBoxFactoringForderungenKonto.Enabled = false;
			}
			else
			{
				checkBoxUmbuchungOffenerPosten.CheckState = CheckState.Checked;
				this.textBoxFactoringForderungenKonto.Enabled = true;
				this.textBoxFactoringForderungenKonto.Text = mandant.KNRFactoringForderungenKonto.ToString();

			}

			// Setting SelectedIndex raises comboBoxInterfaceSolution_SelectedIndexChanged, which
			// repeats the hiding for Inhouse and shows the fields again for Fullservice.
			if (mandant.FactorID == Factors.ObleZoInhouse)
			{
				this.textBoxFactoringForderungenKonto.Visible = false;
				this.checkBoxUmbuchungOffenerPosten.Visible = false;
				this.checkBoxUmbuchungOffenerPosten.CheckState = CheckState.Unchecked;
				this.labelFactoringkonto.Visible = false;
                this.comboBoxInterfaceSolution.SelectedIndex = 1;
			}
			else if (mandant.FactorID == Factors.ObleZoFullservice)
			{
                this.comboBoxInterfaceSolution.SelectedIndex = 0;
            }

			// Runs last so the labels match the account length of the client object just loaded.
			InitSachtKontoLaenge();
		}

		/// <summary>
		/// Gets or sets the op uebernahme.
		/// </summary>
		/// <value>The op uebernahme.</value>
		public DateTime OpUebernahme
		{
			// When the start-date limit is off, this returns DateTimePicker.MinimumDateTime, the
			// value the checkbox handler puts into the picker.
			get { return dtPOPUebernahme.Value; }
			set { dtPOPUebernahme.Value = value; }
		}

		/// <summary>
		/// Updates the local mandant.
		/// </summary>
		private void UpdateLocalMandant()
		{
			// Copies every control back into the shared client object; called from ShowDialog
			// after the modal loop and from FormClosing, so it can run twice for one dialog.
			mandant.OPOSUebernahmeDatum = this.OpUebernahme;
			mandant.Nummernkreise = this.Nummernkreise;
			mandant.ExportPfad = this.ExportPfad;
			mandant.ImportPfad = this.ImportPfad;
			// Reading this property can show a warning box and yields 0 when the checkbox is set
			// but the account text is not a nonzero number.
			mandant.KNRFactoringForderungenKonto = this.FactoringForderungenKonto;
			mandant.ZahlungsbedingungenFromDebitor = this.checkBoxZahlungsbedingungVonDebitor.Checked;
            // Converts the selected combo string back through the Factors conversion; the strings
            // came from Factors values in the constructor.
            mandant.FactorID = (Factors)(string)comboBoxInterfaceSolution.SelectedItem;
			
			mandant.CreateBackup = this.checkBoxCreateBackup.Checked;
			mandant.AutoIndexFile = this.checkBoxAutoIndexFile.Checked;

            // Stores the distinct, non-null list box entries.
            mandant.Obligonummern = FactoringKundenummern;
        }

		/// <summary>
		/// Updates the db.
		/// </summary>
		private void UpdateDb()
		{
			// Writes the client row first and then saves the settings, so both stores receive the
			// values copied by UpdateLocalMandant.
			settingsservice.DBService.Procedures.InsertMandant(mandant);
			settingsservice.SaveSettings();
		}

		/// <summary>
		/// Gets or sets a value indicating whether [vertragsbeginread only].
		/// </summary>
		/// <value><c>true</c> if [vertragsbeginread only]; otherwise, <c>false</c>.</value>
		public bool VertragsbeginReadonly
		{
			get
			{
				// Reads and writes the picker's Enabled flag directly.
				return this.dtPOPUebernahme.Enabled;
			}
			set
			{
				this.dtPOPUebernahme.Enabled = value;
			}
		}

		/// <summary>
		/// Gets or sets the nummernkreise.
		/// </summary>
		/// <value>The nummernkreise.</value>
		public string Nummernkreise
		{
			get
			{
				// Builds one character per checkbox in order 1 to 6, e.g. boxes 1 and 3 checked
				// give "101000"; InitFormValuesFromMandant and UpdateLocalMandant use this format.
				String nummernkreise = string.Empty;

				nummernkreise += cBxNk1.Checked ? 1 : 0;
				nummernkreise += cBxNk2.Checked ? 1 : 0;
				nummernkreise += cBxNk3.Checked ? 1 : 0;
				nummernkreise += cBxNk4.Checked ? 1 : 0;
				nummernkreise += cBxNk5.Checked ? 1 : 0;
				nummernkreise += cBxNk6.Checked ? 1 : 0;

				return nummernkreise;
			}
			set
			{
				// Null is ignored and leaves the checkboxes as they are.
				if (value != null)
				{
					if (value.Length == 6)
					{
						// Each character goes through int.Parse, so a non-digit throws
						// FormatException; any digit other than 1 unchecks the box, e.g. "010002"
						// checks only box 2.
						this.cBxNk1.Checked = int.Parse(value[0].ToString()) == 1;
						this.cBxNk2.Checked = int.Parse(value[1].ToString()) == 1;
						this.cBxNk3.Checked = int.Parse(value[2].ToString()) == 1;
						this.cBxNk4.Checked = int.Parse(value[3].ToString()) == 1;
						this.cBxNk5.Checked = int.Parse(value[4].ToString()) == 1;
						this.cBxNk6.Checked = int.Parse(value[5].ToString()) == 1;
					}
					else
					{
						// Any length other than six is rejected outright, before a single checkbox
						// changes.
						throw new ArgumentException(string.Format("Der Parameter muss 6 Zeichen lang sein: '{0}'", value));
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the export pfad.
		/// </summary>
		/// <value>The export pfad.</value>
		public string ExportPfad
		{
			get
			{
				return this.tBxExportpfad.Text;
			}
			set
			{
				// Appends a backslash unless the value is empty or already ends with one, e.g.
				// "C:\Export" becomes "C:\Export\"; the assignment raises TextChanged and so
				// reruns CheckValues.
				if (!string.IsNullOrEmpty(value) && !value.EndsWith(@"\"))
				{
					value += @"\";
				}

				this.tBxExportpfad.Text = value;
			}
		}

		/// <summary>
		/// Gets or sets the import pfad.
		/// </summary>
		/// <value>The import pfad.</value>
		public string ImportPfad
		{
			get
			{
				return this.textBoxImportPath.Text;
			}
			set
			{
				// Same normalization as ExportPfad, applied to the import folder text box.
				if (!string.IsNullOrEmpty(value) && !value.EndsWith(@"\"))
				{
					value += @"\";
				}

				this.textBoxImportPath.Text = value;
			}
		}

		/// <summary>
		/// Gets or sets the factor.
		/// </summary>
		/// <value>The factor.</value>
		public Factors Factor
		{
			get
			{
				// Plain backing field; nothing on the form reads it back.
				return factor;
			}
			set
			{
				factor = value;
			}
		}

		/// <summary>
		/// Checks stop at the first failure, so at most one warning appears: export folder, import
		/// folder, at least one number range, then at least one contract number. A bare "\" is
		/// rejected explicitly because Directory.Exists resolves it to the current drive root.
		/// </summary>
		private bool CheckValues(bool showMessageBox)
		{
			bool ret = true;

			if (!System.IO.Directory.Exists(tBxExportpfad.Text) || tBxExportpfad.Text.Equals(@"\"))
			{
				if (showMessageBox)
				{
					MessageBox.Show("Der angegebene Exportpfad existiert nicht. \nKorrigieren Sie Ihre Eingabe.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				ret = false;
			}
			else if (!System.IO.Directory.Exists(textBoxImportPath.Text) || textBoxImportPath.Text.Equals(@"\"))
			{
				if (showMessageBox)
				{
					MessageBox.Show("Der angegebene Importpfad existiert nicht. \nKorrigieren Sie Ihre Eingabe.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				ret = false;
			}
			else if (!cBxNk1.Checked && !cBxNk2.Checked && !cBxNk3.Checked && !cBxNk4.Checked && !cBxNk5.Checked && !cBxNk6.Checked)
			{
				if (showMessageBox)
				{
                    MessageBox.Show("Es wurde kein Nummernkreis für das Factoring ausgewählt. \nGeben Sie mindestens einen Nummernkreis Ihrer Debitoren an, den Sie für das Factoring  freigeben möchten.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				ret = false;
			}
            else if (listBoxAFNummern.Items.Count == 0)
            {
                if (showMessageBox)
                {
                    MessageBox.Show("Geben Sie mindestens eine Vertragsnummer an.",
                        FormVersionInfo.ProgrammName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                ret = false;
            }

            // The accept button follows the result of every check, including the silent ones run
            // on text and list changes.
            this.btnAccept.Enabled = ret;

			return ret;
		}

		private void CheckRadioButtonState(object sender, EventArgs e)
		{
			// Silent validation that only updates the accept button.
			CheckValues(false);
		}

		/// <summary>
		/// Gets or sets the factoring forderungen konto.
		/// </summary>
		/// <value>The factoring forderungen konto.</value>
		public int FactoringForderungenKonto
		{
			get
			{
				// Stays 0 when rebooking is off, regardless of the text box contents.
				int konto = 0;
				if (checkBoxUmbuchungOffenerPosten.CheckState == CheckState.Checked)
				{
					// Text that does not parse or parses to 0 shows the warning and returns 0,
					// e.g. "16a0" gives 0 and "1600" gives 1600.
					if (!Int32.TryParse(textBoxFactoringForderungenKonto.Text, out konto) || konto == 0)
					{
						MessageBox.Show("Das angegebene Factoringforderungen- Konto ist in (Kanzlei-) Rechnungswesen nicht vorhanden.\nEs können keine Buchungsvorschläge gegen dieses Konto erstellt werden.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						konto = 0;
					}
				}
				return konto;
			}
			set
			{
				// Writes the number as text without touching the checkbox or enabled state.
				this.textBoxFactoringForderungenKonto.Text = value.ToString();
			}
		}

		/// <summary>
		/// Handles the Click event of the btnExportPathChange control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void BtnExportPathChangeClick(object sender, EventArgs e)
		{
			this.BrowseExportFolder();
		}

		private void BrowseExportFolder()
		{
			// fBDPath is created by the designer and shared with BrowseImportFolder; the null
			// check recreates it only if it is missing.
			if (fBDPath == null)
			{
				fBDPath = new FolderBrowserDialog();
			}

			// Opens the browser at the folder currently typed in.
			fBDPath.SelectedPath = this.tBxExportpfad.Text;
			if (fBDPath.ShowDialog() == DialogResult.OK)
			{
				// Stores the picked folder without a trailing backslash; BtnAcceptClick adds one
				// later through the ExportPfad setter. The text change also reruns CheckValues.
				this.tBxExportpfad.Text = fBDPath.SelectedPath;
			}
		}

		/// <summary>
		/// Handles the Load event of the FormMandantenOptionen control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void FormMandantenOptionenLoad(object sender, EventArgs e)
		{
			// Filling the controls runs during Load, before the form's Shown event.
			InitFormValuesFromMandant();
			this.BindEventHandler();
		}

		private void BindEventHandler()
		{
		}

		/// <summary>
		/// Handles the MouseDoubleClick event of the TBxExportpfad control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		private void TBxExportpfadMouseDoubleClick(object sender, MouseEventArgs e)
		{
			BrowseExportFolder();
		}

		/// <summary>
		/// Handles the KeyDown event of the FormMandantenOptionen control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		private void FormMandantenOptionenKeyDown(object sender, KeyEventArgs e)
		{
			// The form has KeyPreview set in the designer, so this combination reaches the form
			// whichever control has focus; it makes these controls enabled, and shows the date
			// picker, regardless of their earlier state.
			if (e.KeyData == (Keys.Control | Keys.Shift | Keys.F12))
			{
				checkBoxZahlungsbedingungVonDebitor.Enabled = true;
				buttonZusatzgegenkonten.Enabled = true;
				dtPOPUebernahme.Visible = true;
				dtPOPUebernahme.Enabled = true;
				comboBoxInterfaceSolution.Enabled = true;
				checkBoxOposEingrenzen.Enabled = true;
			}
		}

		/// <summary>
		/// Occurs when [change combo box].
		/// </summary>
		public event ChangeComboBoxEventHandler ChangeComboBox
		{
			// Empty accessors discard every subscriber, so this event can never be raised.
			add
			{
			}
			remove
			{
			}
		}

		/// <summary>
		/// Occurs when [change active controls].
		/// </summary>
		public event ChangeActivateControlsEventHandler ChangeActiveControls;

		/// <summary>
		/// Sets the selection.
		/// </summary>
		/// <param name="selection">The selection.</param>
		public void SetSelection(int selection)
		{
			// Several IMdiChild members below are not supported by this dialog and throw when
			// called.
			throw new NotSupportedException("The method or operation is not implemented.");
		}

		/// <summary>
		/// Shows the dialog.
		/// </summary>
		/// <param name="mandant">The mandant.</param>
		/// <returns></returns>
		public DialogResult ShowDialog(ref IMandantInhouse mandant)
		{
			// The stored object is replaced when Load calls InitFormValuesFromMandant, which takes
			// the client from the settings service again.
			this.mandant = mandant;
			this.InitSachtKontoLaenge();

			// Blocks until the form closes; Load, VisibleChanged, Shown and FormClosing all run
			// inside this call.
			DialogResult dialogResult = base.ShowDialog();

			// Copies the final control state into this.mandant once more after the modal loop has
			// ended.
			this.UpdateLocalMandant();

			return dialogResult;
		}

		/// <summary>
		/// Sets the active controls.
		/// </summary>
		/// <param name="activate">if set to <c>true</c> [activate].</param>
		public void SetActiveControls(bool activate)
		{
		}

		/// <summary>
		/// Occurs when [change visibility].
		/// </summary>
		public event ChangeVisibilityEventHandler ChangeVisibility;

		/// <summary>
		/// Deletes the selection of all records of a grid
		/// </summary>
		public void DeSelectAllDebitors()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Deletes the selection of the focused row of a grid
		/// </summary>
		public void DeSelectDebitor()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Draws the loader.
		/// </summary>
		public void DrawLoader()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Sets the focus into the current view.
		/// </summary>
		public void Focus()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Refreshes all.
		/// </summary>
		/// <param name="selection">The selection.</param>
		public void RefreshAll(int selection)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Refreshes the view.
		/// </summary>
		public void RefreshView()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Opens a SearchDialog
		/// </summary>
		public void Search()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Selects all records of a grid
		/// </summary>
		public void SelectAllDebitors()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Selects the record of the focused row of a grid
		/// </summary>
		public void SelectDebitor()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Sets the visibilty.
		/// </summary>
		/// <param name="displayOptionValue">The display option value.</param>
		/// <param name="stringListValue">The string list value.</param>
		public void SetVisibilty(DisplayOptionButtons displayOptionValue, System.Collections.ArrayList stringListValue, decimal summe)
		{
			// Only the display option and list are kept; LoadView passes them on through
			// ChangeVisibility.
			this.DisplayOption = displayOptionValue;
			this.stringList = stringListValue;
		}

		private System.Collections.ArrayList stringList;

		/// <summary>
		/// Gets or sets the string list.
		/// </summary>
		/// <value>The string list.</value>
		public System.Collections.ArrayList StringList
		{
			// Created on first access, so LoadView never hands subscribers a null list.
			get
			{
				if (stringList == null)
				{
					stringList = new System.Collections.ArrayList();
				}

				return stringList;
			}
		}

		/// <summary>
		/// Lade die Ansicht
		/// </summary>
		public void LoadView()
		{
			// Raised only when a subscriber exists; the amount argument is always 0 here.
			if (this.ChangeVisibility != null)
			{
				this.ChangeVisibility(this.DisplayOption, this.StringList, 0);
			}
		}

		/// <summary>
		/// Anzeige der DebitorenListe
		/// </summary>
		public int SelectedEntry;

		/// <summary>
		/// Hilfsobjekt
		/// </summary>
		public DisplayOptionButtons DisplayOption;

		/// <summary>
		/// Handles the Shown event of the FormMandantenOptionen control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void FormMandantenOptionenShown(object sender, EventArgs e)
		{
			// Runs once when the form first appears: it sets the Inhouse display option with an
			// empty list and then notifies subscribers.
			this.SetVisibilty(DisplayOptionButtons.Inhouse, new System.Collections.ArrayList(), 0);
			this.LoadView();
		}

		/// <summary>
		/// Handles the Click event of the btnCancel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void BtnCancelClick(object sender, EventArgs e)
		{
			// Goes through FormMandantenOptionenFormClosing, which lets a menu call close without
			// copying or saving and keeps the first-run dialog open.
			Close();
		}

		/// <summary>
		/// Handles the Click event of the buttonBrowseImportPath control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ButtonBrowseImportPathClick(object sender, EventArgs e)
		{
			BrowseImportFolder();
		}

		/// <summary>
		/// Handles the MouseDoubleClick event of the TextBoxImportPfad control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		private void TextBoxImportPfadMouseDoubleClick(object sender, MouseEventArgs e)
		{
			BrowseImportFolder();
		}

		/// <summary>
		/// Same flow as BrowseExportFolder, but for the import path text box and sharing the same
		/// dialog instance.
		/// </summary>
		private void BrowseImportFolder()
		{
			if (fBDPath == null)
			{
				fBDPath = new FolderBrowserDialog();
			}

			fBDPath.SelectedPath = this.textBoxImportPath.Text;
			if (fBDPath.ShowDialog() == DialogResult.OK)
			{
				this.textBoxImportPath.Text = fBDPath.SelectedPath;
			}
		}

		/// <summary>
		/// Handles the TextChanged event of the TextBoxPath control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void TextBoxPathTextChanged(object sender, EventArgs e)
		{
			// Wired to both path text boxes, so typing, browsing or the setters' normalization all
			// revalidate silently.
			this.CheckValues(false);
		}

		/// <summary>
		/// Handles the Click event of the btnAccept control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void BtnAcceptClick(object sender, EventArgs e)
		{
			// Validates again with warnings shown, because the button may still be enabled from an
			// earlier check while the folders have changed.
			if (CheckValues(true))
			{
				// Must be set before Close so that FormClosing does not cancel.
				formClose = true;
				// Reassigning through the setters adds a trailing backslash to folders picked in
				// the browser.
				ExportPfad = tBxExportpfad.Text;
				ImportPfad = textBoxImportPath.Text;

				// Clears the OPOS lists kept by the settings service once the new settings are
				// accepted.
				settingsservice.ClearOposLists();

				// Mono already closed at the button's DialogResult, before this handler; that close
				// was cancelled and the result reset, so the modal dialog is given OK again.
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				// A failed check leaves the flag false, so the close that the button's
				// DialogResult triggers is cancelled in FormClosing.
				formClose = false;
			}
		}

		/// <summary>
		/// Handles the Click event of the buttonZusatzgegenkonten control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ButtonZusatzgegenkontenClick(object sender, EventArgs e)
		{
			// Builds an empty table with a single column for the counter-account editor; the table
			// and the editor are disposed when the editor closes.
			using (DataTable dt = new DataTable())
			{
				dt.Columns.Add("Sondererlöskonto");

				using (FormGegenkonten fg = FormGegenkonten.CreateInstance(dt))
				{
					fg.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Handles the CheckedChanged event of the checkBoxOposEingrenzen control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void CheckBoxOposEingrenzenCheckedChanged(object sender, EventArgs e)
		{
			// Only the sender's state is read, so the handler does nothing unless it is raised by
			// a CheckBox.
			var cb = sender as CheckBox;
			if (cb != null)
			{
			    if (cb.CheckState == CheckState.Checked)
			    {
			        // On checking, today is used only when the picker still holds the minimum left
			        // by an earlier uncheck; a real date is kept, and in that case visibility is
			        // not changed.
			        if (dtPOPUebernahme.Value == DateTimePicker.MinimumDateTime)
			        {
			            dtPOPUebernahme.Value = DateTime.Today;
			            dtPOPUebernahme.Visible = true;
			        }
			    }
			    else
			    {
			        // Unchecking hides the picker and parks it at DateTimePicker.MinimumDateTime,
			        // which OpUebernahme then returns as "no limit".
			        dtPOPUebernahme.Visible = false;
			        dtPOPUebernahme.Value = DateTimePicker.MinimumDateTime;
			    }
			}
		}

		/// <summary>
		/// Handles the FormClosing event of the FormMandantenOptionen control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
		private void FormMandantenOptionenFormClosing(object sender, FormClosingEventArgs e)
		{
			// A menu call that Übernehmen did not accept (the close box, the main window closing)
			// keeps the client object and the database as they are.
			if (callFromMenue && !formClose)
			{
				return;
			}

			// Runs on every other close attempt, even one that is cancelled below, so the shared
			// client object always reflects the controls.
			this.UpdateLocalMandant();
			
			// Only menu calls persist here; other callers get the values through the client
			// object.
			if (callFromMenue)
			{
				this.UpdateDb();
			}

			if (!formClose)
			{
				// Keeps the form open unless BtnAcceptClick accepted the values.
				e.Cancel = true;
			}
		}

		private void FormMandantenOptionen_VisibleChanged(object sender, EventArgs e)
		{
			// Runs each time the form becomes visible, so the usage check and the message setting
			// are applied every time it is shown.
			if (this.Visible)
			{
				// Each showing starts unaccepted; the menu's window is hidden and shown again.
				formClose = false;

				// DEF-BF-6252
				// Da ist eine Nutzungskontrollierte Funktion, daher muss da eine entsprechende Kontrolle eingebaut werden.
				// Die Prüfung im if: Rückgabewert 1 = blockiert // liegt an der Nuko.dll
				if (NukoFunktionssperren("B0000500", "1.0", FormVersionInfo.Version) == 1)
				{
					// Disables every editing control for a blocked dialog; Ctrl+Shift+F12 in
					// FormMandantenOptionenKeyDown enables some of them again.
					MessageBox.Show("Der Dialog 'Extras | Optionen' ist durch dir Nutzungskontrolle gesperrt. \nEs besteht daher nur lesender Zugriff.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.textBoxImportPath.Enabled = false;
					this.tBxExportpfad.Enabled = false;
					this.cBxNk1.Enabled = false;
					this.cBxNk2.Enabled = false;
					this.cBxNk3.Enabled = false;
					this.cBxNk4.Enabled = false;
					this.cBxNk5.Enabled = false;
					this.cBxNk6.Enabled = false;
					this.dtPOPUebernahme.Enabled = false;
                    this.comboBoxInterfaceSolution.Enabled = false;
					this.checkBoxOposEingrenzen.Enabled = false;
					this.buttonBrowseImportPath.Enabled = false;
					this.btnExportPathChange.Enabled = false;
					this.checkBoxZahlungsbedingungVonDebitor.Enabled = false;
					this.checkBoxUmbuchungOffenerPosten.Enabled = false;
					this.textBoxFactoringForderungenKonto.Enabled = false;
					this.buttonZusatzgegenkonten.Enabled = false;
				}

				// Assigning Checked raises checkBoxMessages_CheckedChanged, which writes the same
				// value back.
				this.checkBoxMessages.Checked = SettingsManager.Settings.ShowMessageExport;
			}
		}

		/// <summary>
		/// Writes straight to SettingsManager, so this choice takes effect at once and does not
		/// depend on accept or on callFromMenue.
		/// </summary>
		private void checkBoxMessages_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxMessages.CheckState == CheckState.Checked)
			{
				SettingsManager.Settings.ShowMessageExport = true;
			}
			else
			{
				SettingsManager.Settings.ShowMessageExport = false;
			}
		}

		private void checkBoxUmbuchungOffenerPosten_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking resets the account to "0", which the FactoringForderungenKonto getter
			// also yields; the indeterminate state changes nothing.
			if (checkBoxUmbuchungOffenerPosten.CheckState == CheckState.Checked)
			{
				textBoxFactoringForderungenKonto.Enabled = true;
			}
			else if (checkBoxUmbuchungOffenerPosten.CheckState == CheckState.Unchecked)
			{
				textBoxFactoringForderungenKonto.Enabled = false;
				textBoxFactoringForderungenKonto.Text = "0";
			}
		}

        private void comboBoxInterfaceSolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares against the same strings added in the constructor, so only the two known
            // variants switch visibility.
            if ((string)comboBoxInterfaceSolution.SelectedItem == (string)Factors.ObleZoFullservice)
            {
                labelFactoringkonto.Visible = true;
                checkBoxUmbuchungOffenerPosten.Visible = true;
                textBoxFactoringForderungenKonto.Visible = true;
            }
            else if ((string)comboBoxInterfaceSolution.SelectedItem == (string)Factors.ObleZoInhouse)
            {
                labelFactoringkonto.Visible = false;
                checkBoxUmbuchungOffenerPosten.Visible = false;
                textBoxFactoringForderungenKonto.Visible = false;
                // Switching to Inhouse clears the account and unchecks rebooking; the uncheck
                // fires checkBoxUmbuchungOffenerPosten_CheckedChanged, which disables the field.
                textBoxFactoringForderungenKonto.Text = "0";
                checkBoxUmbuchungOffenerPosten.CheckState = CheckState.Unchecked;
            }
        }

        #region IFactoringMandant Member

        /// <summary>
        /// Explicit interface members throw, so callers using IInbetriebnahme cannot reach the
        /// private UpdateDb and UpdateLocalMandant of this form.
        /// </summary>
        void IInbetriebnahme.UpdateDB()
        {
            throw new NotSupportedException();
        }

        void IInbetriebnahme.UpdateLocalMandant()
        {
            throw new NotSupportedException();
        }

        #endregion

        private void ButtonSondersteuerschluesselClick(object sender, EventArgs e)
        {
            // The wait cursor covers only the table setup and is reset before the modal editor
            // opens.
            Cursor = Cursors.WaitCursor;

            using (DataTable dt = new DataTable())
            {
                dt.Columns.Add("Konto");
                dt.Columns.Add("Steuerschlüssel");
                dt.Columns.Add("Steuerwert");

                Cursor = Cursors.Default;

                // Opens the editor on the deviating-tax tab; the tab value is converted from
                // TabControl to TabPages through int, and the second argument is 0.
                using (FormGegenkonten fg = FormGegenkonten.CreateInstance(dt, 0, (TabPages)TabControl.AbweichendeSteuerschluessel))
                {
                    fg.ShowDialog();
                }
            }
        }
        private void ButtonBuSchluesselClick(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            using (DataTable dt = new DataTable())
            {
                // Four columns for the BU key tab: key, tax key, tax value and VAT id.
                dt.Columns.Add("BU");
                dt.Columns.Add("Steuerschlüssel");
                dt.Columns.Add("Steuerwert");
                dt.Columns.Add("USt-Id");

                Cursor = Cursors.Default;

                using (FormGegenkonten fg = FormGegenkonten.CreateInstance(dt, 0, (TabPages)TabControl.BuSchluessel))
                {
                    fg.ShowDialog();
                }
            }
        }

        private void ButtonAfNrHinzufuegenClick(object sender, EventArgs e)
        {
            // Runs the checks in order: not empty, digits only with at least one nonzero digit,
            // exactly five characters, not yet listed. For example "00012" is added, "00000" fails
            // the pattern, "1234" fails the length and a repeated "12345" shows the duplicate
            // warning.
            using (var inputBox = InputBox.Create("Geben Sie eineVertragsnummer ein:", "Eingabe Vertragsnummer", String.Empty))
            {
                if (inputBox.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var enteredFactoringCustomerNumber = inputBox.ValueAsstring;

                    if (enteredFactoringCustomerNumber != null && !string.IsNullOrEmpty(enteredFactoringCustomerNumber))
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(enteredFactoringCustomerNumber, "^[0-9]*[1-9][0-9]*$"))
                        {
                            if (enteredFactoringCustomerNumber.Length == 5)
                            {
                                if (!listBoxAFNummern.Items.Contains(enteredFactoringCustomerNumber))
                                {
                                    listBoxAFNummern.Items.Add(enteredFactoringCustomerNumber);
                                }
                                else
                                {
                                    MessageBox.Show("Die von Ihnen erfasste Vertragsnummer ist bereits vorhanden.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Die von Ihnen erfasste Vertragsnummer muss 5-Stellig sein.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Für die Eingabe von Vertragsnummer sind nur Zahlenwerte zulässig.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }

                // Runs after every outcome, including a cancelled input box, so the accept button
                // reflects the current list.
                CheckValues(false);
            }
        }

        private void buttonObilgoNrentfernen_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 with nothing selected, and then nothing is removed and no
                // message appears.
                var objIndex = listBoxAFNummern.SelectedIndex;

                if (objIndex != -1)
                {
                    listBoxAFNummern.Items.RemoveAt(objIndex);
                    MessageBox.Show("Die von Ihnen ausgewählte Obligonummer wurde entfernt. Für Debitoren, die diese Vertragsnummer geschlüsselt haben, müssen neue Vertragsnummern vergeben werden.", FormVersionInfo.ProgrammName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                MessageBox.Show("Die von Ihnen ausgewählte Vertragsnummer konnte nicht entfernt werden. \nÜberprüfen Sie Ihre auswahl und starten Sie den Vorgang erneut.", FormVersionInfo.ProgrammName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }

            // Removing the last contract number makes CheckValues fail and disables the accept
            // button.
            CheckValues(false);
        }

        private void ButtonSonstigesollpostenClick(object sender, EventArgs e)
        {
            using (DataTable dt = new DataTable())
            {
                // Single-column table for the other debit-item counter accounts, opened on the
                // Absetzungskonten tab.
                dt.Columns.Add("Gegenkonten - sonstige Sollposten");

                using (FormGegenkonten fg = FormGegenkonten.CreateInstance(dt, 0, (TabPages)TabControl.Absetzungskonten))
                {
                    fg.ShowDialog();
                }
            }
        }

        private void ButtonGutschriftenkontenClick(object sender, EventArgs e)
        {
            using (DataTable dt = new DataTable())
            {
                // Single-column table for the credit-note counter accounts tab.
                dt.Columns.Add("Gegenkonten - Gutschriften");

                using (FormGegenkonten fg = FormGegenkonten.CreateInstance(dt, 0, (TabPages)TabControl.Gutschriftenkonten))
                {
                    fg.ShowDialog();
                }
            }
        }

        private void ButtonTeilrechnungskontenClick(object sender, EventArgs e)
        {
            using (DataTable dt = new DataTable())
            {
                // Single-column table for the partial-invoice counter accounts tab.
                dt.Columns.Add("Gegenkonten - Teilrechnungen");

                using (FormGegenkonten fg = FormGegenkonten.CreateInstance(dt, 0, (TabPages)TabControl.Teilrechnungskonten))
                {
                    fg.ShowDialog();
                }
            }
        }
    }
}
