namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    partial class FormMandantenOptionen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip tTBeschreibung;
        private System.Windows.Forms.FolderBrowserDialog fBDPath;
        private System.Windows.Forms.CheckBox checkBoxOposEingrenzen;
        private System.Windows.Forms.Button buttonZusatzgegenkonten;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxInterfaceSolution;
        private System.Windows.Forms.Label labelFactoringkonto;
        private System.Windows.Forms.CheckBox checkBoxUmbuchungOffenerPosten;
        private System.Windows.Forms.CheckBox checkBoxZahlungsbedingungVonDebitor;
        private System.Windows.Forms.TextBox textBoxFactoringForderungenKonto;
        private System.Windows.Forms.Button buttonBrowseImportPath;
        private System.Windows.Forms.PictureBox pictureBoxImportpath;
        private System.Windows.Forms.TextBox textBoxImportPath;
        private System.Windows.Forms.Label labelImportPath;
        private System.Windows.Forms.Button btnExportPathChange;
        private System.Windows.Forms.PictureBox pBxExportpfad;
        private System.Windows.Forms.TextBox tBxExportpfad;
        private System.Windows.Forms.Label lblExportpfad;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.CheckBox cBxNk6;
        private System.Windows.Forms.CheckBox cBxNk5;
        private System.Windows.Forms.CheckBox cBxNk4;
        private System.Windows.Forms.CheckBox cBxNk3;
        private System.Windows.Forms.CheckBox cBxNk2;
        private System.Windows.Forms.CheckBox cBxNk1;
        private System.Windows.Forms.PictureBox pBxNummernkreise;
        private System.Windows.Forms.PictureBox pBxVertragsbeginn;
        private System.Windows.Forms.DateTimePicker dtPOPUebernahme;
        private System.Windows.Forms.Label lblNummernkreise;
        private System.Windows.Forms.Label lblAltforderungsuebernahme;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox checkBoxMessages;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonBUSchluessel;
        private System.Windows.Forms.CheckBox checkBoxCreateBackup;
        private System.Windows.Forms.CheckBox checkBoxAutoIndexFile;
        private System.Windows.Forms.Button buttonObilgoNrentfernen;
        private System.Windows.Forms.ListBox listBoxAFNummern;
        private System.Windows.Forms.Button buttonObligoNrHinzufuegen;
        private System.Windows.Forms.Label lblFKundenNr;
        private System.Windows.Forms.Button buttonAbzuege;
        private System.Windows.Forms.Button buttonZahlungen;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMandantenOptionen));
            this.tTBeschreibung = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxImportpath = new System.Windows.Forms.PictureBox();
            this.pBxExportpfad = new System.Windows.Forms.PictureBox();
            this.pBxNummernkreise = new System.Windows.Forms.PictureBox();
            this.pBxVertragsbeginn = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.fBDPath = new System.Windows.Forms.FolderBrowserDialog();
            this.checkBoxOposEingrenzen = new System.Windows.Forms.CheckBox();
            this.buttonZusatzgegenkonten = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxInterfaceSolution = new System.Windows.Forms.ComboBox();
            this.labelFactoringkonto = new System.Windows.Forms.Label();
            this.checkBoxUmbuchungOffenerPosten = new System.Windows.Forms.CheckBox();
            this.checkBoxZahlungsbedingungVonDebitor = new System.Windows.Forms.CheckBox();
            this.textBoxFactoringForderungenKonto = new System.Windows.Forms.TextBox();
            this.buttonBrowseImportPath = new System.Windows.Forms.Button();
            this.textBoxImportPath = new System.Windows.Forms.TextBox();
            this.labelImportPath = new System.Windows.Forms.Label();
            this.btnExportPathChange = new System.Windows.Forms.Button();
            this.tBxExportpfad = new System.Windows.Forms.TextBox();
            this.lblExportpfad = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.cBxNk6 = new System.Windows.Forms.CheckBox();
            this.cBxNk5 = new System.Windows.Forms.CheckBox();
            this.cBxNk4 = new System.Windows.Forms.CheckBox();
            this.cBxNk3 = new System.Windows.Forms.CheckBox();
            this.cBxNk2 = new System.Windows.Forms.CheckBox();
            this.cBxNk1 = new System.Windows.Forms.CheckBox();
            this.dtPOPUebernahme = new System.Windows.Forms.DateTimePicker();
            this.lblNummernkreise = new System.Windows.Forms.Label();
            this.lblAltforderungsuebernahme = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.checkBoxMessages = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonBUSchluessel = new System.Windows.Forms.Button();
            this.checkBoxCreateBackup = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoIndexFile = new System.Windows.Forms.CheckBox();
            this.buttonObilgoNrentfernen = new System.Windows.Forms.Button();
            this.listBoxAFNummern = new System.Windows.Forms.ListBox();
            this.buttonObligoNrHinzufuegen = new System.Windows.Forms.Button();
            this.lblFKundenNr = new System.Windows.Forms.Label();
            this.buttonAbzuege = new System.Windows.Forms.Button();
            this.buttonZahlungen = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImportpath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxExportpfad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxNummernkreise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxVertragsbeginn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // tTBeschreibung
            // 
            this.tTBeschreibung.AutomaticDelay = 0;
            this.tTBeschreibung.AutoPopDelay = 10000;
            this.tTBeschreibung.InitialDelay = 480;
            this.tTBeschreibung.ReshowDelay = 96;
            this.tTBeschreibung.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // pictureBoxImportpath
            // 
            this.pictureBoxImportpath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBoxImportpath.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Hinweise_Info_KR_16x16;
            this.pictureBoxImportpath.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxImportpath.InitialImage")));
            this.pictureBoxImportpath.Location = new System.Drawing.Point(409, 306);
            this.pictureBoxImportpath.Name = "pictureBoxImportpath";
            this.pictureBoxImportpath.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxImportpath.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxImportpath.TabIndex = 119;
            this.pictureBoxImportpath.TabStop = false;
            this.tTBeschreibung.SetToolTip(this.pictureBoxImportpath, "In diesem Textfeld steht der Pfad, in dem die Dateien von SüdFactoring importiert" +
        " werden sollen, um diese mit der Factoring-Schnittstelle zu verarbeiten.");
            // 
            // pBxExportpfad
            // 
            this.pBxExportpfad.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pBxExportpfad.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Hinweise_Info_KR_16x16;
            this.pBxExportpfad.InitialImage = ((System.Drawing.Image)(resources.GetObject("pBxExportpfad.InitialImage")));
            this.pBxExportpfad.Location = new System.Drawing.Point(409, 331);
            this.pBxExportpfad.Name = "pBxExportpfad";
            this.pBxExportpfad.Size = new System.Drawing.Size(16, 16);
            this.pBxExportpfad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBxExportpfad.TabIndex = 117;
            this.pBxExportpfad.TabStop = false;
            this.tTBeschreibung.SetToolTip(this.pBxExportpfad, "In diesem Textfeld steht der Pfad, in dem die Dateien der Factoring-Schnittstelle " +
        "exportiert werden, die SüdFactoring benötigt.");
            // 
            // pBxNummernkreise
            // 
            this.pBxNummernkreise.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pBxNummernkreise.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Hinweise_Info_KR_16x16;
            this.pBxNummernkreise.InitialImage = ((System.Drawing.Image)(resources.GetObject("pBxNummernkreise.InitialImage")));
            this.pBxNummernkreise.Location = new System.Drawing.Point(409, 159);
            this.pBxNummernkreise.Name = "pBxNummernkreise";
            this.pBxNummernkreise.Size = new System.Drawing.Size(16, 16);
            this.pBxNummernkreise.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBxNummernkreise.TabIndex = 116;
            this.pBxNummernkreise.TabStop = false;
            this.tTBeschreibung.SetToolTip(this.pBxNummernkreise, "In diesem Feld können Sie Kontenbereiche der Debitoren angeben, die Sie für das F" +
        "actoring verwenden möchten.");
            // 
            // pBxVertragsbeginn
            // 
            this.pBxVertragsbeginn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pBxVertragsbeginn.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Hinweise_Info_KR_16x16;
            this.pBxVertragsbeginn.InitialImage = ((System.Drawing.Image)(resources.GetObject("pBxVertragsbeginn.InitialImage")));
            this.pBxVertragsbeginn.Location = new System.Drawing.Point(409, 126);
            this.pBxVertragsbeginn.Name = "pBxVertragsbeginn";
            this.pBxVertragsbeginn.Size = new System.Drawing.Size(16, 16);
            this.pBxVertragsbeginn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBxVertragsbeginn.TabIndex = 115;
            this.pBxVertragsbeginn.TabStop = false;
            this.tTBeschreibung.SetToolTip(this.pBxVertragsbeginn, "Geben Sie hier das Datum an, ab wann die Forderungen von SüdFactoring angekauft \r\n" +
        "werden sollen. Dieses Datum muss mit SüdFactoring abgesprochen sein.");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Hinweise_Info_KR_16x16;
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(409, 47);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 139;
            this.pictureBox1.TabStop = false;
            this.tTBeschreibung.SetToolTip(this.pictureBox1, "Welche Schnittstelle zu SüdFactoring soll bedient werden?");
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox2.Image = global::TORDEREL.Factoring.FS.ObleZo.Presentation.Properties.Resources.Hinweise_Info_KR_16x16;
            this.pictureBox2.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.InitialImage")));
            this.pictureBox2.Location = new System.Drawing.Point(409, 75);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 138;
            this.pictureBox2.TabStop = false;
            this.tTBeschreibung.SetToolTip(this.pictureBox2, "Geben Sie hier Ihre Vertragsnummer für SüdFactoring an.");
            // 
            // fBDPath
            // 
            this.fBDPath.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // checkBoxOposEingrenzen
            // 
            this.checkBoxOposEingrenzen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOposEingrenzen.AutoSize = true;
            this.checkBoxOposEingrenzen.Checked = true;
            this.checkBoxOposEingrenzen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOposEingrenzen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxOposEingrenzen.Location = new System.Drawing.Point(102, 129);
            this.checkBoxOposEingrenzen.Name = "checkBoxOposEingrenzen";
            this.checkBoxOposEingrenzen.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOposEingrenzen.TabIndex = 3;
            this.checkBoxOposEingrenzen.UseVisualStyleBackColor = true;
            this.checkBoxOposEingrenzen.CheckedChanged += new System.EventHandler(this.CheckBoxOposEingrenzenCheckedChanged);
            // 
            // buttonZusatzgegenkonten
            // 
            this.buttonZusatzgegenkonten.Location = new System.Drawing.Point(19, 515);
            this.buttonZusatzgegenkonten.Name = "buttonZusatzgegenkonten";
            this.buttonZusatzgegenkonten.Size = new System.Drawing.Size(143, 23);
            this.buttonZusatzgegenkonten.TabIndex = 22;
            this.buttonZusatzgegenkonten.Text = "Sondererlöskonten";
            this.buttonZusatzgegenkonten.UseVisualStyleBackColor = true;
            this.buttonZusatzgegenkonten.Click += new System.EventHandler(this.ButtonZusatzgegenkontenClick);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(77, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Schnittstelle:";
            // 
            // comboBoxInterfaceSolution
            // 
            this.comboBoxInterfaceSolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInterfaceSolution.FormattingEnabled = true;
            this.comboBoxInterfaceSolution.Location = new System.Drawing.Point(150, 47);
            this.comboBoxInterfaceSolution.Name = "comboBoxInterfaceSolution";
            this.comboBoxInterfaceSolution.Size = new System.Drawing.Size(243, 21);
            this.comboBoxInterfaceSolution.TabIndex = 1;
            this.comboBoxInterfaceSolution.SelectedIndexChanged += new System.EventHandler(this.comboBoxInterfaceSolution_SelectedIndexChanged);
            // 
            // labelFactoringkonto
            // 
            this.labelFactoringkonto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFactoringkonto.AutoSize = true;
            this.labelFactoringkonto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFactoringkonto.Location = new System.Drawing.Point(16, 389);
            this.labelFactoringkonto.Name = "labelFactoringkonto";
            this.labelFactoringkonto.Size = new System.Drawing.Size(83, 13);
            this.labelFactoringkonto.TabIndex = 0;
            this.labelFactoringkonto.Text = "Factoringkonto:";
            // 
            // checkBoxUmbuchungOffenerPosten
            // 
            this.checkBoxUmbuchungOffenerPosten.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxUmbuchungOffenerPosten.AutoSize = true;
            this.checkBoxUmbuchungOffenerPosten.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUmbuchungOffenerPosten.Location = new System.Drawing.Point(175, 388);
            this.checkBoxUmbuchungOffenerPosten.Name = "checkBoxUmbuchungOffenerPosten";
            this.checkBoxUmbuchungOffenerPosten.Size = new System.Drawing.Size(157, 17);
            this.checkBoxUmbuchungOffenerPosten.TabIndex = 15;
            this.checkBoxUmbuchungOffenerPosten.Text = "Umbuchung offener Posten";
            this.checkBoxUmbuchungOffenerPosten.UseVisualStyleBackColor = true;
            this.checkBoxUmbuchungOffenerPosten.CheckedChanged += new System.EventHandler(this.checkBoxUmbuchungOffenerPosten_CheckedChanged);
            // 
            // checkBoxZahlungsbedingungVonDebitor
            // 
            this.checkBoxZahlungsbedingungVonDebitor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxZahlungsbedingungVonDebitor.AutoSize = true;
            this.checkBoxZahlungsbedingungVonDebitor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxZahlungsbedingungVonDebitor.Location = new System.Drawing.Point(175, 457);
            this.checkBoxZahlungsbedingungVonDebitor.Name = "checkBoxZahlungsbedingungVonDebitor";
            this.checkBoxZahlungsbedingungVonDebitor.Size = new System.Drawing.Size(190, 17);
            this.checkBoxZahlungsbedingungVonDebitor.TabIndex = 21;
            this.checkBoxZahlungsbedingungVonDebitor.Text = "Zahlungsbedingungen von Debitor";
            this.checkBoxZahlungsbedingungVonDebitor.UseVisualStyleBackColor = true;
            // 
            // textBoxFactoringForderungenKonto
            // 
            this.textBoxFactoringForderungenKonto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxFactoringForderungenKonto.Location = new System.Drawing.Point(111, 386);
            this.textBoxFactoringForderungenKonto.Name = "textBoxFactoringForderungenKonto";
            this.textBoxFactoringForderungenKonto.Size = new System.Drawing.Size(56, 20);
            this.textBoxFactoringForderungenKonto.TabIndex = 16;
            this.textBoxFactoringForderungenKonto.Text = "0";
            // 
            // buttonBrowseImportPath
            // 
            this.buttonBrowseImportPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonBrowseImportPath.Location = new System.Drawing.Point(367, 305);
            this.buttonBrowseImportPath.Name = "buttonBrowseImportPath";
            this.buttonBrowseImportPath.Size = new System.Drawing.Size(24, 21);
            this.buttonBrowseImportPath.TabIndex = 12;
            this.buttonBrowseImportPath.Text = "...";
            this.buttonBrowseImportPath.UseVisualStyleBackColor = true;
            this.buttonBrowseImportPath.Click += new System.EventHandler(this.ButtonBrowseImportPathClick);
            // 
            // textBoxImportPath
            // 
            this.textBoxImportPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxImportPath.Location = new System.Drawing.Point(175, 306);
            this.textBoxImportPath.Name = "textBoxImportPath";
            this.textBoxImportPath.Size = new System.Drawing.Size(186, 20);
            this.textBoxImportPath.TabIndex = 11;
            this.textBoxImportPath.TextChanged += new System.EventHandler(this.TextBoxPathTextChanged);
            this.textBoxImportPath.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TextBoxImportPfadMouseDoubleClick);
            // 
            // labelImportPath
            // 
            this.labelImportPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelImportPath.AutoSize = true;
            this.labelImportPath.Location = new System.Drawing.Point(113, 309);
            this.labelImportPath.Name = "labelImportPath";
            this.labelImportPath.Size = new System.Drawing.Size(60, 13);
            this.labelImportPath.TabIndex = 0;
            this.labelImportPath.Text = "Importpfad:";
            // 
            // btnExportPathChange
            // 
            this.btnExportPathChange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnExportPathChange.Location = new System.Drawing.Point(367, 330);
            this.btnExportPathChange.Name = "btnExportPathChange";
            this.btnExportPathChange.Size = new System.Drawing.Size(24, 21);
            this.btnExportPathChange.TabIndex = 14;
            this.btnExportPathChange.Text = "...";
            this.btnExportPathChange.UseVisualStyleBackColor = true;
            this.btnExportPathChange.Click += new System.EventHandler(this.BtnExportPathChangeClick);
            // 
            // tBxExportpfad
            // 
            this.tBxExportpfad.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tBxExportpfad.Location = new System.Drawing.Point(175, 331);
            this.tBxExportpfad.Name = "tBxExportpfad";
            this.tBxExportpfad.Size = new System.Drawing.Size(186, 20);
            this.tBxExportpfad.TabIndex = 13;
            this.tBxExportpfad.TextChanged += new System.EventHandler(this.TextBoxPathTextChanged);
            this.tBxExportpfad.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TBxExportpfadMouseDoubleClick);
            // 
            // lblExportpfad
            // 
            this.lblExportpfad.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExportpfad.AutoSize = true;
            this.lblExportpfad.Location = new System.Drawing.Point(112, 334);
            this.lblExportpfad.Name = "lblExportpfad";
            this.lblExportpfad.Size = new System.Drawing.Size(61, 13);
            this.lblExportpfad.TabIndex = 0;
            this.lblExportpfad.Text = "Exportpfad:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(224, 672);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "&Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAccept.Enabled = false;
            this.btnAccept.Location = new System.Drawing.Point(114, 672);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(104, 23);
            this.btnAccept.TabIndex = 23;
            this.btnAccept.Text = "&Übernehmen";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.BtnAcceptClick);
            // 
            // cBxNk6
            // 
            this.cBxNk6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cBxNk6.AutoSize = true;
            this.cBxNk6.Checked = true;
            this.cBxNk6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBxNk6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxNk6.Location = new System.Drawing.Point(175, 277);
            this.cBxNk6.Name = "cBxNk6";
            this.cBxNk6.Size = new System.Drawing.Size(104, 17);
            this.cBxNk6.TabIndex = 10;
            this.cBxNk6.Text = "60.000 - 69.999";
            this.cBxNk6.UseVisualStyleBackColor = true;
            // 
            // cBxNk5
            // 
            this.cBxNk5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cBxNk5.AutoSize = true;
            this.cBxNk5.Checked = true;
            this.cBxNk5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBxNk5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxNk5.Location = new System.Drawing.Point(175, 254);
            this.cBxNk5.Name = "cBxNk5";
            this.cBxNk5.Size = new System.Drawing.Size(104, 17);
            this.cBxNk5.TabIndex = 9;
            this.cBxNk5.Text = "50.000 - 59.999";
            this.cBxNk5.UseVisualStyleBackColor = true;
            // 
            // cBxNk4
            // 
            this.cBxNk4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cBxNk4.AutoSize = true;
            this.cBxNk4.Checked = true;
            this.cBxNk4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBxNk4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxNk4.Location = new System.Drawing.Point(175, 231);
            this.cBxNk4.Name = "cBxNk4";
            this.cBxNk4.Size = new System.Drawing.Size(104, 17);
            this.cBxNk4.TabIndex = 8;
            this.cBxNk4.Text = "40.000 - 49.999";
            this.cBxNk4.UseVisualStyleBackColor = true;
            // 
            // cBxNk3
            // 
            this.cBxNk3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cBxNk3.AutoSize = true;
            this.cBxNk3.Checked = true;
            this.cBxNk3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBxNk3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxNk3.Location = new System.Drawing.Point(175, 208);
            this.cBxNk3.Name = "cBxNk3";
            this.cBxNk3.Size = new System.Drawing.Size(104, 17);
            this.cBxNk3.TabIndex = 7;
            this.cBxNk3.Text = "30.000 - 39.999";
            this.cBxNk3.UseVisualStyleBackColor = true;
            // 
            // cBxNk2
            // 
            this.cBxNk2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cBxNk2.AutoSize = true;
            this.cBxNk2.Checked = true;
            this.cBxNk2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBxNk2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxNk2.Location = new System.Drawing.Point(175, 185);
            this.cBxNk2.Name = "cBxNk2";
            this.cBxNk2.Size = new System.Drawing.Size(104, 17);
            this.cBxNk2.TabIndex = 6;
            this.cBxNk2.Text = "20.000 - 29.999";
            this.cBxNk2.UseVisualStyleBackColor = true;
            // 
            // cBxNk1
            // 
            this.cBxNk1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cBxNk1.AutoSize = true;
            this.cBxNk1.Checked = true;
            this.cBxNk1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBxNk1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBxNk1.Location = new System.Drawing.Point(175, 162);
            this.cBxNk1.Name = "cBxNk1";
            this.cBxNk1.Size = new System.Drawing.Size(104, 17);
            this.cBxNk1.TabIndex = 5;
            this.cBxNk1.Text = "10.000 - 19.999";
            this.cBxNk1.UseVisualStyleBackColor = true;
            // 
            // dtPOPUebernahme
            // 
            this.dtPOPUebernahme.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtPOPUebernahme.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtPOPUebernahme.Location = new System.Drawing.Point(177, 123);
            this.dtPOPUebernahme.MaxDate = new System.DateTime(9998, 12, 10, 0, 0, 0, 0);
            this.dtPOPUebernahme.Name = "dtPOPUebernahme";
            this.dtPOPUebernahme.Size = new System.Drawing.Size(216, 21);
            this.dtPOPUebernahme.TabIndex = 4;
            this.dtPOPUebernahme.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
            // 
            // lblNummernkreise
            // 
            this.lblNummernkreise.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNummernkreise.AutoSize = true;
            this.lblNummernkreise.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNummernkreise.Location = new System.Drawing.Point(89, 163);
            this.lblNummernkreise.Name = "lblNummernkreise";
            this.lblNummernkreise.Size = new System.Drawing.Size(84, 13);
            this.lblNummernkreise.TabIndex = 0;
            this.lblNummernkreise.Text = "Nummernkreise:";
            // 
            // lblAltforderungsuebernahme
            // 
            this.lblAltforderungsuebernahme.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAltforderungsuebernahme.AutoSize = true;
            this.lblAltforderungsuebernahme.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAltforderungsuebernahme.Location = new System.Drawing.Point(119, 129);
            this.lblAltforderungsuebernahme.Name = "lblAltforderungsuebernahme";
            this.lblAltforderungsuebernahme.Size = new System.Drawing.Size(54, 13);
            this.lblAltforderungsuebernahme.TabIndex = 0;
            this.lblAltforderungsuebernahme.Text = "OPOS ab:";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(16, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(402, 26);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Um die Anwendung Factoring verwenden zu können, müssen Sie einmalig folgende\r\nWert" +
    "e angeben:";
            // 
            // checkBoxMessages
            // 
            this.checkBoxMessages.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxMessages.AutoSize = true;
            this.checkBoxMessages.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxMessages.Location = new System.Drawing.Point(175, 434);
            this.checkBoxMessages.Name = "checkBoxMessages";
            this.checkBoxMessages.Size = new System.Drawing.Size(221, 17);
            this.checkBoxMessages.TabIndex = 19;
            this.checkBoxMessages.Text = "Abgeschaltete Hinweise wieder anzeigen";
            this.checkBoxMessages.UseVisualStyleBackColor = true;
            this.checkBoxMessages.CheckedChanged += new System.EventHandler(this.checkBoxMessages_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(19, 457);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(143, 23);
            this.button1.TabIndex = 142;
            this.button1.Text = "abweichende Steuer";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.ButtonSondersteuerschluesselClick);
            // 
            // buttonBUSchluessel
            // 
            this.buttonBUSchluessel.Location = new System.Drawing.Point(19, 486);
            this.buttonBUSchluessel.Name = "buttonBUSchluessel";
            this.buttonBUSchluessel.Size = new System.Drawing.Size(143, 23);
            this.buttonBUSchluessel.TabIndex = 143;
            this.buttonBUSchluessel.Text = "BU-Steuerschlüssel";
            this.buttonBUSchluessel.UseVisualStyleBackColor = true;
            this.buttonBUSchluessel.Click += new System.EventHandler(this.ButtonBuSchluesselClick);
            // 
            // checkBoxCreateBackup
            // 
            this.checkBoxCreateBackup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxCreateBackup.AutoSize = true;
            this.checkBoxCreateBackup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCreateBackup.Location = new System.Drawing.Point(175, 365);
            this.checkBoxCreateBackup.Name = "checkBoxCreateBackup";
            this.checkBoxCreateBackup.Size = new System.Drawing.Size(60, 17);
            this.checkBoxCreateBackup.TabIndex = 144;
            this.checkBoxCreateBackup.Text = "Backup";
            this.checkBoxCreateBackup.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoIndexFile
            // 
            this.checkBoxAutoIndexFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAutoIndexFile.AutoSize = true;
            this.checkBoxAutoIndexFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoIndexFile.Location = new System.Drawing.Point(175, 411);
            this.checkBoxAutoIndexFile.Name = "checkBoxAutoIndexFile";
            this.checkBoxAutoIndexFile.Size = new System.Drawing.Size(145, 17);
            this.checkBoxAutoIndexFile.TabIndex = 145;
            this.checkBoxAutoIndexFile.Text = "automatische Indexdatei";
            this.checkBoxAutoIndexFile.UseVisualStyleBackColor = true;
            // 
            // buttonObilgoNrentfernen
            // 
            this.buttonObilgoNrentfernen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonObilgoNrentfernen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonObilgoNrentfernen.Location = new System.Drawing.Point(371, 98);
            this.buttonObilgoNrentfernen.Name = "buttonObilgoNrentfernen";
            this.buttonObilgoNrentfernen.Size = new System.Drawing.Size(22, 19);
            this.buttonObilgoNrentfernen.TabIndex = 148;
            this.buttonObilgoNrentfernen.Text = "-";
            this.buttonObilgoNrentfernen.UseVisualStyleBackColor = true;
            this.buttonObilgoNrentfernen.Click += new System.EventHandler(this.buttonObilgoNrentfernen_Click);
            // 
            // listBoxAFNummern
            // 
            this.listBoxAFNummern.Font = new System.Drawing.Font("Segoe UI", 11.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.listBoxAFNummern.FormattingEnabled = true;
            this.listBoxAFNummern.ItemHeight = 15;
            this.listBoxAFNummern.Location = new System.Drawing.Point(150, 78);
            this.listBoxAFNummern.Name = "listBoxAFNummern";
            this.listBoxAFNummern.Size = new System.Drawing.Size(215, 34);
            this.listBoxAFNummern.TabIndex = 146;
            // 
            // buttonObligoNrHinzufuegen
            // 
            this.buttonObligoNrHinzufuegen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonObligoNrHinzufuegen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonObligoNrHinzufuegen.Location = new System.Drawing.Point(371, 74);
            this.buttonObligoNrHinzufuegen.Name = "buttonObligoNrHinzufuegen";
            this.buttonObligoNrHinzufuegen.Size = new System.Drawing.Size(22, 18);
            this.buttonObligoNrHinzufuegen.TabIndex = 147;
            this.buttonObligoNrHinzufuegen.Text = "+";
            this.buttonObligoNrHinzufuegen.UseVisualStyleBackColor = true;
            this.buttonObligoNrHinzufuegen.Click += new System.EventHandler(this.ButtonAfNrHinzufuegenClick);
            // 
            // lblFKundenNr
            // 
            this.lblFKundenNr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFKundenNr.AutoSize = true;
            this.lblFKundenNr.Font = new System.Drawing.Font("Segoe UI", 11.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFKundenNr.Location = new System.Drawing.Point(43, 87);
            this.lblFKundenNr.Name = "lblFKundenNr";
            this.lblFKundenNr.Size = new System.Drawing.Size(99, 15);
            this.lblFKundenNr.TabIndex = 149;
            this.lblFKundenNr.Text = "Vertragsnummer:";
            // 
            // buttonAbzuege
            // 
            this.buttonAbzuege.Location = new System.Drawing.Point(19, 544);
            this.buttonAbzuege.Name = "buttonAbzuege";
            this.buttonAbzuege.Size = new System.Drawing.Size(143, 23);
            this.buttonAbzuege.TabIndex = 150;
            this.buttonAbzuege.Text = "s. Sollpostenkonten";
            this.buttonAbzuege.UseVisualStyleBackColor = true;
            this.buttonAbzuege.Click += new System.EventHandler(this.ButtonSonstigesollpostenClick);
            // 
            // buttonZahlungen
            // 
            this.buttonZahlungen.Location = new System.Drawing.Point(19, 573);
            this.buttonZahlungen.Name = "buttonZahlungen";
            this.buttonZahlungen.Size = new System.Drawing.Size(143, 23);
            this.buttonZahlungen.TabIndex = 151;
            this.buttonZahlungen.Text = "Gutschriftenkonten";
            this.buttonZahlungen.UseVisualStyleBackColor = true;
            this.buttonZahlungen.Click += new System.EventHandler(this.ButtonGutschriftenkontenClick);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(19, 602);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(143, 23);
            this.button2.TabIndex = 152;
            this.button2.Text = "Teilrechnungskonten";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.ButtonTeilrechnungskontenClick);
            // 
            // FormMandantenOptionen
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(445, 738);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.buttonZahlungen);
            this.Controls.Add(this.buttonAbzuege);
            this.Controls.Add(this.buttonObilgoNrentfernen);
            this.Controls.Add(this.listBoxAFNummern);
            this.Controls.Add(this.buttonObligoNrHinzufuegen);
            this.Controls.Add(this.lblFKundenNr);
            this.Controls.Add(this.checkBoxAutoIndexFile);
            this.Controls.Add(this.checkBoxCreateBackup);
            this.Controls.Add(this.buttonBUSchluessel);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.checkBoxMessages);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.checkBoxOposEingrenzen);
            this.Controls.Add(this.buttonZusatzgegenkonten);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxInterfaceSolution);
            this.Controls.Add(this.labelFactoringkonto);
            this.Controls.Add(this.checkBoxUmbuchungOffenerPosten);
            this.Controls.Add(this.checkBoxZahlungsbedingungVonDebitor);
            this.Controls.Add(this.textBoxFactoringForderungenKonto);
            this.Controls.Add(this.buttonBrowseImportPath);
            this.Controls.Add(this.pictureBoxImportpath);
            this.Controls.Add(this.textBoxImportPath);
            this.Controls.Add(this.labelImportPath);
            this.Controls.Add(this.btnExportPathChange);
            this.Controls.Add(this.pBxExportpfad);
            this.Controls.Add(this.tBxExportpfad);
            this.Controls.Add(this.lblExportpfad);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.cBxNk6);
            this.Controls.Add(this.cBxNk5);
            this.Controls.Add(this.cBxNk4);
            this.Controls.Add(this.cBxNk3);
            this.Controls.Add(this.cBxNk2);
            this.Controls.Add(this.cBxNk1);
            this.Controls.Add(this.pBxNummernkreise);
            this.Controls.Add(this.pBxVertragsbeginn);
            this.Controls.Add(this.dtPOPUebernahme);
            this.Controls.Add(this.lblNummernkreise);
            this.Controls.Add(this.lblAltforderungsuebernahme);
            this.Controls.Add(this.lblDescription);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(453, 733);
            this.Name = "FormMandantenOptionen";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Einstellungen für die Verarbeitung";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMandantenOptionenFormClosing);
            this.Load += new System.EventHandler(this.FormMandantenOptionenLoad);
            this.Shown += new System.EventHandler(this.FormMandantenOptionenShown);
            this.VisibleChanged += new System.EventHandler(this.FormMandantenOptionen_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMandantenOptionenKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImportpath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxExportpfad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxNummernkreise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxVertragsbeginn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region IFactoringMandant Member

        public void Beleginformationen()
        {
            throw new System.NotSupportedException();
        }

        #endregion
    }
}
