/*
 * Builds one expected disposition CSV name per contract number of the given mandant, then on each
 * load reads those files from the import folder into DataTables and shows them in one grid through
 * a BindingSource. A missing file can be skipped or replaced by a file the user picks, and a table
 * with the wrong column count is reported as invalid. The first valid table becomes the data
 * source and triggers the one-time column setup; each later one is merged into it. Cell formatting
 * rewrites whole-number amounts, yyyyMMdd dates and limit codes in place, and selection and
 * visibility changes tell the host whether copying is possible.
 */
namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    using System;
    using System.IO;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.ComponentModel;
	using System.Collections;
    using TORDEREL.Factoring.Interfaces;
    using TORDEREL.Factoring.FS.ObleZo.Types;
    using TORDEREL.Factoring.FS.ObleZo.Business;


    /// <summary>
    /// dialog to display current dispo informations
    /// </summary>
    public class FormDispoInfo : Form, IMdiChild, IChangeComboBox, IChangeVisibility, IChangeActivateControls, IGotClipboardData
    {

        /// <summary>
        /// Typisierte Spaltenindizes für das Dispoinformationen. 
        /// </summary>
        #region private const variables

        private const int ColumnIndexVertragsnummer = 0;
        /// <summary>
        /// The indices are positions among the grid columns generated from the CSV table, so they
        /// follow the file's column order; positions 1, 8, 12, 13, 16 and 17 have no constant and
        /// keep their generated headers and no formatting.
        /// </summary>
        private const int ColumnIndexKundenummer = 2;
        private const int ColumnIndexName = 3;
        private const int ColumnIndexLaenderkennung = 4;
        private const int ColumnIndexPostleitzahl = 5;
        private const int ColumnIndexDatumLetzteBewegung = 6;
        private const int ColumnIndexWaehrungskennzeichen = 7;
        private const int ColumnIndexLimit = 9;
        private const int ColumnIndexLimitkennzeichen = 10;
        private const int ColumnIndexLimitGueltigAb = 11;
        private const int ColumnIndexSaldoAngekauft = 14;
        private const int ColumnIndexSaldoTreuhand = 15;
        private const int ColumnIndexUmsatzLfd = 18;
        private const int ColumnIndexUmsatzVorjahr = 19;
        private const int ColumnIndexAngemBetrag = 20;
        private const int ColumnIndexBis30TageUeberZiel = 21;
        private const int ColumnIndexBis60TageUeberZiel = 22;
        private const int ColumnIndexBis90TageUeberZiel = 23;
        private const int ColumnIndexUeber90TageUeberZiel = 24;
        private const int ColumnIndexUstId = 25;
        /// <summary>
        /// This value serves twice: as the index of the last formatted column in ModifyColumns, and
        /// in GetDispoData, plus one, as the exact column count a loaded table must have to count as valid.
        /// </summary>
        private const int ColumIndexSaldoDelkredere = 26;
        #endregion

        /// <summary>
        /// Stays empty when the mandant has no import path, because the constructor only assigns it
        /// in the non-null branch; each file is then looked for by its bare name and, when missing,
        /// can be picked instead.
        /// </summary>
        private string importPath = string.Empty;
        /// <summary>
        /// Reset to false at the start of every GetDispoData run and set true after the first valid
        /// table; it decides whether a table replaces the data source or is merged into it, and
        /// whether ModifyColumns runs.
        /// </summary>
        private bool alreadyFormatted;


        #region Member variables, Constructor, event handlers

        /// <summary>
        /// event to change visibility of menu and toolbar buttons
        /// </summary>
        public event ChangeVisibilityEventHandler ChangeVisibility;

        /// <summary>
        /// selected entry
        /// </summary>
        public int SelectedEntry;

        /// <summary>
        /// display option button
        /// </summary>
        public DisplayOptionButtons DisplayOption;

        /// <summary>
        /// string array list
        /// </summary>
        private ArrayList stringList = null;

        /// <summary>
        /// list of dispo files
        /// </summary>
        private List<string> D2FileName;

        /// <summary>
        /// index of the first displayed row
        /// </summary>
        private int rowIndex;

        /// <summary>
        /// index of the first displayed column
        /// </summary>
        private int columnIndex;

        /// <summary>
        /// initializes a new instance of the <see cref="FormDispoInfo"/> class.
        /// </summary>
        /// <param name="mandant">The mandant.</param>
        public FormDispoInfo(IMandantInhouse mandant)
        {
            // The designer setup must run first, because the later lines use openFileDialog, the
            // grid and the binding source that it creates.
            this.InitializeComponent();
            this.BindObserver();

            // liste aller Dispodaten für den jeweiligen Mandanten erstellen
            string[] factoringKdNr = mandant.FactoringKundenNummer.Split(';');
            this.D2FileName = new List<string>();
            foreach (string casenumber in factoringKdNr)
            {
                if (!string.IsNullOrEmpty(casenumber))
                {
                    // Each name is "D2", the first character of NameLang in upper case, the
                    // contract number and ".CSV"; for NameLang "abc" and contract "1234" this
                    // gives "D2A1234.CSV". NameLang must have at least one character, as
                    // Substring(0, 1) reads its first character.
                    this.D2FileName.Add("D2" + mandant.NameLang.Substring(0, 1).ToUpper() + casenumber + ".CSV");
                }
            }

            // Starts the form in the current-dispo button mode with an empty string list;
            // GetDispoData later passes these values on through ChangeVisibility.
            this.SetVisibilty(DisplayOptionButtons.CurrentDispoButton, new ArrayList(), 0);

            // Without an import path the user only gets a notice and importPath stays empty; the
            // dialog's initial directory below is then null.
            if (mandant.ImportPfad == null)
            {
                MessageBox.Show(TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.FormDispoInfo_NoImportPath, TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Main_ObleZo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.importPath = mandant.ImportPfad;
            }

            this.openFileDialog.FileName = string.Empty;
            this.openFileDialog.Filter = TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.FormDispoInfo_csvValues;
            // Points the alternative-file dialog at the same import folder, so a replacement file
            // is searched where the expected one was missing.
            this.openFileDialog.InitialDirectory = mandant.ImportPfad;
            // The grid always shows whatever the binding source holds, so GetDispoData only has to
            // swap or merge the source's DataTable.
            this.dataGridViewDispoFile.DataSource = this.bindingSourceDispoInfo;
        }

        /// <summary>
        /// Binds the observer.
        /// </summary>
        private void BindObserver()
        {
        }

        /// <summary>
        /// Hides the tool tip.
        /// </summary>
        private void HideToolTip()
        {
            // RemoveAll drops the texts of all controls and Hide removes a tip that is already
            // showing, so any mouse movement over the form clears tool tips.
            this.toolTip.RemoveAll();
            this.toolTip.Hide(this);
        }

        /// <summary>
        /// Handles the MouseMove event of the FormDispoInfo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void FormDispoInfoMouseMove(object sender, MouseEventArgs e)
        {
            this.HideToolTip();
        }
        #endregion

        #region Additional methods

        /// <summary>
        /// event to change the toolstrip combobox
        /// </summary>
        public event ChangeComboBoxEventHandler ChangeComboBox
        {
            // Handlers attached to this event are dropped, so the form never raises a combo box
            // change.
            add { }
            remove { }
        }

        /// <summary>
        /// Sets the visibilty of the menu and toolbar buttons
        /// </summary>
        /// <param name="displayOptionButtons">display option</param>
        /// <param name="strList">string array list</param>
        /// <param name="summe">sum of amount</param>
        public void SetVisibilty(DisplayOptionButtons displayOptionButtons, ArrayList strList, decimal summe)
        {
            // Only the display option and the list are stored; GetDispoData hands both to
            // ChangeVisibility once data has loaded.
            this.DisplayOption = displayOptionButtons;
            this.stringList = strList;
        }

        /// <summary>
        /// Loads the view.
        /// </summary>
        public void LoadView()
        {
            // Every view load rereads all disposition files from disk; nothing from an earlier
            // load is kept.
            this.GetDispoData();
        }

        /// <summary>
        /// Opens the file dialog.
        /// </summary>
        /// <returns>selected file</returns>
        private string OpenFileDialog()
        {
            // On Cancel the path stays empty, and File.Exists on an empty string returns false, so
            // cancelling closes the form.
            DialogResult result = this.openFileDialog.ShowDialog();
            string csvFilePath = string.Empty;
            if (result == DialogResult.OK)
            {
                csvFilePath = this.openFileDialog.FileName;
            }

            if (!File.Exists(csvFilePath))
            {
                // The path is still returned; GetDispoData ends its load on it.
                this.Close();
            }

            return csvFilePath;
        }

        /// <summary>
        /// liste wird erstellt und zurückgegeben
        /// </summary>
        /// <value>The select list.</value>
        public ArrayList StringList
        {
            get
            {
                // The list is created on first access, so callers of StringList always get a list,
                // even before SetVisibilty has run.
                if (this.stringList == null)
                {
                    this.stringList = new ArrayList();
                }

                return this.stringList;
            }
        }

        /// <summary>
        /// Aktualisiert die Ansicht vom Programm.
        /// </summary>
        void IMdiChild.RefreshView()
        {
            // The host's refresh reloads everything through LoadView, the same path as the first
            // load.
            this.LoadView();
        }

        /// <summary>
        /// Gets the dispo data.
        /// </summary>
        private void GetDispoData()
        {
            // Clearing the flag and the data source makes the first valid file of this run replace
            // any earlier data instead of being merged into it.
            this.alreadyFormatted = false;
            this.bindingSourceDispoInfo.DataSource = null;

            foreach (string fileName in this.D2FileName)
            {
                // Path.Combine joins importPath with each name built in the constructor, e.g. an
                // import folder plus "D2A1234.CSV".
                string csvFile = Path.Combine(this.importPath, fileName);
                if (!File.Exists(csvFile))
                {
                    DialogResult dialogValue = MessageBox.Show(
                            string.Format(
                                "Die Dispodatei '{0}' konnte nicht gefunden werden. \nÄnderen Sie ggf. den Importpfad unter 'Extras | Optionen', oder wählen Sie einmalig eine alternative Quelle. \n\n Möchten Sie einmalig eine alternative Quelle angeben?",
                                csvFile),
                            FormVersionInfo.ProgrammName,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation);

                    // Answering No skips only this file; the loop goes on with the next contract's
                    // file.
                    if (dialogValue != DialogResult.Yes)
                    {
                        continue;
                    }

                    // The picked file replaces the expected one for this run only; the import path
                    // itself is not changed. A cancelled choice has closed the form, which ends
                    // this load.
                    csvFile = this.OpenFileDialog();
                    if (!File.Exists(csvFile))
                    {
                        return;
                    }
                }

                DataTable dataTableView = new DataTable();
                try
                {
                    // FileService.GetTableFromCsv fills the passed table and returns whether it
                    // succeeded; its result is overruled on the next line when the column count is
                    // off.
                    bool tableCreated = FileService.GetTableFromCsv(csvFile, ref dataTableView);
                    // A table with a column count other than the 27 fields up to
                    // ColumIndexSaldoDelkredere is treated as not created, whatever the reader
                    // returned, so it never reaches the grid and is reported as invalid below.
                    tableCreated = dataTableView.Columns.Count != ColumIndexSaldoDelkredere + 1 ? false : tableCreated;
                    if (tableCreated)
                    {
                        // Detaches the double-click reload once a valid table has loaded, so later
                        // double-clicks on the grid do not start another load; detaching a
                        // delegate that is no longer attached does nothing.
                        this.dataGridViewDispoFile.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this.DataGridViewDispoFileMouseDoubleClick);

                        // List change events are held back while the source is swapped or merged,
                        // so the grid is not redrawn for each row; resetBindings below refreshes
                        // it once.
                        this.bindingSourceDispoInfo.RaiseListChangedEvents = false;

                        if (this.alreadyFormatted)
                        {
                            // Bestehende liste soll ergänzt werden
                            DataTable tempTable = (DataTable)this.bindingSourceDispoInfo.DataSource;
                            if (tempTable != null)
                            {
                                // Merge appends the rows of this file to the table already shown,
                                // so all contracts end up in one grid with the columns of the
                                // first table.
                                tempTable.Merge(dataTableView);
                            }
                        }
                        else
                        {
                            // Neue liste von DataTable erstellen
                            this.bindingSourceDispoInfo.DataSource = dataTableView;
                        }

                        // Events must be turned back on before resetBindings, otherwise the grid
                        // would not see the new or merged rows.
                        this.bindingSourceDispoInfo.RaiseListChangedEvents = true;
                        // Passing true also reports changed metadata, so the grid regenerates its
                        // columns from the table before ModifyColumns reads them.
                        this.resetBindings(true);

                        if (!alreadyFormatted)
                        {
                            // Mono's grid builds its columns only when its own data source is set,
                            // not when the binding source gets a new table.
                            this.dataGridViewDispoFile.DataSource = null;
                            this.dataGridViewDispoFile.DataSource = this.bindingSourceDispoInfo;

                            // Column headers, widths and formats are set only for the first table;
                            // merged tables share its columns, so the settings stay in place.
                            this.ModifyColumns();
                        }

                        this.alreadyFormatted = true;
                    }

                    // Covers both a failed read and a wrong column count; the user is told and the
                    // loop moves on to the next file.
                    if (!tableCreated)
                    {
                        MessageBox.Show(string.Format("Die Ausgewählte Dispodatei '{0}' ist ungültig. \nSpeichern Sie die Datei erneut in das Import- Verzeichnis und wiederholen Sie den Vorgang", csvFile), FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                finally
                {
                    // Runs for every file, valid or not, and also when reading throws, before the
                    // exception leaves the method.
                    dataTableView.Dispose();
                }
            }

            // event steuert visibility der menü und symbolleistenbuttons auf dem Hauptprogramm
            if (this.bindingSourceDispoInfo.DataSource != null && this.ChangeVisibility != null)
            {
                // Raised only when at least one file was loaded and a handler is attached, so a
                // run where every file was skipped or invalid leaves the host's buttons unchanged.
                this.ChangeVisibility(this.DisplayOption, this.StringList, 0);
            }
        }

        /// <summary>
        /// Markiert die Zeile und Selektiert dann die zugehörige Firma.
        /// </summary>
        void IMdiChild.SelectDebitor()
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Löscht die Markierung der Zeile.
        /// </summary>
        void IMdiChild.DeSelectDebitor()
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Löscht alle Markierungen der Zeilen.
        /// </summary>
        void IMdiChild.DeSelectAllDebitors()
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }


        /// <summary>
        /// Markiert alle Zeilen.
        /// </summary>
        void IMdiChild.SelectAllDebitors()
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }


        /// <summary>
        /// Aktualisiert die angezeigten Daten.
        /// </summary>
        /// <param name="selection">The selection.</param>
        void IMdiChild.RefreshAll(int selection)
        {
        }

        /// <summary>
        /// Lädt die Progressbar mit den neusten Informationen.
        /// </summary>
        void IMdiChild.DrawLoader()
        {
        }

        /// <summary>
        /// Bezahlte Rechnungen aus Status_Tabelle lesen und anzeigen
        /// </summary>
        public void Beleginformationen()
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Focus auf der Dispodaten Anzeige setzen.
        /// </summary>
        public void Focus()
        {
        }

        /// <summary>
        /// Starte die interne Suche auf dem Schirm FormDispoInfo.
        /// </summary>
        public void Search()
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Setzt den Schirm z.B. beim Aufruf der Auslaufende_limits auf eine bestimmte Zeile.
        /// </summary>
        /// <param name="selection">The selection.</param>
        public void SetSelection(int selection)
        {
        }

        /// <summary>
        /// Handles the MouseDoubleClick event of the dataGridViewDispoFile control and reloads the dispo data.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void DataGridViewDispoFileMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click reloads every file; the handler stays attached only until the first
            // valid table is loaded.
            this.GetDispoData();
        }
        #endregion

        #region IGotClipboardData Members

        /// <summary>
        /// Occurs when [can copy data to clipboard].
        /// </summary>
        public event CopyEventHandler CanCopyDataToClipboard;

        /// <summary>
        /// Gets the clipboard content.
        /// </summary>
        /// <value>The get clipboard content.</value>
        public DataObject GetClipboardContent
        {
            get
            {
                // Returns the grid's content for the selected cells as a DataObject, ready for the
                // host to put on the clipboard.
                return this.dataGridViewDispoFile.GetClipboardContent();
            }
        }

        /// <summary>
        ///  notify that there is data in the view that can be copied to clipboard
        /// </summary>
        /// <param name="canCopy">if set to <c>true</c> [can copy].</param>
        private void OnCanCopyDataToClipboard(bool canCopy)
        {
            // The event is raised only when someone listens, so a form without a host handler does
            // nothing here.
            if (this.CanCopyDataToClipboard != null)
            {
                this.CanCopyDataToClipboard(canCopy);
            }
        }

        /// <summary>
        /// Handles the VisibleChanged event of the FormDispoInfo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FormDispoInfoVisibleChanged(object sender, EventArgs e)
        {
            // A hidden form always reports that nothing can be copied; a visible one asks the
            // grid's current selection again.
            if (!this.Visible)
            {
                this.OnCanCopyDataToClipboard(false);
            }
            else
            {
                // Reuses the selection handler so the host's copy state matches the cells selected
                // when the form becomes visible.
                this.DataGridViewDispoFileSelectionChanged(sender, e);
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the DataGridViewDispoFileSelectionChanged control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DataGridViewDispoFileSelectionChanged(object sender, EventArgs e)
        {
            // Copying is offered as soon as at least one cell is selected; with no selection the
            // host gets false.
            this.OnCanCopyDataToClipboard(this.dataGridViewDispoFile.SelectedCells.Count > 0);
        }

        #endregion

        #region IChangeActivateControls Members
        /// <summary>
        /// Occurs when [state of status bar should be changed].
        /// </summary>
        public event ChangeActivateControlsEventHandler ChangeActiveControls;

        /// <summary>
        /// Sets the state of the status bar.
        /// </summary>
        /// <param name="activate">if set to <c>true</c> [activate].</param>
        public void SetActiveControls(bool activate)
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }
        #endregion


        /// <summary>
        /// Bearbeitet Spaltenüberschriften und setzt die Formatierung
        /// </summary>
        private void ModifyColumns()
        {
            // set propertys for dataViewColumns
            this.dataGridViewDispoFile.AutoGenerateColumns = true;

            // Spalte Vertragsnummer
            DataGridViewColumn columnVertragsnummer = this.dataGridViewDispoFile.Columns[ColumnIndexVertragsnummer];
            // Read-only and automatic sort mode are set on every formatted column, so clicking a
            // header sorts by that column and no cell can be edited.
            columnVertragsnummer.HeaderText = "Vertragsnummer";
            columnVertragsnummer.ReadOnly = true;
            columnVertragsnummer.Width = 80;
            columnVertragsnummer.SortMode = DataGridViewColumnSortMode.Automatic;

            // Spalte Debitornummer
            DataGridViewColumn columnDebitornummer = this.dataGridViewDispoFile.Columns[ColumnIndexKundenummer];
            columnDebitornummer.HeaderText = "Kunden-Nr.";
            columnDebitornummer.ReadOnly = true;
            columnDebitornummer.Width = 80;
            columnDebitornummer.SortMode = DataGridViewColumnSortMode.Automatic;

            // Spalte Name
            DataGridViewColumn columnName = this.dataGridViewDispoFile.Columns[ColumnIndexName];
            columnName.HeaderText = "Name";
            columnName.ReadOnly = true;
            columnName.Width = 64;
            columnName.SortMode = DataGridViewColumnSortMode.Automatic;
            // AllCells lets the width follow the longest name in the loaded rows, which overrides
            // the fixed width set just above.
            columnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Spalte PLZ
            DataGridViewColumn columnPlz = this.dataGridViewDispoFile.Columns[ColumnIndexPostleitzahl];
            columnPlz.HeaderText = "PLZ";
            columnPlz.ReadOnly = true;
            columnPlz.Width = 52;
            columnPlz.SortMode = DataGridViewColumnSortMode.Automatic;

            // Spalte Land
            DataGridViewColumn columnLand = this.dataGridViewDispoFile.Columns[ColumnIndexLaenderkennung];
            columnLand.HeaderText = "Land";
            columnLand.ReadOnly = true;
            columnLand.Width = 58;
            columnLand.SortMode = DataGridViewColumnSortMode.Automatic;
            columnLand.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Spalte letzte Bewegung
            DataGridViewColumn columnLetzteBewegung = this.dataGridViewDispoFile.Columns[ColumnIndexDatumLetzteBewegung];
            columnLetzteBewegung.HeaderText = "letzte Bewegung";
            columnLetzteBewegung.ReadOnly = true;
            columnLetzteBewegung.Width = 100;
            columnLetzteBewegung.SortMode = DataGridViewColumnSortMode.Automatic;
            columnLetzteBewegung.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Spalte Währung
            DataGridViewColumn columnWaehrung = this.dataGridViewDispoFile.Columns[ColumnIndexWaehrungskennzeichen];
            columnWaehrung.HeaderText = "Währung";
            columnWaehrung.ReadOnly = true;
            columnWaehrung.Width = 81;
            columnWaehrung.SortMode = DataGridViewColumnSortMode.Automatic;

            // Spalte Limit
            DataGridViewColumn columnLimit = this.dataGridViewDispoFile.Columns[ColumnIndexLimit];
            columnLimit.HeaderText = "Limit";
            columnLimit.ReadOnly = true;
            columnLimit.Width = 100;
            columnLimit.SortMode = DataGridViewColumnSortMode.Automatic;
            // "N2" formats numeric values with group separators and two decimals in the current
            // culture; it has no effect on strings, and CellFormatting later writes amounts back
            // as such strings.
            columnLimit.DefaultCellStyle.Format = "N2";
            columnLimit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Spalte Datum Limit gültig ab
            DataGridViewColumn columnLimitGutigAb = this.dataGridViewDispoFile.Columns[ColumnIndexLimitGueltigAb];
            columnLimitGutigAb.HeaderText = "Datum Limit gültig ab";
            columnLimitGutigAb.ReadOnly = true;
            columnLimitGutigAb.Width = 100;
            columnLimitGutigAb.SortMode = DataGridViewColumnSortMode.Automatic;
            // The format applies only to DateTime values, which CellFormatting puts into the cell
            // after parsing the yyyyMMdd text; text that does not parse is shown as it is.
            columnLimitGutigAb.DefaultCellStyle.Format = "dd.MM.yyyy";

            // Spalte Limitkennzeichen
            DataGridViewColumn columnLimitkennzeichen = this.dataGridViewDispoFile.Columns[ColumnIndexLimitkennzeichen];
            columnLimitkennzeichen.HeaderText = "Limitkennzeichen";
            columnLimitkennzeichen.ReadOnly = true;
            columnLimitkennzeichen.Width = 160;
            columnLimitkennzeichen.SortMode = DataGridViewColumnSortMode.Automatic;

            // Spalte Saldo eingekauft
            DataGridViewColumn columnSaldoEingekauft = this.dataGridViewDispoFile.Columns[ColumnIndexSaldoAngekauft];
            columnSaldoEingekauft.HeaderText = "Saldo angekauft";
            columnSaldoEingekauft.ReadOnly = true;
            columnSaldoEingekauft.Width = 100;
            columnSaldoEingekauft.SortMode = DataGridViewColumnSortMode.Automatic;
            columnSaldoEingekauft.DefaultCellStyle.Format = "N2";
            columnSaldoEingekauft.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Spalte Saldo Treuhand
            DataGridViewColumn columnSaldoTreuhand = this.dataGridViewDispoFile.Columns[ColumnIndexSaldoTreuhand];
            columnSaldoTreuhand.HeaderText = "Saldo Treuhand";
            columnSaldoTreuhand.ReadOnly = true;
            columnSaldoTreuhand.Width = 100;
            columnSaldoTreuhand.SortMode = DataGridViewColumnSortMode.Automatic;
            columnSaldoTreuhand.DefaultCellStyle.Format = "N2";
            columnSaldoTreuhand.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Spalte Umsatz lfd. Jahr
            DataGridViewColumn columnUmsatzLfdJahr = this.dataGridViewDispoFile.Columns[ColumnIndexUmsatzLfd];
            columnUmsatzLfdJahr.HeaderText = "Umsatz lfd. Jahr";
            columnUmsatzLfdJahr.ReadOnly = true;
            columnUmsatzLfdJahr.Width = 100;
            columnUmsatzLfdJahr.SortMode = DataGridViewColumnSortMode.Automatic;
            columnUmsatzLfdJahr.DefaultCellStyle.Format = "N2";
            columnUmsatzLfdJahr.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Spalte Umsatz Vorjahr
            DataGridViewColumn columnUmsatzVorjahr = this.dataGridViewDispoFile.Columns[ColumnIndexUmsatzVorjahr];
            columnUmsatzVorjahr.HeaderText = "Umsatz Vorjahr";
            columnUmsatzVorjahr.ReadOnly = true;
            columnUmsatzVorjahr.Width = 100;
            columnUmsatzVorjahr.SortMode = DataGridViewColumnSortMode.Automatic;
            columnUmsatzVorjahr.DefaultCellStyle.Format = "N2";
            columnUmsatzVorjahr.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Spalte Angemahnter Betrag
            DataGridViewColumn columnAngemBetrag = this.dataGridViewDispoFile.Columns[ColumnIndexAngemBetrag];
            columnAngemBetrag.HeaderText = "Angemahnter Betrag";
            columnAngemBetrag.ReadOnly = true;
            columnAngemBetrag.Width = 100;
            columnAngemBetrag.SortMode = DataGridViewColumnSortMode.Automatic;
            columnAngemBetrag.DefaultCellStyle.Format = "N2";
            columnAngemBetrag.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Spalte Posten 01-30 Tage über Ziel
            DataGridViewColumn columnPosten1_30Tage = this.dataGridViewDispoFile.Columns[ColumnIndexBis30TageUeberZiel];
            columnPosten1_30Tage.HeaderText = "Posten 01-30 Tage über Ziel";
            columnPosten1_30Tage.ReadOnly = true;
            columnPosten1_30Tage.Width = 100;
            columnPosten1_30Tage.SortMode = DataGridViewColumnSortMode.Automatic;
            columnPosten1_30Tage.DefaultCellStyle.Format = "N2";
            columnPosten1_30Tage.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Spalte Posten 31-60 Tage über Ziel
            DataGridViewColumn columnPosten31_60Tage = this.dataGridViewDispoFile.Columns[ColumnIndexBis60TageUeberZiel];
            columnPosten31_60Tage.HeaderText = "Posten 31-60 Tage über Ziel";
            columnPosten31_60Tage.ReadOnly = true;
            columnPosten31_60Tage.Width = 100;
            columnPosten31_60Tage.SortMode = DataGridViewColumnSortMode.Automatic;
            columnPosten31_60Tage.DefaultCellStyle.Format = "N2";
            columnPosten31_60Tage.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Spalte Posten 61_90 Tage über Ziel
            DataGridViewColumn columnPosten61_90Tage = this.dataGridViewDispoFile.Columns[ColumnIndexBis90TageUeberZiel];
            columnPosten61_90Tage.HeaderText = "Posten 61-90 Tage über Ziel";
            columnPosten61_90Tage.ReadOnly = true;
            columnPosten61_90Tage.Width = 100;
            columnPosten61_90Tage.SortMode = DataGridViewColumnSortMode.Automatic;
            columnPosten61_90Tage.DefaultCellStyle.Format = "N2";
            columnPosten61_90Tage.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Spalte Posten mehr als 90 Tage über Ziel
            DataGridViewColumn columnPosten90Tage = this.dataGridViewDispoFile.Columns[ColumnIndexUeber90TageUeberZiel];
            columnPosten90Tage.HeaderText = "Posten mehr als 90 Tage über Ziel";
            columnPosten90Tage.ReadOnly = true;
            columnPosten90Tage.Width = 100;
            columnPosten90Tage.SortMode = DataGridViewColumnSortMode.Automatic;
            columnPosten90Tage.DefaultCellStyle.Format = "N2";
            columnPosten90Tage.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Spalte Saldo in delkredere
            DataGridViewColumn columnSaldoDelkredere = this.dataGridViewDispoFile.Columns[ColumIndexSaldoDelkredere];
            // This column only gets header, width, read-only and sort mode; unlike the other
            // amount columns it gets no "N2" format and is left out of the amount branch of
            // CellFormatting.
            columnSaldoDelkredere.HeaderText = "Saldo in Delkredere";
            columnSaldoDelkredere.ReadOnly = true;
            columnSaldoDelkredere.Width = 100;
            columnSaldoDelkredere.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        /// <summary> Reset all cachedbindings </summary>
        /// <param name="metadatachanged"> The metadatachanged.</param>
        private void resetBindings(bool metadatachanged)
        {
            // Remembers the top-left visible cell, because ResetBindings rebuilds the rows and
            // would scroll the grid back to the top.
            if (this.dataGridViewDispoFile.FirstDisplayedCell != null)
            {
                this.rowIndex = this.dataGridViewDispoFile.FirstDisplayedCell.RowIndex;
                this.columnIndex = this.dataGridViewDispoFile.FirstDisplayedCell.ColumnIndex;
            }

            // With true the grid also reloads its columns, not only the rows.
            this.bindingSourceDispoInfo.ResetBindings(metadatachanged);
            // The old position is restored only when a row with that index still exists; if the
            // first visible row was 40 and only 30 rows remain, the grid stays where the reset
            // left it.
            if (this.dataGridViewDispoFile.FirstDisplayedCell != null && this.rowIndex < this.dataGridViewDispoFile.Rows.Count)
            {
                this.dataGridViewDispoFile.FirstDisplayedCell = this.dataGridViewDispoFile.Rows[this.rowIndex].Cells[this.columnIndex];
            }
        }

        /// <summary>
        /// Handles the CellFormatting event of the gridView controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellFormattingEventArgs"/> instance containing the event data.</param>
        private void DataGridViewDispoFileCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row or column index -1 marks header cells, which hold no data value and are skipped.
            if (e.ColumnIndex != -1 &&
                e.RowIndex != -1)
            {
                if (e.ColumnIndex == ColumnIndexUeber90TageUeberZiel ||
                    e.ColumnIndex == ColumnIndexBis30TageUeberZiel ||
                    e.ColumnIndex == ColumnIndexBis60TageUeberZiel ||
                    e.ColumnIndex == ColumnIndexBis90TageUeberZiel ||
                    e.ColumnIndex == ColumnIndexLimit ||
                    e.ColumnIndex == ColumnIndexSaldoAngekauft ||
                    e.ColumnIndex == ColumnIndexSaldoTreuhand ||
                    e.ColumnIndex == ColumnIndexAngemBetrag ||
                    e.ColumnIndex == ColumnIndexUmsatzLfd ||
                    e.ColumnIndex == ColumnIndexUmsatzVorjahr)
                {
                    int result;

                    // Only values that parse as a whole number are changed; DBNull gives an empty
                    // string and decimal text such as "12.5" fails to parse, so both stay as they
                    // are.
                    if (int.TryParse(this.dataGridViewDispoFile.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out result))
                    {
                        // Writes the formatted text back into the cell, so 1500 becomes "1,500.00"
                        // in an English or "1.500,00" in a German culture; on later formatting
                        // calls that text no longer parses as an int and is left alone, so each
                        // cell is rewritten once.
                        this.dataGridViewDispoFile.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = result.ToString("N2");
                    }
                }
                else if (e.ColumnIndex == ColumnIndexLimitGueltigAb ||
                         e.ColumnIndex == ColumnIndexDatumLetzteBewegung)
                {
                    DateTime dateValue;
                    // Only the exact eight-digit year-month-day form is accepted, read with the
                    // invariant culture; any other text in these columns stays as it is.
                    if (DateTime.TryParseExact(
                            this.dataGridViewDispoFile.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(),
                            "yyyyMMdd",
                            System.Globalization.CultureInfo.InvariantCulture,
                            System.Globalization.DateTimeStyles.None,
                            out dateValue))
                    {
                        // Storing a DateTime lets the "dd.MM.yyyy" format from ModifyColumns apply
                        // when the cell is drawn; a stored DateTime yields text that does not
                        // match yyyyMMdd, so later calls leave it alone.
                        this.dataGridViewDispoFile.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dateValue;

                    }
                }
                else
                {
                    int intValue;

                    // Only the limit code column is handled here; all other unlisted columns pass
                    // through unchanged.
                    if (e.ColumnIndex == ColumnIndexLimitkennzeichen &&
                        int.TryParse(
                            this.dataGridViewDispoFile.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(),
                            out intValue))
                    {
                        // The numeric code is replaced by whatever
                        // Limiterlaeuterung.GetKennzeichen returns for it; once that value no
                        // longer parses as an int, the cell is not converted again.
                        this.dataGridViewDispoFile.Rows[e.RowIndex].Cells[e.ColumnIndex].Value =
                            Limiterlaeuterung.GetKennzeichen(intValue);
                    }
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// tool tip of the form
        /// </summary>
        private ToolTip toolTip;

        /// <summary>
        /// grid showing the dispo file
        /// </summary>
        private DataGridView dataGridViewDispoFile;

        /// <summary>
        /// dialog to choose an alternative dispo file
        /// </summary>
        private OpenFileDialog openFileDialog;

        /// <summary>
        /// binding source of the dispo data
        /// </summary>
        private BindingSource bindingSourceDispoInfo;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds the tool tip and the binding source, which were both created
            // with this.components in InitializeComponent, so disposing it releases both.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base call disposes the form's own controls, including the grid, and must run in
            // both the disposing and the finalizing case.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            this.toolTip = new ToolTip(this.components);
            this.dataGridViewDispoFile = new DataGridView();
            this.openFileDialog = new OpenFileDialog();
            this.bindingSourceDispoInfo = new BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewDispoFile).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bindingSourceDispoInfo).BeginInit();
            this.SuspendLayout();

            // toolTip
            this.toolTip.AutoPopDelay = 15000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;

            // dataGridViewDispoFile
            this.dataGridViewDispoFile.AllowUserToAddRows = false;
            this.dataGridViewDispoFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = SystemColors.Control;
            columnHeadersCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            columnHeadersCellStyle.ForeColor = SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewDispoFile.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.dataGridViewDispoFile.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewDispoFile.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewDispoFile.Location = new Point(0, 0);
            this.dataGridViewDispoFile.Name = "dataGridViewDispoFile";
            this.dataGridViewDispoFile.RowHeadersVisible = false;
            this.dataGridViewDispoFile.Size = new Size(630, 447);
            this.dataGridViewDispoFile.TabIndex = 1;
            this.dataGridViewDispoFile.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGridViewDispoFileCellFormatting);
            this.dataGridViewDispoFile.SelectionChanged += new EventHandler(this.DataGridViewDispoFileSelectionChanged);
            this.dataGridViewDispoFile.MouseDoubleClick += new MouseEventHandler(this.DataGridViewDispoFileMouseDoubleClick);

            // openFileDialog
            this.openFileDialog.AddExtension = false;
            this.openFileDialog.AutoUpgradeEnabled = false;
            this.openFileDialog.FileName = "openFileDialog1";

            // FormDispoInfo
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ActiveBorder;
            this.ClientSize = new Size(628, 445);
            this.Controls.Add(this.dataGridViewDispoFile);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.MinimumSize = new Size(483, 460);
            this.Name = "FormDispoInfo";
            this.ShowIcon = false;
            this.Text = "aktuelle Dispoinformationen";
            this.VisibleChanged += new EventHandler(this.FormDispoInfoVisibleChanged);
            this.MouseMove += new MouseEventHandler(this.FormDispoInfoMouseMove);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewDispoFile).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bindingSourceDispoInfo).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
