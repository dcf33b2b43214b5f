namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    partial class WzdFormSummary
    {
        /// <summary>
        /// Benötigte Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_WhiteTop = new System.Windows.Forms.Panel();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.lbl_InfoHead = new System.Windows.Forms.Label();
            this.rtBx_Summary = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnl_WhiteTop.SuspendLayout();
            this.SuspendLayout();
            //
            // pnl_WhiteTop
            //
            this.pnl_WhiteTop.BackColor = System.Drawing.Color.White;
            this.pnl_WhiteTop.Controls.Add( this.lbl_Info );
            this.pnl_WhiteTop.Controls.Add( this.lbl_InfoHead );
            this.pnl_WhiteTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_WhiteTop.Location = new System.Drawing.Point( 0, 0 );
            this.pnl_WhiteTop.Name = "pnl_WhiteTop";
            this.pnl_WhiteTop.Size = new System.Drawing.Size( 558, 72 );
            this.pnl_WhiteTop.TabIndex = 2;
            //
            // lbl_Info
            //
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lbl_Info.Location = new System.Drawing.Point( 60, 29 );
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size( 272, 13 );
            this.lbl_Info.TabIndex = 1;
            this.lbl_Info.Text = "Die folgenden Buchungsvorschläge wurden erzeugt.";
            //
            // lbl_InfoHead
            //
            this.lbl_InfoHead.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lbl_InfoHead.Location = new System.Drawing.Point( 32, 11 );
            this.lbl_InfoHead.Name = "lbl_InfoHead";
            this.lbl_InfoHead.Size = new System.Drawing.Size( 75, 18 );
            this.lbl_InfoHead.TabIndex = 1;
            this.lbl_InfoHead.Text = "Übersicht";
            //
            // rtBx_Summary
            //
            this.rtBx_Summary.Anchor = ( ( (System.Windows.Forms.AnchorStyles)( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right) ) ) );
            this.rtBx_Summary.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.rtBx_Summary.Font = new System.Drawing.Font( "Verdana", 8.25F );
            this.rtBx_Summary.Location = new System.Drawing.Point( 15, 78 );
            this.rtBx_Summary.Margin = new System.Windows.Forms.Padding( 5, 3, 3, 3 );
            this.rtBx_Summary.Name = "rtBx_Summary";
            this.rtBx_Summary.ReadOnly = true;
            this.rtBx_Summary.Size = new System.Drawing.Size( 525, 247 );
            this.rtBx_Summary.TabIndex = 3;
            this.rtBx_Summary.Text = "";
            //
            // groupBox1
            //
            this.groupBox1.Anchor = ( ( (System.Windows.Forms.AnchorStyles)( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right) ) ) );
            this.groupBox1.Location = new System.Drawing.Point( -68, 70 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 694, 2 );
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            //
            // WzdFormSummary
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.rtBx_Summary );
            this.Controls.Add( this.pnl_WhiteTop );
            this.Name = "WzdFormSummary";
            this.Size = new System.Drawing.Size( 558, 328 );
            this.shown += new System.EventHandler( this.WzdFormSummary_shown );
            this.pnl_WhiteTop.ResumeLayout( false );
            this.pnl_WhiteTop.PerformLayout();
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.Panel pnl_WhiteTop;
        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.Label lbl_InfoHead;
        private System.Windows.Forms.RichTextBox rtBx_Summary;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
