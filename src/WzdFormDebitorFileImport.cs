/*
 * Shows the limit responses that the factoring company sent back in its disposition and limit
 * files, and applies them when the wizard moves on. ReadData looks for new files in the configured
 * data path and loads the modified and new debtors. It then merges the disposition and
 * limit-application data and fills an in-memory DataTable that the grid displays through a
 * BindingSource. OnForwardClicked checks the file again and syncs the debtors that ReadData
 * loaded, then zips the imported files. ReadData must therefore run before the user presses
 * Forward. RefreshView reloads the debtor and open-item data and then calls ReadData again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.FS.ObleZo.Business;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.FS.ObleZo.Presentation.Properties;
using TORDEREL.Factoring.WizardController;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    public class WzdFormDebitorFileImport : WizardControl, IMdiChild, IChangeComboBox, IChangeVisibility,
        IChangeActivateControls
    {
        public event CopyEventHandler CanCopyDataToClipboard;

        public event ChangeComboBoxEventHandler ChangeComboBox;

        public event ChangeVisibilityEventHandler ChangeVisibility;

        /// <summary>
        /// Hides the base class's event of the same name, so handlers attached through this type
        /// get a separate event.
        /// </summary>
        public new event ChangeActivateControlsEventHandler ChangeActiveControls;

        /// <summary>
        /// Settings Service provides access for databaseService, DebitoorenManager, OPosManager
        /// </summary>
        private readonly SettingsService settingsService;

        /// <summary>
        /// popupwindow-Object
        /// </summary>
        private PopupWindow popupWindow;

        /// <summary>
        /// forward ist für ForwardClicked true
        /// </summary>
        private bool forward;

        /// <summary>
        /// Persistente Standard-Dispositionsinformationen-Liste
        /// </summary>
        private SortedList<int, IRueckInfo> RueckInfoList;

        /// <summary>
        /// Debitoren-Liste
        /// </summary>
        private SortedList<int, IDebitor> debitoren;

        /// <summary>
        /// Business Logik für das Allgemeine abrufen der Debitoren
        /// </summary>
        private WorkFlowDispoImport workFlowDispoImport;

        /// <summary>
        /// dynazip
        /// </summary>
        private DynaZip m_dynazip;

        /// <summary>
        /// Zeile der zuletzt ersten angezeigten Zelle
        /// </summary>
        private int rowIndex;

        /// <summary>
        /// Spalte der zuletzt ersten angezeigten Zelle
        /// </summary>
        private int columnIndex;

        #region private properties

        private ArrayList comboBoxEntries
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        #endregion

        #region implementation of IChangeActivateControls

        /// <summary>
        /// set ActiveControls
        /// </summary>
        /// <param name="activate"></param>
        public void SetActiveControls(bool activate)
        {
        }

        #endregion

        #region Wizard-Ereignisse

        /// <summary>
        /// Copy-Event to all Forms out of this MDI-Child -Form
        /// </summary>
        /// <param name="CanCopy"></param>
        private void OnCanCopyDataToClipboard(bool CanCopy)
        {
            // The event is raised only when a handler is attached; with none, the call does
            // nothing.
            if (CanCopyDataToClipboard != null)
            {
                CanCopyDataToClipboard(CanCopy);
            }
        }

        /// <summary>
        /// ChangeComboBox
        /// </summary>
        /// <param name="selection"></param>
        private void OnChangeComboBox(int selection)
        {
            if (ChangeComboBox != null)
            {
                ChangeComboBox(selection);
            }
        }

        /// <summary>
        /// ChangeVisibility
        /// </summary>
        private void OnChangeVisibility()
        {
            if (ChangeVisibility != null)
            {
                ChangeVisibility(DisplayOptionButtons.None, comboBoxEntries, 0);
            }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="prev"></param>
        /// <param name="next"></param>
        /// <param name="finish"></param>
        /// <param name="post"></param>
        /// <param name="btype"></param>
        /// <param name="EnabledState"></param>
        /// <param name="IsLast"></param>
        public WzdFormDebitorFileImport(string name, string prev, string next, bool finish, bool post,
            ButtonType btype, bool EnabledState, bool IsLast)
            : base(name, prev, next, finish, post, btype, EnabledState, IsLast)
        {
            // Must run first, because the statements below use the grid and the binding source
            // that it creates.
            InitializeComponent();

            this.settingsService = SettingsService.GetInstance;

            popupWindow = new PopupWindow();

            //bindingSource an dataGridView binden
            this.dataGridViewDispoinformationen.DataSource = this.bindingSourceDebitorImport;

            //leere basis-tabelle anlegen. Sind nötig, um die Eigenschaften der zu bindenden Datenquelle an das Steuerelement weiterzugeben
            this.bindingSourceDebitorImport.DataSource = new DataTable();
            // The table gets its named columns before OnLoad runs, so the grid's automatic column
            // generation creates grid columns with these same names.
            this.CreateColumnsForBindingsource();

            //Instance of BLL-layer
            this.m_dynazip = DynaZip.GetInstance(
                Encryption.GetPassword(
                    AppConfigManager.GetInstance(Path.GetDirectoryName(Konfig.Instanz.InhouseDBPath + Konfig.Instanz.DBSUFFIX_mdf))
                        .ConnectingString));
        }

        #region Hilfsmethoden

        /// <summary>
        /// Füllt die ComboBox mit Einträgen
        /// </summary>
        private void FillComboBoxEntries()
        {
        }

        /// <summary>
        /// Einblendung eines uebergebenen Panels
        /// </summary>
        /// <param name="panel"></param>
        private void ShowSmooth(Panel panel)
        {
            int RValue = 202;
            int GValue = 202;
            int BValue = 202;

            // Fades the panel from its current color down to gray 202 by taking one off each
            // channel per pass. Starting from white (255,255,255), it takes 53 passes of 10 ms,
            // about 0.53 s, and the calling thread sleeps throughout. A channel already at 0 stays
            // at 0.
            while (RValue != panel.BackColor.R || GValue != panel.BackColor.G || BValue != panel.BackColor.B)
            {
                int red = panel.BackColor.R - 1 <= -1 || panel.BackColor.R - 1 > 256
                    ? panel.BackColor.R
                    : panel.BackColor.R - 1;
                int green = panel.BackColor.G - 1 <= -1 || panel.BackColor.G - 1 > 256
                    ? panel.BackColor.G
                    : panel.BackColor.G - 1;
                int blue = panel.BackColor.B - 1 <= -1 || panel.BackColor.B - 1 > 256
                    ? panel.BackColor.B
                    : panel.BackColor.B - 1;

                panel.BackColor = Color.FromArgb(red, green, blue);

                Thread.Sleep(10);
            }
        }

        #endregion

        #region Daten

        /// <summary>
        /// Anstoss des Einlesens der Daten
        /// </summary>
        public override void ReadData()
        {
            // Runs before the debtors and response data are loaded, so that the file lookup has
            // picked up the latest returned files from the data path.
            this.settingsService.WorkFlowDispoImportService.GetNewFiles(this.settingsService.Konfiguration.Datapath);

            // Stops list-change notifications so the grid is not redrawn for each cleared or added
            // row; a single refresh follows through resetBindings at the end.
            this.bindingSourceDebitorImport.RaiseListChangedEvents = false;
            ((DataTable)this.bindingSourceDebitorImport.DataSource).Rows.Clear();

            // Kept in a field because OnForwardClicked passes this same list to SyncDebitorsDispo.
            this.debitoren = SettingsService.GetInstance.DebManagerService.GetDebitors(DebitorFilterOpportunities.ModifiedAndNewDebitors);

            // Resets the stored response data before merging, so the list reflects the files just
            // found.
            settingsService.WorkFlowDispoImportService.ResetRueckinfo();
            RueckInfoList = settingsService.WorkFlowDispoImportService.MergeDispoAndLimitantragInfo();

            foreach (IRueckInfo rueckInfo in RueckInfoList.Values)
            {
                // The cast needs the concrete RueckInfo type; any other IRueckInfo implementation
                // would throw InvalidCastException here.
                RueckInfo current = (RueckInfo)rueckInfo;

                // Shows a response only if its factoring number is set, is not "0", and is one of
                // the client's Obligonummern. For example, a response with number "0" or an empty
                // number is skipped, and so is one with a number that does not belong to this
                // client.
                if (current.FactoringNummer != "0" && !string.IsNullOrEmpty(current.FactoringNummer)
                    && SettingsService.GetInstance.Mandant.Obligonummern.Contains(current.FactoringNummer))
                {
                    //anlegen neue Row
                    DataRow newRow = ((DataTable)this.bindingSourceDebitorImport.DataSource).NewRow();


                    newRow["ColumnKundenNr"] = current.Debitor.KontonummerRewe;
                    newRow["ColumAFNr"] = current.FactoringNummer;
                    newRow["ColumnName"] = current.Debitor.Name;
                    // Formatted here as text with two decimals in the current culture, since the
                    // column holds strings.
                    newRow["ColumnLimitantwort"] = current.LimitAntwort.ToString("N2");
                    newRow["ColumLimitkennzeichen"] =
                        Limiterlaeuterung.GetKennzeichen(current.LimitKennzeichen);

                    ((DataTable)bindingSourceDebitorImport.DataSource).Rows.Add(newRow);
                }
            }

            // Notifications are switched back on before resetBindings, so that the grid picks up
            // all the rows at once.
            this.bindingSourceDebitorImport.RaiseListChangedEvents = true;
            this.resetBindings(false);
            base.ReadData();
        }

        /// <summary>
        /// Ausblendung eines uebergebenen Panels
        /// </summary>
        /// <param name="panel"></param>
        private void HideSmooth(Panel panel)
        {
            int RValue = 255;
            int GValue = 255;
            int BValue = 255;

            while (RValue != panel.BackColor.R || GValue != panel.BackColor.G || BValue != panel.BackColor.B)
            {
                // Mirror of ShowSmooth: adds one to each channel every 10 ms until the panel is
                // white, capping at 255. Going from gray 202 to 255 takes 53 passes, about 0.53 s.
                int red = panel.BackColor.R + 1 <= -1 || panel.BackColor.R + 1 >= 256
                    ? panel.BackColor.R
                    : panel.BackColor.R + 1;
                int green = panel.BackColor.G + 1 <= -1 || panel.BackColor.G + 1 >= 256
                    ? panel.BackColor.G
                    : panel.BackColor.G + 1;
                int blue = panel.BackColor.B + 1 <= -1 || panel.BackColor.B + 1 >= 256
                    ? panel.BackColor.B
                    : panel.BackColor.B + 1;

                panel.BackColor = Color.FromArgb(red, green, blue);

                Thread.Sleep(10);
            }
        }

        #endregion

        #region Events und EventHandler

        /// <summary>
        /// EventHandler für den ContextMenu-Aufruf
        /// </summary>
        /// <param name="selection"></param>
        public void RefreshAll(int selection)
        {
        }

        /// <summary>
        /// EventHandler für den RefreshView-Aufruf
        /// </summary>
        public void RefreshView()
        {
            // Refreshes debtors and open items from their source, then clears the cached lists.
            // This makes the debtor query in ReadData return current data.
            settingsService.DebManagerService.Refresh(DebitorSynchronization.All);
            settingsService.OposManagerService.RefreshList(OposSynchronisation.All);
            settingsService.ClearOposLists();
            settingsService.DebManagerService.ClearLocalDebitorList();

            ReadData();
        }

        #endregion

        #region nicht benötigte Methoden

        /// <summary>
        /// MemberMethod der Schnittstelle
        /// </summary>
        public void Beleginformationen()
        {
            // Always throws NotSupportedException; this view has no document information.
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        #endregion

        #region nicht unterstuetzte Methoden

        public void SelectDebitor()
        {
        }

        public void Search()
        {
        }

        public void Focus()
        {
        }

        public void DeSelectDebitor()
        {
        }

        public void DeSelectAllDebitors()
        {
        }

        public void SelectAllDebitors()
        {
        }

        private void toolStripButtonMarkAll_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButtonDeMarkAll_Click(object sender, EventArgs e)
        {
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.coBx_FilterDebitoren = new System.Windows.Forms.ComboBox();
            this.lbl_Ansicht = new System.Windows.Forms.Label();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl_WhiteTop = new System.Windows.Forms.Panel();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.lbl_InfoHead = new System.Windows.Forms.Label();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.buttonDurchsuchen = new System.Windows.Forms.Button();
            this.dataGridViewDispoinformationen = new System.Windows.Forms.DataGridView();
            this.groupBoxNeueLimitantworten = new System.Windows.Forms.GroupBox();
            this.bindingSourceDebitorImport = new System.Windows.Forms.BindingSource(this.components);
            this.pnl_WhiteTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDispoinformationen)).BeginInit();
            this.groupBoxNeueLimitantworten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDebitorImport)).BeginInit();
            this.SuspendLayout();
            // 
            // coBx_FilterDebitoren
            // 
            this.coBx_FilterDebitoren.FormattingEnabled = true;
            this.coBx_FilterDebitoren.Items.AddRange(new object[] {
            "Alle",
            "neue und veränderte",
            "Debitoren mit offenen Posten"});
            this.coBx_FilterDebitoren.Location = new System.Drawing.Point(-100, -34);
            this.coBx_FilterDebitoren.Name = "coBx_FilterDebitoren";
            this.coBx_FilterDebitoren.Size = new System.Drawing.Size(121, 21);
            this.coBx_FilterDebitoren.TabIndex = 13;
            // 
            // lbl_Ansicht
            // 
            this.lbl_Ansicht.AutoSize = true;
            this.lbl_Ansicht.Location = new System.Drawing.Point(-151, -31);
            this.lbl_Ansicht.Name = "lbl_Ansicht";
            this.lbl_Ansicht.Size = new System.Drawing.Size(45, 13);
            this.lbl_Ansicht.TabIndex = 12;
            this.lbl_Ansicht.Text = "Ansicht:";
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Location = new System.Drawing.Point(245, -36);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(199, 23);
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
            // pnl_WhiteTop
            // 
            this.pnl_WhiteTop.BackColor = System.Drawing.Color.White;
            this.pnl_WhiteTop.Controls.Add(this.lbl_Info);
            this.pnl_WhiteTop.Controls.Add(this.lbl_InfoHead);
            this.pnl_WhiteTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_WhiteTop.Location = new System.Drawing.Point(0, 0);
            this.pnl_WhiteTop.Name = "pnl_WhiteTop";
            this.pnl_WhiteTop.Size = new System.Drawing.Size(616, 71);
            this.pnl_WhiteTop.TabIndex = 15;
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Info.Location = new System.Drawing.Point(49, 26);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(229, 13);
            this.lbl_Info.TabIndex = 3;
            this.lbl_Info.Text = "Dispoinformationen (Limit) importieren";
            // 
            // lbl_InfoHead
            // 
            this.lbl_InfoHead.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_InfoHead.Location = new System.Drawing.Point(28, 11);
            this.lbl_InfoHead.Name = "lbl_InfoHead";
            this.lbl_InfoHead.Size = new System.Drawing.Size(436, 18);
            this.lbl_InfoHead.TabIndex = 1;
            this.lbl_InfoHead.Text = "Synchronisation";
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.Location = new System.Drawing.Point(-39, 70);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(694, 1);
            this.groupBox.TabIndex = 26;
            this.groupBox.TabStop = false;
            // 
            // buttonDurchsuchen
            // 
            this.buttonDurchsuchen.Location = new System.Drawing.Point(0, 0);
            this.buttonDurchsuchen.Name = "buttonDurchsuchen";
            this.buttonDurchsuchen.Size = new System.Drawing.Size(75, 23);
            this.buttonDurchsuchen.TabIndex = 31;
            // 
            // dataGridViewDispoinformationen
            // 
            this.dataGridViewDispoinformationen.AllowUserToAddRows = false;
            this.dataGridViewDispoinformationen.AllowUserToDeleteRows = false;
            this.dataGridViewDispoinformationen.AllowUserToResizeRows = false;
            this.dataGridViewDispoinformationen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDispoinformationen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDispoinformationen.Location = new System.Drawing.Point(9, 19);
            this.dataGridViewDispoinformationen.Name = "dataGridViewDispoinformationen";
            this.dataGridViewDispoinformationen.RowHeadersVisible = false;
            this.dataGridViewDispoinformationen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDispoinformationen.Size = new System.Drawing.Size(589, 347);
            this.dataGridViewDispoinformationen.TabIndex = 33;
            // 
            // groupBoxNeueLimitantworten
            // 
            this.groupBoxNeueLimitantworten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxNeueLimitantworten.Controls.Add(this.dataGridViewDispoinformationen);
            this.groupBoxNeueLimitantworten.Location = new System.Drawing.Point(9, 77);
            this.groupBoxNeueLimitantworten.Name = "groupBoxNeueLimitantworten";
            this.groupBoxNeueLimitantworten.Size = new System.Drawing.Size(604, 372);
            this.groupBoxNeueLimitantworten.TabIndex = 34;
            this.groupBoxNeueLimitantworten.TabStop = false;
            this.groupBoxNeueLimitantworten.Text = "neue Rückmeldungen";
            // 
            // WzdFormDebitorFileImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxNeueLimitantworten);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.pnl_WhiteTop);
            this.Controls.Add(this.coBx_FilterDebitoren);
            this.Controls.Add(this.lbl_Ansicht);
            this.Controls.Add(this.buttonDurchsuchen);
            this.Controls.Add(this.btn_Refresh);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "WzdFormDebitorFileImport";
            this.Size = new System.Drawing.Size(616, 452);
            this.pnl_WhiteTop.ResumeLayout(false);
            this.pnl_WhiteTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDispoinformationen)).EndInit();
            this.groupBoxNeueLimitantworten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDebitorImport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Implementation of IChangeVisibility

        /// <summary>
        /// selection
        /// </summary>
        public int selectedEntry;

        /// <summary>
        /// displayOption
        /// </summary>
        public DisplayOptionButtons displayOption;

        /// <summary>
        /// stringList
        /// </summary>
        public ArrayList stringList;

        /// <summary>
        /// get Stringlist with combobox-values
        /// </summary>
        public ArrayList StringList => this.stringList ?? (this.stringList = new ArrayList());

        /// <summary>
        /// SetVisibilty
        /// </summary>
        /// <param name="displayOptionValue"></param>
        /// <param name="stringListValue"></param>
        /// <param name="summe"></param>
        public void SetVisibilty(DisplayOptionButtons displayOptionValue, ArrayList stringListValue, decimal summe)
        {
            // Only stores the values; nothing is shown until LoadView raises ChangeVisibility with
            // them.
            this.displayOption = displayOptionValue;
            this.stringList = stringListValue;
        }

        /// <summary>
        /// LoadView
        /// </summary>
        public void LoadView()
        {
            // Raised without a null check, so a handler must be attached to ChangeVisibility
            // before this is called. StringList supplies an empty list if none was stored.
            this.ChangeVisibility(this.displayOption, this.StringList, 0);
        }

        #endregion

        #region IChangeComboBox Members

        public void SetSelection(int selection)
        {
            // Like LoadView, this needs a handler on ChangeComboBox, because the event is invoked
            // directly.
            this.ChangeComboBox(selection);
        }

        #endregion

        #region WizardControl Member

        /// <summary>
        /// Returns true only when the wizard may move to the next step. That requires the returned
        /// file to pass CheckDispoFile and the merge to yield at least one entry. Otherwise a
        /// warning is shown and the result is false.
        /// </summary>
        public override bool OnForwardClicked()
        {
            this.forward = false;
            if (
               settingsService.WorkFlowDispoImportService.
                   CheckDispoFile())
            {
                // Merges the disposition and limit data again to check that the file really
                // contains new entries before anything is written.
                if (this.settingsService.WorkFlowDispoImportService.MergeDispoAndLimitantragInfo().Count > 0)
                {
                    // Writes the responses into the debtor data, passing the debtor list from the
                    // last ReadData call together with the database and transaction services.
                    this.settingsService.WorkFlowDispoImportService.SyncDebitorsDispo(settingsService.DebManagerService, settingsService.DBService, debitoren, settingsService.TransactionManagerService);

                    // The cached open-item lists are cleared after the sync, so they are reloaded
                    // with the new limits the next time they are used.
                    this.settingsService.ClearOposLists();

                    this.forward = true;

                    // Packs the imported files from the user's temp directory into the debtor
                    // import zip file once they have been applied.
                    this.m_dynazip.Zip(DynaZipFilePathInfoService.Instanz.GetDebitorImportDateienUserTempDir,
                        DynaZipFilePathInfoService.Instanz.GetDebitorImportDateienZipFile, DynaZip.FileTyp.DebitorImportDateien, false, true);
                }
                else
                {
                    // Shown when the file passes the check but the merge yields no entries.
                    MessageBox.Show(@"Die ausgewählte Rückdatei beinhaltet keine neuen Daten. " + "\n\n>> Prüfen Sie, ob die abgespeicherte Datei aktuell ist.", @FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Shown when CheckDispoFile reports a problem; no debtor data is changed in that
                // case.
                MessageBox.Show(@"Beim verarbeiten der Rückdatei ist ein Fehler aufgetreten. " + "\n\n" + ">> Speichern Sie die Datei erneut ab und wiederholen Sie den Vorgang.", @FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return this.forward;
        }


        #endregion

        /// <summary>
        /// Erstellen der columns für den Dispo- und Limitantragimport
        /// </summary>
        public void CreateColumnsForBindingsource()
        {
            //Explizite Spalten anlegen
            ((DataTable)this.bindingSourceDebitorImport.DataSource).Columns.Add(new DataColumn("ColumnKundenNr", typeof(string)));
            ((DataTable)this.bindingSourceDebitorImport.DataSource).Columns.Add(new DataColumn("ColumAFNr", typeof(string)));
            ((DataTable)this.bindingSourceDebitorImport.DataSource).Columns.Add(new DataColumn("ColumnName", typeof(string)));
            ((DataTable)this.bindingSourceDebitorImport.DataSource).Columns.Add(new DataColumn("ColumnLimitantwort", typeof(string)));
            ((DataTable)this.bindingSourceDebitorImport.DataSource).Columns.Add(new DataColumn("ColumLimitkennzeichen", typeof(string)));
        }


        /// <summary>
        /// Hilfsmethode um Styles der Datagridview zu setzen (Alignment, Headertext, ReadOnly, Column-Width
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            //Spalten automatisch generieren
            this.dataGridViewDispoinformationen.AutoGenerateColumns = true;


            //Kundennummer
            DataGridViewColumn column = this.dataGridViewDispoinformationen.Columns["ColumnKundenNr"];
            // The first two columns are styled only if the automatic generation created them under
            // the DataColumn names set in CreateColumnsForBindingsource.
            if (column != null)
            {
                column.HeaderText = Properties.Resources.WzdFormDebitorExport_OnLoad_Kunden_Nr_;
                column.ReadOnly = true;
                column.Width = 80;
                column.SortMode = DataGridViewColumnSortMode.Automatic;
            }

            //AF-Nummer
            column = this.dataGridViewDispoinformationen.Columns["ColumAFNr"];
            if (column != null)
            {
                column.HeaderText =
                    Properties.Resources.WzdFormDebitorExport_OnLoad_AF_Nummer;
                column.ReadOnly = true;
                column.Width = 62;
                column.SortMode = DataGridViewColumnSortMode.Automatic;
            }

            //Kundenname
            column = this.dataGridViewDispoinformationen.Columns["ColumnName"];
            column.HeaderText = "Name";
            column.ReadOnly = true;
            column.Width = 64;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            // AllCells autosizing sizes the column to its content, so the width of 64 is only a
            // starting value.
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            
            //Limitantwort
            column = this.dataGridViewDispoinformationen.Columns["ColumnLimitantwort"];
            column.HeaderText = "Limitantwort";
            column.ReadOnly = true;
            column.Width = 82;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            // The cell values are strings that ReadData has already formatted, so the N2 shown
            // comes from ReadData. Right alignment lines up the amounts.
            column.DefaultCellStyle.Format = "N2";
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                

            //Limitkennzeichen

            column = this.dataGridViewDispoinformationen.Columns["ColumLimitkennzeichen"];
            column.HeaderText = "Limitkennzeichen";
            column.ReadOnly = true;
            column.Width = 160;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            

            // Base OnLoad runs after the column setup, so the styled columns are in place when
            // load handlers run.
            base.OnLoad(e);
        }

        /// <summary>
        /// resetBindings
        /// </summary>
        /// <param name="metadatachanged"></param>
        private void resetBindings(bool metadatachanged)
        {
            // Remembers the top-left visible cell so the scroll position can be restored after the
            // rebind.
            if (this.dataGridViewDispoinformationen.FirstDisplayedCell != null)
            {
                rowIndex = this.dataGridViewDispoinformationen.FirstDisplayedCell.RowIndex;
                columnIndex = this.dataGridViewDispoinformationen.FirstDisplayedCell.ColumnIndex;
            }

            this.bindingSourceDebitorImport.ResetBindings(metadatachanged);

            // Restores the position only if the grid still shows cells and the saved row still
            // exists. For example, a grid scrolled to row 40 that reloads with 30 rows keeps the
            // default position instead.
            if (this.dataGridViewDispoinformationen.FirstDisplayedCell != null
                && rowIndex < this.dataGridViewDispoinformationen.Rows.Count)
            {
                this.dataGridViewDispoinformationen.FirstDisplayedCell = this.dataGridViewDispoinformationen.Rows[rowIndex].Cells[columnIndex];
            }
        }

        public void DrawLoader()
        { 
            
        }



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    // Disposes the designer-created components, including
                    // bindingSourceDebitorImport, which was registered with this container.
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        private System.Windows.Forms.ComboBox coBx_FilterDebitoren;
        private System.Windows.Forms.Label lbl_Ansicht;
        private System.Windows.Forms.Button btn_Refresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.Panel pnl_WhiteTop;
        private System.Windows.Forms.Label lbl_InfoHead;
        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Button buttonDurchsuchen;
        private System.Windows.Forms.DataGridView dataGridViewDispoinformationen;
        private System.Windows.Forms.GroupBox groupBoxNeueLimitantworten;
        private System.Windows.Forms.BindingSource bindingSourceDebitorImport;
        private System.ComponentModel.IContainer components;
    }

}
