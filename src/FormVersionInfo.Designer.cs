namespace TORDEREL.Factoring.FS.ObleZo.Presentation {
  partial class FormVersionInfo {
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
            this.txtb_Version = new System.Windows.Forms.TextBox();
            this.lbl_copy = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.txtb_FacVariante = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtb_Version
            // 
            this.txtb_Version.BackColor = System.Drawing.SystemColors.Control;
            this.txtb_Version.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtb_Version.Font = new System.Drawing.Font("Segoe UI", 11.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtb_Version.Location = new System.Drawing.Point(247, 24);
            this.txtb_Version.Name = "txtb_Version";
            this.txtb_Version.ReadOnly = true;
            this.txtb_Version.Size = new System.Drawing.Size(51, 16);
            this.txtb_Version.TabIndex = 0;
            this.txtb_Version.TabStop = false;
            this.txtb_Version.Text = "Version";
            // 
            // lbl_copy
            // 
            this.lbl_copy.AutoSize = true;
            this.lbl_copy.Font = new System.Drawing.Font("Segoe UI", 11.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_copy.Location = new System.Drawing.Point(81, 54);
            this.lbl_copy.Name = "lbl_copy";
            this.lbl_copy.Size = new System.Drawing.Size(136, 15);
            this.lbl_copy.TabIndex = 2;
            this.lbl_copy.Text = "Copyright © TORDEREL eG, ";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(138, 88);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "&OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // txtb_FacVariante
            // 
            this.txtb_FacVariante.BackColor = System.Drawing.SystemColors.Control;
            this.txtb_FacVariante.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtb_FacVariante.Font = new System.Drawing.Font("Segoe UI", 11.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtb_FacVariante.Location = new System.Drawing.Point(53, 24);
            this.txtb_FacVariante.Name = "txtb_FacVariante";
            this.txtb_FacVariante.ReadOnly = true;
            this.txtb_FacVariante.Size = new System.Drawing.Size(188, 16);
            this.txtb_FacVariante.TabIndex = 4;
            this.txtb_FacVariante.TabStop = false;
            this.txtb_FacVariante.Text = "Factoring Variante";
            // 
            // FormVersionInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(351, 123);
            this.Controls.Add(this.txtb_FacVariante);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lbl_copy);
            this.Controls.Add(this.txtb_Version);
            this.Font = new System.Drawing.Font("Segoe UI", 11.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVersionInfo";
            this.ShowIcon = false;
            this.Text = "Info";
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.TextBox txtb_Version;
    private System.Windows.Forms.Label lbl_copy;
      private System.Windows.Forms.Button btn_OK;
      private System.Windows.Forms.TextBox txtb_FacVariante;
  }
}
