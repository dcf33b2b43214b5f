using System.Windows.Forms;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
	partial class FormGegenkonten
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Die FormGegenkonten-Instanz
		/// </summary>
		private static FormGegenkonten instance;
		private readonly System.Data.DataTable dataTable;
		private readonly int primaryColumn;
		private readonly int mode;

		public const int ModeErloesGegenkonten = 0;
		public const int ModeSondersteuerschluessel = 1;
		public const int ModeBuSteuerschluessel = 2;
		public const int ModeSonstigeSollposten = 3;
		public const int ModeUnklareGutschriften = 4;
		public const int ModeUnklareTeilrechnungen = 5;
		#region Windows Form Designer generated code
		
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.FlowLayoutPanel fLP_Info;
		private System.Windows.Forms.Label lbl_Info;
		private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.Button btn_Accept;
		private System.Windows.Forms.Button btn_Abort;
		private System.Windows.Forms.Button btn_DeleteRow;
		private System.Windows.Forms.Button btn_SearchAccount;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Kontonummer;
		private System.Windows.Forms.DataGridViewTextBoxColumn Kontobezeichnung;
		private FormGegenkonten(System.Data.DataTable dataTable, int primaryColumn, int mode)
		{
			InitializeComponent();
			this.dataTable = dataTable;
			this.primaryColumn = primaryColumn;
			this.mode = mode;
			InitDataGrid();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            groupBox1 = new GroupBox();
            fLP_Info = new FlowLayoutPanel();
            lbl_Info = new Label();
            dataGridView = new DataGridView();
            Kontonummer = new DataGridViewTextBoxColumn();
            Kontobezeichnung = new DataGridViewTextBoxColumn();
            btn_Accept = new Button();
            btn_Abort = new Button();
            btn_DeleteRow = new Button();
            btn_SearchAccount = new Button();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.fLP_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.fLP_Info);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(561, 88);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Info";
            // 
            // fLP_Info
            // 
            this.fLP_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fLP_Info.Controls.Add(this.lbl_Info);
            this.fLP_Info.Location = new System.Drawing.Point(6, 13);
            this.fLP_Info.Name = "fLP_Info";
            this.fLP_Info.Size = new System.Drawing.Size(549, 69);
            this.fLP_Info.TabIndex = 1;
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.Location = new System.Drawing.Point(3, 0);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(0, 13);
            this.lbl_Info.TabIndex = 1;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Kontonummer,
            this.Kontobezeichnung});
            this.dataGridView.Location = new System.Drawing.Point(12, 106);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(561, 245);
            this.dataGridView.TabIndex = 1;
            // 
            // Kontonummer
            // 
            this.Kontonummer.HeaderText = "Kontonummer";
            this.Kontonummer.Name = "Kontonummer";
            // 
            // Kontobezeichnung
            // 
            this.Kontobezeichnung.HeaderText = "Kontobezeichnung";
            this.Kontobezeichnung.Name = "Kontobezeichnung";
            this.Kontobezeichnung.ReadOnly = true;
            this.Kontobezeichnung.Visible = false;
            // 
            // btn_Accept
            // 
            this.btn_Accept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Accept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Accept.Location = new System.Drawing.Point(385, 357);
            this.btn_Accept.Name = "btn_Accept";
            this.btn_Accept.Size = new System.Drawing.Size(91, 23);
            this.btn_Accept.TabIndex = 2;
            this.btn_Accept.Text = "&OK";
            this.btn_Accept.UseVisualStyleBackColor = true;
            this.btn_Accept.Click += new System.EventHandler(this.BtnAcceptClick);
            // 
            // btn_Abort
            // 
            this.btn_Abort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Abort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abort.Location = new System.Drawing.Point(482, 357);
            this.btn_Abort.Name = "btn_Abort";
            this.btn_Abort.Size = new System.Drawing.Size(91, 23);
            this.btn_Abort.TabIndex = 3;
            this.btn_Abort.Text = "&Abbrechen";
            this.btn_Abort.UseVisualStyleBackColor = true;
            // 
            // btn_DeleteRow
            // 
            this.btn_DeleteRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DeleteRow.Location = new System.Drawing.Point(156, 357);
            this.btn_DeleteRow.Name = "btn_DeleteRow";
            this.btn_DeleteRow.Size = new System.Drawing.Size(103, 23);
            this.btn_DeleteRow.TabIndex = 4;
            this.btn_DeleteRow.Text = "&Zeile leeren";
            this.btn_DeleteRow.UseVisualStyleBackColor = true;
            this.btn_DeleteRow.Click += new System.EventHandler(this.BtnDeleteRowClick);
            // 
            // btn_SearchAccount
            // 
            this.btn_SearchAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SearchAccount.Location = new System.Drawing.Point(265, 357);
            this.btn_SearchAccount.Name = "btn_SearchAccount";
            this.btn_SearchAccount.Size = new System.Drawing.Size(114, 23);
            this.btn_SearchAccount.TabIndex = 6;
            this.btn_SearchAccount.Text = "&Konto hinzufügen";
            this.btn_SearchAccount.UseVisualStyleBackColor = true;
            this.btn_SearchAccount.Click += new System.EventHandler(this.ReadAllAccounts);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Kontonummer";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 279;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Kontobezeichnung";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 278;
            // 
            // FormGegenkonten
            // 
            this.AcceptButton = this.btn_Accept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Abort;
            this.ClientSize = new System.Drawing.Size(585, 392);
            this.Controls.Add(this.btn_SearchAccount);
            this.Controls.Add(this.btn_DeleteRow);
            this.Controls.Add(this.btn_Abort);
            this.Controls.Add(this.btn_Accept);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(593, 296);
            this.Name = "FormGegenkonten";
            this.ShowIcon = false;
            this.Text = "OPOS Gegenkonten";
            this.groupBox1.ResumeLayout(false);
            this.fLP_Info.ResumeLayout(false);
            this.fLP_Info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
