/*
 * Shows one mandant's master data and export history in a read-only MDI child window, with buttons
 * that open export folders in Explorer. The constructor reads the mandant and the last
 * limit-request and open-item export transactions. It then builds the controls, fills them and
 * subscribes to change events. Those event handlers keep the name, last-call and export fields
 * current while the window is open. When the form is first shown, it records its display option,
 * raises ChangeVisibility for its host, and refills every field. Most IMdiChild members either
 * throw NotSupportedException or do nothing.
 */
namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    #region using

    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using TORDEREL.Factoring.Interfaces;
    using TORDEREL.Factoring.IH.Business.Common;

    #endregion

    public class FormUeberblick : Form, IMdiChild, IChangeComboBox, IChangeVisibility, IChangeActivateControls
    {
        #region member variables
        /// <summary>
        /// The mandant being displayed; it supplies the master data, the last-call time and the
        /// ExportPfad used by OpenTransactionFolder, and its events are subscribed in BindObserver.
        /// </summary>
        private IMandantInhouse m_Mandant;
        /// <summary>
        /// Last open-item export transaction; null means none exists yet, and buttonR7Export_Click
        /// then shows a message instead of opening a folder.
        /// </summary>
        private ITransaktion m_TransaktionLastOpos;
        /// <summary>
        /// Last limit-request export transaction; null is handled the same way by
        /// buttonLimitantragFolder_Click.
        /// </summary>
        private ITransaktion m_TransaktionLastDebitor;
        private SettingsService m_SettService;
        public int selectedEntry;                   // die aktuelle Auswahl der COmboBox
        /// <summary>
        /// Set by SetVisibilty and passed on unchanged to the ChangeVisibility event in LoadView.
        /// </summary>
        public DisplayOptionButtons displayOption;  // der Programmzustand
        public ArrayList stringList;                // Liste der angezeigten Strings in der Combobox

        private IContainer components;
        private ToolTip toolTip;
        private Panel panel3;
        private Panel panel1;
        private Label labelFactoringNr;
        private Label labelName;
        private TextBox textBoxFNr;
        private TextBox textBoxName;
        private Panel panel2;
        private GroupBox groupBoxHistorie;
        private TextBox textBoxLetzteDebExport;
        private TextBox textBoxLetzerOposExport;
        private Label labelLetzterOposExport;
        private Label labelLetzterDebitorenExport;
        private TextBox textBoxAufruf;
        private Label labelLetzterAufruf;
        private Label labelAktuelleBelege;
        private Button buttonLimitantragFolder;
        private Button buttonR7Export;
        private Button buttonAktuelleBelege;
        private TextBox textBoxFactor;
        private Label labelFactoringkonto;
        private TextBox textBoxFactoringkonto;
        private Label labelStrasse;
        private TextBox textBoxStrasse;
        private Label label1;
        private TextBox textBoxPLZOrt;
        private GroupBox groupBox1;
        #endregion

        #region constructor

        /// <summary>
        /// The transactions are fetched with false here and fetched again with true in InitGUIData,
        /// so the fields end up holding the second result.
        /// </summary>
        public FormUeberblick(IMandantInhouse mandant)
        {
            this.m_SettService = SettingsService.GetInstance;
            this.m_TransaktionLastDebitor = this.m_SettService.TransactionManagerService.GetLastDebitorExportTransaktion(false);
            this.m_TransaktionLastOpos = this.m_SettService.TransactionManagerService.GetLastOPExportTransaktion(false);
            this.m_Mandant = mandant;
            // InitializeComponent must run first because InitGUIData writes to controls it
            // creates; BindObserver comes last, so handlers only fire on controls that already
            // exist.
            this.InitializeComponent();
            this.InitGUIData();
            this.BindObserver();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills every field from m_Mandant and the two last transactions; it runs from the
        /// constructor and again from LoadView, so it overwrites the designer placeholder texts and
        /// any earlier values.
        /// </summary>
        public void InitGUIData()
        {
            // For this one factor value the factoring account row is hidden, although its text box
            // is still filled below.
            if (this.m_Mandant.FactorID == Factors.ObleZoInhouse)
            {
                this.textBoxFactoringkonto.Visible = false;
                this.labelFactoringkonto.Visible = false;
            }
            
            //Ermitteln der Transaktionen
            this.m_TransaktionLastDebitor = this.m_SettService.TransactionManagerService.GetLastDebitorExportTransaktion(true);
            // These reassigned fields are what the folder buttons later open, so refreshing them
            // here also changes which folder a click opens.
            this.m_TransaktionLastOpos = this.m_SettService.TransactionManagerService.GetLastOPExportTransaktion(true);

            //Letzte Debitorenexportierung:
            if (this.m_TransaktionLastDebitor != null)
            {
                // Enabled whenever a transaction exists, without checking Dateien; the change
                // handlers below enable only when at least one file is listed.
                this.buttonLimitantragFolder.Enabled = true;
                this.textBoxLetzteDebExport.Text = this.m_TransaktionLastDebitor.TransaktionsDatum.ToShortDateString() + " " + this.m_TransaktionLastDebitor.TransaktionsDatum.ToShortTimeString();
            }
            //Letzt OpExportierung;
            if (this.m_TransaktionLastOpos != null)
            {
                this.buttonR7Export.Enabled = true;
                this.textBoxLetzerOposExport.Text = this.m_TransaktionLastOpos.TransaktionsDatum.ToShortDateString() + " " + this.m_TransaktionLastOpos.TransaktionsDatum.ToShortTimeString();
            }
       

            // Short date plus short time in the current culture, e.g. under de-DE the pattern
            // dd.MM.yyyy HH:mm.
            this.textBoxAufruf.Text = this.m_Mandant.LetzterAufruf.ToShortDateString() + " " + this.m_Mandant.LetzterAufruf.ToShortTimeString();
            this.textBoxFNr.Text = this.m_Mandant.FactoringKundenNummer;
            this.textBoxName.Text = this.m_Mandant.NameLang;
            this.textBoxStrasse.Text = this.m_Mandant.Strasse;
            this.textBoxPLZOrt.Text = this.m_Mandant.Plz + " " + this.m_Mandant.Ort;
            this.textBoxFactoringkonto.Text = this.m_Mandant.KNRFactoringForderungenKonto.ToString();
            this.textBoxFactor.Text = this.m_Mandant.FactorID.ToString();

        }

        /// <summary>
        /// Returns only the short date, or an empty string for DateTime.MinValue, so an unset value
        /// shows as a blank box instead of 01.01.0001.
        /// </summary>
        private string InitDateTimestring(DateTime dtime)
        {
            if (DateTime.MinValue != dtime)
            {
                return dtime.ToShortDateString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Routes later changes of the mandant name, the last-call time and both last export
        /// transactions into the matching text boxes.
        /// </summary>
        private void BindObserver()
        {
            this.m_Mandant.NameLangChanged += new NameLangChangedHandler(m_Mandant_NameLangChanged);
            this.m_Mandant.LastCallChanged += new LastCallChangedHandler(m_Mandant_LetzterAufrufChanged);
            m_SettService.TransactionManagerService.LastDebitorExportChangedHandler += new TransactionManagerService.TransactionChanged(LastDebExportFileChanged);
            m_SettService.TransactionManagerService.LastOpExportChangedHandler += new TransactionManagerService.TransactionChanged(LastOpExportFileChanged);
        }

        private void m_Mandant_NameLangChanged(object sender, MandantChangedEventArgs e)
        {
            this.textBoxName.Text = this.m_Mandant.NameLang;
        }

        private void m_Mandant_LetzterAufrufChanged(object sender, MandantChangedEventArgs e)
        {
            // After a change the last-call box shows only the date, while InitGUIData writes date
            // and time into the same box.
            this.textBoxAufruf.Text = this.InitDateTimestring(this.m_Mandant.LetzterAufruf);
        }

        private void m_Mandant_FactoringKundenNummerChanged(object sender, MandantChangedEventArgs e)
        {
            this.textBoxFNr.Text = this.m_Mandant.FactoringKundenNummer;
        }

        private void LastDebExportFileChanged(ITransaktion ChangedTransaction)
        {
            // The new transaction is what the folder button opens from now on. The button is
            // enabled only when it lists at least one file; the date text is updated in either case.
            this.m_TransaktionLastDebitor = ChangedTransaction;
            if (ChangedTransaction.Dateien.Count > 0)
                this.buttonLimitantragFolder.Enabled = true;
            
            this.textBoxLetzteDebExport.Text = ChangedTransaction.TransaktionsDatum.ToShortDateString() + " " + ChangedTransaction.TransaktionsDatum.ToShortTimeString();
        }

        private void LastOpExportFileChanged(ITransaktion ChangedTransaction)
        {
            this.m_TransaktionLastOpos = ChangedTransaction;
            if (ChangedTransaction.Dateien.Count > 0)
                this.buttonR7Export.Enabled = true;
            
            this.textBoxLetzerOposExport.Text = ChangedTransaction.TransaktionsDatum.ToShortDateString() + " " + ChangedTransaction.TransaktionsDatum.ToShortTimeString();
        }

        private void txtb_Name_MouseHover(object sender, EventArgs e)
        {
            this.HideToolTip();
            // The as-cast yields null for a non-TextBox sender, and then no tooltip is shown.
            TextBox tempTextBox = (sender as TextBox);
            if (tempTextBox != null)
                this.toolTip.Show(this.m_Mandant.NameLang, tempTextBox.Parent, tempTextBox.Location);
        }

        /// <summary>
        /// RemoveAll drops all tooltip texts assigned to controls, and Hide then closes a tip shown
        /// for this form, so only one tip stays visible at a time.
        /// </summary>
        private void HideToolTip()
        {
            this.toolTip.RemoveAll();
            this.toolTip.Hide(this);
        }

        private void FormUeberblick_MouseMove(object sender, MouseEventArgs e)
        {
            this.HideToolTip();
        }

        private void gbx_Historie_MouseHover(object sender, EventArgs e)
        {
            this.HideToolTip();
        }

        private void gbx_Mandant_MouseHover(object sender, EventArgs e)
        {
            this.HideToolTip();
        }

        private void txtb_FNr_MouseHover(object sender, EventArgs e)
        {
            this.HideToolTip();
        }

        #endregion

        #region Interface implementations

        #region IMdiChild Members

        /// <summary>
        /// These public members are reached only through a FormUeberblick reference; calls made
        /// through an IMdiChild reference go to the explicit implementations further down.
        /// </summary>
        public void RefreshView() { throw new NotSupportedException("The method or operation is not implemented."); }

        public void SelectDebitor() { throw new NotSupportedException("The method or operation is not implemented."); }

        public void DeSelectDebitor() { throw new NotSupportedException("The method or operation is not implemented."); }

        public void DeSelectAllDebitors() { throw new NotSupportedException("The method or operation is not implemented."); }

        public void SelectAllDebitors() { throw new NotSupportedException("The method or operation is not implemented."); }

        public void RefreshAll(Int32 selection) { throw new NotSupportedException("The method or operation is not implemented."); }

        public void Beleginformationen() { throw new NotSupportedException("The method or operation is not implemented."); }

        public void Search() { throw new NotSupportedException("The method or operation is not implemented."); }

        /// <summary>
        /// Declares a parameterless Focus that hides the inherited Control.Focus; through a
        /// FormUeberblick reference it returns without moving focus.
        /// </summary>
        public void Focus() { return; }

        #endregion IMdiChild Members

        #region IChangeVisibility Members

        /// <summary>
        /// Das erzeugte Event, den Aufruf des Delegaten übernimmt die SetVisibilty-Methode
        /// </summary>
        public event ChangeVisibilityEventHandler ChangeVisibility;

        #endregion

        #region IChangeActicateControls Members

        /// <summary>
        /// Der eigene, aus dem Interface entstammende Delegat...
        /// </summary>
        public event ChangeActivateControlsEventHandler ChangeActiveControls;

        /// <summary>
        /// Runs once, on first display: it resets displayOption to OptionForm with an empty list,
        /// then LoadView raises ChangeVisibility with these values and refills the fields.
        /// </summary>
        private void FormUeberblick_Shown(object sender, EventArgs e)
        {
            this.SetVisibilty(DisplayOptionButtons.OptionForm, new ArrayList(), 0);
            this.LoadView();
        }

        /// <summary>
        /// Steuert aktive Controls des Parent-MDI-Forms von SpiderWp303 aus dessen Controllerklasse
        /// (hier nicht implementiert)
        /// </summary>
        public void SetActiveControls(bool activate)
        {
        }

        #endregion

        #region IChangeComboBox Members

        /// <summary>
        /// Das Event, Aufruf des Delegaten kommt ebenfalls aus der SetVisibilty-Methode
        /// </summary>
        public event ChangeComboBoxEventHandler ChangeComboBox
        {
            // The accessors discard every handler, so subscribers to ChangeComboBox are never
            // stored and never called.
            add { }
            remove { }
        }

        /// <summary>
        /// Die Liste aller über SetVisibility und SetCbmbobox2 beim Mdioform von SpiderWp303 vorhandenen Strings
        /// </summary>
        public ArrayList StringList
        {
            // Creates the list on first access, so callers never receive null, even before
            // SetVisibilty has run.
            get
            {
                if (this.stringList == null)
                    this.stringList = new ArrayList();
                return this.stringList;
            }
        }

        /// <summary>
        ///  Aufruf durch das Mdi-Form in der FormWinmandanten
        /// </summary>
        public void LoadView()
        {
            // Passes the stored state to the ChangeVisibility subscribers with 0 as the third
            // argument, then reloads all displayed data.
            this.ChangeVisibility(this.displayOption, this.StringList, 0);
            this.InitGUIData();
        }

        #endregion

        #region IMdiChild interface

        /// <summary>
        /// The explicit implementations answer calls made through IMdiChild; here RefreshAll and
        /// DrawLoader do nothing, while the remaining members throw.
        /// </summary>
        void IMdiChild.RefreshView() { throw new NotSupportedException("The method or operation is not implemented."); }

        void IMdiChild.SelectDebitor() { throw new NotSupportedException("The method or operation is not implemented."); }

        void IMdiChild.DeSelectDebitor() { throw new NotSupportedException("The method or operation is not implemented."); }

        void IMdiChild.DeSelectAllDebitors() { throw new NotSupportedException("The method or operation is not implemented."); }

        void IMdiChild.SelectAllDebitors() { throw new NotSupportedException("The method or operation is not implemented."); }

        void IMdiChild.RefreshAll(Int32 selection)
        {
        }

        void IMdiChild.DrawLoader()
        {
        }

        #endregion IMdiChild interface

        #region ISetComboBox interface

        /// <summary>
        /// Interface IChangeComboBox
        /// </summary>
        public void SetSelection(Int32 selection)
        {
        }

        #endregion ISetComboBox interface

        /// <summary>
        /// Der Parameter 'displayOption' spezifiziert den aktuellen Zustand des Programms,
        /// Der Parameter 'StringList' liefert, falls der Modus eine Liste erfordert, die
        /// in der Liste anzuzeigenden Strings.
        /// </summary>
        /// <param name="displayOptionValue">der aktuelle Programmzustand</param>
        /// <param name="StringList">eine Liste der gewünschten Strings</param>
        public void SetVisibilty(DisplayOptionButtons displayOptionValue, ArrayList stringListValue, decimal summe)
        {
            // Keeps the caller's list instance itself, so later changes the caller makes to that
            // list appear in StringList.
            this.displayOption = displayOptionValue;
            this.stringList = stringListValue;
        }

        #region Ordner Öffnen
        /// <summary>
        /// Opens the transactionfolder
        /// </summary>
        /// <param name="transaktion">Transaktion of Debitorenexport</param>
        private void OpenTransactionFolder(ITransaktion transaktion)
        {
            // Only the first file name of transaktion.Dateien is used to build the folder path; a
            // transaction without files opens the export root.
            try
            {
                // Plain string concatenation without a separator: an ExportPfad of C:\Export\ plus
                // the name Limit1 gives C:\Export\Limit1, so the separator must come from one of
                // the two parts.
                if (transaktion.Dateien.Count > 0 && Directory.Exists(this.m_Mandant.ExportPfad + transaktion.Dateien[0].Dateiname))
                {
                    System.Diagnostics.Process.Start("explorer", this.m_Mandant.ExportPfad + transaktion.Dateien[0].Dateiname);
                }
                else
                {
                    // Falls back to the export root; if that folder does not exist either, nothing
                    // happens and no message is shown.
                    if (Directory.Exists(this.m_Mandant.ExportPfad))
                    {
                        System.Diagnostics.Process.Start("explorer", this.m_Mandant.ExportPfad);
                    }
                }
            }
            catch (InvalidOperationException) { }
            catch (System.ComponentModel.Win32Exception) { }
            catch (FileNotFoundException) { }
        }

        private void buttonAktuelleBelege_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the mandant held by SettingsService rather than m_Mandant; GetFullPath
                // resolves a relative ExportPfad against the current directory and merges the
                // doubled separator, so C:\Export\ becomes C:\Export\AktuelleBelege.
                string path = Path.GetFullPath(SettingsService.GetInstance.Mandant.ExportPfad + @"\AktuelleBelege");
                if (Directory.Exists(path) == false)
                {
                    // Creating the folder first means Explorer always opens this folder and never
                    // an error view; I/O, access and path-format failures are swallowed without a
                    // message.
                    Directory.CreateDirectory(path);
                }
                System.Diagnostics.Process.Start("explorer", path);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (NotSupportedException)
            {
            }
        }

        /// <summary>
        /// Opens the transactionfolder of exportofdebitro
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLimitantragFolder_Click(object sender, EventArgs e)
        {           
            // The button starts disabled and is enabled only once a transaction exists, so the
            // message branch matters when the handler is reached while the field is still null.
            if (this.m_TransaktionLastDebitor != null)
            {
                this.OpenTransactionFolder(this.m_TransaktionLastDebitor);
            }
            else
            {
                MessageBox.Show("Es wurden bisher keine Limitanträge erstellt. \nAus diesem Grund sind keine Dateien vorhanden.",
                    FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the transactionfolder of exportofOpostenverwaltung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonR7Export_Click(object sender, EventArgs e)
        {
            // Same pattern as the limit-request button, using the last open-item export
            // transaction.
            if (this.m_TransaktionLastOpos != null)
            {
                this.OpenTransactionFolder(this.m_TransaktionLastOpos);
            }
            else
            {
                MessageBox.Show("Es wurde bisher kein R7-Export durchgeführt. \nAus diesem Grund sind keine Dateien vorhanden.",
                    FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The components container owns the ToolTip, so disposing it here releases the tooltip as
        /// well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The client and the transaction service outlive the form, so BindObserver's handlers
            // are removed.
            if (disposing)
            {
                this.m_Mandant.NameLangChanged -= new NameLangChangedHandler(m_Mandant_NameLangChanged);
                this.m_Mandant.LastCallChanged -= new LastCallChangedHandler(m_Mandant_LetzterAufrufChanged);
                m_SettService.TransactionManagerService.LastDebitorExportChangedHandler -= new TransactionManagerService.TransactionChanged(LastDebExportFileChanged);
                m_SettService.TransactionManagerService.LastOpExportChangedHandler -= new TransactionManagerService.TransactionChanged(LastOpExportFileChanged);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both export-folder buttons start disabled, and the sample texts are replaced by
        /// InitGUIData; only the Shown, MouseMove and three Click handlers are wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPLZOrt = new System.Windows.Forms.TextBox();
            this.labelFactoringkonto = new System.Windows.Forms.Label();
            this.labelStrasse = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxStrasse = new System.Windows.Forms.TextBox();
            this.textBoxFNr = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxFactoringkonto = new System.Windows.Forms.TextBox();
            this.labelFactoringNr = new System.Windows.Forms.Label();
            this.textBoxFactor = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBoxHistorie = new System.Windows.Forms.GroupBox();
            this.buttonAktuelleBelege = new System.Windows.Forms.Button();
            this.buttonR7Export = new System.Windows.Forms.Button();
            this.buttonLimitantragFolder = new System.Windows.Forms.Button();
            this.labelAktuelleBelege = new System.Windows.Forms.Label();
            this.textBoxLetzteDebExport = new System.Windows.Forms.TextBox();
            this.textBoxLetzerOposExport = new System.Windows.Forms.TextBox();
            this.labelLetzterOposExport = new System.Windows.Forms.Label();
            this.labelLetzterDebitorenExport = new System.Windows.Forms.Label();
            this.textBoxAufruf = new System.Windows.Forms.TextBox();
            this.labelLetzterAufruf = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBoxHistorie.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 15000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Location = new System.Drawing.Point(11, 30);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(532, 436);
            this.panel3.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(9, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(516, 189);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "PLZ/Ort:";
            // 
            // textBoxPLZOrt
            // 
            this.textBoxPLZOrt.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxPLZOrt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPLZOrt.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBoxPLZOrt.Location = new System.Drawing.Point(128, 118);
            this.textBoxPLZOrt.Name = "textBoxPLZOrt";
            this.textBoxPLZOrt.ReadOnly = true;
            this.textBoxPLZOrt.Size = new System.Drawing.Size(370, 21);
            this.textBoxPLZOrt.TabIndex = 5;
            // 
            // labelFactoringkonto
            // 
            this.labelFactoringkonto.AutoSize = true;
            this.labelFactoringkonto.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFactoringkonto.Location = new System.Drawing.Point(16, 146);
            this.labelFactoringkonto.Name = "labelFactoringkonto";
            this.labelFactoringkonto.Size = new System.Drawing.Size(96, 13);
            this.labelFactoringkonto.TabIndex = 0;
            this.labelFactoringkonto.Text = "Factoringkonto:";
            // 
            // labelStrasse
            // 
            this.labelStrasse.AutoSize = true;
            this.labelStrasse.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStrasse.Location = new System.Drawing.Point(16, 98);
            this.labelStrasse.Name = "labelStrasse";
            this.labelStrasse.Size = new System.Drawing.Size(50, 13);
            this.labelStrasse.TabIndex = 0;
            this.labelStrasse.Text = "Straße:";
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxName.Location = new System.Drawing.Point(128, 68);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            this.textBoxName.Size = new System.Drawing.Size(370, 21);
            this.textBoxName.TabIndex = 3;
            this.textBoxName.Text = "Testmandant";
            // 
            // textBoxStrasse
            // 
            this.textBoxStrasse.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxStrasse.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStrasse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxStrasse.Location = new System.Drawing.Point(128, 95);
            this.textBoxStrasse.Name = "textBoxStrasse";
            this.textBoxStrasse.ReadOnly = true;
            this.textBoxStrasse.Size = new System.Drawing.Size(370, 21);
            this.textBoxStrasse.TabIndex = 4;
            this.textBoxStrasse.Text = "Musterstrasse 1";
            // 
            // textBoxFNr
            // 
            this.textBoxFNr.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxFNr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFNr.ForeColor = System.Drawing.SystemColors.InfoText;
            this.textBoxFNr.Location = new System.Drawing.Point(128, 43);
            this.textBoxFNr.Name = "textBoxFNr";
            this.textBoxFNr.ReadOnly = true;
            this.textBoxFNr.Size = new System.Drawing.Size(370, 21);
            this.textBoxFNr.TabIndex = 2;
            this.textBoxFNr.Text = "123";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(16, 71);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(45, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name:";
            // 
            // textBoxFactoringkonto
            // 
            this.textBoxFactoringkonto.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxFactoringkonto.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFactoringkonto.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBoxFactoringkonto.Location = new System.Drawing.Point(128, 143);
            this.textBoxFactoringkonto.Name = "textBoxFactoringkonto";
            this.textBoxFactoringkonto.ReadOnly = true;
            this.textBoxFactoringkonto.Size = new System.Drawing.Size(370, 21);
            this.textBoxFactoringkonto.TabIndex = 6;
            this.textBoxFactoringkonto.Text = "4170";
            // 
            // labelFactoringNr
            // 
            this.labelFactoringNr.AutoSize = true;
            this.labelFactoringNr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFactoringNr.Location = new System.Drawing.Point(16, 46);
            this.labelFactoringNr.Name = "labelFactoringNr";
            this.labelFactoringNr.Size = new System.Drawing.Size(48, 13);
            this.labelFactoringNr.TabIndex = 0;
            this.labelFactoringNr.Text = "AF-Nr.:";
            // 
            // textBoxFactor
            // 
            this.textBoxFactor.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxFactor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFactor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxFactor.Location = new System.Drawing.Point(19, 18);
            this.textBoxFactor.Name = "textBoxFactor";
            this.textBoxFactor.ReadOnly = true;
            this.textBoxFactor.Size = new System.Drawing.Size(479, 21);
            this.textBoxFactor.TabIndex = 1;
            this.textBoxFactor.Text = "Musterfactor Fullservice";
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel2.Controls.Add(this.groupBoxHistorie);
            this.panel2.Location = new System.Drawing.Point(9, 204);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(516, 223);
            this.panel2.TabIndex = 0;
            // 
            // groupBoxHistorie
            // 
            this.groupBoxHistorie.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBoxHistorie.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxHistorie.Controls.Add(this.buttonAktuelleBelege);
            this.groupBoxHistorie.Controls.Add(this.buttonR7Export);
            this.groupBoxHistorie.Controls.Add(this.buttonLimitantragFolder);
            this.groupBoxHistorie.Controls.Add(this.labelAktuelleBelege);
            this.groupBoxHistorie.Controls.Add(this.textBoxLetzteDebExport);
            this.groupBoxHistorie.Controls.Add(this.textBoxLetzerOposExport);
            this.groupBoxHistorie.Controls.Add(this.labelLetzterOposExport);
            this.groupBoxHistorie.Controls.Add(this.labelLetzterDebitorenExport);
            this.groupBoxHistorie.Controls.Add(this.textBoxAufruf);
            this.groupBoxHistorie.Controls.Add(this.labelLetzterAufruf);
            this.groupBoxHistorie.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxHistorie.Location = new System.Drawing.Point(3, 42);
            this.groupBoxHistorie.Name = "groupBoxHistorie";
            this.groupBoxHistorie.Size = new System.Drawing.Size(510, 142);
            this.groupBoxHistorie.TabIndex = 0;
            this.groupBoxHistorie.TabStop = false;
            this.groupBoxHistorie.Text = "Historie";
            // 
            // buttonAktuelleBelege
            // 
            this.buttonAktuelleBelege.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Ordner_Ordner_Oeffnen_ALLG_16x16;
            this.buttonAktuelleBelege.Location = new System.Drawing.Point(181, 98);
            this.buttonAktuelleBelege.Name = "buttonAktuelleBelege";
            this.buttonAktuelleBelege.Size = new System.Drawing.Size(29, 23);
            this.buttonAktuelleBelege.TabIndex = 6;
            this.buttonAktuelleBelege.UseVisualStyleBackColor = true;
            this.buttonAktuelleBelege.Click += new System.EventHandler(this.buttonAktuelleBelege_Click);
            // 
            // buttonR7Export
            // 
            this.buttonR7Export.Enabled = false;
            this.buttonR7Export.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Ordner_Ordner_Oeffnen_ALLG_16x16;
            this.buttonR7Export.Location = new System.Drawing.Point(181, 70);
            this.buttonR7Export.Name = "buttonR7Export";
            this.buttonR7Export.Size = new System.Drawing.Size(29, 23);
            this.buttonR7Export.TabIndex = 4;
            this.buttonR7Export.UseVisualStyleBackColor = true;
            this.buttonR7Export.Click += new System.EventHandler(this.buttonR7Export_Click);
            // 
            // buttonLimitantragFolder
            // 
            this.buttonLimitantragFolder.Enabled = false;
            this.buttonLimitantragFolder.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Ordner_Ordner_Oeffnen_ALLG_16x16;
            this.buttonLimitantragFolder.Location = new System.Drawing.Point(181, 42);
            this.buttonLimitantragFolder.Name = "buttonLimitantragFolder";
            this.buttonLimitantragFolder.Size = new System.Drawing.Size(29, 23);
            this.buttonLimitantragFolder.TabIndex = 2;
            this.buttonLimitantragFolder.UseVisualStyleBackColor = true;
            this.buttonLimitantragFolder.Click += new System.EventHandler(this.buttonLimitantragFolder_Click);
            // 
            // labelAktuelleBelege
            // 
            this.labelAktuelleBelege.AutoSize = true;
            this.labelAktuelleBelege.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAktuelleBelege.Location = new System.Drawing.Point(14, 103);
            this.labelAktuelleBelege.Name = "labelAktuelleBelege";
            this.labelAktuelleBelege.Size = new System.Drawing.Size(101, 13);
            this.labelAktuelleBelege.TabIndex = 0;
            this.labelAktuelleBelege.Text = "Aktuelle Belege:";
            // 
            // textBoxLetzteDebExport
            // 
            this.textBoxLetzteDebExport.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLetzteDebExport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLetzteDebExport.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxLetzteDebExport.Location = new System.Drawing.Point(375, 45);
            this.textBoxLetzteDebExport.Name = "textBoxLetzteDebExport";
            this.textBoxLetzteDebExport.ReadOnly = true;
            this.textBoxLetzteDebExport.Size = new System.Drawing.Size(110, 21);
            this.textBoxLetzteDebExport.TabIndex = 3;
            // 
            // textBoxLetzerOposExport
            // 
            this.textBoxLetzerOposExport.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLetzerOposExport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLetzerOposExport.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxLetzerOposExport.Location = new System.Drawing.Point(375, 73);
            this.textBoxLetzerOposExport.Name = "textBoxLetzerOposExport";
            this.textBoxLetzerOposExport.ReadOnly = true;
            this.textBoxLetzerOposExport.Size = new System.Drawing.Size(110, 21);
            this.textBoxLetzerOposExport.TabIndex = 5;
            // 
            // labelLetzterOposExport
            // 
            this.labelLetzterOposExport.AutoSize = true;
            this.labelLetzterOposExport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLetzterOposExport.Location = new System.Drawing.Point(14, 75);
            this.labelLetzterOposExport.Name = "labelLetzterOposExport";
            this.labelLetzterOposExport.Size = new System.Drawing.Size(113, 13);
            this.labelLetzterOposExport.TabIndex = 0;
            this.labelLetzterOposExport.Text = "Letzter OP-Export:";
            // 
            // labelLetzterDebitorenExport
            // 
            this.labelLetzterDebitorenExport.AutoSize = true;
            this.labelLetzterDebitorenExport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLetzterDebitorenExport.Location = new System.Drawing.Point(14, 47);
            this.labelLetzterDebitorenExport.Name = "labelLetzterDebitorenExport";
            this.labelLetzterDebitorenExport.Size = new System.Drawing.Size(161, 13);
            this.labelLetzterDebitorenExport.TabIndex = 0;
            this.labelLetzterDebitorenExport.Text = "Letzter Limitantrag-Export:";
            // 
            // textBoxAufruf
            // 
            this.textBoxAufruf.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxAufruf.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAufruf.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxAufruf.Location = new System.Drawing.Point(375, 18);
            this.textBoxAufruf.Name = "textBoxAufruf";
            this.textBoxAufruf.ReadOnly = true;
            this.textBoxAufruf.Size = new System.Drawing.Size(110, 21);
            this.textBoxAufruf.TabIndex = 1;
            // 
            // labelLetzterAufruf
            // 
            this.labelLetzterAufruf.AutoSize = true;
            this.labelLetzterAufruf.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLetzterAufruf.Location = new System.Drawing.Point(14, 20);
            this.labelLetzterAufruf.Name = "labelLetzterAufruf";
            this.labelLetzterAufruf.Size = new System.Drawing.Size(90, 13);
            this.labelLetzterAufruf.TabIndex = 0;
            this.labelLetzterAufruf.Text = "Letzter Aufruf:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxFactor);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelFactoringNr);
            this.groupBox1.Controls.Add(this.textBoxPLZOrt);
            this.groupBox1.Controls.Add(this.textBoxFactoringkonto);
            this.groupBox1.Controls.Add(this.labelFactoringkonto);
            this.groupBox1.Controls.Add(this.labelName);
            this.groupBox1.Controls.Add(this.labelStrasse);
            this.groupBox1.Controls.Add(this.textBoxFNr);
            this.groupBox1.Controls.Add(this.textBoxName);
            this.groupBox1.Controls.Add(this.textBoxStrasse);
            this.groupBox1.Location = new System.Drawing.Point(9, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(504, 180);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // FormUeberblick
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(555, 488);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(561, 460);
            this.Name = "FormUeberblick";
            this.ShowIcon = false;
            this.Text = "Überblick";
            this.Shown += new System.EventHandler(this.FormUeberblick_Shown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormUeberblick_MouseMove);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBoxHistorie.ResumeLayout(false);
            this.groupBoxHistorie.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
