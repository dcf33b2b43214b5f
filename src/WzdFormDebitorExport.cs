/*
 * Lists the client's debtors in a grid and lets the user tick the ones to hand to the export
 * service when the wizard moves forward. The grid shows a DataTable behind bindingSourceDebitoren,
 * and ActionFillDatagrid is the one routine that rebuilds it: GetDebitors picks the list for the
 * current filter code and switches columns and menus, each debtor becomes a row, and
 * ValidateDebitor sets its icons and invalid flags. Limit edits, contract-number changes and
 * exclusion or release go through SettingsService and its services, then update the matching rows
 * or reload the grid. Rows in the DataTable are always found by their ColumnKundenNr value,
 * because the grid can be sorted differently from the table.
 */
using TORDEREL.Factoring.FS.ObleZo.Business;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.Presentation.Common;
using TORDEREL.Factoring.WizardController;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Strings = TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    /// <summary>
    /// Wizard page for choosing debtors to export. Besides the wizard base, it implements the
    /// interfaces whose events and methods below let a surrounding window exchange copy state,
    /// filter choices and option buttons with it.
    /// </summary>
    public class WzdFormDebitorExport : WizardControl, IGotClipboardData, IMdiChild,
        IChangeComboBox, IChangeVisibility, IChangeActivateControls
    {
        #region Constants

        /// <summary>
        /// Grid columns addressed by position. They must match the column order of the table built
        /// by CreateColumnsForBindingsource, because the grid generates its columns from that
        /// table. Index 0 is also used as a DataRow index in OnForwardClicked, so there it must be
        /// the export flag column as well.
        /// </summary>
        private const int ColumnIndexOfCheckbox      = 0;
        private const int ColumnIndexOfInfo          = 1;
        private const int ColumnIndexOfExported      = 2;
        private const int ColumnIndexOfWithFactoringNr = 3;
        /// <summary>
        /// Column 5 holds the customer number, read as text, when excluding, releasing or assigning
        /// contract numbers.
        /// </summary>
        private const int ColumnIndexOfKundennummerDerAf  = 5;
        /// <summary>
        /// A double-click on column 8 edits the limit request and on column 9 the limit answer.
        /// Column 10 is read when the internal limit is taken over.
        /// </summary>
        private const int ColumnIndexOfLimitantrag   = 8;
        private const int ColumnIndexOfLimitantwort  = 9;
        private const int ColumnIndexOfLimitInt      = 10;

        /// <summary>
        /// Filter codes. Each one is the position of its label in FillComboBoxEntries, and
        /// GetDebitors maps the stored code to a filter method. Reordering the labels without
        /// changing these values would show the wrong list for a choice.
        /// </summary>
        private const int Alldebitors                   = 0;
        private const int Withoutfactoringnrandopos    = 1;
        private const int Onlynewandupdateddebs         = 2;
        private const int Debitorwithabweichendenlimit  = 3;
        private const int Debitormitfactoringnr         = 4;
        private const int Debitormitintlimit            = 5;
        private const int Debitormitantwortlimit        = 6;
        private const int Debitormitanfragelimit        = 7;
        /// <summary>
        /// Code 8 is the only view of excluded debtors. GetDebitors passes selection == 8 to
        /// SetDebitorVisibility to switch the grid and the menu into release mode.
        /// </summary>
        private const int Debitorvomfactoringausgeschlossen  = 8;
        #endregion

        #region Private Variablen

        /// <summary>
        /// Filter labels, filled once in the constructor and handed to the surrounding window
        /// through SetVisibilty and ChangeVisibility.
        /// </summary>
        private ArrayList comboBoxEntries;
        private readonly SettingsService settingsService;
        /// <summary>
        /// OnForwardClicked refuses to move forward while this list holds any entry.
        /// </summary>
        public readonly SortedList<IDebitor, string> WithoutLimitantragDebitors;
        /// <summary>
        /// Cell and row of the last right-click. The copy command uses them to pick the cell, and
        /// the column search uses the column.
        /// </summary>
        private int currentCellIndex;
        private int currentRowIndex;
        /// <summary>
        /// Filter last requested from the debtor manager. OnForwardClicked looks up the ticked rows
        /// in the manager's list for this same filter. The open-items view sets it to All because
        /// that view builds its own list from the full one.
        /// </summary>
        private DebitorFilterOpportunities debitorSelection;
        /// <summary>
        /// Set by the first ReadData, so later visits to the page do not reload the grid.
        /// </summary>
        private bool doneOnce;
        private readonly Image imageHinweis;
        private readonly Image imageWarning;
        private readonly Image imageUebernehmen;
        private readonly Image imageVerwerfen;
        /// <summary>
        /// Blank 16×16 image of a valid row, one for all rows and fills.
        /// </summary>
        private readonly Image imageLeer = new Bitmap(16, 16);
        /// <summary>
        /// Filter code stored by RefreshAll and read by GetDebitors. It starts at 0, the
        /// all-debtors view.
        /// </summary>
        private int selection;
        /// <summary>
        /// True from the start of OnForwardClicked until the next ActionFillDatagrid; a forward
        /// step the page refuses clears it again. While it is set, RefreshAll stores a new filter
        /// without refilling the grid.
        /// </summary>
        private bool forward;
        /// <summary>
        /// Limit edit modes compared by EditLimit and SetLimitAndLimitKzInDatagridAndLocalDebitor:
        /// 0 edits the limit request and 1 the limit answer. Both methods throw
        /// InvalidOperationException for any other value.
        /// </summary>
        private int LimitInsertModeAnfrage;
        private int LimitInsertModeAntwort = 1;
        /// <summary>
        /// Open items cached from SettingsService.AlloposListGathered. They are read through
        /// OffenePosten, which supplies an empty list when none is set.
        /// </summary>
        private SortedList<string, IOPOS> offenePosten;
        public int SelectedEntry;

        public DisplayOptionButtons DisplayOption;

        private ArrayList stringList;

        /// <summary>
        /// Column search window opened from a header's context menu. Opening a new one disposes the
        /// previous one.
        /// </summary>
        private Finder finder;
        /// <summary>
        /// First displayed cell, saved by ResetBindings so the scroll position can be restored
        /// after rebinding.
        /// </summary>
        private int rowIndex;
        private int columnIndex;

        #endregion

        #region Events

        /// <summary>
        /// Raised with whether grid rows are selected, so the surrounding window can enable
        /// copying.
        /// </summary>
        public event CopyEventHandler CanCopyDataToClipboard;

        public event ChangeComboBoxEventHandler ChangeComboBox;

        public event ChangeVisibilityEventHandler ChangeVisibility;

        public event ChangeActivateControlsEventHandler ChangeActiveControls;

        /// <summary>
        /// Raises CanCopyDataToClipboard only when a handler is attached.
        /// </summary>
        private void OnCanCopyDataToClipboard(bool canCopy)
        {
            if (CanCopyDataToClipboard != null)
            {
                CanCopyDataToClipboard(canCopy);
            }
        }

        #endregion

        #region Implementierung von IChangeActivateControls

        public void SetActiveControls(bool activate)
        {
        }

        #endregion

        /// <summary>
        /// Loads the contract-number images before InitializeComponent and the info images after
        /// it. It subscribes to the manager's list-changed event, so every change to the debtor
        /// list rebuilds the grid. It binds the grid to a DataTable created by
        /// DataGridViewDebitors. Both contract-number commands are enabled only when
        /// MandantInhouse.Instanz.Obligonummern is not empty at construction time.
        /// </summary>
        public WzdFormDebitorExport(string name, string prev, string next, bool finish, bool post,
            ButtonType btype, bool enabledState, bool isLast)
            : base(name, prev, next, finish, post, btype, enabledState, isLast)
        {
            imageUebernehmen = Properties.Resources.Spezial_Uebernehmen_IRW_16x16;
            imageVerwerfen = Properties.Resources.Spezial_Verwerfen_IRW_16x16;
            InitializeComponent();

            settingsService = SettingsService.GetInstance;
            WithoutLimitantragDebitors = new SortedList<IDebitor, string>(Comparer<IDebitor>.Create((a, b) => a.KontonummerRewe.CompareTo(b.KontonummerRewe)));

            settingsService.DebManagerService.DebitorListChanged += DebitorListChanged;
            dGV_DebitorOverview.SelectionChanged += DGvDebitorOverviewSelectionChanged;

            imageHinweis = Properties.Resources.Hinweise_Wichtig_E74_16x16;
            imageWarning = Properties.Resources.SI_Warnung_16x16;
            FillComboBoxEntries();
            dGV_DebitorOverview.DataSource = bindingSourceDebitoren;
            bindingSourceDebitoren.DataSource = new DataGridViewDebitors().CreateColumnsForBindingsource();
            debitorenObligonummerZuweisenToolStripMenuItem.Enabled = MandantInhouse.Instanz.Obligonummern.Count > 0;
            debitorenObligonummerVerwerfenToolStripMenuItem.Enabled = MandantInhouse.Instanz.Obligonummern.Count > 0;
            
        }

        /// <summary>
        /// Adds the nine labels in the order of the filter constants. A second call would append
        /// another set, because the list is not cleared first.
        /// </summary>
        private void FillComboBoxEntries()
        {
            if (comboBoxEntries == null)
            {
                comboBoxEntries = new ArrayList();
            }
            comboBoxEntries.Add("Alle");
            comboBoxEntries.Add("Ohne Vertragsnummer mit Opos");
            comboBoxEntries.Add("Neue und Veränderte");
            comboBoxEntries.Add("Limitanfrage abweichend Limitantwort");
            comboBoxEntries.Add("mit Factoringnummer");
            comboBoxEntries.Add("mit int. Limit");
            comboBoxEntries.Add("mit Limitantwort");
            comboBoxEntries.Add("mit Limitantrag");
            comboBoxEntries.Add("ausgeschlossene Debitoren");
        }

        /// <summary>
        /// Any change to the manager's debtor list rebuilds the grid for the current filter.
        /// </summary>
        private void DebitorListChanged(DebitorManagerService.DebitorListChangedEventArgs dlist)
        {
            ActionFillDatagrid();
        }

        /// <summary>
        /// Fills the grid only on the first visit to the page. Later rebuilds come from the
        /// list-changed event, RefreshAll and RefreshView. Focus goes to the grid either way.
        /// </summary>
        public override void ReadData()
        {
            if (!doneOnce)
            {
                doneOnce = true;
                ActionFillDatagrid();
            }
            dGV_DebitorOverview.Focus();
        }

        /// <summary>
        /// Sichtbarkeit der Debitoren in SettingsService setzen
        /// </summary>
        /// <param name="disclosedDebitors"></param>
        private void SetDebitorVisibility(bool disclosedDebitors)
        {
            // Runs from GetDebitors on every fill and returns early while the grid has no columns
            // yet. Passing true, for the excluded view, hides the export tick box, the exported
            // and contract-number columns, and the limit and selection menus, and shows only the
            // release command. Passing false restores the export layout.
            if (dGV_DebitorOverview.Columns.Count <= 0)
            {
                return;
            }

            if (!disclosedDebitors)
            {
                toolStripMenuItemDebitorVomFactoringAuschließen.Visible   = true;
                toolStripMenuItemZumFactoringFreigeben.Visible            = false;
                dGV_DebitorOverview.Columns[ColumnIndexOfCheckbox].Visible        = true;
                dGV_DebitorOverview.Columns[ColumnIndexOfExported].Visible        = true;
                dGV_DebitorOverview.Columns[ColumnIndexOfWithFactoringNr].Visible        = true;
                dGV_DebitorOverview.Columns[ColumnIndexOfCheckbox].Visible        = true;
                debitorenSelektierenToolStripMenuItem.Visible             = true;
                limitantwortSetzenToolStripMenuItem.Visible               = true;
                debitorenSelektierenToolStripMenuItem.Visible             = true;
                limitwerteSetzenToolStripMenuItem.Visible                 = true;
                toolStripSeparator5.Visible                               = true;
                toolStripSeparator7.Visible                               = true;
                toolStripSeparator1.Visible                               = true;
            }
            else
            {
                toolStripMenuItemDebitorVomFactoringAuschließen.Visible   = false;
                toolStripMenuItemZumFactoringFreigeben.Visible            = true;
                dGV_DebitorOverview.Columns[ColumnIndexOfCheckbox].Visible        = false;
                dGV_DebitorOverview.Columns[ColumnIndexOfExported].Visible        = false;
                dGV_DebitorOverview.Columns[ColumnIndexOfWithFactoringNr].Visible        = false;
                dGV_DebitorOverview.Columns[ColumnIndexOfCheckbox].Visible        = false;
                debitorenSelektierenToolStripMenuItem.Visible             = false;
                limitantwortSetzenToolStripMenuItem.Visible               = false;
                debitorenSelektierenToolStripMenuItem.Visible             = false;
                limitwerteSetzenToolStripMenuItem.Visible                 = false;
                toolStripSeparator5.Visible                               = false;
                toolStripSeparator7.Visible                               = false;
                toolStripSeparator1.Visible                               = false;
            }
        }

        #region IBaseWizardControl Member

        /// <summary>
        /// Returns the debtor list for the stored filter code. As side effects it switches the grid
        /// layout and records debitorSelection, and the all-debtors method also disables the
        /// release command. Each call asks the manager for the list again, and the limit and
        /// contract-number edits call it to get the debtor objects they change. A code outside 0 to
        /// 8 shows a message and returns null.
        /// </summary>
        private SortedList<int, IDebitor> GetDebitors()
        {
            SetDebitorVisibility(selection == Debitorvomfactoringausgeschlossen);
            switch (selection)
            {
                case Withoutfactoringnrandopos:

                    return ShowDebitorNoFactoringNumberWithOpos();

                case Alldebitors:

                    return ShowAllDebitors();

                case Onlynewandupdateddebs:

                    return ShowOnlyNewAndUpdatedDebitors();

                case Debitorwithabweichendenlimit:

                    return ShowDebitorsWithAbweichendenLimit();

                case Debitormitfactoringnr:

                    return ShowDebitorsMitFactoringNr();

                case Debitormitintlimit:

                    return ShowDebitorsMitIntLimit();

                case Debitormitanfragelimit:

                    return ShowDebitorsMitAnfrageLimit();

                case Debitormitantwortlimit:

                    return ShowDebitorsMitAntwortLimit();

                case Debitorvomfactoringausgeschlossen:

                    return ShowDebitorsVomFactoringAusgeschlossen();

                default:
                    MessageBox.Show(Strings.WzdFormDebitorExport_GetDebitors_, FormVersionInfo.ProgrammName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return null;
            }
        }

        /// <summary>
        /// Sets a row's info image, invalid flag and message text from FeldinhaltFacade.IsValid.
        /// Only a message that names a mandatory field sets ColumnInvalidItems, and only that flag
        /// triggers the confirmation in OnForwardClicked. Other validation messages just show the
        /// warning image. A valid debtor gets a blank 16×16 image, so the cell holds an image
        /// rather than staying empty.
        /// </summary>
        private void ValidateDebitor(IDebitor deb, DataRow dr)
        {
            string message = string.Empty;
            if (FeldinhaltFacade.IsValid(deb, SettingsService.GetInstance.Mandant, out message) == false)
            {
                if (message.Contains(Strings.Pflichtfeld))
                {
                    dr[(int) DataGridViewDebitors.Columns.ColumnInvalidItems] = true;
                    dr[(int) DataGridViewDebitors.Columns.ColumnInfo] = imageHinweis;
                }
                else
                {
                    dr[(int) DataGridViewDebitors.Columns.ColumnInfo] = imageWarning;
                    dr[(int) DataGridViewDebitors.Columns.ColumnInvalidItems] = false;
                }
                dr[(int) DataGridViewDebitors.Columns.ColumnInvalidMessageTxt] = message;
            }
            else
            {
                dr[(int) DataGridViewDebitors.Columns.ColumnInfo] = imageLeer;
                dr[(int) DataGridViewDebitors.Columns.ColumnInvalidItems] = false;
                dr[(int) DataGridViewDebitors.Columns.ColumnInvalidMessageTxt] = string.Empty;
            }

            // The contract-number column shows the discard image when Masterdebitornummer2 is null
            // or empty, and the accept image otherwise.
            if (string.IsNullOrEmpty(deb.Masterdebitornummer2))
            {
                dr[(int) DataGridViewDebitors.Columns.ColumnWithFactoringNr] =
                    imageVerwerfen;
            }
            else
            {
                dr[(int) DataGridViewDebitors.Columns.ColumnWithFactoringNr] =
                    imageUebernehmen;
            }
        }

        /// <summary>
        /// Rebuilds every row. Change notifications are suspended while rows are cleared and
        /// recreated. Each new row is filled by DataGridViewDebitors and validated after it is
        /// added, and a single ResetBindings then redraws the grid while keeping its scroll
        /// position. It also clears forward, so after any fill RefreshAll refills again. A failed
        /// fill (no list for the filter code, a row that cannot be added) leaves the rows it got,
        /// with notifications and the cursor restored.
        /// </summary>
        public void ActionFillDatagrid()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                SortedList<int, IDebitor> debitors = GetDebitors();

                // With notifications off, clearing and adding rows does not refresh the grid once
                // per row. They are switched back on before the single ResetBindings.
                bindingSourceDebitoren.RaiseListChangedEvents = false;
                ((DataTable)bindingSourceDebitoren.DataSource).Rows.Clear();
                DataTable bindingSourceTable = (DataTable)bindingSourceDebitoren.DataSource;

                if (bindingSourceTable != null)
                {
                    DataRow bindingSourceDataRow;

                    foreach (IDebitor deb in debitors.Values)
                    {
                        bindingSourceDataRow = bindingSourceTable.NewRow();
                        // A fresh DataGridViewDebitors fills the new row. ValidateDebitor then
                        // writes the icon and flag cells into that same row object.
                        bindingSourceTable.Rows.Add(new DataGridViewDebitors().CreateDataRowForBindingSource(bindingSourceDataRow, deb));
                        ValidateDebitor(deb, bindingSourceDataRow);
                    }
                   
                }
                forward = false;
            }
            catch (NullReferenceException)
            {
            }
            catch (ArgumentException)
            {
            }
            finally
            {
                bindingSourceDebitoren.RaiseListChangedEvents = true;
                ResetBindings(false);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs when the wizard goes forward. With no ticked row, it shows a message and stays on
        /// the page. Ticked rows with missing mandatory fields need confirmation: OK unticks those
        /// rows and continues without them, while Cancel stays. Still-ticked debtors without a limit
        /// request (WithoutLimitantragDebitors) also stay. Otherwise the export service's list is
        /// filled anew with each still-ticked row's debtor. Example: rows 1001 (valid) and 1002
        /// (missing field) are ticked and OK is pressed, so 1002 is unticked and only 1001 is handed
        /// over.
        /// </summary>
        public override bool OnForwardClicked()
        {
            forward = true;

            bindingSourceDebitoren.RaiseListChangedEvents = false;
            // Collected before the confirmation, so it can hold rows that get unticked below. The
            // export loop filters those out again.
            DataRow[] dataRowsForExport = ((DataTable) bindingSourceDebitoren.DataSource).Select("ColumnExport = true");
            // sind überhaupt exportfähige Debitoren vorhanden; wenn ja ...
            if (dataRowsForExport.Length > 0)
            {
                DataRow[] invalidItemsList = ((DataTable) bindingSourceDebitoren.DataSource).Select(
                    "ColumnInvalidItems = true AND ColumnExport = true");

                DialogResult result;

                // falls zu exportierende Debitoren unvollständige Daten enthalten ..
                if (invalidItemsList.Length > 0)
                {
                    result = MessageBox.Show(Strings.WzdFormDebitorExport_OnForwardClicked_In_der_Auswahl_der_zu_exportierenden_Debitoren_befinden_sich_unvollständige_Datensätze__Sollen_diese_trotzdem_exportiert_werden_, 
                        FormVersionInfo.ProgrammName, MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Exclamation);
                    // ... und der User bestätigt - .. Exportkz wird bei diesen zurückgesetzt
                    if (result == DialogResult.OK)
                    {
                        foreach (DataRow drForInvalidColumn in invalidItemsList)
                        {
                            // Index 0 is the export flag column. Writing false here is what keeps
                            // the row out of the handover below.
                            drForInvalidColumn[ColumnIndexOfCheckbox] = false;
                        }
                    }
                        // ... andernfalls wird die WizardNavigation abgebrochen
                    else
                    {
                        forward = false;
                        bindingSourceDebitoren.RaiseListChangedEvents = true;
                        return false;
                    }
                }
                // falls debitoren ohne limit vorhanden sind werden diese angezeigt und die users auf den wizard-seite kann nicht weiter navigiert werden
                WithoutLimitantragDebitors.Clear();
                foreach (IDebitor debitor in dataRowsForExport.Where(elem => elem["ColumnExport"].Equals(true))
                    .Select(elem => settingsService.DebManagerService.GetDebitors(debitorSelection)[int.Parse(elem["ColumnKundenNr"].ToString())])
                    .Where(elem => elem.Limit.LimitAnfrageBetrag == 0))
                {
                    WithoutLimitantragDebitors.Add(debitor, debitor.Name);
                }
                if (WithoutLimitantragDebitors.Count > 0)
                {
                    MessageBox.Show(Strings.WzdFormDebitorExport_OnForwardClicked_, FormVersionInfo.ProgrammName,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    forward = false;
                    bindingSourceDebitoren.RaiseListChangedEvents = true;
                    return false;
                }
                //Zu exportierende Debitoren werden dem Transfer- Debitoren-Pool (settingsService.DebitorExportService.ToExportDebitors) hinzugefügt
                settingsService.DebitorExportService.ToExportDebitors.Clear();
                foreach (DataRow item in dataRowsForExport.Where(elem => elem["ColumnExport"].Equals(true)))
                {
                    IDebitor debitor;
                    // The debtor is looked up by customer number in the manager's list for the
                    // current filter.
                    settingsService.DebManagerService.GetDebitors(debitorSelection).TryGetValue(int.Parse(item["ColumnKundenNr"].ToString()), out debitor);
                    settingsService.DebitorExportService.ToExportDebitors.Add(debitor);
                }

                bindingSourceDebitoren.RaiseListChangedEvents = true;
                ResetBindings(false);

                return true;
            }
            else
            {
                MessageBox.Show(Strings.WzdFormDebitorExport_OnForwardClicked_,
                   FormVersionInfo.ProgrammName, MessageBoxButtons.OK,
                   MessageBoxIcon.Exclamation);
                forward = false;
                bindingSourceDebitoren.RaiseListChangedEvents = true;
                return false;
            }
        }

        #endregion

        #region Ereignisbehandlungsroutinen

        /// <summary>
        /// F3 inside the grid opens the debtor search.
        /// </summary>
        private void DGvDebitorOverviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F3)
            {
                KontextMenuActionFindDebitorClick(sender, e);
            }
        }

        /// <summary>
        /// hinzugefügt Anbindung Kontextmenü
        /// </summary>
        private void KontextMenuActionFindDebitorClick(object sender, EventArgs e)
        {
            // Runs the same search as F3.
            Search();
        }

        /// <summary>
        /// Doubleklick auf Limits
        /// </summary>
        private void DGvDebitorOverviewCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // nur wenn auf eine Limitzelle doubleklickt wird
            try
            {
                // Only the limit request (column 8) and the limit answer (column 9) react to a
                // double-click. The listed exceptions end the edit without a message.
                if (e.ColumnIndex.Equals(ColumnIndexOfLimitantrag) )
                {
                    EditLimit(LimitInsertModeAnfrage);
                }
                else if (e.ColumnIndex.Equals(ColumnIndexOfLimitantwort) )
                {
                    EditLimit(LimitInsertModeAntwort);
                }
            }
            catch (InvalidEnumArgumentException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            catch (OverflowException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Asks for one amount and writes it to every selected row. The dialog is prefilled with
        /// the stored amount of the last selected row, converted with Convert.ToInt32. The input is
        /// parsed, rounded to whole thousands by Runde, written to each row and its debtor, saved
        /// through DebitorImportService, and the row is validated again. Example: with two rows
        /// selected and 12400 typed, both rows get 12000.
        /// </summary>
        private void EditLimit(int mode)
        {
            // suche markierten Datensatz
            DataGridViewSelectedRowCollection dataRowMarked = dGV_DebitorOverview.SelectedRows;

            // With no selection, it shows a message and nothing changes.
            if (dataRowMarked.Count == 0)
            {
                MessageBox.Show(Strings.WzdFormDebitorExport_EditLimit_,
                                FormVersionInfo.ProgrammName,
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            decimal dLimitbetrag = 0.0m;

            try
            {
                // Notifications stay suspended across the dialog and all row updates. They are
                // switched back on before the rebind at the end.
                bindingSourceDebitoren.RaiseListChangedEvents = false;
                foreach (DataGridViewRow row in dataRowMarked)
                {
                    string odResultColumname;
                    if (mode == LimitInsertModeAnfrage)
                    {
                        odResultColumname = "ColumnLimitantrag";
                    }
                    else if (mode == LimitInsertModeAntwort)
                    {
                        odResultColumname = "ColumnLimitantwort";
                    }
                    else
                    {
                        throw new InvalidOperationException("falscher Insertmode des Limits");
                    }
                    decimal rowLimitbetrag;
                    // Each row's DataTable row is found by its customer number. An amount that
                    // does not parse counts as 0, and only the last row's value is kept.
                    if( !decimal.TryParse(
                            ((DataTable)bindingSourceDebitoren.DataSource).Select(string.Format("ColumnKundenNr = '{0}'", row.Cells["ColumnKundenNr"].Value))[0][
                                                                   odResultColumname].ToString(), out rowLimitbetrag) )
                    {
                        rowLimitbetrag = new decimal(0);
                    }
                    dLimitbetrag = rowLimitbetrag;
                }
            }
            catch (FormatException)
            {
                dLimitbetrag = new decimal(0);
            }
            using (
                InputBox ib =
                    InputBox.Create(
                        "Bitte Betrag für Limit eingeben (ohne Währungssymbol):",
                        "Limiteingabe | Hinweis: Beträge werden auf volle Tausender gerundet",
                        Convert.ToInt32(dLimitbetrag).ToString()))
            {
                if (ib.ShowDialog() == DialogResult.OK)
                {
                    try
                    {

                        // Convert.ToDecimal parses with the current culture. Text that is not a
                        // number ends in the FormatException handler below.
                        decimal newlimit = Convert.ToDecimal(ib.ValueAsstring);
                        // A negative amount is refused; the others are rounded by Runde, which
                        // maps zero to 0.
                        if (newlimit >= 0)
                        {
                            newlimit = Runde(newlimit);
                            foreach (DataGridViewRow row in dataRowMarked)
                            {
                                SetLimitAndLimitKzInDatagridAndLocalDebitor(((DataTable)bindingSourceDebitoren.DataSource).Select(string.Format("ColumnKundenNr = '{0}'", row.Cells["ColumnKundenNr"].Value))[0], newlimit, mode);
                                int debitorennummer;
                                // A customer number that is not an integer ends the whole method
                                // here, so later rows stay unchanged.
                                if (!int.TryParse(row.Cells["ColumnKundenNr"].Value.ToString(), out debitorennummer))
                                {
                                    return;
                                }
                                // The list is fetched again for each row, after the row update may
                                // have refreshed the manager's local list. The debtor passed to
                                // EditDebitorInDb therefore comes from the list in its current
                                // state.
                                var debitoren = (GetDebitors());
                                var debitor = (debitoren[debitorennummer]);

                                DebitorImportService.GetService(MandantInhouse.Instanz, debitoren, settingsService.DBService, settingsService.DebManagerService, settingsService.TransactionManagerService).EditDebitorInDb(
                                    debitor);


                                var bindingSourceTable = (DataTable)bindingSourceDebitoren.DataSource;

                                if (bindingSourceTable != null)
                                {
                                    DataRow bindingSourceRow =
                                        bindingSourceTable.Select(
                                            string.Format(
                                                "ColumnKundenNr = '{0}'",
                                                debitorennummer)).Single();
                                    // Validating again updates the icons for the changed limit.
                                    // Single requires exactly one table row with this customer
                                    // number.
                                    ValidateDebitor(debitor, bindingSourceRow);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(Strings.WzdFormDebitorExport_EditLimit_,
                                            FormVersionInfo.ProgrammName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show(Strings.WzdFormDebitorExport_EditLimit_,
                                        FormVersionInfo.ProgrammName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    catch (OverflowException )
                    {
                        MessageBox.Show(Strings.WzdFormDebitorExport_EditLimit_,
                            FormVersionInfo.ProgrammName,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    catch (NullReferenceException )
                    {
                        MessageBox.Show(Strings.WzdFormDebitorExport_EditLimit_,
                            FormVersionInfo.ProgrammName,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // Cancelling the dialog shows a message, and the grid is still rebound below.
                    MessageBox.Show(this, Strings.WzdFormDebitorExport_EditLimit_Die_Eingabe_wurde_durch_den_Benutzer_abgebrochen_, 
                        FormVersionInfo.ProgrammName, MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                }

                bindingSourceDebitoren.RaiseListChangedEvents = true;
                ResetBindings(false);
            }
        }

        /// <summary>
        /// Setzt die Limitantrag in der Datagrid und im lokalen Debitor
        /// </summary>
        private void KontextmenuActionSetLimitantragClick(object sender, EventArgs e)
        {
            // Context-menu route to editing the limit request.
            EditLimit(LimitInsertModeAnfrage);
        }

        /// <summary>
        /// Writes the amount, formatted as N2, into the row's request or answer column, then
        /// updates the debtor from the current filter list. A request only changes the in-memory
        /// debtor, and EditLimit saves it afterwards. An answer is accepted only while the limit
        /// status is LimitAnfrageGestellt: it is then saved with InsertDebitor and the manager's
        /// local list is refreshed. Otherwise the answer cell is reset to 0 and the user is told
        /// that a request must be exported first.
        /// </summary>
        private void SetLimitAndLimitKzInDatagridAndLocalDebitor(DataRow row, decimal newlimit, int mode)
        {
            if (mode == LimitInsertModeAnfrage)
            {
                row["ColumnLimitantrag"] = newlimit.ToString("N2");
            }
            else if (mode == LimitInsertModeAntwort)
            {
                row["ColumnLimitantwort"] = newlimit.ToString("N2");
                
            }
            else
            {
                throw new InvalidOperationException("falscher Insertmode des Limits");
                
            }
            // The customer number is read from the DataTable row itself, so the caller must
            // already have found that row.
            int debitorennummer = Convert.ToInt32(row["ColumnKundenNr"]);
            var debitoren = (GetDebitors());
            if (debitoren.ContainsKey(debitorennummer))
            {
                if (mode == LimitInsertModeAnfrage)
                {
                    debitoren[debitorennummer].Limit.LimitAnfrageBetrag = newlimit;
                    return;
                }

                if (mode == LimitInsertModeAntwort)
                {
                    if (debitoren[debitorennummer].Limit.StatusLimitStatusID.Equals(LimitStatus.LimitAnfrageGestellt))
                    {
                        debitoren[debitorennummer].Limit.LimitAntwortBetrag = newlimit;
                        SettingsService.GetInstance.DBService.Procedures.InsertDebitor(debitoren[debitorennummer]);
                        settingsService.DebManagerService.Refresh(DebitorSynchronization.Local);
                    }
                    else
                    {
                        row["ColumnLimitantwort"] = 0;
                        MessageBox.Show(this, "Die Eingabe einer Limitantwort ist erst möglich nachdem ein Limitantrag gestellt wurde. \r\n\r\n>> Exportieren Sie den ausgewählten Debitoren an SüdFactoring.",
                                        FormVersionInfo.ProgrammName, MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                    return;
                }
            }
            else
            {
                // Shown when the customer is not in the current filter's list. The formatted cell
                // value has already been written by then.
                MessageBox.Show(string.Format("Debitor {0} konnte nicht gefunden werden", debitorennummer.ToString()),
                                       FormVersionInfo.ProgrammName,
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);
            
            }
        }

        /// <summary>
        /// Replaces the export selection. Every tick is cleared first, then the rows whose limit
        /// request is above 0 are ticked. Example: of rows with requests 0, 5000 and empty, only
        /// the 5000 row ends up ticked.
        /// </summary>
        private void KontextmenuSelectDebitorsWithLimitClick(object sender, EventArgs e)
        {
            bindingSourceDebitoren.RaiseListChangedEvents = false;
            foreach (DataRow row in ((DataTable)bindingSourceDebitoren.DataSource).Select("ColumnExport = true "))
            {
                row["ColumnExport"] = false;
            }
            foreach (DataRow row in ((DataTable)bindingSourceDebitoren.DataSource).Select("ColumnLimitantrag > 0"))
            {
                row["ColumnExport"] = true;
            }
            bindingSourceDebitoren.RaiseListChangedEvents = true;
            ResetBindings(false);
        }

        #endregion

        #region Öffentliche Methoden

        /// <summary>
        /// Also disables the release command, which only the excluded view uses. The context menu's
        /// Opening handler later sets Enabled again from the selection.
        /// </summary>
        public SortedList<int, IDebitor> ShowAllDebitors()
        {
            toolStripMenuItemZumFactoringFreigeben.Enabled = false;
            debitorSelection = DebitorFilterOpportunities.All;
            return
                SettingsService.GetInstance.DebManagerService.GetDebitors(debitorSelection);
        }


        /// <summary>
        /// Builds the open-items filter list. For each open item it takes the account number and
        /// skips accounts already added or missing from the full debtor list. It keeps the debtor
        /// when Masterdebitornummer2 is empty or "0". Example: three open items on account 10001
        /// without a contract number and one on 10002 with a contract number give a list containing
        /// only 10001. OffenePosten is reloaded on every call.
        /// </summary>
        public SortedList<int, IDebitor> ShowDebitorNoFactoringNumberWithOpos()
        {
            debitorSelection = DebitorFilterOpportunities.All;
            SortedList<int, IDebitor> debitorList = new SortedList<int, IDebitor>();
            OffenePosten = settingsService.AlloposListGathered;
            SortedList<int, IDebitor> completeDebitorList = SettingsService.GetInstance.DebManagerService.GetDebitors(debitorSelection);

            foreach (var opos in OffenePosten.Values)
            {
                var kundennummer = opos.KontoNummer;
                if (!debitorList.ContainsKey(kundennummer) && completeDebitorList.ContainsKey(kundennummer))
                {
                    IDebitor deb = completeDebitorList[kundennummer];

                    if (deb != null)
                    {
                        if (deb.Masterdebitornummer2 == "0" || string.IsNullOrEmpty(deb.Masterdebitornummer2))
                        {
                            debitorList.Add(kundennummer, deb);
                        }
                    }
                }
            }
            return debitorList;
        }


        /// <summary>
        /// This and the following filters only set debitorSelection and return the manager's list
        /// for it. OnForwardClicked later looks up the ticked debtors in that same list.
        /// </summary>
        public SortedList<int, IDebitor> ShowOnlyNewAndUpdatedDebitors()
        {
            debitorSelection = DebitorFilterOpportunities.NewAndUpdatedDebitors;
            return
                SettingsService.GetInstance.DebManagerService.GetDebitors(debitorSelection);
        }

        public SortedList<int, IDebitor> ShowDebitorsWithAbweichendenLimit()
        {
            debitorSelection = DebitorFilterOpportunities.Limitanfrageunterschiedlich;
            return
                settingsService.DebManagerService.GetDebitors(debitorSelection);
        }

        public SortedList<int, IDebitor> ShowDebitorsMitFactoringNr()
        {
            debitorSelection = DebitorFilterOpportunities.Masterdebitor;
            return settingsService.DebManagerService.GetDebitors(debitorSelection);
        }

        public SortedList<int, IDebitor> ShowDebitorsMitIntLimit()
        {
            debitorSelection = DebitorFilterOpportunities.HasIntLimit;
            return settingsService.DebManagerService.GetDebitors(debitorSelection);
        }
        public SortedList<int, IDebitor> ShowDebitorsMitAntwortLimit()
        {
            debitorSelection = DebitorFilterOpportunities.HasLimitantwort;
            return settingsService.DebManagerService.GetDebitors(debitorSelection);
        }
        public SortedList<int, IDebitor> ShowDebitorsMitAnfrageLimit()
        {
            debitorSelection = DebitorFilterOpportunities.HasLimitanFrage;
            return settingsService.DebManagerService.GetDebitors(debitorSelection);
        }
        /// <summary>
        /// Used by code 8, the only view that switches the grid to release mode.
        /// </summary>
        public SortedList<int, IDebitor> ShowDebitorsVomFactoringAusgeschlossen()
        {
            debitorSelection = DebitorFilterOpportunities.VomFactoringAusgeschlossen;
            return settingsService.DebManagerService.GetDebitors(debitorSelection);
        }

        public void Beleginformationen()
        {
        }

        /// <summary>
        /// Declared with the name of Control.Focus, so calls made through this type focus the grid
        /// instead of the page.
        /// </summary>
        public void Focus()
        {
            dGV_DebitorOverview.Focus();
        }

        /// <summary>
        /// Opens the shared SelectDebitors dialog. On OK it selects every grid row that matches the
        /// dialog's expression on customer number and name. Matching runs on DefaultView.ToTable(),
        /// a copy in the current sort order, so a row's index there equals its grid row index. With
        /// no match it shows a message; otherwise the row at SelectedRows[0] becomes the first
        /// displayed row.
        /// </summary>
        public void Search()
        {
            SelectDebitors selectDebitors = SelectDebitors.Instance;

            // Marks the VkMoerne search button disabled before the dialog opens.
            selectDebitors.MarkToolStripButtonDisabled(SearchType.VkMoerne);

            if (selectDebitors.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Earlier selections are cleared, so only the matches stay selected.
            dGV_DebitorOverview.ClearSelection();
            string selectExpression = selectDebitors.GetSelectExpression("ColumnKundenNr", "ColumnName", string.Empty);
            DataTable dataTable = ((DataTable) bindingSourceDebitoren.DataSource).DefaultView.ToTable();
            foreach (DataRow selectedRow in dataTable.Select(selectExpression))
            {
                dGV_DebitorOverview.Rows[dataTable.Rows.IndexOf(selectedRow)].Selected = true;
            }

            // wenn kein row markiert wird, wird meldung geschmissen
            if (dGV_DebitorOverview.SelectedRows.Count == 0)
            {
                ExtendedMessageBox.ShowAlternative("Es konnte kein Debitor gefunden werden", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            dGV_DebitorOverview.FirstDisplayedScrollingRowIndex = dGV_DebitorOverview.SelectedRows[0].Index;
        }

        /// <summary>
        /// Creates an empty list on first read. A null passed to the setter is replaced by an empty
        /// list on the next read.
        /// </summary>
        public SortedList<string, IOPOS> OffenePosten
        {
            get { return (offenePosten ?? (offenePosten = new SortedList<string, IOPOS>())); }
            set { offenePosten = value; }
        }

        /// <summary>
        /// Asks the debitor be selected for export.
        /// </summary>
        private void KontextmenuActionSelectAllDebitorsToExportClick(object sender, EventArgs e)
        {
            SelectAllDebitors();
        }

        private void KontextmenuActionDeselectAllToExportDebitorsClick(object sender, EventArgs e)
        {
            DeSelectAllDebitors();
        }

        private void KontextmenuActionSelectMarkedDebitorsToExportClick(object sender, EventArgs e)
        {
            SelectDebitor();
        }

        private void KontextmenuActionDeselectMarkedDebitorsToExportClick(object sender, EventArgs e)
        {
            DeSelectDebitor();
        }

        /// <summary>
        /// Returns the selected cells in the grid's own clipboard format.
        /// </summary>
        public DataObject GetClipboardContent
        {
            get { return dGV_DebitorOverview.GetClipboardContent(); }
        }

        /// <summary>
        /// Reports whether copying is possible, based on whether any full row is selected.
        /// </summary>
        private void DGvDebitorOverviewSelectionChanged(object sender, EventArgs e)
        {
            OnCanCopyDataToClipboard(dGV_DebitorOverview.SelectedRows.Count > 0);
        }

        /// <summary>
        /// When the page appears, it reports its copy state and registers the reload, filter and
        /// erase buttons together with the filter labels. LoadView then hands these to the
        /// surrounding window and requests filter 0.
        /// </summary>
        private void WzdFormDebitorExportShown(object sender, EventArgs e)
        {
            DGvDebitorOverviewSelectionChanged(sender, e);
                SetVisibilty(DisplayOptionButtons.Reload | DisplayOptionButtons.Filter | DisplayOptionButtons.Erase,
                             comboBoxEntries,
                             0);
            LoadView();
        }

        /// <summary>
        /// Entry point for a filter change. It stores the code and refills the grid, except while
        /// forward is still set from a forward step that left the page.
        /// </summary>
        public void RefreshAll(int selectionValue)
        {
            selection = selectionValue;
            if (!forward)
            {
                ActionFillDatagrid();
            }
        }

        /// <summary>
        /// Full reload. It synchronizes debtors and open items in both directions, clears the
        /// cached open-item and local debtor lists, lets pending window messages run, and rebuilds
        /// the grid.
        /// </summary>
        public void RefreshView()
        {
            settingsService.DebManagerService.Refresh(DebitorSynchronization.Both);
            settingsService.OposManagerService.RefreshList(OposSynchronisation.Both);
            settingsService.ClearOposLists();
            settingsService.DebManagerService.ClearLocalDebitorList();
            Application.DoEvents();
            ActionFillDatagrid();
        }

        /// <summary>
        /// Ticks the export flag of every selected grid row. Each DataTable row is found by
        /// customer number, because the grid may be sorted differently from the table.
        /// </summary>
        public void SelectDebitor()
        {
            // prüfen ob überhaupt etwas markiert wurde
            if (dGV_DebitorOverview.SelectedRows.Count <= 0)
            {
                return;
            }
            bindingSourceDebitoren.RaiseListChangedEvents = false;
            foreach (DataGridViewRow row in dGV_DebitorOverview.SelectedRows)
            {
                ((DataTable) bindingSourceDebitoren.DataSource).Select(string.Format("ColumnKundenNr = '{0}'", row.Cells["ColumnKundenNr"].Value))[0]["ColumnExport"] = true;
            }
            bindingSourceDebitoren.RaiseListChangedEvents = true;
            ResetBindings(false);
        }
        
        public void DrawLoader()
        {
        }

        /// <summary>
        /// Same as SelectDebitor, but clears the flag.
        /// </summary>
        public void DeSelectDebitor()
        {
            // prüfen ob überhaupt etwas markiert wurde
            if (dGV_DebitorOverview.SelectedRows.Count <= 0)
            {
                return;
            }
            // wegen autosizemode der spalte wird komplettes datagrid neu gezeichnet 
            // nach wechsel aus selection in alladdatagridview um gefühlte 1,5 sekunden, 
            // welche hier unterdrückt werden
            DataGridViewAutoSizeColumnsMode autoSizeColModeTmp = dGV_DebitorOverview.AutoSizeColumnsMode;
            dGV_DebitorOverview.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            bindingSourceDebitoren.RaiseListChangedEvents = false;
            foreach (DataGridViewRow row in dGV_DebitorOverview.SelectedRows)
            {
                ((DataTable) bindingSourceDebitoren.DataSource).Select(string.Format("ColumnKundenNr = '{0}'", row.Cells["ColumnKundenNr"].Value))[0]["ColumnExport"] = false;
            }
            bindingSourceDebitoren.RaiseListChangedEvents = true;
            ResetBindings(false);

            dGV_DebitorOverview.AutoSizeColumnsMode = autoSizeColModeTmp;
        }

        /// <summary>
        /// Clears the export flag of every row in the DataTable, not only the selected ones, with
        /// one rebind at the end. SelectAllDebitors below sets the flag the same way.
        /// </summary>
        public void DeSelectAllDebitors()
        {
            bindingSourceDebitoren.RaiseListChangedEvents = false;
            foreach (DataRow row in ((DataTable) bindingSourceDebitoren.DataSource).Rows)
            {
                row["ColumnExport"] = false;
            }
            bindingSourceDebitoren.RaiseListChangedEvents = true;
            ResetBindings(false);
        }

        public void SelectAllDebitors()
        {
            bindingSourceDebitoren.RaiseListChangedEvents = false;
            foreach (DataRow row in ((DataTable) bindingSourceDebitoren.DataSource).Rows)
            {
                row["ColumnExport"] = true;
            }
            bindingSourceDebitoren.RaiseListChangedEvents = true;
            ResetBindings(false);
        }

        #endregion Öffentliche Methoden

        #region Implementierung von IChangeComboBox

        /// <param name="selectionValue"></param>
        public void SetSelection(int selectionValue)
        {
            // Raises ChangeComboBox so the surrounding window can show the given filter entry.
            if (ChangeComboBox != null)
            {
                ChangeComboBox(selectionValue);
            }
        }

        #endregion

        #region Implementieren von IChangeVisibility

        /// <summary>
        /// Created empty on first read when SetVisibilty has not supplied a list.
        /// </summary>
        public ArrayList StringList
        {
            get { return (stringList ?? (stringList = new ArrayList())); }
        }

        /// <summary>
        /// Only stores the values; LoadView passes them on.
        /// </summary>
        public void SetVisibilty(DisplayOptionButtons displayOptionValue, ArrayList stringListValue,
                                 decimal summe)
        {
            DisplayOption = displayOptionValue;
            stringList = stringListValue;
        }

        /// <summary>
        /// Sends the stored options to the surrounding window, then requests the all-debtors entry.
        /// </summary>
        public void LoadView()
        {
            if (ChangeVisibility != null)
            {
                ChangeVisibility(DisplayOption, StringList, 0);
            }
            SetSelection(Alldebitors);
        }

        #endregion

        /// <summary>
        /// For a tick-box cell, the edit is committed at once so Value already holds the new state.
        /// That state is then applied to all selected rows.
        /// </summary>
        private void DGvDebitorOverviewCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // nur für Checkboxen durchführen
            if ((((DataGridView)sender).CurrentCell.OwningColumn is DataGridViewCheckBoxColumn))
            {
                // gezeichnet, um direkt in Datagrid auszuführen
                ((DataGridView) sender).CommitEdit(DataGridViewDataErrorContexts.Commit);

                if ((bool) ((DataGridView) sender).CurrentCell.Value)
                {
                    SelectDebitor();
                }
                else
                {
                    DeSelectDebitor();
                }
            }
        }

        /// <summary>
        /// Rounds a limit to whole thousands. Zero or less gives 0, and anything above 0 but below
        /// 1000 gives 1000. Larger amounts are divided by 1000, rounded with Math.Round's default
        /// half-to-even rule and multiplied back. Examples: 999 gives 1000, 1499 gives 1000, 2500
        /// gives 2000 and 3500 gives 4000.
        /// </summary>
        private decimal Runde(decimal betrag)
        {
            if (betrag <= 0)
            {
                return 0;
            }
            if (betrag < 1000)
            {
                betrag = 1000;
                return betrag;
            }
            betrag /= 1000; //--> jetzt liegt get steht unser wert in tausendern
            betrag = Math.Round(betrag,0); //--> die ganzen kommastellen werden hier entfernt
            betrag *=1000; //-. wir multiplizieren wieder mal 1000

            return betrag;
        }

        /// <summary>
        /// Debitor(en) vom Factoring auschließen
        /// </summary>
        private void DebitorVomFactoringAuschließenToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Collects the customer numbers (column 5, as text) of the selected rows and asks the
            // exclusion service to exclude them, passing Mandant.SachKontoLaenge. It reports full
            // success or partial failure and reloads everything through RefreshView. Without a
            // selection it only shows a message and restores the cursor.
            var oldCursor = Cursor;
            Cursor = Cursors.WaitCursor;

            Collection<string> stringCollection = new Collection<string>();

            // An ArgumentException or KeyNotFoundException while reading the cells ends the
            // collection early. The service is still called with the numbers collected so far.
            try
            {
                // Überprüfen, ob mindestens 1 Debitor selektiert wurde
                if (dGV_DebitorOverview.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow dataGridRow in dGV_DebitorOverview.SelectedRows)
                    {
                        stringCollection.Add(dataGridRow.Cells[ColumnIndexOfKundennummerDerAf].Value.ToString());
                    }
                }
                else
                {
                    MessageBox.Show(Strings.
                                        WzdFormDebitorExport_DebitorVomFactoringAuschließenToolStripMenuItemClick_Es_wurde_kein_Debitor_selektiert_____Um_einen_Debitoren_vom_Factoring_auszuschließen__markieren_Sie_diesen_in_der_Liste_und_wiederholen_Sie_den_Vorgang_,FormVersionInfo.ProgrammName, 
                                        MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    Cursor = oldCursor;
                    return;
                }
            }
            catch (ArgumentException)
            {
            }
            catch (KeyNotFoundException)
            {
            }

            // Debitoren über Service vom Factoring auschließen
            if (settingsService.ExcludeAndIncludeDebitorService.ExcludeDebitor(stringCollection, settingsService.Mandant.SachKontoLaenge))
            {
                MessageBox.Show(Strings.
                                    WzdFormDebitorExport_DebitorVomFactoringAuschließenToolStripMenuItemClick_Die_selektierten_Debitoren_wurden_erfolgreich_vom_Factoring_ausgeschlossen_,FormVersionInfo.ProgrammName, 
                                    MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(Strings.
                                    WzdFormDebitorExport_DebitorVomFactoringAuschließenToolStripMenuItemClick_Es_konnten_nicht_alle_Debitoren_vom_Factoring_ausgeschlossen_werden_,FormVersionInfo.ProgrammName, 
                                    MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
            //Datagridview refreshen
            RefreshView();
            Cursor = oldCursor;
        }
        
        private void DebitorAnVerbandVerknüpfenToolStripMenuItemClick(object sender, EventArgs e)
        {
            
        }

        private void DGvDebitorOverviewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void DGvDebitorOverviewCellClick(object sender, DataGridViewCellEventArgs e)
        { 
        }

        /// <summary>
        /// Copies the internal limit into the limit request of every selected row whose internal
        /// limit is non-empty and parses as a decimal. Unlike EditLimit, it does not round with
        /// Runde, it does not save to the database, and it does not rebind the grid.
        /// </summary>
        private void IntLimitLimitbetragÜbernehmenToolStripMenuItemClick(object sender, EventArgs e)
        {
            DataGridViewAutoSizeColumnsMode autoSizeColModeTmp = dGV_DebitorOverview.AutoSizeColumnsMode;
            dGV_DebitorOverview.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            decimal intLimit;
            foreach (var dataRow in dGV_DebitorOverview.SelectedRows.Cast<DataGridViewRow>()
                .Where(row => !string.IsNullOrEmpty(row.Cells[ColumnIndexOfLimitInt].Value.ToString()))
                .Select(row => ((DataTable)bindingSourceDebitoren.DataSource).Select(string.Format("ColumnKundenNr = '{0}'", row.Cells["ColumnKundenNr"].Value))[0]))
            {
                if (decimal.TryParse(dataRow["ColumnIntLimit"].ToString(), out intLimit))
                {
                    SetLimitAndLimitKzInDatagridAndLocalDebitor(dataRow, intLimit, LimitInsertModeAnfrage);
                }
            }
            
            dGV_DebitorOverview.AutoSizeColumnsMode = autoSizeColModeTmp;
        }

        /// <summary>
        /// Context-menu route to editing the limit answer.
        /// </summary>
        private void LimitantwortSetzenToolStripMenuItemClick(object sender, EventArgs e)
        {
            EditLimit(LimitInsertModeAntwort);
        }

        /// <summary>
        /// Behandelt das Klicken der ChecloxColumn auch in einem ausgewählten Datensatz
        /// </summary>
        private void DGvDebitorOverviewCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the header row, so header clicks skip the tick-box logic. On an
            // already selected row, a click inside the tick box changes all selected rows
            // together: if the clicked row is ticked all are unticked, otherwise all are ticked.
            // On an unselected row, the cell value is flipped directly. Right-clicks elsewhere
            // prepare the context menu.
            if ((e.RowIndex != -1) && (e.ColumnIndex == ColumnIndexOfCheckbox))
            {
                // Both the content bounds and e.X/e.Y are relative to the cell, so the test checks
                // whether the box itself was hit rather than the cell padding.
                Rectangle clickedCellRect = dGV_DebitorOverview.Rows[e.RowIndex].Cells[e.ColumnIndex].GetContentBounds(e.RowIndex);

                if (dGV_DebitorOverview.Rows[e.RowIndex].Selected)
                {
                    if (clickedCellRect.Contains(e.X, e.Y))
                    {
                        Cursor = Cursors.WaitCursor;
                        var boolDebitorExport =
                            Convert.ToBoolean(
                                ((DataTable)bindingSourceDebitoren.DataSource).Select(string.Format("ColumnKundenNr = '{0}'",
                                    dGV_DebitorOverview.Rows[e.RowIndex].Cells["ColumnKundenNr"].Value))[0]["ColumnExport"]);

                        //flickern im datagrid bei thread selection start
                        dGV_DebitorOverview.SuspendLayout();

                        if (boolDebitorExport)
                        {
                            DeSelectDebitor();
                        }
                        else
                        {
                            SelectDebitor();
                        }

                        //flickern im datagrid bei thread selection end
                        dGV_DebitorOverview.ResumeLayout(true);
                        Cursor = Cursors.Default;
                    }
                }
                else
                {
                    dGV_DebitorOverview.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !(bool)dGV_DebitorOverview.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                }
            }
                // Kontextmenu setzen für andere Zellen
            else if (e.Button == MouseButtons.Right)
            {
                // Stores the clicked cell for the copy and column-search commands.
                currentCellIndex = e.ColumnIndex;
                currentRowIndex = e.RowIndex;
                suchenToolStripMenuItem.Visible = false;
                feldInZwischenablageKopierenToolStripMenuItem.Visible = false;
                debitorFinden.Visible = true;

                // On a data cell holding text, the copy command is offered with that text in its
                // label.
                if (currentCellIndex > -1 && currentRowIndex > -1)
                {
                    string toCopy = dGV_DebitorOverview.Rows[currentRowIndex].Cells[currentCellIndex].Value as string;
                    if (toCopy != null && !string.IsNullOrEmpty(toCopy))
                    {
                        feldInZwischenablageKopierenToolStripMenuItem.Text = Strings.WzdFormDebitorExport_DGvDebitorOverviewCellMouseDown__ + toCopy +
                                                                             Strings.WzdFormDebitorExport_DGvDebitorOverviewCellMouseDown___in_Zwischenablage_kopieren;
                        feldInZwischenablageKopierenToolStripMenuItem.Visible = true;
                    }
                }
                else if (currentCellIndex > -1 && currentRowIndex == -1)
                {
                    // A right-click on a column header (row -1) offers a search in that column
                    // instead of the debtor search.
                    suchenToolStripMenuItem.Text = dGV_DebitorOverview.Columns[currentCellIndex].HeaderText + Strings.WzdFormDebitorExport_DGvDebitorOverviewCellMouseDown__suchen;
                    suchenToolStripMenuItem.Visible = true;
                    debitorFinden.Visible = false;
                }
            }
        }

        /// <summary>
        /// Copies the text of the cell stored at the last right-click.
        /// </summary>
        private void FeldInZwischenablageKopierenToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (dGV_DebitorOverview.Rows[currentRowIndex].Cells[currentCellIndex].Value != null)
            {
                Clipboard.SetText(dGV_DebitorOverview.Rows[currentRowIndex].Cells[currentCellIndex].Value.ToString());
            }
        }

        /// <summary>
        /// Only one Finder stays open, because the previous one is disposed first.
        /// </summary>
        private void SuchenToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (finder != null)
            {
                finder.Dispose();
            }

            finder = new Finder(dGV_DebitorOverview, currentCellIndex);
            finder.Show();
        }

        /// <summary>
        /// Column 1 is the info image column. Its tooltip is the validation message stored in the
        /// hidden ColumnInvalidMessageTxt, and header cells (row -1) get none.
        /// </summary>
        private void DGvDebitorOverviewCellToolTipTextNeeded(object sender,
                                                             DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if ((e.RowIndex != -1) && (e.ColumnIndex == ColumnIndexOfInfo))
            {
                e.ToolTipText =
                    dGV_DebitorOverview.Rows[e.RowIndex].Cells["ColumnInvalidMessageTxt"].Value.ToString();
            }
        }

        /// <summary>
        /// F3 anywhere on the page also opens the search.
        /// </summary>
        private void WzdFormDebitorExportKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F3)
            {
                Search();
            }
        }

        /// <summary>
        /// Mirror of the exclude command. It releases the selected customers through IncludeDebitor
        /// and then reloads with RefreshView. It is visible only in the excluded view.
        /// </summary>
        private void ToolStripMenuItemZumFactoringFreigebenClick(object sender, EventArgs e)
        {
            var oldCursor = Cursor;
            Cursor = Cursors.WaitCursor;

            Collection<string> stringCollection = new Collection<string>();

            try
            {
                // Überprüfen, ob mindestens 1 Debitor selektiert wurde
                if (dGV_DebitorOverview.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow dataGridRow in dGV_DebitorOverview.SelectedRows)
                    {
                        stringCollection.Add(dataGridRow.Cells[ColumnIndexOfKundennummerDerAf].Value.ToString());
                    }
                }
                else
                {
                    MessageBox.Show(Strings.
                                        WzdFormDebitorExport_ToolStripMenuItemZumFactoringFreigebenClick_Es_wurde_kein_Debitor_selektiert_____Um_einen_ausgeschlossenen_Debitoren_für_das_Factoring_freizugeben__markieren_Sie_diesen_in_der_Liste_und_wiederholen_Sie_den_Vorgang_, FormVersionInfo.ProgrammName, 
                                    MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    Cursor = oldCursor;
                    return;
                }
            }
            catch (ArgumentException)
            {
            }
            catch (KeyNotFoundException)
            {
            }

            // Debitoren über Service vom Factoring freigeben
            if (settingsService.ExcludeAndIncludeDebitorService.IncludeDebitor(stringCollection, settingsService.Mandant.SachKontoLaenge))
            {
                MessageBox.Show(Strings.
                                        WzdFormDebitorExport_ToolStripMenuItemZumFactoringFreigebenClick_Die_selektierten_Debitoren_wurden_erfolgreich_für_das_Factoring_freigegeben_, FormVersionInfo.ProgrammName, 
                                        MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(Strings.
                                        WzdFormDebitorExport_ToolStripMenuItemZumFactoringFreigebenClick_Es_konnten_nicht_alle_Debitoren_für_das_Factoring_freigegeben_werden_, FormVersionInfo.ProgrammName, 
                                        MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
            }

            //Datagridview refreshen
            RefreshView();
            Cursor = oldCursor;
        }

        /// <summary>
        /// Both exclusion commands are enabled exactly when at least one row is selected. Which of
        /// them is visible depends on the current view.
        /// </summary>
        private void ContextMenuStripDebitorenexportOpening(object sender, CancelEventArgs e)
        {
            if (dGV_DebitorOverview.SelectedRows.Count > 0)
            {
                toolStripMenuItemZumFactoringFreigeben.Enabled            = true;
                toolStripMenuItemDebitorVomFactoringAuschließen.Enabled   = true;
            }
            else
            {
                toolStripMenuItemZumFactoringFreigeben.Enabled            = false;
                toolStripMenuItemDebitorVomFactoringAuschließen.Enabled   = false;
            }
        }

        /// <summary>
        /// DataBehavior im Datagrid beim Reseten der Binding Column beschränen.
        /// Durch ResetBindings wird die FirstDisplayedCell des Datagrids auf
        /// die erst (sichtbare) Zelle gesetzt. Die Breite der Spalten wird jedoch
        /// bestehen gelassen.
        /// </summary>
        protected virtual void ResetBindings(bool metadatachanged)
        {
            // Remembers the first displayed cell, rebinds, and restores that cell if its row index
            // is still below the new row count. This keeps the scroll position when rows are
            // rebuilt or ticked. When the grid showed no cell, the indices from the previous call
            // are used.
            if (dGV_DebitorOverview.FirstDisplayedCell != null)
            {
                rowIndex = dGV_DebitorOverview.FirstDisplayedCell.RowIndex;
                columnIndex = dGV_DebitorOverview.FirstDisplayedCell.ColumnIndex;
            }

            bindingSourceDebitoren.ResetBindings(metadatachanged);

            if (dGV_DebitorOverview.FirstDisplayedCell != null && rowIndex < dGV_DebitorOverview.Rows.Count)
            {
                dGV_DebitorOverview.FirstDisplayedCell = dGV_DebitorOverview.Rows[rowIndex].Cells[columnIndex];
            }
        }
        /// <summary>
        /// Caches the open items, then configures the columns the grid generated from the DataTable
        /// before the base Load runs: header texts, widths, sort modes, formats and read-only
        /// flags. Each configured column is looked up by name and skipped when missing. The two
        /// hidden helper columns are accessed without that check, so the table must contain them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            OffenePosten = settingsService.AlloposListGathered;

            // Columns are generated from the bound table, replacing the designer's false setting.
            dGV_DebitorOverview.AutoGenerateColumns = true;
            // Mono generates the columns only when the data source is bound again.
            dGV_DebitorOverview.DataSource = null;
            dGV_DebitorOverview.DataSource = bindingSourceDebitoren;

            DataGridViewColumn myColumnExport = dGV_DebitorOverview.Columns["ColumnExport"];
            if (myColumnExport != null)
            {
                myColumnExport.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Exportieren_;
                myColumnExport.Width = 51;
                myColumnExport.SortMode = DataGridViewColumnSortMode.NotSortable;
                myColumnExport.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                myColumnExport.ReadOnly = true;
            }
            DataGridViewColumn myColumnInfo = dGV_DebitorOverview.Columns["ColumnInfo"];
            if (myColumnInfo != null)
            {
                myColumnInfo.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Info;
                myColumnInfo.Width = 32;
                myColumnInfo.SortMode = DataGridViewColumnSortMode.NotSortable;
                myColumnInfo.ReadOnly = true;
            }
            DataGridViewColumn myColumnExported = dGV_DebitorOverview.Columns["ColumnExported"];
            if (myColumnExported != null)
            {
                myColumnExported.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Debitor_exportiert_;
                myColumnExported.ReadOnly = true;
                myColumnExported.Width = 105;
            }
            DataGridViewColumn myColumnWithFactoringNr = dGV_DebitorOverview.Columns["ColumnWithFactoringNr"];
            if (myColumnWithFactoringNr != null)
            {
                myColumnWithFactoringNr.HeaderText = Strings.WzdFormDebitorExport_OnLoad_OPOS_exportierbar_;
                myColumnWithFactoringNr.ReadOnly = true;
                myColumnWithFactoringNr.Width = 105;
            }
            DataGridViewColumn myColumAfNr = dGV_DebitorOverview.Columns["ColumAFNr"];
            if (myColumAfNr != null)
            {
                myColumAfNr.HeaderText = Strings.WzdFormDebitorExport_OnLoad_AF_Nummer;
                myColumAfNr.ReadOnly = true;
                myColumAfNr.Width = 62;
                myColumAfNr.SortMode = DataGridViewColumnSortMode.Automatic;

            }

            DataGridViewColumn myColumnKundenNr = dGV_DebitorOverview.Columns["ColumnKundenNr"];
            if (myColumnKundenNr != null)
            {
                myColumnKundenNr.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Kunden_Nr_;
                myColumnKundenNr.ReadOnly = true;
                myColumnKundenNr.Width = 80;
                myColumnKundenNr.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            DataGridViewColumn myColumnName1 = dGV_DebitorOverview.Columns["ColumnName"];
            if (myColumnName1 != null)
            {
                myColumnName1.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Name_1;
                myColumnName1.ReadOnly = true;
                myColumnName1.Width = 64;
                myColumnName1.SortMode = DataGridViewColumnSortMode.Automatic;
                myColumnName1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            DataGridViewColumn myColumnLimitantrag = dGV_DebitorOverview.Columns["ColumnLimitantrag"];
            if (myColumnLimitantrag != null)
            {
                myColumnLimitantrag.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Limitantrag;
                myColumnLimitantrag.ReadOnly = true;
                myColumnLimitantrag.Width = 93;
                myColumnLimitantrag.SortMode = DataGridViewColumnSortMode.Automatic;
                // The limit columns and the internal limit display as N2 numbers aligned right.
                myColumnLimitantrag.DefaultCellStyle.Format = "N2";
                myColumnLimitantrag.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            DataGridViewColumn myColumnLimitantwort = dGV_DebitorOverview.Columns["ColumnLimitantwort"];
            if (myColumnLimitantwort != null)
            {
                myColumnLimitantwort.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Limitantwort;
                myColumnLimitantwort.ReadOnly = true;
                myColumnLimitantwort.Width = 82;
                myColumnLimitantwort.SortMode = DataGridViewColumnSortMode.Automatic;
                myColumnLimitantwort.DefaultCellStyle.Format = "N2";
                myColumnLimitantwort.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            DataGridViewColumn myColumnLimitKennzeichen = dGV_DebitorOverview.Columns["ColumnLimitKennzeichen"];
            if (myColumnLimitKennzeichen != null)
            {
                myColumnLimitKennzeichen.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Limitkennzeichen;
                myColumnLimitKennzeichen.ReadOnly = true;
                myColumnLimitKennzeichen.Width = 160;
                myColumnLimitKennzeichen.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            DataGridViewColumn myColumnIntLimit = dGV_DebitorOverview.Columns["ColumnIntLimit"];
            if (myColumnIntLimit != null)
            {
                myColumnIntLimit.HeaderText = Strings.WzdFormDebitorExport_OnLoad_int__Limit;
                myColumnIntLimit.ReadOnly = true;
                myColumnIntLimit.Width = 79;
                myColumnIntLimit.SortMode = DataGridViewColumnSortMode.Automatic;
                myColumnIntLimit.DefaultCellStyle.Format = "N2";
                myColumnIntLimit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }


            DataGridViewColumn myColumnStrasse = dGV_DebitorOverview.Columns["ColumnStrasse"];
            if (myColumnStrasse != null)
            {
                myColumnStrasse.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Straße;
                myColumnStrasse.ReadOnly = true;
                myColumnStrasse.Width = 55;
                myColumnStrasse.SortMode = DataGridViewColumnSortMode.Automatic;
                myColumnStrasse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            DataGridViewColumn myColumnPLZ = dGV_DebitorOverview.Columns["ColumnPlz"];
            if (myColumnPLZ != null)
            {
                myColumnPLZ.HeaderText = Strings.WzdFormDebitorExport_OnLoad_PLZ;
                myColumnPLZ.ReadOnly = true;
                myColumnPLZ.Width = 52;
                myColumnPLZ.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            DataGridViewColumn myColumnOrt = dGV_DebitorOverview.Columns["ColumnOrt"];
            if (myColumnOrt != null)
            {
                myColumnOrt.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Ort;
                myColumnOrt.ReadOnly = true;
                myColumnOrt.Width = 49;
                myColumnOrt.SortMode = DataGridViewColumnSortMode.Automatic;
                myColumnOrt.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            DataGridViewColumn myColumnLand = dGV_DebitorOverview.Columns["ColumnLaenderKz"];
            if (myColumnLand != null)
            {
                myColumnLand.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Land;
                myColumnLand.ReadOnly = true;
                myColumnLand.Width = 58;
                myColumnLand.SortMode = DataGridViewColumnSortMode.Automatic;
                myColumnLand.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            DataGridViewColumn myColumnTelefon = dGV_DebitorOverview.Columns["ColumnTelefon"];
            if (myColumnTelefon != null)
            {
                myColumnTelefon.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Telefon_Nr_;
                myColumnTelefon.ReadOnly = true;
                myColumnTelefon.Width = 68;
                myColumnTelefon.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            DataGridViewColumn myColumnFax = dGV_DebitorOverview.Columns["ColumnFax"];
            if (myColumnFax != null)
            {
                myColumnFax.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Fax;
                myColumnFax.ReadOnly = true;
                myColumnFax.Width = 68;
                myColumnFax.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            DataGridViewColumn myColumnWaehrung = dGV_DebitorOverview.Columns["ColumnBasisWaehrung"];
            if (myColumnWaehrung != null)
            {
                myColumnWaehrung.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Währung;
                myColumnWaehrung.ReadOnly = true;
                myColumnWaehrung.Width = 81;
                myColumnWaehrung.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            DataGridViewColumn myColumnPostfach = dGV_DebitorOverview.Columns["ColumnPostfach"];
            if (myColumnPostfach != null)
            {
                myColumnPostfach.HeaderText = Strings.WzdFormDebitorExport_OnLoad_Postfach;
                myColumnPostfach.ReadOnly = true;
                myColumnPostfach.Width = 52;
                myColumnPostfach.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            DataGridViewColumn myColumnEMail = dGV_DebitorOverview.Columns["ColumnEMail"];
            if (myColumnEMail != null)
            {
                myColumnEMail.HeaderText = Strings.WzdFormDebitorExport_OnLoad_eMail;
                myColumnEMail.ReadOnly = true;
                myColumnEMail.Width = 98;
                myColumnEMail.SortMode = DataGridViewColumnSortMode.Automatic;
            }

            // ColumnInvalidItems and ColumnInvalidMessageTxt hold validation state for
            // OnForwardClicked and for the tooltip, and they stay hidden.
            dGV_DebitorOverview.Columns["ColumnInvalidItems"].Visible = false;
            dGV_DebitorOverview.Columns["ColumnInvalidMessageTxt"].Visible = false;
            
           
            base.OnLoad(e);
        }
        /// <summary>
        /// Debitor(en) Obligonummer zuweisen
        /// </summary>
        private void DebitorenObligonummerZuweisenToolStripMenuItemClick(object sender, EventArgs e)
        {
           
            // Lets the user pick a contract number. Cancelling, or a value that is not an integer,
            // changes nothing. The chosen text is passed unchanged to EditAfNr.
            using (var selbox = new SelectBox(false))
            {
                selbox.Text = Strings.WzdFormDebitorExport_DebitorenObligonummerZuweisenToolStripMenuItemClick_Af_Nummer_auswählen;
                    
                if (selbox.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                int val;
                if (!int.TryParse(selbox.SelectedObligoNr, out val))
                {
                    return;
                }

                EditAfNr(dGV_DebitorOverview.SelectedRows, selbox.SelectedObligoNr);
            }
        }

        /// <summary>
        /// Sets or clears the contract number of every selected row. Each row's customer number is
        /// read from column 5 and its debtor taken from the current filter list. The debtor is
        /// changed through DebitorImportService.EditAfNr, and the grid cell is set to the debtor's
        /// resulting Masterdebitornummer2 before the row is validated again. A customer number that
        /// is not an integer stops the loop at that row.
        /// </summary>
        private void EditAfNr(DataGridViewSelectedRowCollection selectedRows, string newAfNr)
        {
            try
            {
                var row = 0;
                if(selectedRows != null && selectedRows.Count > 0)
                {
                    // Index of the first selected row, selected again at the end; it is 0 when
                    // nothing is selected.
                    row = selectedRows[0].Index;
                }
                SortedList<int, IDebitor> debitoren = GetDebitors();
                foreach (var entry in selectedRows.Cast<DataGridViewRow>().Select(selectedRow => selectedRow.Cells[ColumnIndexOfKundennummerDerAf].Value as string))
                {
                    int value;
                    if (!int.TryParse(entry, out value))
                    {
                        return;
                    }
               
                    var debitor = debitoren[value];DebitorImportService.GetService(MandantInhouse.Instanz, debitoren, settingsService.DBService, settingsService.DebManagerService, settingsService.TransactionManagerService).EditAfNr(debitor,newAfNr);
                  
                    var bindingSourceTable = (DataTable) bindingSourceDebitoren.DataSource;

                    if (bindingSourceTable != null)
                    {
                        DataRow bindingSourceRow =
                            bindingSourceTable.Select(
                                string.Format(
                                    "ColumnKundenNr = '{0}'", value)).Single();
                        bindingSourceRow["ColumAFNr"] = debitor.Masterdebitornummer2;
                        ValidateDebitor(debitor, bindingSourceRow);
                    }

                }
                // The cached open-item lists are cleared once, after all rows are done.
                settingsService.ClearOposLists();
                dGV_DebitorOverview.Rows[row].Selected = true;
            }
            catch (NullReferenceException)
            {
                MessageBox.Show(Strings.WzdFormDebitorExport_EditAfNr_, FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (ArgumentException)
            {
                MessageBox.Show(Strings.WzdFormDebitorExport_EditAfNr_, FormVersionInfo.ProgrammName, MessageBoxButtons.OK,MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clears the contract number by passing an empty string to EditAfNr.
        /// </summary>
        private void DebitorenObligonummerVerwerfenToolStripMenuItemClick(object sender, EventArgs e)
        {
            EditAfNr(dGV_DebitorOverview.SelectedRows, string.Empty);
        }

        #region Designer

        private IContainer components;
        /// <summary>
        /// Designer combo box placed at a negative position outside the page. The filter code that
        /// GetDebitors reads comes from RefreshAll.
        /// </summary>
        private ComboBox coBx_FilterDebitoren;
        private Label lbl_Ansicht;
        private Button btn_Refresh;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        /// <summary>
        /// Read-only grid with full-row selection, bound to bindingSourceDebitoren.
        /// </summary>
        private DataGridView dGV_DebitorOverview;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private Label lbl_Info;
        private Panel pnl_WhiteTop;
        private Label lbl_InfoHead;
        private ContextMenuStrip contextMenuStripDebitorenexport;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem debitorFinden;
        private ToolStripMenuItem limitwerteSetzenToolStripMenuItem;
        private ToolStripMenuItem limitantragFürMarkierteDebitorenEingebenToolStripMenuItem;
        private ToolStripMenuItem debitorenSelektierenToolStripMenuItem;
        private ToolStripMenuItem debitorenMitLimit0AuswählenToolStripMenuItem;
        private ToolStripMenuItem alleDebitorenAuswählenToolStripMenuItem1;
        private ToolStripMenuItem menuItemarkierteDebitorenAbwaehlen;
        private ToolStripMenuItem alleDebitorenAbwählenToolStripMenuItem;
        private ToolStripMenuItem menuItemMarkierteDebitorenAuswaehlen;
        private GroupBox groupBox1;
        private ToolTip toolTip;
        private ToolStripMenuItem toolStripMenuItemDebitorVomFactoringAuschließen;
        private ToolStripMenuItem debitorAnVerbandVerknüpfenToolStripMenuItem;
        private ToolStripMenuItem intLimitLimitbetragÜbernehmenToolStripMenuItem;
        private ToolStripMenuItem limitantwortSetzenToolStripMenuItem;
        private ToolStripMenuItem feldInZwischenablageKopierenToolStripMenuItem;
        private ToolStripMenuItem suchenToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemZumFactoringFreigeben;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Its DataSource is the DataTable from CreateColumnsForBindingsource, and code throughout
        /// this class casts it back to DataTable.
        /// </summary>
        private BindingSource bindingSourceDebitoren;
        private ToolStripMenuItem debitorenObligonummerZuweisenToolStripMenuItem;
        private ToolStripMenuItem debitorenObligonummerVerwerfenToolStripMenuItem;

        /// <summary>
        /// Disposes the designer's component container along with the page and leaves the
        /// manager's list-changed event, which the constructor joined.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                settingsService.DebManagerService.DebitorListChanged -= DebitorListChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the controls and menus, wires the grid, menu and page events
        /// to the handlers above, and binds the grid to bindingSourceDebitoren. The grid's columns
        /// are generated later from the table in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.coBx_FilterDebitoren = new ComboBox();
            this.lbl_Ansicht = new Label();
            this.btn_Refresh = new Button();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            this.dGV_DebitorOverview = new DataGridView();
            this.contextMenuStripDebitorenexport = new ContextMenuStrip(this.components);
            this.limitwerteSetzenToolStripMenuItem = new ToolStripMenuItem();
            this.limitantragFürMarkierteDebitorenEingebenToolStripMenuItem = new ToolStripMenuItem();
            this.limitantwortSetzenToolStripMenuItem = new ToolStripMenuItem();
            this.intLimitLimitbetragÜbernehmenToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.debitorenSelektierenToolStripMenuItem = new ToolStripMenuItem();
            this.debitorenMitLimit0AuswählenToolStripMenuItem = new ToolStripMenuItem();
            this.alleDebitorenAuswählenToolStripMenuItem1 = new ToolStripMenuItem();
            this.menuItemMarkierteDebitorenAuswaehlen = new ToolStripMenuItem();
            this.alleDebitorenAbwählenToolStripMenuItem = new ToolStripMenuItem();
            this.menuItemarkierteDebitorenAbwaehlen = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.debitorFinden = new ToolStripMenuItem();
            this.toolStripMenuItemZumFactoringFreigeben = new ToolStripMenuItem();
            this.toolStripMenuItemDebitorVomFactoringAuschließen = new ToolStripMenuItem();
            this.debitorAnVerbandVerknüpfenToolStripMenuItem = new ToolStripMenuItem();
            this.feldInZwischenablageKopierenToolStripMenuItem = new ToolStripMenuItem();
            this.suchenToolStripMenuItem = new ToolStripMenuItem();
            this.debitorenObligonummerZuweisenToolStripMenuItem = new ToolStripMenuItem();
            this.debitorenObligonummerVerwerfenToolStripMenuItem = new ToolStripMenuItem();
            this.bindingSourceDebitoren = new BindingSource(this.components);
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.lbl_Info = new Label();
            this.pnl_WhiteTop = new Panel();
            this.lbl_InfoHead = new Label();
            this.groupBox1 = new GroupBox();
            this.toolTip = new ToolTip(this.components);
            ((ISupportInitialize)(this.dGV_DebitorOverview)).BeginInit();
            this.contextMenuStripDebitorenexport.SuspendLayout();
            ((ISupportInitialize)(this.bindingSourceDebitoren)).BeginInit();
            this.pnl_WhiteTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // coBx_FilterDebitoren
            // 
            this.coBx_FilterDebitoren.FormattingEnabled = true;
            this.coBx_FilterDebitoren.Items.AddRange(new object[] {
            "Alle",
            "neue und veränderte",
            "Debitoren mit offenen Posten"});
            this.coBx_FilterDebitoren.Location = new Point(-100, -34);
            this.coBx_FilterDebitoren.Name = "coBx_FilterDebitoren";
            this.coBx_FilterDebitoren.Size = new Size(121, 21);
            this.coBx_FilterDebitoren.TabIndex = 13;
            // 
            // lbl_Ansicht
            // 
            this.lbl_Ansicht.AutoSize = true;
            this.lbl_Ansicht.Location = new Point(-151, -31);
            this.lbl_Ansicht.Name = "lbl_Ansicht";
            this.lbl_Ansicht.Size = new Size(45, 13);
            this.lbl_Ansicht.TabIndex = 12;
            this.lbl_Ansicht.Text = "Ansicht:";
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Location = new Point(245, -36);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new Size(199, 23);
            this.btn_Refresh.TabIndex = 11;
            this.btn_Refresh.Text = "Debitoren erneut aus ReWe einlesen";
            this.btn_Refresh.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 60;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Rechnungsnummer";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 59;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "PLZ";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 52;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Betrag";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 63;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "export?";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 48;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Ort";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 46;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Limitantrag";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 83;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Status";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 62;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Limit";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 77;
            // 
            // dGV_DebitorOverview
            // 
            this.dGV_DebitorOverview.AllowUserToAddRows = false;
            this.dGV_DebitorOverview.AllowUserToDeleteRows = false;
            this.dGV_DebitorOverview.AllowUserToOrderColumns = true;
            this.dGV_DebitorOverview.AllowUserToResizeRows = false;
            this.dGV_DebitorOverview.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dGV_DebitorOverview.AutoGenerateColumns = false;
            this.dGV_DebitorOverview.BackgroundColor = SystemColors.ControlLightLight;
            this.dGV_DebitorOverview.BorderStyle = BorderStyle.None;
            this.dGV_DebitorOverview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV_DebitorOverview.ContextMenuStrip = this.contextMenuStripDebitorenexport;
            this.dGV_DebitorOverview.DataSource = this.bindingSourceDebitoren;
            this.dGV_DebitorOverview.Location = new Point(0, 70);
            this.dGV_DebitorOverview.Name = "dGV_DebitorOverview";
            this.dGV_DebitorOverview.ReadOnly = true;
            this.dGV_DebitorOverview.RowHeadersVisible = false;
            this.dGV_DebitorOverview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dGV_DebitorOverview.Size = new Size(613, 379);
            this.dGV_DebitorOverview.TabIndex = 19;
            this.dGV_DebitorOverview.CellClick += new DataGridViewCellEventHandler(this.DGvDebitorOverviewCellClick);
            this.dGV_DebitorOverview.CellDoubleClick += new DataGridViewCellEventHandler(this.DGvDebitorOverviewCellDoubleClick);
            this.dGV_DebitorOverview.CellEndEdit += new DataGridViewCellEventHandler(this.DGvDebitorOverviewCellEndEdit);
            this.dGV_DebitorOverview.CellMouseDown += new DataGridViewCellMouseEventHandler(this.DGvDebitorOverviewCellMouseDown);
            this.dGV_DebitorOverview.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.DGvDebitorOverviewCellToolTipTextNeeded);
            this.dGV_DebitorOverview.CurrentCellDirtyStateChanged += new EventHandler(this.DGvDebitorOverviewCurrentCellDirtyStateChanged);
            this.dGV_DebitorOverview.KeyDown += new KeyEventHandler(this.DGvDebitorOverviewKeyDown);
            // 
            // contextMenuStripDebitorenexport
            // 
            this.contextMenuStripDebitorenexport.Items.AddRange(new ToolStripItem[] {
            this.limitwerteSetzenToolStripMenuItem,
            this.toolStripSeparator5,
            this.debitorenSelektierenToolStripMenuItem,
            this.toolStripSeparator7,
            this.toolStripSeparator1,
            this.debitorFinden,
            this.toolStripMenuItemZumFactoringFreigeben,
            this.toolStripMenuItemDebitorVomFactoringAuschließen,
            this.debitorAnVerbandVerknüpfenToolStripMenuItem,
            this.feldInZwischenablageKopierenToolStripMenuItem,
            this.suchenToolStripMenuItem,
            this.debitorenObligonummerZuweisenToolStripMenuItem,
            this.debitorenObligonummerVerwerfenToolStripMenuItem});
            this.contextMenuStripDebitorenexport.Name = "contextMenuStripDebitoren";
            this.contextMenuStripDebitorenexport.Size = new Size(301, 308);
            this.contextMenuStripDebitorenexport.Opening += new CancelEventHandler(this.ContextMenuStripDebitorenexportOpening);
            // 
            // limitwerteSetzenToolStripMenuItem
            // 
            this.limitwerteSetzenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.limitantragFürMarkierteDebitorenEingebenToolStripMenuItem,
            this.limitantwortSetzenToolStripMenuItem,
            this.intLimitLimitbetragÜbernehmenToolStripMenuItem});
            this.limitwerteSetzenToolStripMenuItem.Name = "limitwerteSetzenToolStripMenuItem";
            this.limitwerteSetzenToolStripMenuItem.Size = new Size(300, 22);
            this.limitwerteSetzenToolStripMenuItem.Text = "&Limitwerte";
            // 
            // limitantragFürMarkierteDebitorenEingebenToolStripMenuItem
            // 
            this.limitantragFürMarkierteDebitorenEingebenToolStripMenuItem.Name = "limitantragFürMarkierteDebitorenEingebenToolStripMenuItem";
            this.limitantragFürMarkierteDebitorenEingebenToolStripMenuItem.Size = new Size(272, 22);
            this.limitantragFürMarkierteDebitorenEingebenToolStripMenuItem.Text = "Limitantrag setzen";
            this.limitantragFürMarkierteDebitorenEingebenToolStripMenuItem.Click += new EventHandler(this.KontextmenuActionSetLimitantragClick);
            // 
            // limitantwortSetzenToolStripMenuItem
            // 
            this.limitantwortSetzenToolStripMenuItem.Name = "limitantwortSetzenToolStripMenuItem";
            this.limitantwortSetzenToolStripMenuItem.Size = new Size(272, 22);
            this.limitantwortSetzenToolStripMenuItem.Text = "Limitantwort setzen";
            this.limitantwortSetzenToolStripMenuItem.Click += new EventHandler(this.LimitantwortSetzenToolStripMenuItemClick);
            // 
            // intLimitLimitbetragÜbernehmenToolStripMenuItem
            // 
            this.intLimitLimitbetragÜbernehmenToolStripMenuItem.Name = "intLimitLimitbetragÜbernehmenToolStripMenuItem";
            this.intLimitLimitbetragÜbernehmenToolStripMenuItem.Size = new Size(272, 22);
            this.intLimitLimitbetragÜbernehmenToolStripMenuItem.Text = "int. Limit -> Limitantrag übernehmen";
            this.intLimitLimitbetragÜbernehmenToolStripMenuItem.Click += new EventHandler(this.IntLimitLimitbetragÜbernehmenToolStripMenuItemClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(297, 6);
            // 
            // debitorenSelektierenToolStripMenuItem
            // 
            this.debitorenSelektierenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.debitorenMitLimit0AuswählenToolStripMenuItem,
            this.alleDebitorenAuswählenToolStripMenuItem1,
            this.menuItemMarkierteDebitorenAuswaehlen,
            this.alleDebitorenAbwählenToolStripMenuItem,
            this.menuItemarkierteDebitorenAbwaehlen});
            this.debitorenSelektierenToolStripMenuItem.Name = "debitorenSelektierenToolStripMenuItem";
            this.debitorenSelektierenToolStripMenuItem.Size = new Size(300, 22);
            this.debitorenSelektierenToolStripMenuItem.Text = "Debitoren für Export &selektieren...";
            // 
            // debitorenMitLimit0AuswählenToolStripMenuItem
            // 
            this.debitorenMitLimit0AuswählenToolStripMenuItem.Name = "debitorenMitLimit0AuswählenToolStripMenuItem";
            this.debitorenMitLimit0AuswählenToolStripMenuItem.Size = new Size(300, 22);
            this.debitorenMitLimit0AuswählenToolStripMenuItem.Text = "&Debitoren mit Limitantrag > 0";
            this.debitorenMitLimit0AuswählenToolStripMenuItem.Click += new EventHandler(this.KontextmenuSelectDebitorsWithLimitClick);
            // 
            // alleDebitorenAuswählenToolStripMenuItem1
            // 
            this.alleDebitorenAuswählenToolStripMenuItem1.Name = "alleDebitorenAuswählenToolStripMenuItem1";
            this.alleDebitorenAuswählenToolStripMenuItem1.Size = new Size(300, 22);
            this.alleDebitorenAuswählenToolStripMenuItem1.Text = "Alle Debitoren selektieren";
            this.alleDebitorenAuswählenToolStripMenuItem1.Click += new EventHandler(this.KontextmenuActionSelectAllDebitorsToExportClick);
            // 
            // menuItemMarkierteDebitorenAuswaehlen
            // 
            this.menuItemMarkierteDebitorenAuswaehlen.Name = "menuItemMarkierteDebitorenAuswaehlen";
            this.menuItemMarkierteDebitorenAuswaehlen.Size = new Size(300, 22);
            this.menuItemMarkierteDebitorenAuswaehlen.Text = "Markierte Debitoren selektieren";
            this.menuItemMarkierteDebitorenAuswaehlen.Click += new EventHandler(this.KontextmenuActionSelectMarkedDebitorsToExportClick);
            // 
            // alleDebitorenAbwählenToolStripMenuItem
            // 
            this.alleDebitorenAbwählenToolStripMenuItem.Name = "alleDebitorenAbwählenToolStripMenuItem";
            this.alleDebitorenAbwählenToolStripMenuItem.Size = new Size(300, 22);
            this.alleDebitorenAbwählenToolStripMenuItem.Text = "Gesamte Selektierung aufheben";
            this.alleDebitorenAbwählenToolStripMenuItem.Click += new EventHandler(this.KontextmenuActionDeselectAllToExportDebitorsClick);
            // 
            // menuItemarkierteDebitorenAbwaehlen
            // 
            this.menuItemarkierteDebitorenAbwaehlen.Name = "menuItemarkierteDebitorenAbwaehlen";
            this.menuItemarkierteDebitorenAbwaehlen.Size = new Size(300, 22);
            this.menuItemarkierteDebitorenAbwaehlen.Text = "Selektierung makierter Debitoren aufheben";
            this.menuItemarkierteDebitorenAbwaehlen.Click += new EventHandler(this.KontextmenuActionDeselectMarkedDebitorsToExportClick);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(297, 6);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(297, 6);
            // 
            // debitorFinden
            // 
            this.debitorFinden.Name = "debitorFinden";
            this.debitorFinden.Size = new Size(300, 22);
            this.debitorFinden.Text = "Debitoren &suchen";
            this.debitorFinden.Click += new EventHandler(this.KontextMenuActionFindDebitorClick);
            // 
            // toolStripMenuItemZumFactoringFreigeben
            // 
            this.toolStripMenuItemZumFactoringFreigeben.Name = "toolStripMenuItemZumFactoringFreigeben";
            this.toolStripMenuItemZumFactoringFreigeben.Size = new Size(300, 22);
            this.toolStripMenuItemZumFactoringFreigeben.Text = "Debitor(en) zum Factoring freigeben";
            this.toolStripMenuItemZumFactoringFreigeben.Click += new EventHandler(this.ToolStripMenuItemZumFactoringFreigebenClick);
            // 
            // toolStripMenuItemDebitorVomFactoringAuschließen
            // 
            this.toolStripMenuItemDebitorVomFactoringAuschließen.Name = "toolStripMenuItemDebitorVomFactoringAuschließen";
            this.toolStripMenuItemDebitorVomFactoringAuschließen.Size = new Size(300, 22);
            this.toolStripMenuItemDebitorVomFactoringAuschließen.Text = "Debitor(en) vom Factoring auschließen";
            this.toolStripMenuItemDebitorVomFactoringAuschließen.Click += new EventHandler(this.DebitorVomFactoringAuschließenToolStripMenuItemClick);
            // 
            // debitorAnVerbandVerknüpfenToolStripMenuItem
            // 
            this.debitorAnVerbandVerknüpfenToolStripMenuItem.Name = "debitorAnVerbandVerknüpfenToolStripMenuItem";
            this.debitorAnVerbandVerknüpfenToolStripMenuItem.Size = new Size(300, 22);
            this.debitorAnVerbandVerknüpfenToolStripMenuItem.Text = "Debitor an Verband verknüpfen";
            this.debitorAnVerbandVerknüpfenToolStripMenuItem.Visible = false;
            this.debitorAnVerbandVerknüpfenToolStripMenuItem.Click += new EventHandler(this.DebitorAnVerbandVerknüpfenToolStripMenuItemClick);
            // 
            // feldInZwischenablageKopierenToolStripMenuItem
            // 
            this.feldInZwischenablageKopierenToolStripMenuItem.Name = "feldInZwischenablageKopierenToolStripMenuItem";
            this.feldInZwischenablageKopierenToolStripMenuItem.Size = new Size(300, 22);
            this.feldInZwischenablageKopierenToolStripMenuItem.Text = "\"\" in Zwischenablage kopieren";
            this.feldInZwischenablageKopierenToolStripMenuItem.Visible = false;
            this.feldInZwischenablageKopierenToolStripMenuItem.Click += new EventHandler(this.FeldInZwischenablageKopierenToolStripMenuItemClick);
            // 
            // suchenToolStripMenuItem
            // 
            this.suchenToolStripMenuItem.Name = "suchenToolStripMenuItem";
            this.suchenToolStripMenuItem.Size = new Size(300, 22);
            this.suchenToolStripMenuItem.Text = "\"\" suchen";
            this.suchenToolStripMenuItem.Visible = false;
            this.suchenToolStripMenuItem.Click += new EventHandler(this.SuchenToolStripMenuItemClick);
            // 
            // debitorenObligonummerZuweisenToolStripMenuItem
            // 
            this.debitorenObligonummerZuweisenToolStripMenuItem.Name = "debitorenObligonummerZuweisenToolStripMenuItem";
            this.debitorenObligonummerZuweisenToolStripMenuItem.Size = new Size(300, 22);
            this.debitorenObligonummerZuweisenToolStripMenuItem.Text = "Debitor(en) Vertragsnummer zuweisen";
            this.debitorenObligonummerZuweisenToolStripMenuItem.Click += new EventHandler(this.DebitorenObligonummerZuweisenToolStripMenuItemClick);
            // 
            // debitorenObligonummerVerwerfenToolStripMenuItem
            // 
            this.debitorenObligonummerVerwerfenToolStripMenuItem.Name = "debitorenObligonummerVerwerfenToolStripMenuItem";
            this.debitorenObligonummerVerwerfenToolStripMenuItem.Size = new Size(300, 22);
            this.debitorenObligonummerVerwerfenToolStripMenuItem.Text = "Debitor(en) Vertragsnummer verwerfen";
            this.debitorenObligonummerVerwerfenToolStripMenuItem.Click += new EventHandler(this.DebitorenObligonummerVerwerfenToolStripMenuItemClick);
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Land";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 56;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "int. Limit";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 70;
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Info.Location = new Point(56, 29);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new Size(339, 13);
            this.lbl_Info.TabIndex = 1;
            this.lbl_Info.Text = "Bitte wählen Sie hier die zu übertragenden Debitoren aus.";
            // 
            // pnl_WhiteTop
            // 
            this.pnl_WhiteTop.BackColor = Color.White;
            this.pnl_WhiteTop.Controls.Add(this.lbl_Info);
            this.pnl_WhiteTop.Controls.Add(this.lbl_InfoHead);
            this.pnl_WhiteTop.Dock = DockStyle.Top;
            this.pnl_WhiteTop.Location = new Point(0, 0);
            this.pnl_WhiteTop.Name = "pnl_WhiteTop";
            this.pnl_WhiteTop.Size = new Size(616, 69);
            this.pnl_WhiteTop.TabIndex = 15;
            // 
            // lbl_InfoHead
            // 
            this.lbl_InfoHead.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_InfoHead.Location = new Point(28, 11);
            this.lbl_InfoHead.Name = "lbl_InfoHead";
            this.lbl_InfoHead.Size = new Size(367, 18);
            this.lbl_InfoHead.TabIndex = 1;
            this.lbl_InfoHead.Text = "Debitoren an SüdFactoring übertragen (Limitantrag)";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.groupBox1.Location = new Point(-39, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(694, 1);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            // 
            // WzdFormDebitorExport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pnl_WhiteTop);
            this.Controls.Add(this.dGV_DebitorOverview);
            this.Controls.Add(this.coBx_FilterDebitoren);
            this.Controls.Add(this.lbl_Ansicht);
            this.Controls.Add(this.btn_Refresh);
            this.Margin = new Padding(0);
            this.Name = "WzdFormDebitorExport";
            this.Size = new Size(616, 452);
            this.shown += new EventHandler(this.WzdFormDebitorExportShown);
            this.KeyDown += new KeyEventHandler(this.WzdFormDebitorExportKeyDown);
            ((ISupportInitialize)(this.dGV_DebitorOverview)).EndInit();
            this.contextMenuStripDebitorenexport.ResumeLayout(false);
            ((ISupportInitialize)(this.bindingSourceDebitoren)).EndInit();
            this.pnl_WhiteTop.ResumeLayout(false);
            this.pnl_WhiteTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
