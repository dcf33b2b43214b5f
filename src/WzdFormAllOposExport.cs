/*
 * Shows the open receivables chosen for transfer in a grid and keeps three item lists in step with
 * the user's edits: the gathered items to export, the ungathered items behind them, and the
 * rejected ones. A constructor sets the header and the combo entries from the factor mode,
 * ReadData fills the grid once, and OnLoad then shapes the columns the grid generated from its
 * table. Edits to a document file name, a document type or the exclude state go to the gathered
 * item first and are then copied to every ungathered item with the same account, invoice number,
 * date and tax, with items already in the database queued in oposToUpdate. OnForwardClicked turns
 * these lists into the export, insert and update lists of the export service.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.Presentation.Common;
using TORDEREL.Factoring.FS.ObleZo.Presentation.Properties;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.WizardController;
using Debug = System.Diagnostics.Debug;

#endregion

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    public class WzdFormAllOposExport : WizardControl, IGotClipboardData, IMdiChild, IChangeComboBox, IChangeVisibility, IChangeActivateControls, IDropFileTarget
    {
        #region construtor

        /// <summary>
        /// Builds the page in a fixed order: controls first, then the settings service, the
        /// document folder path and the factor mode, which FillComboBoxEntries reads to choose its
        /// labels. The simulation flag selects the header text and later decides which item list
        /// and which debtor filter are used. The grid is bound to an empty table whose columns come
        /// from DataGridViewOpos, so OnLoad can look the columns up by name.
        /// </summary>
        public WzdFormAllOposExport(string name, string prev, string next, bool finish, bool post, ButtonType btype, bool EnabledState, bool IsLast, bool simulation)
            : base(name, prev, next, finish, post, btype, EnabledState, IsLast)
        {
            InitializeComponent();

            _settingsService = SettingsService.GetInstance;
            selectedEntry = EntryOpenItems;
            this.simulation = simulation;

            openFileDialog.Filter = openDialogFilter;
            openFileDialog.FileName = String.Empty;

            // Plain string concatenation with no separator, so the export path must already end
            // with a directory separator for the folder to be a subfolder of it.
            path = _settingsService.Mandant.ExportPfad + aktuelleBelege;

            factor = _settingsService.Mandant.FactorID;

            // The simulation header takes priority over the factor mode; any factor other than
            // Fullservice or Inhouse only shows an error box, and the page is still built.
            if (simulation)
                lbl_InfoHead.Text = infoHeadSimulation;
            else if (factor == Factors.ObleZoFullservice)
                lbl_InfoHead.Text = infoHeadR7;
            else if (factor == Factors.ObleZoInhouse)
                lbl_InfoHead.Text = infoHeadOP;
            else
            {
                MessageBox.Show("Der OPOS-Export Modus ist unbekannt.\n>> Informieren Sie den Factoring-Support. \n\n ", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This adds a second subscription to the one InitializeComponent already attached; the
            // handler removes one subscription each time it runs.
            dGV_OposOverview.SelectionChanged += dGV_OposOverview_SelectionChanged;
            imageVorhanden = Resources.Spezial_Uebernehmen_IRW_16x16;
            imageNichtVorhanden = Resources.Spezial_Verwerfen_IRW_16x16;

            // Runs after the factor field is set, because the entry labels depend on it.
            FillComboBoxEntries();

            dGV_OposOverview.DataSource = bindingSourceOPOS;
            var dtOpos = new DataGridViewOpos().CreateColumnsForBindingsource();

            bindingSourceOPOS.DataSource = dtOpos;
        }

        #endregion construtor

        #region constants

        /// <summary>
        /// File filter for the open dialog used when a document file is chosen by double-click.
        /// </summary>
        private const string openDialogFilter = "Image File (*.TIFF, *.PDF)|*.tiff;*.pdf";
        private const string aktuelleBelege = "AktuelleBelege";
        private const string infoHeadSimulation = "Offene Posten an SüdFactoring übertragen (OP-Komplettbestand) *SIMULATIONSMODUS*";
        private const string infoHeadR7 = "Neue offene Posten an SüdFactoring übertragen (R7)";
        private const string infoHeadOP = "Offene Posten an SüdFactoring übertragen (OP-Komplettbestand)";
        private const string opModeUnknown = "Postenmodus konnte nicht identifiziert werden.";
        /// <summary>
        /// Index values for selectedEntry; they follow the order in which FillComboBoxEntries adds
        /// its two labels, open items first and rejected items second.
        /// </summary>
        private const int EntryOpenItems = 0;
        private const int EntryRejectedOpos = 1;

        #endregion constants

        #region events
        /// <summary>
        /// Raised through OnCanCopyDataToClipboard when the selection changes, so the host can
        /// enable or disable copying.
        /// </summary>
        public event CopyEventHandler CanCopyDataToClipboard;
        /// <summary>
        /// Raised by SetSelection to tell the host which combo entry to show.
        /// </summary>
        public event ChangeComboBoxEventHandler ChangeComboBox;
        /// <summary>
        /// Raised with the display buttons, combo labels and balance; LoadView raises it with a
        /// null check, the other callers raise it directly.
        /// </summary>
        public event ChangeVisibilityEventHandler ChangeVisibility;
        public event ChangeActivateControlsEventHandler ChangeActiveControls;
        #endregion events

        #region properties

        private ArrayList LstFiles
        {
            get { return lstFiles ?? (lstFiles = new ArrayList()); }
            set { lstFiles = value; }
        }

        private DragDropManager dragDropManager
        {
            get { throw new NotSupportedException(); }
            set { }
        }

        public void SetActiveControls(bool activate)
        {
        }

        #endregion properties

        #region methods

        private DelegateOpenFile m_DelegateOpenFile
        {
            get { throw new NotSupportedException(); }
            set { }
        }

        /// <summary>
        /// Teilt mit, ob Daten in die Zwischenablage kopiert werden können.
        /// </summary>
        private void OnCanCopyDataToClipboard(bool CanCopy)
        {
            if (CanCopyDataToClipboard != null)
            {
                CanCopyDataToClipboard(CanCopy);
            }
        }

        /// <summary>
        /// Forwards a combo index to the host; LoadView calls it with 0, the open items entry.
        /// </summary>
        public void SetSelection(int selection)
        {
            if (ChangeComboBox != null)
            {
                ChangeComboBox(selection);
            }
        }

        /// <summary>
        /// Appends two labels to the combo list, creating it on first use; each call appends again,
        /// so it is only called from the constructor.
        /// </summary>
        private void FillComboBoxEntries()
        {
            if (comboBoxEntries == null)
            {
                comboBoxEntries = new ArrayList();
            }

            if (factor == Factors.ObleZoFullservice)
            {
                comboBoxEntries.Add("R7-Posten");
                comboBoxEntries.Add("ausgeschlossene OPOS");
            }
            else
            {
                comboBoxEntries.Add("Offene Posten");
                comboBoxEntries.Add("ausgeschlossene OPOS");
            }
        }
        /// <summary>
        /// Items already stored in the database whose data changed on this page, keyed by
        /// FactoringId; OnForwardClicked hands its values to the export service as the update list.
        /// Entries are removed before being added because SortedList.Add throws on a duplicate key.
        /// </summary>
        private SortedList<string, IOPOS> oposToUpdate = new SortedList<string, IOPOS>();

        /// <summary>
        /// Show all Beleginformations
        /// </summary>
        private void AutoFillIndexInformation(bool selected)
        {
            if (selected)
            {
                // The entered extension is compared in lower case but used as typed, so "PDF"
                // gives names such as "4711.PDF".
                using (InputBox ib = InputBox.Create("Bitte geben Sie den Dateityp an: (z.B. \"pdf\" oder \"tiff\")", "Datentyp eingeben", "pdf"))
                {
                    DialogResult result = ib.ShowDialog();

                    // Only use value if OK was clicked.
                    if (result == DialogResult.OK)
                    {
                        // Abfrage, ob Belegnamen von Ra,GS um KÜRZEL verlängert werden sollen
                        DialogResult resultQuestion = MessageBox.Show("Soll der Belegname von Rechnungen und Gutschriften um den Zusatz \"RG\" bzw. \"GS\" erweitert werden?", FormVersionInfo.ProgrammName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        string suffix = string.Empty;

                        string endung = ib.ValueAsstring;
                        // Any extension other than tiff or pdf leaves every row untouched without
                        // a message.
                        if (endung.ToLower() == "tiff" || endung.ToLower() == "pdf")
                        {
                            // List change events are paused while many rows change so the grid
                            // redraws once, through resetBindings at the end.
                            bindingSourceOPOS.RaiseListChangedEvents = false;
                            foreach (DataGridViewRow row in this.dGV_OposOverview.SelectedRows)
                            {
                                if (row.Cells["ColumnOpKey"].Value != null)
                                {
                                    // Looks up the table row by the hidden key column; every
                                    // selected row is expected to have a matching row, since
                                    // indexing [0] on an empty result throws.
                                    DataRow dr =
                                        (bindingSourceOPOS.DataSource as System.Data.DataTable).
                                        Select(string.Format("ColumnOpKey = '{0}'", row.Cells["ColumnOpKey"].Value.ToString()))[0];

                                    if (((OposType)dr["ColumnBelegart"].ToString() != OposType.TypeRechnung) && ((OposType)dr["ColumnBelegart"].ToString() != OposType.TypeGutschrift))
                                        continue;

                                    // suffix stays empty when the user answers No; with Yes it is
                                    // overwritten for every row, which is always an invoice or a
                                    // credit note at this point.
                                    if (resultQuestion == DialogResult.Yes)
                                    {
                                        if ((OposType)dr["ColumnBelegart"].ToString() == OposType.TypeRechnung)
                                        {
                                            suffix = "RG";
                                        }
                                        else if ((OposType)dr["ColumnBelegart"].ToString() == OposType.TypeGutschrift)
                                        {
                                            suffix = "GS";
                                        }
                                    }

                                    string belegNr = dr["ColumnBelegNr"] as string;
                                    if (belegNr != null)
                                    {
                                        // Example: document number "4711", an invoice, Yes to the
                                        // suffix and "pdf" give "4711RG.pdf"; a credit note gives
                                        // "4711GS.pdf".
                                        string belegname = belegNr + suffix + "." + endung;
                                        dr["ColumnBelegImage"] = belegname;
                                        Beleginformationen(dr);
                                        SetBelegdateiName(row.Cells["ColumnOpKey"].Value.ToString(), belegname);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else // automatisches Setzen beim Füllen des Grids
            {
                string endung = "pdf";
                if (endung.ToLower() == "tiff" || endung.ToLower() == "pdf")
                {
                    bindingSourceOPOS.RaiseListChangedEvents = false;
                    foreach (DataRow item in (bindingSourceOPOS.DataSource as DataTable).Rows)
                    {
                        // Rows that already have a file name, set by hand or earlier, keep it.
                        if (String.IsNullOrEmpty(item["ColumnBelegImage"].ToString()) && item["ColumnOpKey"] != null)
                        {
                            DataRow dr =
                                (bindingSourceOPOS.DataSource as System.Data.DataTable).
                                Select(string.Format("ColumnOpKey = '{0}'", (item["ColumnOpKey"]).ToString()))[0];

                            if (((OposType)dr["ColumnBelegart"].ToString() != OposType.TypeRechnung) && ((OposType)dr["ColumnBelegart"].ToString() != OposType.TypeGutschrift))
                                continue;

                            string belegNr = dr["ColumnBelegNr"] as string;
                            if (belegNr != null && !String.IsNullOrEmpty(belegNr))
                            {
                                // Example: document number "4711" gives "4711.pdf".
                                string belegname = belegNr + "." + endung;
                                dr["ColumnBelegImage"] = belegname;
                                Beleginformationen(dr);
                                SetBelegdateiName((item["ColumnOpKey"]).ToString(), belegname);
                            }
                        }
                    }
                }
            }
            // Runs for both paths so events are switched back on even when the user cancelled the
            // input box.
            bindingSourceOPOS.RaiseListChangedEvents = true;
            this.resetBindings(false);
        }

        /// <summary>
        /// Loaded from the settings service on first access and then cached in m_rejectedOpos; the
        /// include and exclude handlers move items into and out of this list.
        /// </summary>
        private SortedList<string, IOPOS> RejectedOps
        {
            get
            {
                if (m_rejectedOpos == null)
                    m_rejectedOpos = _settingsService.RejectedOpenItemsList;

                return m_rejectedOpos;
            }
        }

        /// <summary>
        /// Cached on first access: in simulation the full gathered list is used, otherwise only the
        /// gathered items to export. The include handler replaces the cached field with a newly
        /// filtered list.
        /// </summary>
        private SortedList<string, IOPOS> GeraffteOpsToExport
        {
            get
            {
                if (m_geraffteOpsToExport == null)
                {
                    if (simulation)
                        m_geraffteOpsToExport = _settingsService.AlloposListGathered;
                    else
                        m_geraffteOpsToExport = _settingsService.GeraffteOposToExport;
                }
                return m_geraffteOpsToExport;
            }
        }

        /// <summary>
        /// The ungathered items behind the gathered list, cached on first access; matching entries
        /// here receive the file names, types and export ids set on gathered items.
        /// </summary>
        private SortedList<string, IOPOS> UnGeraffteOpsToExport
        {
            get
            {
                if (m_ungeraffteOpsToExport == null)
                    m_ungeraffteOpsToExport = _settingsService.UnGeraffteOposToExport;

                return m_ungeraffteOpsToExport;
            }
        }


        /// <summary>
        /// Fill DataGrid with entries
        /// </summary>
        private void ActionFillDataGrid()
        {
            Cursor = Cursors.WaitCursor;

            // Simulation loads all debtors, normal mode only active ones; the exclude handler
            // later reads debtors from this map by account number.
            if (simulation)
                debitoren = _settingsService.DebManagerService.GetDebitors(DebitorFilterOpportunities.AlleDebitoren);
            else
                debitoren = _settingsService.DebManagerService.GetDebitors(DebitorFilterOpportunities.Aktive);

            // Balance and list are reset on every refill so switching between the two views never
            // adds to old totals.
            invalidItems = new ArrayList();
            gesamtSaldo = new decimal();

            bindingSourceOPOS.RaiseListChangedEvents = false;

            (bindingSourceOPOS.DataSource as DataTable).Rows.Clear();

            var sondergegenkontoErlöse = SondergegenkontoErloesFunction.GetService().Sondergegenkonten;

            // The rejected view shows RejectedOps; any selectedEntry other than EntryOpenItems
            // falls into that case.
            SortedList<string, IOPOS> items = selectedEntry.Equals(EntryOpenItems) ? GeraffteOpsToExport : RejectedOps;

            foreach (var opos in items.Values)
            {
                IDebitor debitor = null;
                if (debitoren.ContainsKey(opos.KontoNummer))
                {
                    debitor = debitoren[opos.KontoNummer];
                }

                DataRow dr = (bindingSourceOPOS.DataSource as DataTable).NewRow();
                dr = new DataGridViewOpos().CreateDataRowForBindingSource(dr, debitor, opos,
                    _settingsService.OposManagerService.Sondersteuergegenkonten, _settingsService.Mandant.BuSchluessel, sondergegenkontoErlöse, MandantInhouse.Instanz);

                if (dr != null)
                {
                    (bindingSourceOPOS.DataSource as DataTable).Rows.Add(dr);
                    gesamtSaldo = opos.SollHaben == SollHabenKennzeichen.Soll ? gesamtSaldo + opos.Basisbetrag : gesamtSaldo - opos.Basisbetrag;
                }
            }

            bindingSourceOPOS.RaiseListChangedEvents = true;
            this.resetBindings(false);

            // Beleginformationen automatisch setzen
            if (_settingsService.Mandant.AutoIndexFile == true)
                AutoFillIndexInformation(false);

            // saldo starts as the full total and is then moved by the exclude and include
            // handlers.
            saldo = gesamtSaldo;
            ChangeVisibility(default(DisplayOptionButtons), null, saldo);
            Cursor = Cursors.Default;
            gridAlreadyFilled = true;
        }

        //indem man rowindex und columnindex abspeichert, und nach dem Ressetbindings setzt
        private void resetBindings(bool metadatachanged)
        {
            if (dGV_OposOverview.FirstDisplayedCell != null)
            {
                rowIndex = this.dGV_OposOverview.FirstDisplayedCell.RowIndex;
                columnIndex = this.dGV_OposOverview.FirstDisplayedCell.ColumnIndex;
            }
            bindingSourceOPOS.ResetBindings(metadatachanged);
            if (dGV_OposOverview.FirstDisplayedCell != null && rowIndex < dGV_OposOverview.Rows.Count)
                dGV_OposOverview.FirstDisplayedCell = dGV_OposOverview.Rows[rowIndex].Cells[columnIndex];
        }


        /// <summary>
        /// Called when the form is being displayed. Reads and displays the data to be output.
        /// </summary>
        public override void ReadData()
        {
            if (!gridAlreadyFilled)
            {
                gridAlreadyFilled = true;
                ActionFillDataGrid();
            }

            dGV_OposOverview.Focus();
        }

        /// <summary>
        /// Methode wird aufgerufen, wenn die Form verlassen wird. Exports werden dann generiert.
        /// </summary>
        public override bool OnForwardClicked()
        {
            // Cleared first so pressing Forward again does not add items twice.
            _settingsService.OposExportService.ToExportOpenItems.Clear();

            if (GeraffteOpsToExport.Count == 0)
            {
                MessageBox.Show(
                    "Es konnten keine OPOS zum Export ermittelt werden.\nPrüfen Sie ihre Buchungen im Rechnungswesen.",
                        FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            foreach (IOPOS opos in GeraffteOpsToExport.Values)
            {
                if (opos.ExistInDB && !String.IsNullOrEmpty(opos.OposExportId)) // dann braucht es hier nichts weiter zu passieren
                    _settingsService.OposExportService.ToExportOpenItems.Add(opos);
                else
                {
                    if (String.IsNullOrEmpty(opos.OposExportId))
                    {
                        // The export id joins the posting guid and counter, so guid "abc" with
                        // counter 2 gives "abc#2".
                        opos.OposExportId = String.Format("{0}#{1}", opos.BuchungsGuid, opos.Zaehler);
                        if (opos.ExistInDB)
                        {
                            // opos in der DB gilt als aktualisierungsprozess, insb. bei rechnungen die durch ihren fehler für gutschriften gelten
                            if (oposToUpdate.ContainsKey(opos.FactoringId))
                                oposToUpdate.Remove(opos.FactoringId);

                            oposToUpdate.Add(opos.FactoringId, opos);
                        }
                    }

                    // Matching ungathered items share account number, invoice number, invoice date
                    // and tax; the Soll/Haben test accepts either side, so both sides of one
                    // invoice receive the same export id.
                    foreach (KeyValuePair<string, IOPOS> pair in UnGeraffteOpsToExport)
                    {
                        if ((pair.Value.KontoNummer.Equals(opos.KontoNummer)
                            && pair.Value.RechnungsNummer.Equals(opos.RechnungsNummer)
                            && pair.Value.Rechnungsdatum.Equals(opos.Rechnungsdatum)
                            && pair.Value.Umsatzsteuer.Equals(opos.Umsatzsteuer)
                            && (pair.Value.SollHaben.Equals(opos.SollHaben)
                                || !pair.Value.SollHaben.Equals(opos.SollHaben))))
                        {
                            // Only ungathered items already in the database and carrying a
                            // different id are queued, since new items reach the database through
                            // the insert list instead.
                            if (pair.Value.ExistInDB && pair.Value.OposExportId != opos.OposExportId)
                            {
                                // opos in der DB gilt als aktualisierungsprozess, insb. bei rechnungen die durch ihren fehler für gutschriften gelten
                                if (oposToUpdate.ContainsKey(pair.Value.FactoringId))
                                    oposToUpdate.Remove(pair.Value.FactoringId);

                                pair.Value.OposExportId = opos.OposExportId;
                                oposToUpdate.Add(pair.Key, pair.Value);
                            }
                            pair.Value.OposExportId = opos.OposExportId;
                        }
                    }
                    _settingsService.OposExportService.ToExportOpenItems.Add(opos);
                }
            }

            // Checks only invoices and credit notes, the types that take a document file;
            // answering No cancels the step.
            if (_settingsService.OposExportService.ToExportOpenItems.FirstOrDefault(elem => string.IsNullOrEmpty(elem.BelegdateiName) && (elem.OPOSType == OposType.TypeGutschrift || elem.OPOSType == OposType.TypeRechnung)) != null)
            {
                DialogResult result = MessageBox.Show("Die Beleginformationen sind unvollständig. Möchten Sie trotzdem fortfahren?", FormVersionInfo.ProgrammName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                    return false;
            }

            // Items not yet in the database are taken from the ungathered list, so the insert list
            // holds the individual items rather than the gathered ones.
            List<IOPOS> toInsertOpenItemsInDb = UnGeraffteOpsToExport.Values.Where(opos => opos.ExistInDB == false).ToList();

            _settingsService.OposExportService.ToInsertOpenItemsInDb = toInsertOpenItemsInDb;
            _settingsService.OposExportService.ToUpdateOpenItems = oposToUpdate.Values;

            _settingsService.OposExportService.Clear();

            // there are postings to export
            _settingsService.OposFilter = oposSelection;

            return true;
        }


        /// <summary>
        ///  liefert den Inhalt des Grids zurueck
        /// </summary>	
        public DataObject GetClipboardContent
        {
            get
            {
                return dGV_OposOverview.GetClipboardContent();
            }
        }

        /// <summary>
        /// Wird aufgerufen wenn eine oder mehrere Zeilen selektiert wurden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dGV_OposOverview_SelectionChanged(object sender, EventArgs e)
        {
            int count = 0;

            dGV_OposOverview.SelectionChanged -= dGV_OposOverview_SelectionChanged;

            if (dGV_OposOverview.SelectedRows.Count > 0)
                count = 1;

            // und aktivieren kann die Controls Copy und Suchen mit einander losgelöst von der Selektion
            OnCanCopyDataToClipboard(count > 0 ? true : false);
        }

        /// <summary>
        /// Wird aufgerufen wenn die Anwendung sichtbar wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WzdFormAllOposExport_shown(object sender, EventArgs e)
        {
            dGV_OposOverview_SelectionChanged(sender, e);

            SetVisibilty(DisplayOptionButtons.Debitoren | DisplayOptionButtons.Markierungen, this.comboBoxEntries, saldo);
            // aktualisieren
            this.LoadView();
        }

        /// <summary>
        /// Resolves the parent form on first access and caches it.
        /// </summary>
        public WzdFormMain WzdFormMain
        {
            get
            {
                if (wzdFormMain == null)
                    wzdFormMain = base.ParentForm as WzdFormMain;

                return wzdFormMain;
            }
        }

        /// <summary>
        /// Refills the grid only when the combo index really changes, so choosing the same entry
        /// again costs nothing.
        /// </summary>
        public void RefreshAll(int selection)
        {
            if (selection != selectedEntry)
            {
                selectedEntry = selection;
                RefreshView();
                dGV_OposOverview.ContextMenuStrip.Refresh();
            }
        }

        public void RefreshView()
        {
            ActionFillDataGrid();
        }

        /// <summary>
        /// Sets the icon of every row to present or missing by checking whether its file name
        /// exists in the document folder; rows without a file name get the missing icon.
        /// </summary>
        void IMdiChild.Beleginformationen()
        {          
            bindingSourceOPOS.RaiseListChangedEvents = false;
            foreach (DataRow  item in (bindingSourceOPOS.DataSource as DataTable).Rows)
            {
				string belegImage = item["ColumnBelegImage"] as string;
				if (belegImage != null && File.Exists(Path.Combine(this.path, belegImage)))
                    item["ColumnBelegInfo"] = imageVorhanden;
                else
                    item["ColumnBelegInfo"] = imageNichtVorhanden;
            }
            bindingSourceOPOS.RaiseListChangedEvents = true;
            this.resetBindings(false);
        }

        /// <summary>
        /// zeigt Belegvorhanden oder Nichtvorhanden
        /// </summary>
        private void Beleginformationen(DataRow dr)
        {          
            // image Verfügbar
            string belegImage = dr["ColumnBelegImage"] as string;
            if (belegImage != null && System.IO.File.Exists(System.IO.Path.Combine(path, belegImage)))
                dr["ColumnBelegInfo"] = imageVorhanden;
            else
                dr["ColumnBelegInfo"] = imageNichtVorhanden;
        }
        void IMdiChild.SelectDebitor()
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        void IMdiChild.DrawLoader()
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// Puts the focus on the grid so keys such as F3 reach its KeyDown handler.
        /// </summary>
        void IMdiChild.Focus()
        {
            dGV_OposOverview.Focus();
        }

        /// <summary>
        /// Opens the search dialog and selects every grid row matching the expression it builds
        /// over document number, customer number and base amount. The default view is copied to a
        /// table so its row positions follow the sorted view the grid shows, letting a row index
        /// from the copy address the grid row. When nothing matches the user is told; otherwise the
        /// first hit is scrolled into view.
        /// </summary>
        public void Search()
        {
            SelectOpos selectopos = SelectOpos.Instance;
            selectopos.MarkToolStripButtonDisabled(SearchType.Suspect);
            DialogResult result = selectopos.ShowDialog();
            if (result != DialogResult.OK)
                return;
            dGV_OposOverview.ClearSelection();
            string searchFor = selectopos.GetSelectExpression("ColumnBelegNr", "ColumnKundenNr", String.Empty, "ColumnBetragBasisWaehrung", String.Empty);
            DataTable tableOpenItems = (bindingSourceOPOS.DataSource as DataTable).DefaultView.ToTable();
            foreach (DataRow item in tableOpenItems.Select(searchFor))
                dGV_OposOverview.Rows[tableOpenItems.Rows.IndexOf(item)].Selected = true;
            if (dGV_OposOverview.SelectedRows.Count == 0)
            {
                ExtendedMessageBox.ShowAlternative("Der offene Posten konnte nicht gefunden werden.", "Offene Posten Liste", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            dGV_OposOverview.FirstDisplayedScrollingRowIndex = dGV_OposOverview.SelectedRows[0].Index;
        }

        void IMdiChild.DeSelectDebitor()
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        void IMdiChild.DeSelectAllDebitors()
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        void IMdiChild.SelectAllDebitors()
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Übernimmt die vorhandenen Dateien in die Dateiliste
        /// </summary>
        /// <param name="files">Pfade der Dateien</param>
        public void OpenFiles(Array files)
        {
            string sFilesNotFound = "";
            {
                LstFiles.Clear();
                {
                    foreach (object t in files)
                    {
                        string s = t.ToString();
                        var fi = new FileInfo(s);
                        if (!fi.Exists)
                        {
                            sFilesNotFound = sFilesNotFound + "\n" + s;
                            continue;
                        }
                        LstFiles.Add(s);
                    }
                }
                if (sFilesNotFound.Length > 0)
                {
                    MessageBox.Show(this, "Folgende Dateien konnten nicht geöffnet werden: \n" + sFilesNotFound,
                        FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Creates the list on first access so LoadView never passes null to the host.
        /// </summary>
        public ArrayList StringList
        {
            get
            {
                if (stringList == null)
                {
                    stringList = new ArrayList();
                }
                return stringList;
            }
        }

        /// <summary>
        /// Only stores the values; LoadView sends them to the host.
        /// </summary>
        public void SetVisibilty(DisplayOptionButtons displayOptionValue, ArrayList stringListValue, decimal summe)
        {
            displayOption = displayOptionValue;
            stringList = stringListValue;
            saldo = summe;
        }

        /// <summary>
        /// Selects the first combo entry and then publishes the stored button options, labels and
        /// balance.
        /// </summary>
        public void LoadView()
        {
            SetSelection(EntryOpenItems);

            if (ChangeVisibility != null)
            {
                ChangeVisibility (displayOption, StringList, saldo);
            };
        }

        /// <summary>
        /// When the document folder still holds files, asks whether to delete them; No is the
        /// default button, and Yes deletes every file in the folder, not its subfolders.
        /// </summary>
        private void WzdFormAllOposExport_Load(object sender, EventArgs e)
        {
            dragDropManager = new DragDropManager();

            Form form = Parent as Form;
            if ( form != null )
            {
                dragDropManager.Parent = form;
            }

            if (Directory.Exists(path))
            {
                if (Directory.GetFiles(path).Length > 0)
                {
                    string message = "In dem Ordner 'aktuelle Belege' befinden sich noch Dateien die eventuell bereits an SüdFactoring übermittelt wurden. Sollen diese unwiderruflich entfernt werden?";
                    DialogResult result = MessageBox.Show(message, FormVersionInfo.ProgrammName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        if (Directory.Exists(path))
                            foreach (string filename in Directory.GetFiles(path))
                            {
                                File.Delete(filename);
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the selection so the row highlighted during the drag is the only marked row.
        /// </summary>
        private void WzdFormAllOposExport_DragEnter(object sender, DragEventArgs e)
        {
            dGV_OposOverview.ClearSelection();
            effect = e.Effect;
        }

        /// <summary>
        /// Highlights the grid row under the mouse while files are dragged. The previous row is
        /// reset to white first, then the screen point is turned into grid coordinates and
        /// hit-tested; a drop is allowed as a copy only over a row, while headers and empty space
        /// give RowIndex -1 and the effect None.
        /// </summary>
        private void WzdFormAllOposExport_DragOver(object sender, DragEventArgs e)
        {
            if (rowIndexOfItemUnderMouseToDrop != -1)
            {
                dGV_OposOverview.Rows[rowIndexOfItemUnderMouseToDrop].DefaultCellStyle.BackColor = Color.White;
            }

            Point clientPoint = dGV_OposOverview.PointToClient(new Point(e.X, e.Y));

            rowIndexOfItemUnderMouseToDrop = dGV_OposOverview.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            if (rowIndexOfItemUnderMouseToDrop != -1)
            {
                e.Effect = DragDropEffects.Copy;
                // Green marks the row that will receive the dropped file.
                dGV_OposOverview.Rows[rowIndexOfItemUnderMouseToDrop].DefaultCellStyle.BackColor = Color.FromArgb(102, 204, 0);
            }
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Removes the highlight when the drag leaves the page without a drop.
        /// </summary>
        private void WzdFormAllOposExport_DragLeave(object sender, EventArgs e)
        {
            if (rowIndexOfItemUnderMouseToDrop != -1)
            {
                dGV_OposOverview.Rows[rowIndexOfItemUnderMouseToDrop].DefaultCellStyle.BackColor = Color.White;
                rowIndexOfItemUnderMouseToDrop = -1;
            }
        }

        /// <summary>
        /// Gives the row under the mouse the name of the first dropped file. Only legal costs,
        /// invoices, returns and credit notes that have a document number take a file, and the path
        /// must end in "pdf" or "tiff", checked case-sensitive and without the dot; other files are
        /// ignored silently. Only the file name is stored in the grid and the item lists, and the
        /// file itself is not copied.
        /// </summary>
        private void WzdFormAllOposExport_DragDrop(object sender, DragEventArgs e)
        {
            if (rowIndexOfItemUnderMouseToDrop != -1)
            {
                DataGridViewRow row = dGV_OposOverview.Rows[rowIndexOfItemUnderMouseToDrop];
                row.DefaultCellStyle.BackColor = Color.White;
                rowIndexOfItemUnderMouseToDrop = -1;

                string belegart = row.Cells["ColumnBelegart"].Value as string;
                if (belegart != null)
                {
                    if ((OposType)belegart == OposType.TypeRechtskosten || (OposType)belegart == OposType.TypeRechnung
                        || belegart == "Rueckgabe" || (OposType)belegart == OposType.TypeGutschrift)
                    {
                        string belegNr = row.Cells["ColumnBelegNr"].Value as string;
                        if (belegNr != null && !String.IsNullOrEmpty(belegNr))
                        {
                            Array files = (Array)e.Data.GetData(DataFormats.FileDrop);
                            if (null != files)
                            {
                                string path = files.GetValue(0).ToString();
                                string filetype = string.Empty;
                                //--- prüfen, ob Datei vom korrekten Typ
                                if (path.EndsWith("pdf"))
                                    filetype = "pdf";
                                else if (path.EndsWith("tiff"))
                                    filetype = "tiff";
                                if (string.IsNullOrEmpty(filetype))
                                    return;
                                //--- Belegname erhalten
                                string
                                    name = Path.GetFileName(path);
                                row.Cells["ColumnBelegImage"].Value = name;
                                SetBelegdateiName(row.Cells["ColumnOpKey"].Value.ToString(), name);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking a file name cell opens the file dialog; a chosen pdf or tiff file is
        /// copied into the document folder (created when missing) under the document number with
        /// the detected extension, replacing a file of that name, and the name of the copy goes to
        /// the row and the item lists. Other files are ignored, as when dropped.
        /// </summary>
        private void dGV_OposOverview_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dGV_OposOverview.Columns["ColumnBelegImage"].Index)
            {
                DialogResult result;
                result = openFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string filetype = String.Empty;

                    if (openFileDialog.FileName.EndsWith("pdf"))
                        filetype = "pdf";
                    else if (openFileDialog.FileName.EndsWith("tiff"))
                        filetype = "tiff";
                    if (string.IsNullOrEmpty(filetype))
                        return;

                    DataRow itemToEdit =
                        (bindingSourceOPOS.DataSource as DataTable).
                        Select(String.Format("ColumnOpKey = '{0}'", dGV_OposOverview.Rows[e.RowIndex].Cells["ColumnOpKey"].Value.ToString()))[0];

                    // Example: with document number 4711 and a chosen file "a.pdf", the copy and the
                    // name the row keeps are "4711.pdf".
                    string belegImage = itemToEdit["ColumnBelegNr"] + "." + filetype;
                    string destFile = path + "\\" + belegImage;

                    // The name is set only once the copy lies in the folder; a failed copy is
                    // reported and leaves the row as it was.
                    try
                    {
                        Directory.CreateDirectory(path);
                        System.IO.File.Copy(openFileDialog.FileName, destFile, true);
                        itemToEdit["ColumnBelegImage"] = belegImage;
                        SetBelegdateiName(itemToEdit["ColumnOpKey"].ToString(), belegImage);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        MessageBox.Show(String.Format("Der Beleg '{0}' konnte nicht in den Ordner '{1}' kopiert werden.", openFileDialog.FileName, path), FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch (ArgumentException)
                    {
                        MessageBox.Show(String.Format("Der Beleg '{0}' konnte nicht in den Ordner '{1}' kopiert werden.", openFileDialog.FileName, path), FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch (System.IO.IOException)
                    {
                        MessageBox.Show(String.Format("Der Beleg '{0}' konnte nicht in den Ordner '{1}' kopiert werden.", openFileDialog.FileName, path), FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch (NotSupportedException)
                    {
                        MessageBox.Show(String.Format("Der Beleg '{0}' konnte nicht in den Ordner '{1}' kopiert werden.", openFileDialog.FileName, path), FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
            
                }
            }
        }

        /// <summary>
        /// Beleginformationen automatisch ausfüllen wenn Tiff oder Pdf immer für Rechnungsnr. Gutschriftsnr. 
        /// </summary>
        private void toolStripMenuItemBelegNrFuerRechnung_Click(object sender, EventArgs e)
        {
            try
            {
                AutoFillIndexInformation(true);
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("Es konnten nicht für alle markierten OPOS Belegnamen gesetzt werden.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (InvalidEnumArgumentException)
            {
                MessageBox.Show("Es konnten nicht für alle markierten OPOS Belegnamen gesetzt werden.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (ArgumentException)
            {
                MessageBox.Show("Es konnten nicht für alle markierten OPOS Belegnamen gesetzt werden.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// After confirmation, removes the file name of each selected row, deletes its file from
        /// the document folder when present, and updates the item lists and the icon. A file that
        /// cannot be deleted is reported and ends the loop, the rows before it keeping their change.
        /// </summary>
        private void toolStripMenuItemBelegdateinameEntfernen_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Sollen die für die ausgewählten Opos hinterlegten Belegnamen und ggf. vorhandenen Belegdateien entfernen?", FormVersionInfo.ProgrammName, MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                bindingSourceOPOS.RaiseListChangedEvents = false;
                foreach (DataGridViewRow row in this.dGV_OposOverview.SelectedRows)
                {
                    if (row.Cells["ColumnOpKey"].Value != null)
                    {
                        DataRow dr =
                            (bindingSourceOPOS.DataSource as System.Data.DataTable).
                            Select(String.Format("ColumnOpKey = '{0}'", (row.Cells["ColumnOpKey"]).Value.ToString()))[0];

                        string belegImage = dr["ColumnBelegImage"] as string;
                        if (belegImage != null)
                        {
                            // The folder here is built with separators on both sides, unlike the
                            // path field built in the constructor.
                            string filename = _settingsService.Mandant.ExportPfad + "\\aktuellebelege\\" + belegImage;
                            if (File.Exists(filename))
                            {
                                try
                                {
                                    File.Delete(filename);
                                }
                                catch (ArgumentException)
                                {
                                    MessageBox.Show(String.Format("Der Beleg '{0}' konnte nicht gelöscht werden.", belegImage), FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                                catch (IOException)
                                {
                                    MessageBox.Show(String.Format("Der Beleg '{0}' konnte nicht gelöscht werden.", belegImage), FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                                catch (UnauthorizedAccessException)
                                {
                                    MessageBox.Show(String.Format("Der Beleg '{0}' konnte nicht gelöscht werden.", belegImage), FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            }

                            // Path.GetFileName of an empty string gives an empty string, so the
                            // cell becomes empty.
                            dr["ColumnBelegImage"] = Path.GetFileName(string.Empty);
                            SetBelegdateiName(dr["ColumnOpKey"].ToString(), string.Empty);
                            Beleginformationen(dr);
                        }
                    }
                }
                bindingSourceOPOS.RaiseListChangedEvents = true;
                resetBindings(false);
            }
        }

        /// <summary>
        /// Lets the user type a file name for exactly one selected invoice or credit note, starting
        /// from the current name. The input box's closing handler keeps it open until the name ends
        /// in .pdf or .tiff or the user cancels.
        /// </summary>
        private void belegdateinameEingebenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dGV_OposOverview.SelectedRows.Count > 1 || this.dGV_OposOverview.SelectedRows.Count < 1)
                MessageBox.Show("Die Eingabe eines Belegnamens ist immer nur für einen Posten möglich. \nSelektieren Sie nur einen Posten um fortzufahren und wiederholen Sie den Vorgang bei Bedarf.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                DataRow itemToEdit =
                    (bindingSourceOPOS.DataSource as System.Data.DataTable).
                    Select(String.Format("ColumnOpKey = '{0}'", this.dGV_OposOverview.SelectedRows[0].Cells["ColumnOpKey"].Value))[0];

                if (((OposType)itemToEdit["ColumnBelegart"].ToString() != OposType.TypeGutschrift) &&
                    ((OposType)itemToEdit["ColumnBelegart"].ToString() != OposType.TypeRechnung))
                {
                    MessageBox.Show("Belege können ausschließlich Rechnungen und Gutschriften zugeordnet werden.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string belegImage = itemToEdit["ColumnBelegImage"] as string;
                if (belegImage == null)
                    belegImage = String.Empty;

                using (InputBox ib = InputBox.Create("Bitte geben Sie den Dateinamen für diesen Posten an", "Dateiname eingeben", belegImage))
                {
                    ib.FormClosing += inputBox_FormClosing;
                    ib.ShowDialog();

                    // Only use value if OK was clicked.
                    if (!ib.canceled)
                    {
                        itemToEdit["ColumnBelegImage"] = ib.ValueAsstring;
                        this.Beleginformationen(itemToEdit);
                        SetBelegdateiName(itemToEdit["ColumnOpKey"].ToString(), ib.ValueAsstring);
                    }
                }
            }
        }

        /// <summary>
        /// Neuen Beleginformation
        /// Zeile im Grid verändert wurde
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dGV_OposOverview_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (selectedEntry == EntryOpenItems)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex == ColumnIndexBelegdateiName)
                {
                    DataGridViewRow row = this.dGV_OposOverview.Rows[e.RowIndex];

                    string key = row.Cells["ColumnOpKey"].Value.ToString();
                    IOPOS opos;

                    // Rows whose key is not in the gathered list are left as edited, without
                    // checks.
                    if (GeraffteOpsToExport.TryGetValue(key, out opos))
                    {
                        if (opos.OPOSType != OposType.TypeRechnung && opos.OPOSType != OposType.TypeGutschrift)
                        {
                            MessageBox.Show("Belege können ausschließlich Rechnungen und Gutschriften zugeordnet werden.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            row.Cells[ColumnIndexBelegdateiName].Value = string.Empty;
                            return;
                        }

                        string belegName = row.Cells[ColumnIndexBelegdateiName].Value.ToString();
                        if (belegName.Length > 0)
                        {
                            if (!belegName.EndsWith(".pdf") && !belegName.EndsWith(".tiff"))
                            {
                                MessageBox.Show("Der Belegdateiname muss auf .pdf oder .tiff enden.", "Factoring SüdFactoring", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                row.Cells[ColumnIndexBelegdateiName].Value = string.Empty;
                                belegName = string.Empty;
                            }
                        }
                        // For an empty name, Path.Combine gives the folder itself, which
                        // File.Exists reports as missing.
                        if (File.Exists(System.IO.Path.Combine(path, belegName)))
                            row.Cells["ColumnBelegInfo"].Value = imageVorhanden;
                        else
                            row.Cells["ColumnBelegInfo"].Value = imageNichtVorhanden;

                        this.SetBelegdateiName(row.Cells["ColumnOpKey"].Value.ToString(), belegName);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Prüft ob die Eingabe einen Dateiname mit einer entsprechenden Dateiendung beinhaltet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void inputBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            InputBox ib = sender as InputBox;
            if (ib != null && (!ib.canceled && (!ib.ValueAsstring.EndsWith(".pdf") && !ib.ValueAsstring.EndsWith(".tiff"))))
            {
                MessageBox.Show("Der Belegdateiname muss auf .pdf oder .tiff enden.", "Factoring SüdFactoring", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A left click on the top-left header cell clears the selection. On a right click the copy
        /// and type items are hidden and search is shown; the menu's Opening handler sets the items
        /// again when the menu appears.
        /// </summary>
        private void dGV_OposOverview_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // --- Linksklick auf die Kopfzelle oben links: Selektion entfernen
            if (e.Button == MouseButtons.Left && e.ColumnIndex == -1 && e.RowIndex == -1)
            {
                dGV_OposOverview.ClearSelection();
            }

            if (e.Button == MouseButtons.Right)
            {
                toolStripMenuItemZelleKopieren.Visible = false;
                toolStripMenuItemPostenSuchen.Visible = true;
                postenMarkierenAlsToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Copies the grid's clipboard content when the cell at the stored row and column indexes
        /// has a non-empty value.
        /// </summary>
        private void toolStripMenuItemZelleKopieren_Click(object sender, EventArgs e)
        {
            if ((dGV_OposOverview.Rows[currentRowIndex].Cells[currentCellIndex].Value != null)
                && !String.IsNullOrEmpty(dGV_OposOverview.Rows[currentRowIndex].Cells[currentCellIndex].Value.ToString()))
            {
                Clipboard.SetDataObject(dGV_OposOverview.GetClipboardContent());
            }
        }

        private void toolStripMenuItemPostenSuchen_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Sets the balance to the full total when no row is selected and to zero otherwise.
        /// </summary>
        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            saldo = new decimal();
            if (dGV_OposOverview.SelectedRows.Count == 0)
                saldo = gesamtSaldo;
        }

        /// <summary>
        /// Publishes the balance computed in DoWork and attaches the selection handler again, which
        /// removes itself when it runs.
        /// </summary>
        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ChangeVisibility(default(DisplayOptionButtons), null, saldo);
            dGV_OposOverview.SelectionChanged += dGV_OposOverview_SelectionChanged;
        }


        /// <summary>
        /// Reaction an eine bestimmte Taste geknüpft
        /// </summary>
        private void WzdFormAllOposExport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F3)
            {
                this.Search();
            }
        }

        private void rAGebührToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetSpecialBelegart((string)OposType.TypeRechtskosten);
        }

        private void teilrechnungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetSpecialBelegart("Teilrechnung");
        }

        private void rückgabeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetSpecialBelegart("Rueckgabe");
        }

        private void rechnungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetSpecialBelegart((string)OposType.TypeRechnung);
        }

        /// <summary>
        /// Changes the document type of exactly one selected row. Only rows whose type is empty,
        /// other debit items, invoice, legal costs, return or partial invoice may change, so a
        /// credit note cannot become an invoice. The grid cell is always set; the gathered item and
        /// its matching ungathered items change only when the type differs, and those items are
        /// queued for update when the gathered item is already in the database.
        /// </summary>
        private void SetSpecialBelegart(string belegtyp)
        {
            if (this.dGV_OposOverview.SelectedRows.Count > 1 || this.dGV_OposOverview.SelectedRows.Count < 1)
            {
                MessageBox.Show("Das Verändern einer Belegart ist immer nur für einen Posten möglich. \nSelektieren Sie nur einen Posten um fortzufahren und wiederholen Sie den Vorgang bei Bedarf.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataRow row = (bindingSourceOPOS.DataSource as DataTable).Select(string.Format("ColumnOpKey = '{0}'", this.dGV_OposOverview.SelectedRows[0].Cells["ColumnOpKey"].Value.ToString()))[0];

            string belegart = row["ColumnBelegart"] as string;
            // A null type passes the check, so rows without a type may also change.
            if (belegart != null && belegart != "sonstige Sollposten" && (OposType)belegart != OposType.TypeRechnung && (OposType)belegart != OposType.TypeRechtskosten && belegart != "Rueckgabe" && belegart != "Teilrechnung")
            {
                MessageBox.Show("Die Belegart kann nur bei OPOS geändert werden, deren ursprünglicher Belegtyp 'Rechnung' war.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Wert des Datensatzes setzen
            row["ColumnBelegart"] = belegtyp;
            IOPOS opos;
            if (GeraffteOpsToExport.TryGetValue(row["ColumnOpKey"].ToString(), out opos))
            {
                if (opos.OPOSType != (OposType)belegtyp)
                {
                    opos.OPOSType = (OposType)belegtyp;
                    foreach (KeyValuePair<string, IOPOS> pair in UnGeraffteOpsToExport)
                    {
                        if ((pair.Value.KontoNummer.Equals(opos.KontoNummer)
                                && pair.Value.RechnungsNummer.Equals(opos.RechnungsNummer)
                                && pair.Value.Rechnungsdatum.Equals(opos.Rechnungsdatum)
                                && pair.Value.Umsatzsteuer.Equals(opos.Umsatzsteuer)
                                && (pair.Value.SollHaben.Equals(opos.SollHaben) || !pair.Value.SollHaben.Equals(opos.SollHaben))))
                        {
                            pair.Value.OPOSType = opos.OPOSType;
                            if (opos.ExistInDB)
                            {
                                if (oposToUpdate.ContainsKey(pair.Key))
                                    oposToUpdate.Remove(pair.Key);

                                oposToUpdate.Add(pair.Key, pair.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a warning, moves the selected newly read items from the export lists to the
        /// rejected list. A single item moves directly; a gathered item moves every matching
        /// ungathered part that is not yet in the database or has no export id. The service records
        /// the exclusion with the status hidden by customer, the balance drops by the excluded
        /// amounts, and the rows go from the table after the loop so the selection is not changed
        /// while it is read.
        /// </summary>
        private void oPOSVomFactoringAusschließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (this.dGV_OposOverview.SelectedRows.Count > 0)
            {
                StringBuilder warnungVomKundenAusschliessen = new StringBuilder("Wollen Sie diesen offenen Posten \n");
                warnungVomKundenAusschliessen.Append("\n wirklich vom Export ausschließen?");
                warnungVomKundenAusschliessen.Append("\n\nVorsicht! Sie sind vertraglich verpflichtet, SüdFactoring alle Forderungen");
                warnungVomKundenAusschliessen.Append(" zum Kauf anzubieten!\nMarkierte OPOS werden nach dem Export als ausgeschlossen gespeichert.");

                if (MessageBox.Show(warnungVomKundenAusschliessen.ToString(), "Offene Posten Liste", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    System.Data.DataTable dt = (bindingSourceOPOS.DataSource as System.Data.DataTable);

                    // Column auto-size is turned off before rows are removed.
                    dGV_OposOverview.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                    List<IOPOS> itemstoExclude = new List<IOPOS>();
                    SortedList<int, IDebitor> debitorsToExclude = new SortedList<int, IDebitor>();
                    IOPOS opos;
                    DataRow row;
                    List<DataRow> itemsToRemove = new List<DataRow>();

                    bindingSourceOPOS.RaiseListChangedEvents = false;

                    foreach (DataGridViewRow item in dGV_OposOverview.SelectedRows)
                    {
                        if (item.Cells["ColumnOpKey"].Value != null)
                        {
                            row = dt.Select(String.Format("ColumnOpKey = '{0}'", (item.Cells["ColumnOpKey"]).Value))[0];

                            if (GeraffteOpsToExport.TryGetValue(row["ColumnOpKey"].ToString(), out opos))
                            {
                                // Only items with status NeuEingelesen can be excluded; other
                                // selected rows are left in place without a message.
                                if (opos.Status == OposStatus.NeuEingelesen)
                                {
                                    if (!opos.Gerafft)
                                    {
                                        // The debtor map holds only the debtors of the last fill (normal mode:
                                        // active ones), so an item's debtor may be missing there.
                                        if (!debitorsToExclude.ContainsKey(opos.KontoNummer) && debitoren.ContainsKey(opos.KontoNummer))
                                            debitorsToExclude.Add(opos.KontoNummer, debitoren[opos.KontoNummer]);

                                        itemstoExclude.Add(opos);
                                        UnGeraffteOpsToExport.Remove(opos.FactoringId);
                                        // SortedList.Add throws on a duplicate key, so an item
                                        // must not already be in the rejected list.
                                        RejectedOps.Add(opos.FactoringId, opos);
                                        itemsToRemove.Add(row);
                                    }
                                    else
                                    {
                                        for (int i = 0; i < UnGeraffteOpsToExport.Count; i++)
                                        {
                                            if (!UnGeraffteOpsToExport.Values[i].ExistInDB || (UnGeraffteOpsToExport.Values[i].ExistInDB && String.IsNullOrEmpty(UnGeraffteOpsToExport.Values[i].OposExportId)))
                                            {
                                                if ((UnGeraffteOpsToExport.Values[i].KontoNummer.Equals(opos.KontoNummer)
                                                    && UnGeraffteOpsToExport.Values[i].RechnungsNummer.Equals(opos.RechnungsNummer)
                                                    && UnGeraffteOpsToExport.Values[i].Rechnungsdatum.Equals(opos.Rechnungsdatum)
                                                    && UnGeraffteOpsToExport.Values[i].Umsatzsteuer.Equals(opos.Umsatzsteuer)
                                                    && (UnGeraffteOpsToExport.Values[i].SollHaben.Equals(opos.SollHaben)
                                                        || !UnGeraffteOpsToExport.Values[i].SollHaben.Equals(opos.SollHaben))))
                                                {
                                                    if (!debitorsToExclude.ContainsKey(opos.KontoNummer) && debitoren.ContainsKey(opos.KontoNummer))
                                                        debitorsToExclude.Add(opos.KontoNummer, debitoren[opos.KontoNummer]);

                                                    itemstoExclude.Add(UnGeraffteOpsToExport.Values[i]);

                                                    RejectedOps.Add(UnGeraffteOpsToExport.Keys[i], UnGeraffteOpsToExport.Values[i]);

                                                    UnGeraffteOpsToExport.Remove(UnGeraffteOpsToExport.Values[i].FactoringId);
                                                    // Removing the entry shifts the later ones down by
                                                    // one, so the index steps back to check the entry
                                                    // that moved into this position.
                                                    i--;
                                                }
                                            }
                                        }
                                        itemsToRemove.Add(row);
                                    }
                                    GeraffteOpsToExport.Remove(opos.FactoringId);
                                }
                            }
                        }
                    }

                    if (itemstoExclude.Count > 0)
                        _settingsService.OposManagerService.ExcludeOpos(itemstoExclude, debitorsToExclude, OposStatus.VomKundenAusgeblendet);

                    foreach (IOPOS newOpos in itemstoExclude)
                    {
                        // Removing a Soll item lowers the balance and removing a Haben item raises
                        // it; example: balance 500 minus an excluded Soll of 120 gives 380.
                        if (SollHabenKennzeichen.Soll.Equals(newOpos.SollHaben))
                            saldo -= newOpos.Basisbetrag;
                        else
                            saldo += newOpos.Basisbetrag;
                    }
                    ChangeVisibility(default(DisplayOptionButtons), null, saldo);

                    foreach (DataRow dr in itemsToRemove)
                    {
                        dt.Rows.Remove(dr);
                    }

                    bindingSourceOPOS.RaiseListChangedEvents = true;
                    this.resetBindings(false);
                }
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Gibt die selektierten ausgeschlossenen OPOS wieder für den Export frei
        /// "OPOS für Factoring freigeben"
        /// </summary>
        private void oPOSFürFactoringFreigebenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie die selektierten OPOS \n wieder zum Export freigeben?", FormVersionInfo.ProgrammName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                DataTable dt = (bindingSourceOPOS.DataSource as DataTable);
                bindingSourceOPOS.RaiseListChangedEvents = false;
                this.Cursor = Cursors.WaitCursor;
                List<IOPOS> itemstoInclude = new List<IOPOS>();
                List<DataRow> itemstoRemove = new List<DataRow>();

                // Maps a grid row to its table row by the hidden key column.
                DataRow dataRowofSelectedOPOS (DataGridViewRow opRow)
                {
                    return dt.Select(String.Format("ColumnOpKey = '{0}'", opRow.Cells["ColumnOpKey"].Value))[0];
                }

                foreach (DataRow row in this.dGV_OposOverview.SelectedRows.Cast<DataGridViewRow>().Select(dataRowofSelectedOPOS))
                {
                    IOPOS opos;
                    if (RejectedOps.TryGetValue(row["ColumnOpKey"].ToString(), out opos) && opos != null)
                    {
                        if (!string.IsNullOrEmpty(opos.OposExportId))
                        {
                            if (opos.ExistInDB)
                                opos.Status = OposStatus.Exportiert;
                            else
                                opos.Status = OposStatus.NeuEingelesen;
                        }
                        else
                            opos.Status = OposStatus.NeuEingelesen;

                        if (opos.Status == OposStatus.NeuEingelesen)
                            opos.ExistInDB = false;

                        UnGeraffteOpsToExport.Add(opos.FactoringId, opos);
                        RejectedOps.Remove(opos.FactoringId);

                        itemstoRemove.Add(row);
                        row["ColumnOpStatus"] = opos.Status;

                        itemstoInclude.Add(opos);
                    }
                }

                foreach (DataRow dr in itemstoRemove)
                {
                    dt.Rows.Remove(dr);
                }

                if (itemstoInclude.Count > 0)
                    _settingsService.OposManagerService.IncludeOpos(itemstoInclude);

                OposFilterGerafft filterGerafft = new OposFilterGerafft();
                m_geraffteOpsToExport = filterGerafft.DoFilterJob(UnGeraffteOpsToExport);
                OposFilterSaldiertObleZo filterSaldo = new OposFilterSaldiertObleZo(UnGeraffteOpsToExport);
                 m_geraffteOpsToExport = filterSaldo.DoFilterJob(m_geraffteOpsToExport);

                foreach (IOPOS newOpos in itemstoInclude)
                {
                    if (SollHabenKennzeichen.Soll.Equals(newOpos.SollHaben))
                        saldo -= newOpos.Basisbetrag;
                    else
                        saldo += newOpos.Basisbetrag;
                }
                ChangeVisibility(default(DisplayOptionButtons), null, saldo);

                bindingSourceOPOS.RaiseListChangedEvents = true;
                bindingSourceOPOS.ResetBindings(false);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shapes the columns the grid generated from the bound table: header text, width, sorting
        /// and read-only state. The file name column is the only shown column left editable, and
        /// with EditOnEnter a click starts editing it; its index is kept for the CellEndEdit
        /// handler. Columns are found by name, so every name used here must exist in the table from
        /// DataGridViewOpos.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            dGV_OposOverview.AutoGenerateColumns = true;
            // Mono does not generate the columns when AutoGenerateColumns turns true (.NET does);
            // binding the grid again does.
            if (dGV_OposOverview.Columns.Count == 0)
            {
                dGV_OposOverview.DataSource = null;
                dGV_OposOverview.DataSource = bindingSourceOPOS;
            }
            dGV_OposOverview.EditMode = DataGridViewEditMode.EditOnEnter;
            dGV_OposOverview.ReadOnly = false;

            // "ColumnAfNr");
            DataGridViewColumn afColumn = dGV_OposOverview.Columns["ColumnAfNr"];
            afColumn.HeaderText = "Af-Nr.";
            afColumn.Width = 50;
            afColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            afColumn.ReadOnly = true;
            //"ColumnKundenNr");
            DataGridViewColumn deborCodeColumn = dGV_OposOverview.Columns["ColumnKundenNr"];
            deborCodeColumn.HeaderText = "Kundennummer";
            deborCodeColumn.Width = 100;
            deborCodeColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            deborCodeColumn.ReadOnly = true;
            //"ColumnBelegart");
            DataGridViewColumn belegartColumn = dGV_OposOverview.Columns["ColumnBelegart"];
            belegartColumn.HeaderText = "Belegart";
            belegartColumn.ReadOnly = true;
            belegartColumn.Width = 71;
            belegartColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            //"ColumnBelegNr");
            DataGridViewColumn belegNrColumn = dGV_OposOverview.Columns["ColumnBelegNr"];
            belegNrColumn.HeaderText = "Belegnummer";
            belegNrColumn.ReadOnly = true;
            belegNrColumn.Width = 96;
            belegNrColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            //"ColumBelegDatum");
            DataGridViewColumn belegDatumColumn = dGV_OposOverview.Columns["ColumBelegDatum"];
            belegDatumColumn.HeaderText = "Belegdatum";
            belegDatumColumn.ReadOnly = true;
            belegDatumColumn.Width = 88;
            belegDatumColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            //"ColumnBelegInfo");
            DataGridViewColumn infoColumn = dGV_OposOverview.Columns["ColumnBelegInfo"];
            infoColumn.HeaderText = "?";
            infoColumn.ReadOnly = true;
            infoColumn.Resizable = DataGridViewTriState.True;
            infoColumn.Width = 38;
            infoColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            //"ColumnBelegImage");
            DataGridViewColumn imageColumn = dGV_OposOverview.Columns["ColumnBelegImage"];
            imageColumn.HeaderText = "Beleg-Bilddatei";
            imageColumn.Width = 120;
            imageColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            ColumnIndexBelegdateiName = imageColumn.Index;
            //"ColumnWaehrung");
            DataGridViewColumn waehrungColumn = dGV_OposOverview.Columns["ColumnWaehrung"];
            waehrungColumn.HeaderText = "Währung";
            waehrungColumn.ReadOnly = true;
            waehrungColumn.Width = 64;
            waehrungColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // "ColumnBetragBasisWaehrung");
            var cellStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleRight,
                Format = "C2",
                NullValue = "0,00"
            };
            DataGridViewColumn betragBasiswaehrungColumn = dGV_OposOverview.Columns["ColumnBetragBasisWaehrung"];
            betragBasiswaehrungColumn.HeaderText = "Betrag Basiswährung";
            betragBasiswaehrungColumn.ReadOnly = true;
            betragBasiswaehrungColumn.Width = 121;
            betragBasiswaehrungColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            betragBasiswaehrungColumn.DefaultCellStyle = cellStyle;
            betragBasiswaehrungColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //"ColumnBetragFremdwaehrung");
            DataGridViewColumn betragFremdwaehrungColumn = dGV_OposOverview.Columns["ColumnBetragFremdwaehrung"];
            betragFremdwaehrungColumn.HeaderText = "Betrag Fremdwährung";
            betragFremdwaehrungColumn.ReadOnly = true;
            betragFremdwaehrungColumn.Width = 121;
            betragFremdwaehrungColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            betragFremdwaehrungColumn.DefaultCellStyle = cellStyle;
            betragFremdwaehrungColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //"ColumnSteuersatz");
            DataGridViewColumn steuersatzColumn = dGV_OposOverview.Columns["ColumnSteuersatz"];
            steuersatzColumn.HeaderText = "Steuersatz";
            steuersatzColumn.ReadOnly = true;
            steuersatzColumn.Width = 82;
            steuersatzColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            steuersatzColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //"ColumnNettotage");
            DataGridViewColumn nettotageColumn = dGV_OposOverview.Columns["ColumnNettotage"];
            nettotageColumn.HeaderText = "Nettotage";
            nettotageColumn.ReadOnly = true;
            nettotageColumn.Width = 100;
            nettotageColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            nettotageColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //"ColumnSkonto1");
            DataGridViewColumn skonto1Column = dGV_OposOverview.Columns["ColumnSkonto1"];
            skonto1Column.HeaderText = "Skonto1 (%)";
            skonto1Column.ReadOnly = true;
            skonto1Column.Width = 95;
            skonto1Column.SortMode = DataGridViewColumnSortMode.Automatic;
            skonto1Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //"ColumnSkontoTage1");
            DataGridViewColumn skonto1TageColumn = dGV_OposOverview.Columns["ColumnSkontoTage1"];
            skonto1TageColumn.HeaderText = "Skonto1";
            skonto1TageColumn.ReadOnly = true;
            skonto1TageColumn.Width = 95;
            skonto1TageColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            skonto1TageColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //"ColumnSkonto2");
            DataGridViewColumn skonto2Column = dGV_OposOverview.Columns["ColumnSkonto2"];
            skonto2Column.HeaderText = "Skonto2 (%)";
            skonto2Column.ReadOnly = true;
            skonto2Column.Width = 95;
            skonto2Column.SortMode = DataGridViewColumnSortMode.Automatic;
            skonto2Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //"ColumnSkontoTage2");
            DataGridViewColumn skonto2TageColumn = dGV_OposOverview.Columns["ColumnSkontoTage2"];
            skonto2TageColumn.HeaderText = "Skonto2";
            skonto2TageColumn.ReadOnly = true;
            skonto2TageColumn.Width = 95;
            skonto2TageColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            skonto2TageColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //"ColumnMitgliedsNr"
            DataGridViewColumn mitgliedsnummerColumn = dGV_OposOverview.Columns["ColumnMitgliedsNr"];
            mitgliedsnummerColumn.HeaderText = "Mitgliedsnummer";
            mitgliedsnummerColumn.ReadOnly = true;
            mitgliedsnummerColumn.Width = 105;
            mitgliedsnummerColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            //"ColumnUst");
            DataGridViewColumn umsatzsteuerColumn = dGV_OposOverview.Columns["ColumnUst"];
            umsatzsteuerColumn.HeaderText = "Umsatzsteuer ID";
            umsatzsteuerColumn.ReadOnly = true;
            umsatzsteuerColumn.Width = 100;
            umsatzsteuerColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            //"ColumnOpStatus");
            DataGridViewColumn opStatusColumn = dGV_OposOverview.Columns["ColumnOpStatus"];
            opStatusColumn.HeaderText = "Status";
            opStatusColumn.ReadOnly = true;
            opStatusColumn.Width = 121;
            opStatusColumn.SortMode = DataGridViewColumnSortMode.Automatic;

            // Sign, key and original document number are hidden but stay in the table; the
            // handlers use the key column to find rows.
            dGV_OposOverview.Columns["ColumnSH"].Visible = false;
            dGV_OposOverview.Columns["ColumnOpKey"].Visible = false;
            dGV_OposOverview.Columns["ColumnOriginalBelegNr"].Visible = false;
            
            dGV_OposOverview.CellEndEdit += dGV_OposOverview_CellEndEdit;
            // Hooked to Opening, so the visibility of the menu items is set each time the menu is
            // about to open.
            dGV_OposOverview.ContextMenuStrip.Opening += ContextMenuStrip_Opening;
            base.OnLoad(e);
        }

        /// <summary>
        /// Hides every item, then shows only those that fit the selection and the view: copy needs
        /// a selection, the rejected view offers only release, and the open items view offers
        /// exclude and the file name actions, plus the type submenu in Inhouse mode.
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, EventArgs e)
        {
            toolStripMenuItemZelleKopieren.Visible = false;
            oPOSVomFactoringAusschließenToolStripMenuItem.Visible = false;
            oPOSFürFactoringFreigebenToolStripMenuItem.Visible = false;
            toolStripMenuItemBelegNrFuerRechnung.Visible = false;
            toolStripMenuItemBelegdateinameEntfernen.Visible = false;
            belegdateinameEingebenToolStripMenuItem.Visible = false;
            toolStripSeparator2.Visible = false;
            postenMarkierenAlsToolStripMenuItem.Visible = false;

            if (dGV_OposOverview.SelectedRows.Count > 0)
            {
                toolStripMenuItemZelleKopieren.Visible = true;
                if (selectedEntry == EntryRejectedOpos)
                {
                    oPOSFürFactoringFreigebenToolStripMenuItem.Visible = true;
                }
                else
                {
                    if (dGV_OposOverview.SelectedRows.Count > 0)
                        oPOSVomFactoringAusschließenToolStripMenuItem.Visible = true;

                    toolStripMenuItemBelegNrFuerRechnung.Visible = true;
                    toolStripMenuItemBelegdateinameEntfernen.Visible = true;
                    belegdateinameEingebenToolStripMenuItem.Visible = true;
                    if (factor.Equals(Factors.ObleZoInhouse))
                    {
                        toolStripSeparator2.Visible = true;
                        postenMarkierenAlsToolStripMenuItem.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stores a file name on the gathered item with the given key and on its matching
        /// ungathered items, marking each as changed. Nothing happens when the key is not in the
        /// gathered list or the name is unchanged; a name longer than the field is refused with a
        /// warning and the row shows the stored name again. Matching ungathered items are queued
        /// for update when the gathered item is already in the database, keyed by their own list
        /// keys.
        /// </summary>
        public void SetBelegdateiName(string oposId, string belegdateiName)
        {
            IOPOS opos;
            if (GeraffteOpsToExport.TryGetValue(oposId, out opos) && belegdateiName != opos.BelegdateiName)
            {
                if (belegdateiName.Length > Feldinhalt.ObjektName.Lenght)
                {
                    MessageBox.Show("Der Dateiname darf eine Länge von 30 Zeichen nicht überschreiten.", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DataRow dr = (bindingSourceOPOS.DataSource as DataTable).Select(String.Format("ColumnOpKey = '{0}'", oposId))[0];
                    dr["ColumnBelegImage"] = FeldinhaltFacade.GetBelegdateiName(opos);
                    Beleginformationen(dr);
                    return;
                }

                opos.BelegdateiName = belegdateiName;
                opos.BelegdateiNameChanged = true;

                foreach (KeyValuePair<string, IOPOS> pair in UnGeraffteOpsToExport)
                {
                    if (pair.Value.KontoNummer.Equals(opos.KontoNummer) && pair.Value.RechnungsNummer.Equals(opos.RechnungsNummer) &&
                        pair.Value.Rechnungsdatum.Equals(opos.Rechnungsdatum) && pair.Value.Umsatzsteuer.Equals(opos.Umsatzsteuer) &&
                        (pair.Value.SollHaben.Equals(opos.SollHaben) || !pair.Value.SollHaben.Equals(opos.SollHaben)))
                    {
                        pair.Value.BelegdateiName = opos.BelegdateiName;
                        pair.Value.BelegdateiNameChanged = true;

                        // opos in der DB gilt als aktualisierungsprozess, insb. bei rechnungen die durch ihren fehler für gutschriften gelten
                        if (opos.ExistInDB)
                        {
                            if (oposToUpdate.ContainsKey(pair.Key))
                                oposToUpdate.Remove(pair.Key);

                            oposToUpdate.Add(pair.Key, pair.Value);
                        }
                    }
                }
            }
        }




        /// <summary>
        /// F3 in the grid starts the search.
        /// </summary>
        private void dGV_OposOverview_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
                Search();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, the context menu and its handlers. The grid starts read-only
        /// without generated columns; OnLoad changes both. AllowDrop on the page enables the drag
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnl_WhiteTop = new System.Windows.Forms.Panel();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.lbl_InfoHead = new System.Windows.Forms.Label();
            this.dGV_OposOverview = new System.Windows.Forms.DataGridView();
            this.contextMenuStripOposExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemBelegNrFuerRechnung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBelegdateinameEntfernen = new System.Windows.Forms.ToolStripMenuItem();
            this.belegdateinameEingebenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemZelleKopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPostenSuchen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.postenMarkierenAlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rAGebührToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teilrechnungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rückgabeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rechnungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oPOSVomFactoringAusschließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oPOSFürFactoringFreigebenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bindingSourceOPOS = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.pnl_WhiteTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_OposOverview)).BeginInit();
            this.contextMenuStripOposExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceOPOS)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_WhiteTop
            // 
            this.pnl_WhiteTop.BackColor = System.Drawing.Color.White;
            this.pnl_WhiteTop.Controls.Add(this.lbl_Info);
            this.pnl_WhiteTop.Controls.Add(this.lbl_InfoHead);
            this.pnl_WhiteTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_WhiteTop.Location = new System.Drawing.Point(0, 0);
            this.pnl_WhiteTop.Name = "pnl_WhiteTop";
            this.pnl_WhiteTop.Size = new System.Drawing.Size(635, 66);
            this.pnl_WhiteTop.TabIndex = 16;
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Info.Location = new System.Drawing.Point(65, 30);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(256, 13);
            this.lbl_Info.TabIndex = 1;
            this.lbl_Info.Text = "Folgende offene Posten werden übermittelt.";
            // 
            // lbl_InfoHead
            // 
            this.lbl_InfoHead.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_InfoHead.Location = new System.Drawing.Point(35, 12);
            this.lbl_InfoHead.Name = "lbl_InfoHead";
            this.lbl_InfoHead.Size = new System.Drawing.Size(483, 18);
            this.lbl_InfoHead.TabIndex = 1;
            this.lbl_InfoHead.Text = "Offene Posten an SüdFactoring übertragen (R7)";
            // 
            // dGV_OposOverview
            // 
            this.dGV_OposOverview.AllowUserToAddRows = false;
            this.dGV_OposOverview.AllowUserToDeleteRows = false;
            this.dGV_OposOverview.AllowUserToOrderColumns = true;
            this.dGV_OposOverview.AllowUserToResizeRows = false;
            this.dGV_OposOverview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGV_OposOverview.AutoGenerateColumns = false;
            this.dGV_OposOverview.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dGV_OposOverview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGV_OposOverview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV_OposOverview.ContextMenuStrip = this.contextMenuStripOposExport;
            this.dGV_OposOverview.DataSource = this.bindingSourceOPOS;
            this.dGV_OposOverview.Location = new System.Drawing.Point(1, 70);
            this.dGV_OposOverview.Name = "dGV_OposOverview";
            this.dGV_OposOverview.ReadOnly = true;
            this.dGV_OposOverview.RowHeadersVisible = false;
            this.dGV_OposOverview.RowTemplate.Height = 18;
            this.dGV_OposOverview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGV_OposOverview.Size = new System.Drawing.Size(631, 317);
            this.dGV_OposOverview.TabIndex = 17;
            this.dGV_OposOverview.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_OposOverview_CellDoubleClick);
            this.dGV_OposOverview.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGV_OposOverview_CellMouseDown);
            this.dGV_OposOverview.SelectionChanged += new System.EventHandler(this.dGV_OposOverview_SelectionChanged);
            this.dGV_OposOverview.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGV_OposOverview_KeyDown);
            // 
            // contextMenuStripOposExport
            // 
            this.contextMenuStripOposExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBelegNrFuerRechnung,
            this.toolStripMenuItemBelegdateinameEntfernen,
            this.belegdateinameEingebenToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItemZelleKopieren,
            this.toolStripMenuItemPostenSuchen,
            this.toolStripSeparator1,
            this.postenMarkierenAlsToolStripMenuItem,
            this.oPOSVomFactoringAusschließenToolStripMenuItem,
            this.oPOSFürFactoringFreigebenToolStripMenuItem});
            this.contextMenuStripOposExport.Name = "contextMenuStripDebitoren";
            this.contextMenuStripOposExport.Size = new System.Drawing.Size(326, 214);
            // 
            // toolStripMenuItemBelegNrFuerRechnung
            // 
            this.toolStripMenuItemBelegNrFuerRechnung.Name = "toolStripMenuItemBelegNrFuerRechnung";
            this.toolStripMenuItemBelegNrFuerRechnung.Size = new System.Drawing.Size(325, 22);
            this.toolStripMenuItemBelegNrFuerRechnung.Text = "Belegnummer als Belegdateiname übernehmen";
            this.toolStripMenuItemBelegNrFuerRechnung.Click += new System.EventHandler(this.toolStripMenuItemBelegNrFuerRechnung_Click);
            // 
            // toolStripMenuItemBelegdateinameEntfernen
            // 
            this.toolStripMenuItemBelegdateinameEntfernen.Name = "toolStripMenuItemBelegdateinameEntfernen";
            this.toolStripMenuItemBelegdateinameEntfernen.Size = new System.Drawing.Size(325, 22);
            this.toolStripMenuItemBelegdateinameEntfernen.Text = "Belegdateiname entfernen";
            this.toolStripMenuItemBelegdateinameEntfernen.Click += new System.EventHandler(this.toolStripMenuItemBelegdateinameEntfernen_Click);
            // 
            // belegdateinameEingebenToolStripMenuItem
            // 
            this.belegdateinameEingebenToolStripMenuItem.Name = "belegdateinameEingebenToolStripMenuItem";
            this.belegdateinameEingebenToolStripMenuItem.Size = new System.Drawing.Size(325, 22);
            this.belegdateinameEingebenToolStripMenuItem.Text = "Belegdateiname eingeben";
            this.belegdateinameEingebenToolStripMenuItem.Click += new System.EventHandler(this.belegdateinameEingebenToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(322, 6);
            // 
            // toolStripMenuItemZelleKopieren
            // 
            this.toolStripMenuItemZelleKopieren.Name = "toolStripMenuItemZelleKopieren";
            this.toolStripMenuItemZelleKopieren.Size = new System.Drawing.Size(325, 22);
            this.toolStripMenuItemZelleKopieren.Text = "Kopieren";
            this.toolStripMenuItemZelleKopieren.Visible = false;
            this.toolStripMenuItemZelleKopieren.Click += new System.EventHandler(this.toolStripMenuItemZelleKopieren_Click);
            // 
            // toolStripMenuItemPostenSuchen
            // 
            this.toolStripMenuItemPostenSuchen.Name = "toolStripMenuItemPostenSuchen";
            this.toolStripMenuItemPostenSuchen.Size = new System.Drawing.Size(325, 22);
            this.toolStripMenuItemPostenSuchen.Text = "Posten suchen";
            this.toolStripMenuItemPostenSuchen.Click += new System.EventHandler(this.toolStripMenuItemPostenSuchen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(322, 6);
            // 
            // postenMarkierenAlsToolStripMenuItem
            // 
            this.postenMarkierenAlsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rAGebührToolStripMenuItem,
            this.teilrechnungToolStripMenuItem,
            this.rückgabeToolStripMenuItem,
            this.rechnungToolStripMenuItem});
            this.postenMarkierenAlsToolStripMenuItem.Name = "postenMarkierenAlsToolStripMenuItem";
            this.postenMarkierenAlsToolStripMenuItem.Size = new System.Drawing.Size(325, 22);
            this.postenMarkierenAlsToolStripMenuItem.Text = "Rechnung markieren als";
            // 
            // rAGebührToolStripMenuItem
            // 
            this.rAGebührToolStripMenuItem.Name = "rAGebührToolStripMenuItem";
            this.rAGebührToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.rAGebührToolStripMenuItem.Text = "RA-Gebühr";
            this.rAGebührToolStripMenuItem.Click += new System.EventHandler(this.rAGebührToolStripMenuItem_Click);
            // 
            // teilrechnungToolStripMenuItem
            // 
            this.teilrechnungToolStripMenuItem.Name = "teilrechnungToolStripMenuItem";
            this.teilrechnungToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.teilrechnungToolStripMenuItem.Text = "Teilrechnung";
            this.teilrechnungToolStripMenuItem.Click += new System.EventHandler(this.teilrechnungToolStripMenuItem_Click);
            // 
            // rückgabeToolStripMenuItem
            // 
            this.rückgabeToolStripMenuItem.Name = "rückgabeToolStripMenuItem";
            this.rückgabeToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.rückgabeToolStripMenuItem.Text = "Rückgabe";
            this.rückgabeToolStripMenuItem.Click += new System.EventHandler(this.rückgabeToolStripMenuItem_Click);
            // 
            // rechnungToolStripMenuItem
            // 
            this.rechnungToolStripMenuItem.Name = "rechnungToolStripMenuItem";
            this.rechnungToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.rechnungToolStripMenuItem.Text = "Rechnung";
            this.rechnungToolStripMenuItem.Click += new System.EventHandler(this.rechnungToolStripMenuItem_Click);
            // 
            // oPOSVomFactoringAusschließenToolStripMenuItem
            // 
            this.oPOSVomFactoringAusschließenToolStripMenuItem.Name = "oPOSVomFactoringAusschließenToolStripMenuItem";
            this.oPOSVomFactoringAusschließenToolStripMenuItem.Size = new System.Drawing.Size(325, 22);
            this.oPOSVomFactoringAusschließenToolStripMenuItem.Text = "OPOS vom Factoring ausschließen";
            this.oPOSVomFactoringAusschließenToolStripMenuItem.Click += new System.EventHandler(this.oPOSVomFactoringAusschließenToolStripMenuItem_Click);
            // 
            // oPOSFürFactoringFreigebenToolStripMenuItem
            // 
            this.oPOSFürFactoringFreigebenToolStripMenuItem.Name = "oPOSFürFactoringFreigebenToolStripMenuItem";
            this.oPOSFürFactoringFreigebenToolStripMenuItem.Size = new System.Drawing.Size(325, 22);
            this.oPOSFürFactoringFreigebenToolStripMenuItem.Text = "OPOS für Factoring freigeben";
            this.oPOSFürFactoringFreigebenToolStripMenuItem.Click += new System.EventHandler(this.oPOSFürFactoringFreigebenToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(-11, 67);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(694, 1);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // WzdFormAllOposExport
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dGV_OposOverview);
            this.Controls.Add(this.pnl_WhiteTop);
            this.Name = "WzdFormAllOposExport";
            this.Size = new System.Drawing.Size(635, 387);
            this.shown += new System.EventHandler(this.WzdFormAllOposExport_shown);
            this.Load += new System.EventHandler(this.WzdFormAllOposExport_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.WzdFormAllOposExport_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.WzdFormAllOposExport_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.WzdFormAllOposExport_DragOver);
            this.DragLeave += new System.EventHandler(this.WzdFormAllOposExport_DragLeave);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WzdFormAllOposExport_KeyDown);
            this.pnl_WhiteTop.ResumeLayout(false);
            this.pnl_WhiteTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_OposOverview)).EndInit();
            this.contextMenuStripOposExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceOPOS)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion methods

        #region fields

        /// <summary>
        /// Index of the file name column, set in OnLoad and compared in CellEndEdit.
        /// </summary>
        private int ColumnIndexBelegdateiName;

        private Finder finder;
        /// <summary>
        /// Set once the grid was filled, so ReadData does not reload when the page is shown again.
        /// </summary>
        private bool gridAlreadyFilled;

        private SettingsService _settingsService;

        /// <summary>
        /// Debtors keyed by account number, loaded by ActionFillDataGrid; rows for items whose
        /// account is missing get no debtor.
        /// </summary>
        private SortedList<int, IDebitor> debitoren;
        private ArrayList invalidItems;

        /// <summary>
        /// Balance published to the host; starts as gesamtSaldo after a fill and is moved by
        /// exclude and include.
        /// </summary>
        private decimal saldo;

        private OposFilterOpportunities oposSelection;

        private ArrayList comboBoxEntries;
        private bool simulation;

        private Factors factor;

        /// <summary>
        /// hält die liste in der die selektierten Strings reinkommen
        /// </summary>
        private ArrayList lstFiles;

        /// <summary>
        /// Document folder, the export path plus the subfolder name; file existence checks and
        /// copies use it.
        /// </summary>
        private string path;

        /// <summary>
        /// Bild für einen vorhandenen Beleg
        /// </summary>
        private Image imageVorhanden;

        /// <summary>
        /// holt Bild - Feld ohne Inhalt
        /// </summary>
        private Image imageNichtVorhanden;

        /// <summary>
        /// hält den gesamten SaldoBetrag
        /// </summary>
        private decimal gesamtSaldo;
        /// <summary>
        /// Caches behind the three list properties; null means not yet loaded.
        /// </summary>
        private SortedList<string, IOPOS> m_rejectedOpos;
        private SortedList<string, IOPOS> m_geraffteOpsToExport;
        private SortedList<string, IOPOS> m_ungeraffteOpsToExport;
        /// <summary>
        /// Scroll position saved by resetBindings before a binding reset.
        /// </summary>
        private int rowIndex;
        private int columnIndex;
        private WzdFormMain wzdFormMain;
        /// <summary>
        /// Row highlighted during a drag; -1 means the mouse is not over a row.
        /// </summary>
        private int rowIndexOfItemUnderMouseToDrop = -1;
        private DragDropEffects effect;

        /// <summary>
        /// Variable holds the id of entry chosen and shown
        /// </summary>
        public int selectedEntry;

        /// <summary>
        /// Variable holds the values for the display option buttons
        /// </summary>
        public DisplayOptionButtons displayOption;

        /// <summary>
        /// Variable holds the value for the stringlist
        /// </summary>
        public ArrayList stringList;
        #endregion fields

        private int currentCellIndex;
        private int currentRowIndex;
        private IContainer components;
        private Panel pnl_WhiteTop;
        private Label lbl_Info;
        private Label lbl_InfoHead;
        private DataGridView dGV_OposOverview;
        private GroupBox groupBox1;
        private OpenFileDialog openFileDialog;
        private ContextMenuStrip contextMenuStripOposExport;
        private ToolStripMenuItem toolStripMenuItemBelegNrFuerRechnung;
        private ToolStripMenuItem toolStripMenuItemBelegdateinameEntfernen;
        private ToolStripMenuItem belegdateinameEingebenToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemZelleKopieren;
        private ToolStripMenuItem toolStripMenuItemPostenSuchen;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private BackgroundWorker backgroundWorker;
        private ToolStripMenuItem postenMarkierenAlsToolStripMenuItem;
        private ToolStripMenuItem rAGebührToolStripMenuItem;
        private ToolStripMenuItem teilrechnungToolStripMenuItem;
        private ToolStripMenuItem rückgabeToolStripMenuItem;
        private ToolStripMenuItem rechnungToolStripMenuItem;
        private ToolStripMenuItem oPOSVomFactoringAusschließenToolStripMenuItem;
        private ToolStripMenuItem oPOSFürFactoringFreigebenToolStripMenuItem;
        private BindingSource bindingSourceOPOS;

        /// <summary>
        /// Delegate type for opening a file by path, used by the m_DelegateOpenFile property.
        /// </summary>
        private delegate void DelegateOpenFile(string s);

    }

}
