namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    partial class FormWait
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lbl_WaitInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // lbl_WaitInfo
            //
            this.lbl_WaitInfo.AutoSize = true;
            this.lbl_WaitInfo.Location = new System.Drawing.Point(12, 18);
            this.lbl_WaitInfo.Name = "lbl_WaitInfo";
            this.lbl_WaitInfo.Size = new System.Drawing.Size(110, 13);
            this.lbl_WaitInfo.TabIndex = 0;
            this.lbl_WaitInfo.Text = "Einen Moment bitte ...";
            //
            // FormWait
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(130, 53);
            this.Controls.Add(this.lbl_WaitInfo);
            this.Name = "FormWait";
            this.ShowIcon = false;
            this.Text = "Bitte warten ...";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_WaitInfo;
    }
}
