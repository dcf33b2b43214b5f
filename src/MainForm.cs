/*
 * Hosts every other screen of the tool as MDI children and relays the shared menu and toolbar
 * commands to whichever child is active. The constructor loads a stored setting, builds the title,
 * opens the overview child and subscribes to three WindowManager events. Through these events the
 * active child decides which toolbar items are shown, what the shared combo box lists, the sum
 * shown and whether copying is allowed. Toolbar commands go back only to children that implement
 * IMdiChild. Export and sync actions refresh the open-item manager in setService before
 * WindowManager.ShowWizard opens a wizard. Closing records the call time in the database and saves
 * both settings stores.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.Presentation.Common;
using Microsoft.Win32;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{

    /// <summary>
    /// Windows MainForm
    /// </summary>
    public class MainForm : Form
    {
        #region "Fields"

        //type enum nodes
        private const string NODE_OVERVIEW = "overview"; //ueberblick
        /// <summary>
        /// These names are compared with TreeNode.Name in treeView_NodeMouseDoubleClick, so each
        /// must match its node's Name exactly, including case; only the overview, debtor export,
        /// debtor list, OPOS export, OPOS list and customer-server names are dispatched there.
        /// </summary>
        private const string NODE_DEB = "debitoren";
        private const string NODE_DEB_EXPORT = "debitorenexportieren";
        // ReSharper disable once UnusedMember.Local
        private const string NODE_DEB_IMPORT = "debitorenimportieren";
        private const string NODE_DEB_LIST = "debitorenliste";

        private const string NODE_OPOS = "offeneposten";
        private const string NODE_OPOS_EXPORT = "oposexportieren";

        private const string NODE_OPOS_LIST = "oposliste";
        private const string NODE_AUSWERT = "auswertungen";

        private const string NODE_AUSWERT_OPOS_LIST = "auswertoposliste";
        private const string NODE_AUSWERT_OPOS_LIST_PREVIEW = "auswertoposlisteanzeigen";
        private const string NODE_AUSWERT_OPOS_LIST_PRINT = "auswertoposlistedrucken";

        private const string NODE_AUSWERT_DEB_LIST = "auswertdebitorenliste";
        private const string NODE_AUSWERT_DEB_LIST_PREVIEW = "auswertdebitorenlisteanzeigen";
        private const string NODE_AUSWERT_DEB_LIST_PRINT = "auswertdebitorenlistedrucken";

        private const string NODE_KUNDENSERVER = "kundenserver";

        private const string NODE_AUSWERT_AUSSCHOEPF_PREVIEW = "auswertLimitanzeigen";
        private const string NODE_AUSWERT_AUSSCHOEPF_PRINT = "auswertLimitdrucken";

        /// <summary>
        /// Single service object passed in by the caller and kept for the form's lifetime; it
        /// supplies the client (Mandant), its key, configuration, transaction, open-item and
        /// database services, and Dispose saves its settings.
        /// </summary>
        private SettingsService setService;

        /// <summary>
        /// Starts false and is set true the first time the OPOS list toolbar handler runs, so that
        /// handler forces its extra refresh only once per form instance.
        /// </summary>
        private bool oposLoaded = false;
        /// <summary>
        /// Static, so one splash at a time is shared by all instances; StartSplash assigns it and
        /// CloseSplash disposes it and clears it back to null.
        /// </summary>
        private static SplashForm splash;

        /// <summary>
        /// Working copy of the persisted rechnungsnummerimzusatz flag: LoadSettings fills it at
        /// construction and SaveSettings writes it back when the form closes; within this form it
        /// is only read and written back.
        /// </summary>
        private bool rechnungsnummerimzusatz;

        #endregion
        #region "Konstruktoren"

        /// <summary>
        /// Konstruktor Main Window
        /// </summary>
        /// <param name="setService">Einstellungen des SetService</param>
        internal MainForm(SettingsService setService)
        {
            // The field must be set before SetTitle and the menu checks below, which all read it;
            // InitializeComponent must also run first because those steps touch controls it
            // creates.
            this.setService = setService;
            ///Alle Elemente der form werden geladen!
            InitializeComponent();
            // Reads from the static SettingsManager store rather than from setService.
            LoadSettings();
            SetTitle();
            // The designer creates this item hidden; it is made visible for every client, while
            // its Enabled state is decided by the transaction check below.
            toolStripMenuItemSimulationsexport.Visible = true;
            // The complete-inventory OPOS export item starts hidden and is shown only when the
            // client's FactorID equals this one Factors value.
            if (setService.Mandant.FactorID == Interfaces.Factors.ObleZoFullservice)
                toolStripMenuItemOposExportKomplett.Visible = true;
            // With a last OP export transaction present (queried with argument true), the
            // simulation export is disabled; ChangeVisibility repeats this check on every toolbar
            // update, and only the Ctrl+Shift+F12 handler on the menu strip sets Enabled back to
            // true.
            if (setService.TransactionManagerService.GetLastOPExportTransaktion(true) != null)
            {//kein opos export im letzem file
                toolStripMenuItemSimulationsexport.Enabled = false;
            }

            // A WindowManager instance for this client is created only to open the first overview
            // window and is disposed when the using block ends; all later handlers reach a manager
            // through WindowManager.GetInstance.
            using (var windowManager = WindowManager.CreateInstance(setService.Mandant))
            {
                Form window = windowManager.GetWindow(IHForms.Overview);

                try
                {
                    ShowChildWindow(window, FormWindowState.Maximized);
                }
                catch (Exception)
                {
                    // If showing fails, the window that was never attached is disposed here, and
                    // the rethrow then aborts construction of the main form.
                    window.Dispose();

                    throw;
                }
            }

            // These subscriptions let child windows drive the shared toolbar: copy enabling, combo
            // selection, and button visibility with combo items and sum.
            WindowManager.GetInstance.CanCopyDataToClipboard += CanCopyDataToClipboard;
            WindowManager.GetInstance.ChangeComboBox += GetInstance_ChangeComboBox;
            WindowManager.GetInstance.ChangeVisibility += GetInstance_ChangeVisibility;
        }

        /// <summary>
        /// Builds the caption as "Factoring &lt;FactorID&gt; &lt;version&gt; -
        /// &lt;advisor&gt;/&lt;client&gt;/&lt;financial year&gt;"; for example advisor 1234 and
        /// client 56 give "... - 1234/56/&lt;year&gt;". The (string) cast relies on an explicit
        /// conversion defined on the FactorID type.
        /// </summary>
        private void SetTitle()
        {
            Text = @"Factoring " + (string)setService.Mandant.FactorID + @" " + FormVersionInfo.Version +
                   @" - "
                   + setService.MandantKey.BeraterNummer + @"/" + setService.MandantKey.MandantenNummer + @"/" +
                   setService.MandantKey.Wirtschaftsjahr;
            // The status bar shows the configured data path in place of the designer's placeholder
            // text.
            toolStripStatusLabelFactoringpfad.Text = setService.Konfiguration.Datapath;
        }

        #endregion

        #region  "Eventhandler"

        /// <summary>
        /// Verwendung des Eventhandlers ChangeVisibility
        /// </summary>
        /// <param name="stringList">Enthält eine Liste für die Combobox. Wenn die Liste null ist, bleiben Buttons und Combobox unverändert</param>
        /// <param name="displayOption">Legt fest, welche Buttons angezeigt werden sollen</param>
        private void GetInstance_ChangeVisibility(DisplayOptionButtons displayOption, ArrayList stringList,
            decimal summe)
        {
            // A null list leaves all buttons and the combo box untouched, but the sum text and the
            // simulation-export check below still run, so a child can update only the sum by
            // passing null.
            if (!(stringList == null))
            {
                // Each item is visible only when its bit is set in the flags value. For example,
                // with displayOption = Mark | Refresh, (displayOption & Mark) == Mark is true, so
                // Mark shows, while (displayOption & MarkAll) == 0 hides MarkAll.
                toolStripButtonDeMarkAll.Visible = ((displayOption & DisplayOptionButtons.DeMarkAll) ==
                                                    DisplayOptionButtons.DeMarkAll);
                toolStripButtonDeMark.Visible = ((displayOption & DisplayOptionButtons.DeMark) ==
                                                 DisplayOptionButtons.DeMark);
                toolStripButtonMarkAll.Visible =
                    ((displayOption & DisplayOptionButtons.MarkAll) == DisplayOptionButtons.MarkAll);
                toolStripButtonMark.Visible =
                    ((displayOption & DisplayOptionButtons.Mark) == DisplayOptionButtons.Mark);
                toolStripButtonRefresh.Visible = ((displayOption & DisplayOptionButtons.Refresh) ==
                                                  DisplayOptionButtons.Refresh);
                toolStripComboBoxGlobal.Visible = ((displayOption & DisplayOptionButtons.Combobox) ==
                                                   DisplayOptionButtons.Combobox);
                toolStripButtonOpos.Visible =
                    ((displayOption & DisplayOptionButtons.ButtonOpos) == DisplayOptionButtons.ButtonOpos);
                toolStripButtonSuchen.Visible =
                    ((displayOption & DisplayOptionButtons.ButtonSuchen) == DisplayOptionButtons.ButtonSuchen);
                toolStripButtonDebitor.Visible =
                    ((displayOption & DisplayOptionButtons.ButtonDebitor) == DisplayOptionButtons.ButtonDebitor);
                toolStripButtonDispoFileImport.Visible =
                    ((displayOption & DisplayOptionButtons.ButtonImportDispofile) ==
                     DisplayOptionButtons.ButtonImportDispofile);
                toolStripButtonUeberblick.Visible =
                    ((displayOption & DisplayOptionButtons.ButtonUeberblick) ==
                     DisplayOptionButtons.ButtonUeberblick);

                // The export and disposition items also sit on the toolbar, so the same flags
                // value hides or shows them per child view.
                // The complete-inventory export stays a Fullservice item, as in the constructor.
                toolStripMenuItemOposExportKomplett.Visible =
                    ((displayOption & DisplayOptionButtons.ButtonOposkompletterexport) ==
                     DisplayOptionButtons.ButtonOposkompletterexport) &&
                    setService.Mandant.FactorID == Interfaces.Factors.ObleZoFullservice;
                toolStripMenuItemOposExport.Visible =
                    ((displayOption & DisplayOptionButtons.ButtonOposexport) ==
                     DisplayOptionButtons.ButtonOposexport);
                toolStripMenuItemDebitorenExport.Visible =
                    ((displayOption & DisplayOptionButtons.ButtonDebitorexport) ==
                     DisplayOptionButtons.ButtonDebitorexport);
                toolStripMenuItemDispoinformationen.Visible =
                    ((displayOption & DisplayOptionButtons.ButtonDispofiles) ==
                     DisplayOptionButtons.ButtonDispofiles);
                // The "Summe:" label follows ButtonOfferbetrag and the text box follows
                // ButtonSumme, so a child must set both flags to show the label together with its
                // value.
                toolStripLabelSumme.Visible =
                    ((displayOption & DisplayOptionButtons.ButtonOfferbetrag) ==
                     DisplayOptionButtons.ButtonOfferbetrag);
                toolStripTextBoxSumme.Visible =
                    ((displayOption & DisplayOptionButtons.ButtonSumme) ==
                     DisplayOptionButtons.ButtonSumme);
                toolStripButtonBeleginformationen.Visible =
                    ((displayOption & DisplayOptionButtons.ButtonBeleginformationen) ==
                     DisplayOptionButtons.ButtonBeleginformationen);

                // Items are replaced wholesale by the child's list. Setting SelectedIndex to 0
                // raises SelectedIndexChanged, so the active child's RefreshAll(0) runs as part of
                // this update; an empty list leaves nothing selected.
                toolStripComboBoxGlobal.Items.Clear();
                toolStripComboBoxGlobal.Items.AddRange(stringList.ToArray());
                if (toolStripComboBoxGlobal.Items.Count > 0)
                {
                    toolStripComboBoxGlobal.SelectedIndex = 0;
                }
            }
            // The "n" format uses the current culture with group separators and two decimals; for
            // example 1234567.5 shows as "1.234.567,50" under German culture settings.
            toolStripTextBoxSumme.Text = $@"{summe:n}";
            // Repeated on every toolbar update, so the simulation export is disabled again after a
            // child rebuilds the toolbar whenever a last OP export transaction exists.
            if (setService.TransactionManagerService.GetLastOPExportTransaktion(true) != null)
            {//kein opos export im letzem file
                toolStripMenuItemSimulationsexport.Enabled = false;
            }
        }

        /// <summary>
        /// Verwendung des Eventhandlers ChangeComboBox
        /// </summary>
        /// <param name="selection">Eintrag, der ausgewählt werden soll</param>
        private void GetInstance_ChangeComboBox(int selection)
        {
            // Indices at or above the item count are ignored: with 3 items, selection 3 does
            // nothing, while 2 selects the last item. A selection of -1 passes the test and clears
            // the selection.
            if (toolStripComboBoxGlobal.Items.Count > selection)
                toolStripComboBoxGlobal.SelectedIndex = selection;
        }

        /// <summary>
        /// Maps a double-clicked navigation node to the matching action by its Name; nodes with any
        /// other name, including the evaluation nodes, do nothing.
        /// </summary>
        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            switch (e.Node.Name)
            {
                case NODE_OVERVIEW:
                    ActionOverviewClick(sender, e);
                    break;
                case NODE_DEB_EXPORT:
                    ActionDebitorenExportierenClick(sender, e);
                    break;
                case NODE_DEB_LIST:
                    ActionDebitorenListeClick(sender, e);
                    break;
                case NODE_OPOS_EXPORT:
                    ActionOPOSExportierenClick(sender, e);
                    break;
                case NODE_OPOS_LIST:
                    ActionOPOSListClick(sender, e);
                    break;
                case NODE_KUNDENSERVER:
                    ActionKundenserverClick(sender, e);
                    break;
            }
        }

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
            // Mono's cascade ignores MinimumSize; a larger window makes the MDI area scroll.
            foreach (Form child in MdiChildren)
            {
                child.Size = new System.Drawing.Size(Math.Max(child.Width, child.MinimumSize.Width), Math.Max(child.Height, child.MinimumSize.Height));
            }
        }

        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// MdiChildren returns an array snapshot, so closing children does not disturb the loop;
        /// hidden children are skipped and stay open.
        /// </summary>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            foreach (var child in MdiChildren)
            {
                if (child.Visible) child.Close();
            }
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Actions

        /// <summary>
        /// Asks the window manager for the overview window and shows it maximized; a null result is
        /// ignored by ShowChildWindow.
        /// </summary>
        private void ActionOverviewClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ShowChildWindow(WindowManager.GetInstance.GetWindow(IHForms.Overview), FormWindowState.Maximized);
            this.Cursor = Cursors.Default;
        }

        private void ActionBeendenClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Close();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the debtor list child maximized.
        /// </summary>
        private void ActionDebitorenListeClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ShowChildWindow(WindowManager.GetInstance.GetWindow(IHForms.Debitorlist), FormWindowState.Maximized);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the debtor export (credit-limit request) wizard with this form passed as owner.
        /// </summary>
        private void ActionDebitorenExportierenClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            WindowManager.GetInstance.ShowWizard(WizardAction.DebitorExport, this);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The OPOS manager is refreshed with the DisoToSuedOPOS direction before the list window
        /// is fetched, so the list is built from refreshed data.
        /// </summary>
        private void ActionOPOSListClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.setService.OposManagerService.RefreshList(OposSynchronisation.DisoToSuedOPOS);
            ShowChildWindow(WindowManager.GetInstance.GetWindow(IHForms.OPOSlist), FormWindowState.Maximized);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Unlike the complete and simulation exports, this path first clears the OPOS lists held
        /// by setService and then refreshes, so the wizard starts from freshly loaded data only.
        /// </summary>
        private void ActionOPOSExportierenClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.setService.ClearOposLists();
            this.setService.OposManagerService.RefreshList(OposSynchronisation
                .DisoToSuedOPOS); //Oposmanager muss so oder so refreshen, da sonst nur Daten im Model sind!

            WindowManager.GetInstance.ShowWizard(WizardAction.OffposExport, this);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the customer-server child window maximized.
        /// </summary>
        private void ActionKundenserverClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ShowChildWindow(WindowManager.GetInstance.GetWindow(IHForms.Kundenserver), FormWindowState.Maximized);
            this.Cursor = Cursors.Default;
        }

        private void ActionTorderelHomepageClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ShowChildWindow(WindowManager.GetInstance.GetWindow(IHForms.TorderelHomepage), FormWindowState.Maximized);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Options and Info open in Normal state rather than maximized, as small windows inside the
        /// MDI area.
        /// </summary>
        private void ActionExtrasOptionenClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ShowChildWindow(WindowManager.GetInstance.GetWindow(IHForms.Mandantenoptionen), FormWindowState.Normal);
            this.Cursor = Cursors.Default;
        }

        private void ActionInfoClick(object sender, EventArgs e)
        {
            ShowChildWindow(WindowManager.GetInstance.GetWindow(IHForms.Info), FormWindowState.Normal);
        }

        #endregion

        /// <summary>
        /// Öffnet Child Window und zeigt es im Format state mdi an
        /// </summary>
        /// <param name="intendedWindow">Fenster</param>
        /// <param name="state">WindowsState</param>
        private void ShowChildWindow(Form intendedWindow, FormWindowState state)
        {
            // Window getters may yield null, in which case nothing is shown.
            if (intendedWindow == null) return;
            // MdiParent is set before Show, so the window opens inside this container instead of
            // as a separate top-level window.
            intendedWindow.MdiParent = this;
            // The cascade rearranges the children that are already open before the new window's
            // state is applied; a maximized state then overrides the cascade for this window.
            CascadeToolStripMenuItem_Click(this, EventArgs.Empty);
            intendedWindow.WindowState = state;
            intendedWindow.Show();
        }

        /// <summary>
        /// A clipboard ExternalException, raised when the clipboard cannot be opened, is reported
        /// with the same message as an empty selection. Active children without IGotClipboardData
        /// are ignored.
        /// </summary>
        private void copyToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                var obClipboardData = ActiveMdiChild as IGotClipboardData;

                if (obClipboardData != null)
                {
                    var obDataObject = obClipboardData.GetClipboardContent;
                    if (obDataObject == null)
                        MessageBox.Show("Es sind keine Werte vorhanden, die in die Zwischenablage kopiert werden können.", FormVersionInfo.ProgrammName,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        Clipboard.SetDataObject(obDataObject);
                }
            }
            catch (ExternalException)
            {
                MessageBox.Show("Es sind keine Werte vorhanden, die in die Zwischenablage kopiert werden können.", FormVersionInfo.ProgrammName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Called by child windows through the CanCopyDataToClipboard event; the copy button starts
        /// disabled in the designer and changes only here.
        /// </summary>
        private void CanCopyDataToClipboard(bool CanCopy)
        {
            CopyToolStripButton.Enabled = CanCopy;
        }

        /// <summary>
        /// Öffnet Child Window Debitorenliste
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void DebitorToolStripButton_Click(object sender, EventArgs e)
        {
            ActionDebitorenListeClick(sender, e);
        }

        /// <summary>
        /// Zeigt Splash-Screen an
        /// </summary>
        /// <param name="form">Parent form</param>
        private static void StartSplash(Form form)
        {
            // ShowDialog blocks the calling thread until the splash is closed, so this must run on
            // a thread other than the one that later calls CloseSplash.
            splash = new SplashForm(50, form);
            splash.ShowDialog();
        }

        /// <summary>
        /// Schließt Splash-Screen
        /// </summary>
        private static void CloseSplash()
        {
            if (splash == null) return;
            // Invoke runs KillMe on the thread that owns the splash window's handle; the field is
            // then disposed and cleared so a second call returns at the null check.
            splash.Invoke(new EventHandler(splash.KillMe));
            splash.Dispose();
            splash = null;
        }

        /// <summary>
        /// Öffnet Child Window Opos-Liste.
        /// Setzt Cursor auf Warten.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void OPOSToolStripButton_Click(object sender, EventArgs e)
        {
            // The wait cursor set here is reset to the default at the end of ActionOPOSListClick.
            this.Cursor = Cursors.WaitCursor;
            ActionOPOSListClick(sender, e);
        }

        private void LoadSettings()
        {
            rechnungsnummerimzusatz = SettingsManager.Settings.rechnungsnummerimzusatz;
        }

        /// <summary>
        /// Writes the working flag back and persists the static settings store; called from
        /// FormClosing.
        /// </summary>
        private void SaveSettings()
        {
            SettingsManager.Settings.rechnungsnummerimzusatz = rechnungsnummerimzusatz;
            SettingsManager.Settings.Save();
        }

        /// <summary>
        /// The timestamp is set before UpdateMandantFactor so the stored client row carries the new
        /// last-call time; then settings are saved and children closed. Setting e.Cancel to false
        /// overrides any cancellation set earlier during closing.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            setService.Mandant.LetzterAufruf = DateTime.Now;
            setService.DBService.Procedures.UpdateMandantFactor(setService.Mandant);
            SaveSettings();
            this.CloseAllToolStripMenuItem_Click(sender, e);
            e.Cancel = false;
        }

        /// <summary>
        /// Any item added to the menu strip with null or empty Text is hidden at once, so text-less
        /// items never appear in the menu bar.
        /// </summary>
        private void menuStrip_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Item.Text))
            {
                e.Item.Visible = false;
            }
        }

        /// <summary>
        /// Exposes the designer's status strip; the setter only replaces the field, not the control
        /// already placed in Controls.
        /// </summary>
        public StatusStrip StatusStrip
        {
            get
            {
                return this.statusStrip;
            }
            set
            {
                this.statusStrip = value;
            }
        }


        /// <summary>
        /// Toolbar commands reach only an active child implementing IMdiChild; with no child or
        /// another form type the click does nothing.
        /// </summary>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            this.Focus();
            if (ActiveMdiChild != null && ActiveMdiChild is IMdiChild)
            {
                this.Cursor = Cursors.WaitCursor;
                IMdiChild c = (IMdiChild)ActiveMdiChild;
                c.RefreshView();
                this.Cursor = Cursors.Default;
            }
        }


        private void toolStripButtonMark_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null && ActiveMdiChild is IMdiChild)
            {
                this.Cursor = Cursors.WaitCursor;
                IMdiChild c = (IMdiChild)ActiveMdiChild;
                c.SelectDebitor();
                this.Cursor = Cursors.Default;
            }
        }

        private void toolStripButtonDeMark_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null && ActiveMdiChild is IMdiChild)
            {
                this.Cursor = Cursors.WaitCursor;
                IMdiChild c = (IMdiChild)ActiveMdiChild;
                c.DeSelectDebitor();
                this.Cursor = Cursors.Default;
            }
        }

        private void toolStripButtonDeMarkAll_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null && ActiveMdiChild is IMdiChild)
            {
                this.Cursor = Cursors.WaitCursor;
                IMdiChild c = (IMdiChild)ActiveMdiChild;
                c.DeSelectAllDebitors();
                this.Cursor = Cursors.Default;
            }
        }

        private void toolStripButtonMarkAll_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null && ActiveMdiChild is IMdiChild)
            {
                this.Cursor = Cursors.WaitCursor;
                IMdiChild c = (IMdiChild)ActiveMdiChild;
                // DrawLoader is called on the child before SelectAllDebitors.
                c.DrawLoader();
                c.SelectAllDebitors();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Forwards the new combo index to the active child; after the items are cleared the index
        /// can be -1, which is passed on unchanged.
        /// </summary>
        private void toolStripComboBoxGlobal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null && ActiveMdiChild is IMdiChild)
            {
                this.Cursor = Cursors.WaitCursor;
                IMdiChild c = (IMdiChild)ActiveMdiChild;
                c.Focus();
                c.RefreshAll(toolStripComboBoxGlobal.SelectedIndex);
                this.Cursor = Cursors.Default;
            }
        }

        private void toolStripDebitorenListe_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.ActionDebitorenListeClick(sender, e);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// DoEvents lets pending window messages from opening the list be processed before the
        /// first-time refresh. On the first call only, the Refresh handler additionally calls
        /// RefreshView on the active child, and oposLoaded prevents repeats.
        /// </summary>
        private void toolStripButtonOPOSListe_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.ActionOPOSListClick(sender, e);
            System.Windows.Forms.Application.DoEvents();
            if (!this.oposLoaded)
            {
                this.toolStripButtonRefresh_Click(sender, e);
                this.oposLoaded = true;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Every child activation lets an IMdiChild load its view, which is where children raise
        /// ChangeVisibility to set up the toolbar.
        /// </summary>
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null && ActiveMdiChild is IMdiChild)
            {
                IMdiChild c = (IMdiChild)ActiveMdiChild;
                c.LoadView();
            }
            else
            {
                // With no IMdiChild active, for example after the last child closes, the toolbar
                // falls back to OPOS export, debtor export and return-file sync. The non-null
                // empty list clears the combo box and hides every other item, and the sum is reset
                // to zero, shown as "0,00" under German culture settings.
                GetInstance_ChangeVisibility(
                    DisplayOptionButtons.ButtonOposexport
                    | DisplayOptionButtons.ButtonDebitorexport |
                    DisplayOptionButtons.ButtonImportDispofile,
                    new ArrayList(), 0);
            }
        }

        /// <summary>
        /// Shows the returned disposition information window maximized; the toolbar item handled by
        /// toolStripMenuItem1_Click opens the same window.
        /// </summary>
        private void toolStripMenuItemImportDispofile_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ShowChildWindow(WindowManager.GetInstance.GetWindow(IHForms.DispoInfo), FormWindowState.Maximized);
            this.Cursor = Cursors.Default;
        }

        private void toolStripButtonUeberblick_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.ActionOverviewClick(sender, e);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the return-file synchronisation wizard; the toolbar button and the Rückdateien
        /// menu item start the same Sync wizard.
        /// </summary>
        private void toolStripMenuItemDispofileLimiteImportieren_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            WindowManager.GetInstance.ShowWizard(WizardAction.Sync, this);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a one-column table with the column "Sondererlöskonto" and shows the
        /// counter-account dialog modally on it; the finally block disposes the table even if the
        /// dialog throws.
        /// </summary>
        private void gegenkontenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            var gegenkontenlist = new DataTable();

            try
            {
                gegenkontenlist.Columns.Add("Sondererlöskonto");
                using (var suedgegkon = FormGegenkonten.CreateInstance(gegenkontenlist, 0, FormGegenkonten.ModeErloesGegenkonten))
                {
                    suedgegkon.ShowDialog();
                }
                this.Cursor = Cursors.Default;
            }
            finally
            {
                gegenkontenlist.Dispose();
            }
        }

        /// <summary>
        /// The simulation export starts the complete-export wizard action and, like the complete
        /// export, refreshes the OPOS manager without clearing its lists first.
        /// </summary>
        private void toolStripMenuItemSimulationsexport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.setService.OposManagerService.RefreshList(OposSynchronisation
                .DisoToSuedOPOS); //Oposmanager muss so oder so refreshen, da sonst nur Daten im Model sind!

            WindowManager.GetInstance.ShowWizard(WizardAction.OffposKomplettExport, this);
            this.Cursor = Cursors.Default;
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ActionDebitorenExportierenClick(sender, e);
            this.Cursor = Cursors.Default;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }




        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ShowChildWindow(WindowManager.GetInstance.GetWindow(IHForms.DispoInfo), FormWindowState.Maximized);
            this.Cursor = Cursors.Default;
        }

        private void toolStripButtonDispoFileImport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            WindowManager.GetInstance.ShowWizard(WizardAction.Sync, this);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same sequence as ActionOPOSExportierenClick: clear the lists, refresh, then open the
        /// OffposExport wizard.
        /// </summary>
        private void OposExporttoolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.setService.ClearOposLists();
            this.setService.OposManagerService.RefreshList(OposSynchronisation
                .DisoToSuedOPOS); //Oposmanager muss so oder so refreshen, da sonst nur Daten im Model sind!

            WindowManager.GetInstance.ShowWizard(WizardAction.OffposExport, this);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the complete-inventory export; the lists are refreshed but not cleared beforehand.
        /// </summary>
        private void OposExportKompletttoolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.setService.OposManagerService.RefreshList(OposSynchronisation.DisoToSuedOPOS); //Oposmanager muss so oder so refreshen, da sonst nur Daten im Model sind!
            
            WindowManager.GetInstance.ShowWizard(WizardAction.OffposKomplettExport, this);
            this.Cursor = Cursors.Default;
        }

        private void toolStripMenuItemDebitorenExport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            WindowManager.GetInstance.ShowWizard(WizardAction.DebitorExport, this);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Search goes to the active child only if it implements IMdiChild; otherwise the click is
        /// ignored.
        /// </summary>
        private void toolStripButtonDebitorSuchen_Click(object sender, EventArgs e)
        {
            var formobj = ActiveMdiChild as IMdiChild;
            if (formobj != null)
            {
                formobj.Search();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            WindowManager.GetInstance.ShowWizard(WizardAction.Sync, this);
            this.Cursor = Cursors.Default;
        }

        private void rückdateienSyncronisierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            WindowManager.GetInstance.ShowWizard(WizardAction.Sync, this);
            this.Cursor = Cursors.Default;
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Asks the active IMdiChild to update its document information; other forms are ignored.
        /// </summary>
        private void toolStripButtonBeleginformationen_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            var formobj = ActiveMdiChild as IMdiChild;
            if (formobj != null)
            {
                formobj.Beleginformationen();
            }
            this.Cursor = Cursors.Default;
        }

        private void MainForm_EnabledChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// KeyData carries the modifiers, so the comparison matches exactly Ctrl+Shift+F12 pressed
        /// while the menu strip has focus; this re-enables the simulation export that the
        /// transaction check may have disabled.
        /// </summary>
        private void menuStrip_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.F12 | Keys.Shift | Keys.Control))
            {
                toolStripMenuItemSimulationsexport.Enabled = true;
            }
        }

        /// <summary>
        /// Handler wired to the copy button: it takes the clipboard content from an active child
        /// implementing IGotClipboardData. A null result and a clipboard ExternalException lead to
        /// the same hint about the current selection.
        /// </summary>
        private void CopyToolStripButtonClick(object sender, EventArgs e)
        {
            try
            {
                var obClipboardData = ActiveMdiChild as IGotClipboardData;

                if (obClipboardData != null)
                {
                    var obDataObject = obClipboardData.GetClipboardContent;
                    if (obDataObject == null)
                        ExtendedMessageBox.ShowAlternative("Es sind aktuell keine Werte für die Zwischenablage vorhanden.\n Überprüfen Sie ihre Markierung.", FormVersionInfo.ProgrammName,
                                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        Clipboard.SetDataObject(obDataObject);
                }
            }
            catch (ExternalException)
            {
                ExtendedMessageBox.ShowAlternative("Es sind aktuell keine Werte für die Zwischenablage vorhanden.\n Überprüfen Sie ihre Markierung.", FormVersionInfo.ProgrammName,
                                           MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// The unzip dialog is given the client's FactorID, shown modally with this form as owner,
        /// and disposed when the using block ends.
        /// </summary>
        private void archivDateienEntpackenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormUnzipArchiv unzip = new FormUnzipArchiv(setService.Mandant.FactorID))
            {
                unzip.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reads the default value of HKEY_CLASSES_ROOT\HTTP\shell\open\command, the command
        /// registered for opening http links, and lowercases it.
        /// </summary>
        private void impressumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegistryKey regKey =
                Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command");
            string browserCmd = null;

            if (regKey != null)
            {
                browserCmd = regKey.GetValue(null).ToString().ToLower();
                regKey.Close();
            }

            // For a command such as "c:\app\browser.exe" -url "%1", cutting 4 characters past the
            // last ".exe" leaves "c:\app\browser.exe with its opening quote, and Substring(1) then
            // gives c:\app\browser.exe. A command already ending in "exe" is used as it is.
            if (browserCmd != null && !browserCmd.EndsWith("exe"))
            {
                //get rid of everything after the ".exe"
                browserCmd = browserCmd.Substring
                                     (0, browserCmd.LastIndexOf(".exe",
                                     StringComparison.Ordinal) + 4);

                //get rid of quotes
                browserCmd = browserCmd.Substring(1);
            }
            // ReSharper disable once AssignNullToNotNullAttribute
            Process.Start(browserCmd, "www.vendor.example/impressum-os-eg-at");
        }

        /// <summary>
        /// The manual's path is the program path from KonfigDB plus a fixed PDF file name;
        /// Process.Start on a file path opens it with the application associated in the shell.
        /// </summary>
        private void handbuchFactoringToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string fileFactorHandbuch = new KonfigDB(setService.Mandant.FactorID).GetProgPath() + @"\Handbuch_ObleZo_FS.pdf";

            // If the file does not exist, nothing is shown and only the cursor is reset.
            if (File.Exists(fileFactorHandbuch))
            {
                // All three launch failures lead to the same message naming the full file path.
                try
                {
                    Process.Start(fileFactorHandbuch);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    ExtendedMessageBox.ShowAlternative("Das " + fileFactorHandbuch + " konnte nicht aufgerufen werden.",
                        "Handbuch Factoring", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (System.ObjectDisposedException)
                {
                    ExtendedMessageBox.ShowAlternative("Das " + fileFactorHandbuch + " konnte nicht aufgerufen werden.",
                        "Handbuch Factoring", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (System.IO.FileNotFoundException)
                {
                    ExtendedMessageBox.ShowAlternative("Das " + fileFactorHandbuch + " konnte nicht aufgerufen werden.",
                        "Handbuch Factoring", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            this.Cursor = Cursors.Default;
        }

        #region "Erstellung des Fensters, Quellcode"
        /// <summary>
        /// setService settings are saved on every Dispose call, whatever the value of disposing,
        /// before the designer components are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            setService.SaveSettings();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.factoringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.überblickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemImportDispofile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debitorenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debitorenListeAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debitorenZuObleZoExportiertenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offenePostenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oPOSListeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSimulationsexport = new System.Windows.Forms.ToolStripMenuItem();
            this.oPOSUndJournaleExportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rückdateienToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rückdateienSyncronisierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.archivDateienEntpackenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.auswertungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debitorenlisteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vorschauAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debitorenlistedruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oPOSListeAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vorschauanzeigenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.oPOSListeDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arrangeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.questionMarkStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.handbuchFactoringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impressumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonUeberblick = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDebitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpos = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDispoFileImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenuItemDispoinformationen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDebitorenExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOposExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOposExportKomplett = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonSuchen = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxGlobal = new System.Windows.Forms.ToolStripComboBox();
            this.CopyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMark = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeMark = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeMarkAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMarkAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelSumme = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxSumme = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButtonBeleginformationen = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelFactoringpfad = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.splitter = new System.Windows.Forms.Splitter();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.factoringToolStripMenuItem,
            this.debitorenToolStripMenuItem,
            this.offenePostenToolStripMenuItem,
            this.rückdateienToolStripMenuItem,
            this.extrasToolStripMenuItem,
            this.auswertungenToolStripMenuItem,
            this.windowsMenu,
            this.questionMarkStripMenuItem});
            this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.MdiWindowListItem = this.windowsMenu;
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(911, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            this.menuStrip.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.menuStrip_ItemAdded);
            this.menuStrip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuStrip_KeyDown);
            // 
            // factoringToolStripMenuItem
            // 
            this.factoringToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.überblickToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItemImportDispofile,
            this.toolStripSeparator7,
            this.beendenToolStripMenuItem});
            this.factoringToolStripMenuItem.Name = "factoringToolStripMenuItem";
            this.factoringToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
            this.factoringToolStripMenuItem.Text = "&Factoring";
            // 
            // überblickToolStripMenuItem
            // 
            this.überblickToolStripMenuItem.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Navigation_Startseite_ALLG_16x16;
            this.überblickToolStripMenuItem.Name = "überblickToolStripMenuItem";
            this.überblickToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.überblickToolStripMenuItem.Text = "&Überblick";
            this.überblickToolStripMenuItem.Click += new System.EventHandler(this.ActionOverviewClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItemImportDispofile
            // 
            this.toolStripMenuItemImportDispofile.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.ms215;
            this.toolStripMenuItemImportDispofile.Name = "toolStripMenuItemImportDispofile";
            this.toolStripMenuItemImportDispofile.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemImportDispofile.Text = "Dispoinformationen";
            this.toolStripMenuItemImportDispofile.Click += new System.EventHandler(this.toolStripMenuItemImportDispofile_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(177, 6);
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.beendenToolStripMenuItem.Text = "&Beenden";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.ActionBeendenClick);
            // 
            // debitorenToolStripMenuItem
            // 
            this.debitorenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debitorenListeAnzeigenToolStripMenuItem,
            debitorenZuObleZoExportiertenToolStripMenuItem});
            this.debitorenToolStripMenuItem.Name = "debitorenToolStripMenuItem";
            this.debitorenToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.debitorenToolStripMenuItem.Text = "&Debitoren";
            // 
            // debitorenListeAnzeigenToolStripMenuItem
            // 
            this.debitorenListeAnzeigenToolStripMenuItem.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Datei_Dokument_Vorschau_Empfaenger_KN_16x16;
            this.debitorenListeAnzeigenToolStripMenuItem.Name = "debitorenListeAnzeigenToolStripMenuItem";
            this.debitorenListeAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.debitorenListeAnzeigenToolStripMenuItem.Text = "&Debitorenliste";
            this.debitorenListeAnzeigenToolStripMenuItem.Visible = false;
            this.debitorenListeAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.ActionDebitorenListeClick);
            // 
            // debitorenZuObleZoExportiertenToolStripMenuItem
            // 
            debitorenZuObleZoExportiertenToolStripMenuItem.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Export_Eigenorganisation_Export_RK_32x322;
            debitorenZuObleZoExportiertenToolStripMenuItem.Name = "debitorenZuObleZoExportiertenToolStripMenuItem";
            debitorenZuObleZoExportiertenToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            debitorenZuObleZoExportiertenToolStripMenuItem.Text = "Debitoren (Limitantrag) &exportieren";
            debitorenZuObleZoExportiertenToolStripMenuItem.Click += new System.EventHandler(this.ActionDebitorenExportierenClick);
            // 
            // offenePostenToolStripMenuItem
            // 
            this.offenePostenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oPOSListeToolStripMenuItem,
            this.toolStripMenuItemSimulationsexport,
            this.oPOSUndJournaleExportierenToolStripMenuItem});
            this.offenePostenToolStripMenuItem.Name = "offenePostenToolStripMenuItem";
            this.offenePostenToolStripMenuItem.Size = new System.Drawing.Size(94, 20);
            this.offenePostenToolStripMenuItem.Text = "&Offene Posten";
            // 
            // oPOSListeToolStripMenuItem
            // 
            this.oPOSListeToolStripMenuItem.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Tree_Sheet_Image;
            this.oPOSListeToolStripMenuItem.Name = "oPOSListeToolStripMenuItem";
            this.oPOSListeToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.oPOSListeToolStripMenuItem.Text = "&OPOS-Liste";
            this.oPOSListeToolStripMenuItem.Visible = false;
            this.oPOSListeToolStripMenuItem.Click += new System.EventHandler(this.ActionOPOSListClick);
            // 
            // toolStripMenuItemSimulationsexport
            // 
            this.toolStripMenuItemSimulationsexport.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Daten_OPOS_Debitoren_Exportieren_STA_32x32;
            this.toolStripMenuItemSimulationsexport.Name = "toolStripMenuItemSimulationsexport";
            this.toolStripMenuItemSimulationsexport.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemSimulationsexport.Text = "&Simulationsexport";
            this.toolStripMenuItemSimulationsexport.Visible = false;
            this.toolStripMenuItemSimulationsexport.Click += new System.EventHandler(this.toolStripMenuItemSimulationsexport_Click);
            // 
            // oPOSUndJournaleExportierenToolStripMenuItem
            // 
            this.oPOSUndJournaleExportierenToolStripMenuItem.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Daten_OPOS_Debitoren_Exportieren_STA_32x32;
            this.oPOSUndJournaleExportierenToolStripMenuItem.Name = "oPOSUndJournaleExportierenToolStripMenuItem";
            this.oPOSUndJournaleExportierenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.oPOSUndJournaleExportierenToolStripMenuItem.Text = "OPOS &exportieren";
            this.oPOSUndJournaleExportierenToolStripMenuItem.Click += new System.EventHandler(this.ActionOPOSExportierenClick);
            // 
            // rückdateienToolStripMenuItem
            // 
            this.rückdateienToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rückdateienSyncronisierenToolStripMenuItem});
            this.rückdateienToolStripMenuItem.Name = "rückdateienToolStripMenuItem";
            this.rückdateienToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.rückdateienToolStripMenuItem.Text = "Rückdateien";
            // 
            // rückdateienSyncronisierenToolStripMenuItem
            // 
            this.rückdateienSyncronisierenToolStripMenuItem.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.TransferierteBestaende_Importiert_DAP_16x16;
            this.rückdateienSyncronisierenToolStripMenuItem.Name = "rückdateienSyncronisierenToolStripMenuItem";
            this.rückdateienSyncronisierenToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.rückdateienSyncronisierenToolStripMenuItem.Text = "Rückdateien synchronisieren";
            this.rückdateienSyncronisierenToolStripMenuItem.Click += new System.EventHandler(this.rückdateienSyncronisierenToolStripMenuItem_Click);
            // 
            // extrasToolStripMenuItem
            // 
            this.extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionenToolStripMenuItem,
            this.toolStripSeparator3,
            this.archivDateienEntpackenToolStripMenuItem});
            this.extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            this.extrasToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.extrasToolStripMenuItem.Text = "&Extras";
            // 
            // optionenToolStripMenuItem
            // 
            this.optionenToolStripMenuItem.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Bearbeiten_Einstellungen_ALLG_16x16;
            this.optionenToolStripMenuItem.Name = "optionenToolStripMenuItem";
            this.optionenToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.optionenToolStripMenuItem.Text = "&Optionen";
            this.optionenToolStripMenuItem.Click += new System.EventHandler(this.ActionExtrasOptionenClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(208, 6);
            // 
            // archivDateienEntpackenToolStripMenuItem
            // 
            this.archivDateienEntpackenToolStripMenuItem.Name = "archivDateienEntpackenToolStripMenuItem";
            this.archivDateienEntpackenToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.archivDateienEntpackenToolStripMenuItem.Text = "&Archiv-Dateien entpacken";
            this.archivDateienEntpackenToolStripMenuItem.Click += new System.EventHandler(this.archivDateienEntpackenToolStripMenuItem_Click);
            // 
            // auswertungenToolStripMenuItem
            // 
            this.auswertungenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debitorenlisteToolStripMenuItem,
            this.oPOSListeAnzeigenToolStripMenuItem});
            this.auswertungenToolStripMenuItem.Name = "auswertungenToolStripMenuItem";
            this.auswertungenToolStripMenuItem.Size = new System.Drawing.Size(96, 20);
            this.auswertungenToolStripMenuItem.Text = "&Auswertungen";
            this.auswertungenToolStripMenuItem.Visible = false;
            // 
            // debitorenlisteToolStripMenuItem
            // 
            this.debitorenlisteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vorschauAnzeigenToolStripMenuItem,
            this.debitorenlistedruckenToolStripMenuItem});
            this.debitorenlisteToolStripMenuItem.Name = "debitorenlisteToolStripMenuItem";
            this.debitorenlisteToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.debitorenlisteToolStripMenuItem.Text = "&Debitorenliste";
            // 
            // vorschauAnzeigenToolStripMenuItem
            // 
            this.vorschauAnzeigenToolStripMenuItem.Name = "vorschauAnzeigenToolStripMenuItem";
            this.vorschauAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(67, 22);
            // 
            // debitorenlistedruckenToolStripMenuItem
            // 
            this.debitorenlistedruckenToolStripMenuItem.Name = "debitorenlistedruckenToolStripMenuItem";
            this.debitorenlistedruckenToolStripMenuItem.Size = new System.Drawing.Size(67, 22);
            // 
            // oPOSListeAnzeigenToolStripMenuItem
            // 
            this.oPOSListeAnzeigenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vorschauanzeigenToolStripMenuItem1,
            this.oPOSListeDruckenToolStripMenuItem});
            this.oPOSListeAnzeigenToolStripMenuItem.Name = "oPOSListeAnzeigenToolStripMenuItem";
            this.oPOSListeAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.oPOSListeAnzeigenToolStripMenuItem.Text = "&OPOS-Liste";
            // 
            // vorschauanzeigenToolStripMenuItem1
            // 
            this.vorschauanzeigenToolStripMenuItem1.Name = "vorschauanzeigenToolStripMenuItem1";
            this.vorschauanzeigenToolStripMenuItem1.Size = new System.Drawing.Size(67, 22);
            // 
            // oPOSListeDruckenToolStripMenuItem
            // 
            this.oPOSListeDruckenToolStripMenuItem.Name = "oPOSListeDruckenToolStripMenuItem";
            this.oPOSListeDruckenToolStripMenuItem.Size = new System.Drawing.Size(67, 22);
            // 
            // windowsMenu
            // 
            this.windowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeToolStripMenuItem,
            this.tileVerticalToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem,
            this.arrangeIconsToolStripMenuItem,
            this.toolStripSeparator2,
            this.closeAllToolStripMenuItem});
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new System.Drawing.Size(57, 20);
            this.windowsMenu.Text = "&Fenster";
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.cascadeToolStripMenuItem.Text = "&Überlappend";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
            // 
            // tileVerticalToolStripMenuItem
            // 
            this.tileVerticalToolStripMenuItem.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Fenster_Fenster_Teilen_Vertikal_ALLG_16x16;
            this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
            this.tileVerticalToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.tileVerticalToolStripMenuItem.Text = "&Vertikal teilen";
            this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.TileVerticalToolStripMenuItem_Click);
            // 
            // tileHorizontalToolStripMenuItem
            // 
            this.tileHorizontalToolStripMenuItem.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Fenster_Fenster_Teilen_Horizontal_ALLG;
            this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
            this.tileHorizontalToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.tileHorizontalToolStripMenuItem.Text = "&Horizontal teilen";
            this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.TileHorizontalToolStripMenuItem_Click);
            // 
            // arrangeIconsToolStripMenuItem
            // 
            this.arrangeIconsToolStripMenuItem.Name = "arrangeIconsToolStripMenuItem";
            this.arrangeIconsToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.arrangeIconsToolStripMenuItem.Text = "&Anordnen";
            this.arrangeIconsToolStripMenuItem.Click += new System.EventHandler(this.ArrangeIconsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(158, 6);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Fenster_Fenster_Schliessen_Alle_ALLG;
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.closeAllToolStripMenuItem.Text = "C&lose All";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // questionMarkStripMenuItem
            // 
            this.questionMarkStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoToolStripMenuItem,
            this.handbuchFactoringToolStripMenuItem,
            this.impressumToolStripMenuItem});
            this.questionMarkStripMenuItem.Name = "questionMarkStripMenuItem";
            this.questionMarkStripMenuItem.Size = new System.Drawing.Size(24, 20);
            this.questionMarkStripMenuItem.Text = "&?";
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Hinweise_Info_KR_16x16;
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.infoToolStripMenuItem.Text = "&Info";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.ActionInfoClick);
            // 
            // handbuchFactoringToolStripMenuItem
            // 
            this.handbuchFactoringToolStripMenuItem.Name = "handbuchFactoringToolStripMenuItem";
            this.handbuchFactoringToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.handbuchFactoringToolStripMenuItem.Text = "Handbuch Factoring";
            this.handbuchFactoringToolStripMenuItem.Click += new System.EventHandler(this.handbuchFactoringToolStripMenuItem_Click);
            // 
            // impressumToolStripMenuItem
            // 
            this.impressumToolStripMenuItem.Name = "impressumToolStripMenuItem";
            this.impressumToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.impressumToolStripMenuItem.Text = "Impressum";
            this.impressumToolStripMenuItem.Click += new System.EventHandler(this.impressumToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonUeberblick,
            this.toolStripButtonDebitor,
            this.toolStripButtonOpos,
            this.toolStripButtonDispoFileImport,
            this.toolStripMenuItemDispoinformationen,
            this.toolStripMenuItemDebitorenExport,
            this.toolStripMenuItemOposExport,
            this.toolStripMenuItemOposExportKomplett,
            this.toolStripButtonSuchen,
            this.toolStripComboBoxGlobal,
            this.CopyToolStripButton,
            this.toolStripButtonRefresh,
            this.toolStripButtonMark,
            this.toolStripButtonDeMark,
            this.toolStripButtonDeMarkAll,
            this.toolStripButtonMarkAll,

            this.toolStripLabelSumme,
            this.toolStripTextBoxSumme,
            this.toolStripButtonBeleginformationen});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(911, 27);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "ToolStrip";
            // 
            // toolStripButtonUeberblick
            // 
            this.toolStripButtonUeberblick.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Navigation_Startseite_ALLG_16x16;
            this.toolStripButtonUeberblick.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUeberblick.Name = "toolStripButtonUeberblick";
            this.toolStripButtonUeberblick.Size = new System.Drawing.Size(77, 24);
            this.toolStripButtonUeberblick.Text = "Überblick";
            this.toolStripButtonUeberblick.Click += new System.EventHandler(this.toolStripButtonUeberblick_Click);
            // 
            // toolStripButtonDebitor
            // 
            this.toolStripButtonDebitor.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Datei_Dokument_Vorschau_Empfaenger_KN_16x16;
            this.toolStripButtonDebitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDebitor.Name = "toolStripButtonDebitor";
            this.toolStripButtonDebitor.Size = new System.Drawing.Size(79, 24);
            this.toolStripButtonDebitor.Text = "Debitoren";
            this.toolStripButtonDebitor.ToolTipText = "Debitoren (Limitantrag) exportieren";
            this.toolStripButtonDebitor.Click += new System.EventHandler(this.DebitorToolStripButton_Click);
            // 
            // toolStripButtonOpos
            // 
            this.toolStripButtonOpos.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Tree_Sheet_Image;
            this.toolStripButtonOpos.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpos.Name = "toolStripButtonOpos";
            this.toolStripButtonOpos.Size = new System.Drawing.Size(58, 24);
            this.toolStripButtonOpos.Text = "OPOS";
            this.toolStripButtonOpos.ToolTipText = "OPOS (R7) exportieren";
            this.toolStripButtonOpos.Click += new System.EventHandler(this.OPOSToolStripButton_Click);
            // 
            // toolStripButtonDispoFileImport
            // 
            this.toolStripButtonDispoFileImport.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.TransferierteBestaende_Importiert_DAP_16x161;
            this.toolStripButtonDispoFileImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDispoFileImport.Name = "toolStripButtonDispoFileImport";
            this.toolStripButtonDispoFileImport.Size = new System.Drawing.Size(178, 24);
            this.toolStripButtonDispoFileImport.Text = "Rückdateien synchronisieren";
            this.toolStripButtonDispoFileImport.Click += new System.EventHandler(this.toolStripButtonDispoFileImport_Click);
            // 
            // toolStripMenuItemDispoinformationen
            // 
            this.toolStripMenuItemDispoinformationen.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.ms215;
            this.toolStripMenuItemDispoinformationen.Name = "toolStripMenuItemDispoinformationen";
            this.toolStripMenuItemDispoinformationen.Size = new System.Drawing.Size(141, 27);
            this.toolStripMenuItemDispoinformationen.Text = "Dispoinformationen";
            this.toolStripMenuItemDispoinformationen.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItemDebitorenExport
            // 
            toolStripMenuItemDebitorenExport.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Export_Eigenorganisation_Export_RK_32x322;
            toolStripMenuItemDebitorenExport.Name = "toolStripMenuItemDebitorenExport";
            toolStripMenuItemDebitorenExport.Size = new System.Drawing.Size(221, 27);
            toolStripMenuItemDebitorenExport.Text = "Debitoren (Limitantrag) &exportieren";
            toolStripMenuItemDebitorenExport.Click += new System.EventHandler(this.toolStripMenuItemDebitorenExport_Click);
            // 
            // toolStripMenuItemOposExport
            // 
            toolStripMenuItemOposExport.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Daten_OPOS_Debitoren_Exportieren_STA_32x32;
            toolStripMenuItemOposExport.Name = "toolStripMenuItemOposExport";
            toolStripMenuItemOposExport.Size = new System.Drawing.Size(128, 27);
            toolStripMenuItemOposExport.Text = "OPOS &exportieren";
            toolStripMenuItemOposExport.Click += new System.EventHandler(this.OposExporttoolStripMenuItem_Click);
            // 
            // toolStripMenuItemOposExportKomplett
            // 
            toolStripMenuItemOposExportKomplett.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Daten_OPOS_Debitoren_Exportieren_STA_32x32;
            toolStripMenuItemOposExportKomplett.Name = "toolStripMenuItemOposExportKomplett";
            toolStripMenuItemOposExportKomplett.Size = new System.Drawing.Size(230, 27);
            toolStripMenuItemOposExportKomplett.Text = "OPOS (Komplettbestand) exportieren";
            toolStripMenuItemOposExportKomplett.Visible = false;
            toolStripMenuItemOposExportKomplett.Click += new System.EventHandler(this.OposExportKompletttoolStripMenuItem_Click);
            // 
            // toolStripButtonSuchen
            // 
            this.toolStripButtonSuchen.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Suche_Suchen_KR_16x16;
            this.toolStripButtonSuchen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSuchen.Name = "toolStripButtonSuchen";
            this.toolStripButtonSuchen.Size = new System.Drawing.Size(66, 20);
            this.toolStripButtonSuchen.Text = "Suchen";
            this.toolStripButtonSuchen.Click += new System.EventHandler(this.toolStripButtonDebitorSuchen_Click);
            // 
            // toolStripComboBoxGlobal
            // 
            this.toolStripComboBoxGlobal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxGlobal.Name = "toolStripComboBoxGlobal";
            this.toolStripComboBoxGlobal.Size = new System.Drawing.Size(230, 23);
            this.toolStripComboBoxGlobal.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxGlobal_SelectedIndexChanged);
            // 
            // CopyToolStripButton
            // 
            this.CopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CopyToolStripButton.Enabled = false;
            this.CopyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("CopyToolStripButton.Image")));
            this.CopyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CopyToolStripButton.Name = "CopyToolStripButton";
            this.CopyToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.CopyToolStripButton.Text = "&Copy";
            this.CopyToolStripButton.ToolTipText = "Zeile(n) kopieren";
            this.CopyToolStripButton.Click += new System.EventHandler(this.CopyToolStripButtonClick);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Ansicht_Aktualisieren_ALLG_16x16;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonRefresh.Text = "Aktualisieren";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripButtonMark
            // 
            this.toolStripButtonMark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMark.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonMark.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Spezial_Uebernehmen_IRW_16x16;
            this.toolStripButtonMark.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonMark.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonMark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMark.Name = "toolStripButtonMark";
            this.toolStripButtonMark.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonMark.Text = "Debitoren exportieren";
            this.toolStripButtonMark.Click += new System.EventHandler(this.toolStripButtonMark_Click);
            // 
            // toolStripButtonDeMark
            // 
            this.toolStripButtonDeMark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDeMark.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Spezial_Verwerfen_IRW_16x16;
            this.toolStripButtonDeMark.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDeMark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeMark.Name = "toolStripButtonDeMark";
            this.toolStripButtonDeMark.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonDeMark.Text = "Debitoren NICHT exportieren";
            this.toolStripButtonDeMark.Click += new System.EventHandler(this.toolStripButtonDeMark_Click);
            // 
            // toolStripButtonDeMarkAll
            // 
            this.toolStripButtonDeMarkAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDeMarkAll.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Datei_PDF_Dokumentenliste_Alle_Loeschen_PDFV_16x16;
            this.toolStripButtonDeMarkAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeMarkAll.Name = "toolStripButtonDeMarkAll";
            this.toolStripButtonDeMarkAll.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonDeMarkAll.Text = "Selektierung aufheben";
            this.toolStripButtonDeMarkAll.Click += new System.EventHandler(this.toolStripButtonDeMarkAll_Click);
            // 
            // toolStripButtonMarkAll
            // 
            this.toolStripButtonMarkAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMarkAll.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Daten_Anzeige_Aller_Tarife_KA_16x16;
            this.toolStripButtonMarkAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonMarkAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMarkAll.Name = "toolStripButtonMarkAll";
            this.toolStripButtonMarkAll.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonMarkAll.Text = "Alle Debitoren selektieren";
            this.toolStripButtonMarkAll.Click += new System.EventHandler(this.toolStripButtonMarkAll_Click);

            // 
            // toolStripLabelSumme
            // 
            this.toolStripLabelSumme.Name = "toolStripLabelSumme";
            this.toolStripLabelSumme.Size = new System.Drawing.Size(51, 15);
            this.toolStripLabelSumme.Text = "Summe:";

            // 
            // toolStripTextBoxSumme
            // 
            this.toolStripTextBoxSumme.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripTextBoxSumme.Name = "toolStripTextBoxSumme";
            this.toolStripTextBoxSumme.ReadOnly = true;
            this.toolStripTextBoxSumme.Size = new System.Drawing.Size(100, 23);
            // 
            // toolStripButtonBeleginformationen
            // 

            this.toolStripButtonBeleginformationen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBeleginformationen.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Datei_Datei_Vorschau_ALLG_16x161;
            this.toolStripButtonBeleginformationen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBeleginformationen.Name = "toolStripButtonBeleginformationen";
            this.toolStripButtonBeleginformationen.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonBeleginformationen.Text = "Beleginformationen aktualisieren";
            this.toolStripButtonBeleginformationen.Click += new System.EventHandler(this.toolStripButtonBeleginformationen_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.AutoSize = false;
            this.statusStrip.Enabled = false;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelFactoringpfad});
            this.statusStrip.Location = new System.Drawing.Point(0, 548);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(911, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabelFactoringpfad
            // 
            this.toolStripStatusLabelFactoringpfad.Name = "toolStripStatusLabelFactoringpfad";
            this.toolStripStatusLabelFactoringpfad.Size = new System.Drawing.Size(84, 17);
            this.toolStripStatusLabelFactoringpfad.Text = "Factoringpfad:";
            // 
            // ToolTip
            // 
            this.ToolTip.AutomaticDelay = 0;
            this.ToolTip.AutoPopDelay = 500;
            this.ToolTip.InitialDelay = 0;
            this.ToolTip.ReshowDelay = 0;
            // 
            // splitter
            // 
            this.splitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter.Location = new System.Drawing.Point(0, 51);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(3, 497);
            this.splitter.TabIndex = 5;
            this.splitter.TabStop = false;
            this.splitter.Visible = false;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 570);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "TORDEREL Factoring Schnittstelle - SüdFactoring";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.MdiChildActivate += new System.EventHandler(this.MainForm_MdiChildActivate);
            this.EnabledChanged += new System.EventHandler(this.MainForm_EnabledChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Komponenten
        /// <summary>
        /// Container that owns the ToolTip and the timer created in InitializeComponent, so
        /// disposing it in Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip;
        private ToolStrip toolStrip;
        private StatusStrip statusStrip;
        private ToolStripMenuItem tileHorizontalToolStripMenuItem;
        private ToolStripMenuItem windowsMenu;
        private ToolStripMenuItem cascadeToolStripMenuItem;
        private ToolStripMenuItem tileVerticalToolStripMenuItem;
        private ToolStripMenuItem closeAllToolStripMenuItem;
        private ToolStripMenuItem arrangeIconsToolStripMenuItem;
        private ToolTip ToolTip;
        private ToolStripMenuItem factoringToolStripMenuItem;
        private ToolStripMenuItem debitorenToolStripMenuItem;
        private ToolStripMenuItem offenePostenToolStripMenuItem;
        private ToolStripMenuItem auswertungenToolStripMenuItem;
        private ToolStripMenuItem extrasToolStripMenuItem;
        private ToolStripMenuItem questionMarkStripMenuItem;

        private ToolStripButton toolStripButtonDebitor;
        private ToolStripButton toolStripButtonOpos;
        private ToolStripMenuItem überblickToolStripMenuItem;
        private ToolStripMenuItem beendenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem debitorenListeAnzeigenToolStripMenuItem;
        private ToolStripMenuItem debitorenZuObleZoExportiertenToolStripMenuItem;
        private ToolStripMenuItem oPOSListeToolStripMenuItem;
        private ToolStripMenuItem oPOSUndJournaleExportierenToolStripMenuItem;
        private ToolStripMenuItem debitorenlisteToolStripMenuItem;
        private ToolStripMenuItem oPOSListeAnzeigenToolStripMenuItem;
        private ToolStripMenuItem vorschauAnzeigenToolStripMenuItem;
        private ToolStripMenuItem debitorenlistedruckenToolStripMenuItem;
        private ToolStripMenuItem vorschauanzeigenToolStripMenuItem1;
        private ToolStripMenuItem oPOSListeDruckenToolStripMenuItem;
        private ToolStripMenuItem optionenToolStripMenuItem;
        private ToolStripMenuItem infoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private Splitter splitter;
        private ToolStripButton toolStripButtonUeberblick;

        private ToolStripMenuItem toolStripMenuItemImportDispofile;
        private System.Windows.Forms.Timer timerProgress;
        private ToolStripSeparator toolStripSeparator7;
        /// <summary>
        /// Its visibility is set in the constructor; its Enabled state is changed in the
        /// constructor, in ChangeVisibility and by the Ctrl+Shift+F12 handler.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItemSimulationsexport;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private ToolStripButton toolStripButtonDispoFileImport;
        private ToolStripMenuItem toolStripMenuItemDispoinformationen;
        private ToolStripMenuItem rückdateienToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemDebitorenExport;
        private ToolStripMenuItem toolStripMenuItemOposExport;
        private ToolStripMenuItem toolStripMenuItemOposExportKomplett;
        private ToolStripButton toolStripButtonSuchen;
        /// <summary>
        /// Shared by all children: ChangeVisibility fills it, ChangeComboBox moves its selection,
        /// and a selection change calls RefreshAll on the active child.
        /// </summary>
        private ToolStripComboBox toolStripComboBoxGlobal;
        /// <summary>
        /// Enabled only through CanCopyDataToClipboard, which child windows raise through the
        /// window manager.
        /// </summary>
        private ToolStripButton CopyToolStripButton;
        private ToolStripButton toolStripButtonRefresh;
        private ToolStripButton toolStripButtonMark;
        private ToolStripButton toolStripButtonDeMark;
        private ToolStripButton toolStripButtonDeMarkAll;
        private ToolStripButton toolStripButtonMarkAll;
        private ToolStripLabel toolStripLabelSumme;
        /// <summary>
        /// Read-only box that shows the sum from ChangeVisibility formatted with "n".
        /// </summary>
        private ToolStripTextBox toolStripTextBoxSumme;
        private ToolStripMenuItem rückdateienSyncronisierenToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabelFactoringpfad;

        private ToolStripButton toolStripButtonBeleginformationen;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem archivDateienEntpackenToolStripMenuItem;
        private ToolStripMenuItem impressumToolStripMenuItem;

        private ToolStripMenuItem handbuchFactoringToolStripMenuItem;
        #endregion
    }
}
