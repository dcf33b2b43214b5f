namespace TORDEREL.Factoring.FS.ObleZo.Presentation {
    partial class SelectBox {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.listBoxAFnummern = new System.Windows.Forms.ListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxAFnummern
            // 
            this.listBoxAFnummern.Font = new System.Drawing.Font("Segoe UI", 11.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.listBoxAFnummern.FormattingEnabled = true;
            this.listBoxAFnummern.ItemHeight = 15;
            this.listBoxAFnummern.Location = new System.Drawing.Point(14, 14);
            this.listBoxAFnummern.Name = "listBoxAFnummern";
            this.listBoxAFnummern.Size = new System.Drawing.Size(283, 109);
            this.listBoxAFnummern.TabIndex = 0;
            this.listBoxAFnummern.SelectedIndexChanged += new System.EventHandler(this.listBoxObligonummern_SelectedIndexChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Segoe UI", 11.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Location = new System.Drawing.Point(115, 138);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 25);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.AutoSize = true;
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbbrechen.Font = new System.Drawing.Font("Segoe UI", 11.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonAbbrechen.Location = new System.Drawing.Point(210, 138);
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.Size = new System.Drawing.Size(87, 25);
            this.buttonAbbrechen.TabIndex = 2;
            this.buttonAbbrechen.Text = "&Abbrechen";
            this.buttonAbbrechen.UseVisualStyleBackColor = true;
            // 
            // SelectBox
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.buttonAbbrechen;
            this.ClientSize = new System.Drawing.Size(313, 170);
            this.ControlBox = false;
            this.Controls.Add(this.buttonAbbrechen);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listBoxAFnummern);
            this.Font = new System.Drawing.Font("Segoe UI", 11.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SelectBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SelectBox";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxAFnummern;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAbbrechen;

    }
}
