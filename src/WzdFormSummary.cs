/*
 * Shows the user which steps follow the chosen export, then runs that export when the user moves
 * forward. ReadData picks the summary text from WindowManager.GetInstance.WizardAction, and
 * OnForwardClicked uses the same value to choose a branch. Each branch checks that something is
 * selected, may show a warning, runs a workflow from the shared SettingsService and, for the
 * debitor and plain open-item exports, zips the result. The members at the end keep the display
 * option and string list that LoadView hands to the ChangeVisibility subscribers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;

using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.Presentation.Common;

using TORDEREL.Factoring.WizardController;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    /// <summary>
    /// Zusammenfassung der Verarbeitungsschritte des Assistenten.
    /// </summary>
    // -- L-C#
    // --- Vererbung
    // ---- WizardController.WizardControl
    // --- Schnittstellenimplementierung
    // ---- TORDEREL.Factoring.Interfaces.IMdiChild
    public partial class WzdFormSummary : WizardController.WizardControl, IMdiChild, IChangeComboBox, IChangeVisibility, IChangeActivateControls
    {
        #region
        /// <summary>
        /// Shared settings service, taken from SettingsService.GetInstance in the constructor.
        /// Every export branch reads Mandant, Konfiguration, the export services and the workflows
        /// through it.
        /// </summary>
        private SettingsService m_sservice;

        /// <summary>
        /// Zip helper, built once per step instance. Both zip calls in OnForwardClicked use it.
        /// </summary>
        private DynaZip m_dynazip;

        #endregion

        /// <summary>
        /// Initialisiert eine neue Instanz des WzdFormSummary-Steps.
        /// </summary>
        public WzdFormSummary(
            string name,
            string previous,
            string next,
            bool finish,
            bool post,
            WizardController.ButtonType btype,
            bool EnabledState,
            bool isLast )
            : base(
                name,
                previous,
                next,
                finish,
                post,
                btype,
                EnabledState,
                isLast )
        {
            // Must run before anything else, because ReadData and OnForwardClicked write to the
            // controls created here.
            InitializeComponent();

            // Takes the directory of InhouseDBPath joined with DBSUFFIX_mdf and opens the
            // AppConfigManager for that directory. Its ConnectingString goes through
            // Encryption.GetPassword, and the result is passed to DynaZip.GetInstance.
            m_dynazip = DynaZip.GetInstance( Encryption.GetPassword( AppConfigManager.GetInstance( Path.GetDirectoryName( Konfig.Instanz.InhouseDBPath + Konfig.Instanz.DBSUFFIX_mdf ) ).ConnectingString ) );

            m_sservice = SettingsService.GetInstance;
        }

        /// <summary>
        /// \\ in \ wandeln
        /// </summary>
        /// <param name="path">Pfad rein</param>
        /// <returns>Pfad sauber</returns>
        private string ShowFilePath(string path)
        {
            // Any non-null path works; a null path throws at the Replace call, but ReadData always
            // passes either the placeholder or a replaced string.
            // The literal stands for two backslash characters, so every doubled backslash becomes
            // one. Example: ReadData doubles C:\Exp to C:\\Exp, and this turns it back into C:\Exp
            // for display.
            return path.Replace( "\\\\", "\\" );
        }

        #region overrides
        /// <summary>
        /// Daten in das Panel lesen.
        /// </summary>
        public override void ReadData()
        {
            // Empties the box first, so a repeated ReadData does not append the same text a second
            // time.
            this.rtBx_Summary.Clear();

            // Only the open-item export and the debitor export fill the box. For any other action
            // the box stays empty and lbl_Info keeps its previous text.
            if (WizardAction.OffposExport == WindowManager.GetInstance.WizardAction)
            {
                this.lbl_Info.Text = "Export der offenen Posten - Verarbeitungsschritte";
                this.rtBx_Summary.SelectionIndent = 1;
                // Placeholder shown in the text while the client has no ExportPfad.
                string exportpath = "EXPORTPFAD";
                try
                {
                    // Doubles every backslash when ExportPfad is set; if either caught exception
                    // occurs, the placeholder stays.
                    if (m_sservice.Mandant.ExportPfad != null)
                        exportpath = m_sservice.Mandant.ExportPfad.Replace( "\\", "\\\\" );
                }
                catch ( ArgumentNullException ) { }
                catch ( ArgumentException ) { }
                // SelectedText inserts at the caret using the current selection format. The indent
                // and bullet settings must therefore be set before each insert: indent 1 for the
                // intro, bullet with indent 20 for the steps, then reset afterwards so later text
                // is not bulleted.
                this.rtBx_Summary.SelectedText = "Wenn Sie nun auf die Schaltfläche \"Fertig\" drücken, sollten Sie noch folgende Schritte durchführen:\n\n";
                this.rtBx_Summary.SelectionBullet = true;
                this.rtBx_Summary.SelectionIndent = 20;
                this.rtBx_Summary.SelectedText = "  Im Verzeichnis ' " + ShowFilePath (exportpath) + " ' wird die Exportdatei erzeugt, die am Kundenserver der SüdFactoring hochzuladen ist. \n";
                this.rtBx_Summary.SelectedText = "  Die Protokolle werden für Ihre Ablage vorbereitet und können ausgedruckt bzw. gespeichert werden. \n";
                this.rtBx_Summary.SelectionBullet = false;
                this.rtBx_Summary.SelectionIndent = 1;
            }
            else if (WizardAction.DebitorExport == WindowManager.GetInstance.WizardAction)
            {
                this.lbl_Info.Text = "Debitorenexport - Verarbeitungsschritte";
                this.rtBx_Summary.SelectionIndent = 1;
                string exportpath = "EXPORTPFAD";
                try
                {
                    if(m_sservice.Mandant.ExportPfad != null)
                        exportpath = m_sservice.Mandant.ExportPfad.Replace("\\", "\\\\");
                }
                catch(ArgumentNullException){}
                catch(ArgumentException){}
                // Uses the same ToExportDebitors count that OnForwardClicked later checks for
                // zero.
                this.rtBx_Summary.SelectedText = "Sie haben " + m_sservice.DebitorExportService.ToExportDebitors.Count + " Debitoren zum Exportieren ausgewählt. \n";
                this.rtBx_Summary.SelectedText = "Wenn Sie nun auf die Schaltfläche \"Fertig\" drücken, sollten Sie noch folgende Schritte durchführen:\n\n";
                this.rtBx_Summary.SelectionBullet = true;
                this.rtBx_Summary.SelectionIndent = 20;
                this.rtBx_Summary.SelectedText = "Das Limitanfrageprotokoll wird für Ihre Ablage vorbereitet und kann ausgedruckt bzw. gespeichert werden. \n";
                this.rtBx_Summary.SelectedText = "Im Verzeichnis ' " + ShowFilePath(exportpath) + " ' wird die Debitorendatei erzeugt, die am Kundenserver der SüdFactoring hochzuladen ist. \n";
                this.rtBx_Summary.SelectionBullet = false;
                this.rtBx_Summary.SelectionIndent = 1;    
            }
       
        }

        /// <summary>
        /// Führt den gewählten Export aus.
        /// </summary>
        /// <returns>false, wenn nichts zum Exportieren vorhanden ist</returns>
        public override bool OnForwardClicked()
        {
            // Saves the cursor so that every return path below can restore it after the wait
            // cursor.
            Cursor savedCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            if (WizardAction.DebitorExport == WindowManager.GetInstance.WizardAction)
            {
                // With no selected debitors, nothing is exported and the method returns false, the
                // result its summary documents for an empty export.
                if (m_sservice.DebitorExportService.ToExportDebitors.Count == 0)
                {
                    MessageBox.Show( "Es wurde kein Debitor selektiert. >> " +
                        "Um einen Debitoren an SüdFactoring zu übertragen, markieren Sie diesen in der Liste und wiederholen Sie den Vorgang.",
                        FormVersionInfo.ProgrammName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );

                    this.Cursor = savedCursor;
                    return false;
                }
                // Wenn die Messagebox gewünscht ist, dann abfragen
                if ( SettingsManager.Settings.ShowMessageExport )
                {
                    using ( MessageWarningExport dlg = new MessageWarningExport() )
                    {
                        dlg.Text = FormVersionInfo.ProgrammName;
                        dlg.ShowDialog();

                        if ( ( dlg.Controls[ "checkBoxShowMessage" ] as CheckBox ).CheckState == CheckState.Checked )
                        {
                            SettingsManager.Settings.ShowMessageExport = false;
                        }
                    }
                }
                // The workflow runs before zipping, so its files exist when the user temp
                // directory is packed.
                m_sservice.WorkFlowDebitorExport.DoDebitorExportWorkflow(false, m_sservice.Konfiguration.ExportPfad, m_sservice.Mandant.CreateBackup);

                // Packs GetDebitorExportDateienUserTempDir into GetDebitorExportDateienZipFile as
                // type ExportDebitoren.
                m_dynazip.Zip
                    ( DynaZipFilePathInfoService.Instanz.GetDebitorExportDateienUserTempDir
                    , DynaZipFilePathInfoService.Instanz.GetDebitorExportDateienZipFile
                    , DynaZip.FileTyp.ExportDebitoren
                    , false
                    , true );
            }
            else if (WizardAction.DispoImport == WindowManager.GetInstance.WizardAction)
            {
                // For DispoImport, the debitor export workflow runs on its own, with no count
                // check, no warning dialog and no zip.
                m_sservice.WorkFlowDebitorExport.DoDebitorExportWorkflow(false, m_sservice.Konfiguration.ExportPfad, m_sservice.Mandant.CreateBackup);
            }
            else if ( WizardAction.OffposExport == WindowManager.GetInstance.WizardAction )
            {
                // Same guard as the debitor branch, but on ToExportOpenItems. If the count is
                // zero, the user sees a message and the method returns false.
                if ( m_sservice.OposExportService.ToExportOpenItems.Count == 0 )
                {
                    MessageBox.Show( "Es wurde kein OPOS zum Export gefunden.",
                        FormVersionInfo.ProgrammName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );

                    this.Cursor = savedCursor;
                    return false;
                }

                // Wenn die Messagebox gewünscht ist, dann abfragen
                if ( SettingsManager.Settings.ShowMessageExport )
                {
                    using ( MessageWarningExport dlg = new MessageWarningExport() )
                    {
                        dlg.Text = FormVersionInfo.ProgrammName;
                        dlg.ShowDialog();

                        if ( ( dlg.Controls[ "checkBoxShowMessage" ] as CheckBox ).CheckState == CheckState.Checked )
                        {
                            SettingsManager.Settings.ShowMessageExport = false;
                        }
                    }
                }
                // Wraps ClearOposLists and hands it to the workflow, so the workflow can clear the
                // open-item lists itself.
                DelegateClearOposList delClear = new DelegateClearOposList( m_sservice.ClearOposLists );
                // First argument false; the komplett branch passes true. The debitors are those
                // returned by the exportierte filter.
                m_sservice.WorkFlowOposExport.DoOposExportWorkFlow( false, m_sservice.Konfiguration.ExportPfad, delClear, m_sservice.DebManagerService.GetDebitors( DebitorFilterOpportunities.exportierte ), false, m_sservice.Mandant.CreateBackup, m_sservice.Konfiguration.Datapath );

                // Packs GetOposExportDateienUserTempDir into GetOposExportDateienZipFile as type
                // ExportOpos.
                m_dynazip.Zip
                   ( DynaZipFilePathInfoService.Instanz.GetOposExportDateienUserTempDir
                   , DynaZipFilePathInfoService.Instanz.GetOposExportDateienZipFile
                   , DynaZip.FileTyp.ExportOpos
                   , false
                   , true );
            }
            else if ( WizardAction.OffposKomplettExport == WindowManager.GetInstance.WizardAction )
            {
                // The complete open-item export repeats the count check and the warning of the
                // plain open-item branch.
                if ( m_sservice.OposExportService.ToExportOpenItems.Count == 0 )
                {
                    MessageBox.Show( "Es wurde kein OPOS zum Export gefunden.",
                        FormVersionInfo.ProgrammName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );

                    this.Cursor = savedCursor;
                    return false;
                }

                // Wenn die Messagebox gewünscht ist, dann abfragen
                if ( SettingsManager.Settings.ShowMessageExport )
                {
                    using ( MessageWarningExport dlg = new MessageWarningExport() )
                    {
                        dlg.Text = FormVersionInfo.ProgrammName;
                        dlg.ShowDialog();

                        if ( ( dlg.Controls[ "checkBoxShowMessage" ] as CheckBox ).CheckState == CheckState.Checked )
                        {
                            SettingsManager.Settings.ShowMessageExport = false;
                        }
                    }
                }
                DelegateClearOposList delClear = new DelegateClearOposList( m_sservice.ClearOposLists );
                // Runs the workflow with first argument true and checks its bool result. When the
                // result is false, an informational message is shown instead.
                if ( !m_sservice.WorkFlowOposExport.DoOposExportWorkFlow( true, m_sservice.Konfiguration.ExportPfad, delClear, m_sservice.DebManagerService.GetDebitors( DebitorFilterOpportunities.exportierte ), false, m_sservice.Mandant.CreateBackup, m_sservice.Konfiguration.Datapath ) )
                {
                    MessageBox.Show( "Es wurde keine Transaktion erzeugt. \nHandelt es sich um einen Simulationsexport, ist dies in Ordnung, andernfalls kontaktieren Sie den Factoring-Support.",
                       FormVersionInfo.ProgrammName,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Asterisk );
                }

                // This branch returns true whatever the workflow returned, and it does not zip.
                this.Cursor = savedCursor;
                return true;
            }

            // Reached after the debitor, DispoImport and plain open-item branches, and also for
            // any other action, which then does nothing and returns true.
            this.Cursor = savedCursor;

            return true;
        }

        #endregion

        /// <summary />
        public void RefreshView()
        {
            throw new NotSupportedException( "The method or operation is not implemented." );
        }

        /// <summary />
        public void Beleginformationen() 
        {
            throw new NotSupportedException( "The method or operation is not implemented." ); 
        }

        /// <summary />
        public void DrawLoader()
        {
            throw new NotSupportedException( "The method or operation is not implemented." );
        }

        /// <summary />
        public void SelectDebitor()
        {
            throw new NotSupportedException( "The method or operation is not implemented." );
        }

        /// <summary />
        public void DeSelectDebitor()
        {
            throw new NotSupportedException( "The method or operation is not implemented." );
        }

        /// <summary />
        public void DeSelectAllDebitors()
        {
            throw new NotSupportedException( "The method or operation is not implemented." );
        }

        /// <summary />
        public void SelectAllDebitors()
        {
            throw new NotSupportedException( "The method or operation is not implemented." );
        }

        /// <summary />
        public void RefreshAll( int selection )
        {
            throw new NotSupportedException( "The method or operation is not implemented." );
        }

        /// <summary />
        public void Search() 
        {
        }

        /// <summary />
        public void Focus() 
        {
        }

        #region IChangeComboBox onMemberEvent

        /// <summary /> 
        public event ChangeComboBoxEventHandler ChangeComboBox 
        {            
            // Handlers added here are discarded, so no ChangeComboBox subscriber is ever called by
            // this step.
            add 
            {
            }

            remove
            {
            }
        }
        #endregion

        #region IChangeVisibility Member
        /// <summary /> 
        public event ChangeVisibilityEventHandler ChangeVisibility
        {
            add
            {
                // Stores subscribers in changeVisibilityHandlers; LoadView invokes them.
                changeVisibilityHandlers += value;
            }

            remove
            {
                changeVisibilityHandlers -= value;
            }
        }
        #endregion

        #region IChangeVisibility Descripe
        void IChangeComboBox.SetSelection( int selection )
        {
            throw new NotSupportedException( "The method or operation is not implemented." );
        }

        /// <summary /> 
        public event ChangeActivateControlsEventHandler ChangeActiveControls
        {
            add
            {
                // Subscribers are stored in changeActiveControlsHandlers.
                changeActiveControlsHandlers += value;
            }
            remove
            {
                changeActiveControlsHandlers -= value;
            }
        }

        /// <summary /> 
        public void SetActiveControls( bool activate )
        {
        }
        #endregion

        #region public datasupply

        /// <summary />
        public ArrayList StringList
        {
            get
            {
                // Created on first access, so this getter never returns null, even after
                // SetVisibilty stored null. Example: SetVisibilty(Weiter, null, 0) followed by
                // StringList yields a new empty list.
                if (stringList == null)
                {
                    stringList = new ArrayList();
                }
                return stringList;
            }
        }

        /// <summary />
        public void SetVisibilty(DisplayOptionButtons displayOptionValue, ArrayList stringListValue, decimal summe)
        {
            // Only the option and the list are kept; the summe argument is not stored.
            displayOption = displayOptionValue;
            stringList = stringListValue;
        }

        #endregion

        #region public loadView

        /// <summary />
        public void LoadView()
        {
            // Passes the current displayOption, the never-null StringList and 0 to the
            // subscribers. There must be at least one ChangeVisibility subscriber, because Invoke
            // on an empty changeVisibilityHandlers throws NullReferenceException.
            changeVisibilityHandlers.Invoke(displayOption, StringList, 0);
        }

        #endregion

        /// <summary>
        /// Backing delegates for the ChangeVisibility and ChangeActiveControls events. They start
        /// as null and are changed only by the event accessors.
        /// </summary>
        private ChangeVisibilityEventHandler changeVisibilityHandlers ;
        private ChangeActivateControlsEventHandler changeActiveControlsHandlers ;

        /// <summary />
        public int selectedEntry;
        /// <summary />
        public DisplayOptionButtons displayOption;
        private System.Collections.ArrayList stringList;


        /// <summary>
        /// Wired to shown in InitializeComponent. It sets displayOption to Weiter and stores
        /// stringList back unchanged, but does not invoke changeVisibilityHandlers; that happens only in LoadView.
        /// </summary>
        private void WzdFormSummary_shown( object sender, EventArgs e )
        {
            SetVisibilty( DisplayOptionButtons.Weiter, stringList, 0 );
        }

        /// <summary>
        /// Matches the no-argument, no-result signature of ClearOposLists, which both open-item
        /// export branches wrap and pass to DoOposExportWorkFlow.
        /// </summary>
        private delegate void DelegateClearOposList();
    }
}
