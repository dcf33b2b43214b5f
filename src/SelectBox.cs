/*
 * Lets the user choose one customer number from a list built by splitting the mandant's
 * FactoringKundenNummer at semicolons. The choice is read from SelectedObligoNr after the dialog
 * closes with OK or Cancel.
 */
using System;
using System.Windows.Forms;

using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation {
    public partial class SelectBox : Form {
        #region Properties
        public string SelectedObligoNr {
            get { return selectedObligoNr; }
        }
        #endregion Properties

        #region Variables, private
        private string selectedObligoNr = string.Empty;
        #endregion

        #region Constructor and destructor
        public SelectBox(bool showObligoNrVerwerfen)
          : base() {
            this.InitializeComponent();
            string fnr = SettingsService.GetInstance.Mandant.FactoringKundenNummer;
            string fnrElement = string.Empty;
            this.listBoxAFnummern.Items.Clear();
            // The optional first entry is a plain string, so choosing it stores that literal text
            // in SelectedObligoNr.
            if (showObligoNrVerwerfen) {
                this.listBoxAFnummern.Items.Add("AF-Nr. verwerfen");
            }
            // Characters build up until a ';' closes the entry, so "100;200;" adds "100" and
            // "200"; a last entry without its ';' ("100;200") is added after the loop.
            foreach (char item in fnr.ToCharArray()) {
                if (item != ';') {
                    fnrElement += item;
                } else {
                    this.listBoxAFnummern.Items.Add(fnrElement);
                    fnrElement = string.Empty;
                }
            }
            if (fnrElement != string.Empty) {
                this.listBoxAFnummern.Items.Add(fnrElement);
            }
            // Setting index 0 raises SelectedIndexChanged, so SelectedObligoNr already holds the
            // first entry if the user just presses OK.
            if (this.listBoxAFnummern.Items.Count > 0) {
                this.listBoxAFnummern.SelectedIndex = 0;
            }
        }
        #endregion Constructor and destructor

        #region Event methods
        private void listBoxObligonummern_SelectedIndexChanged(object sender, System.EventArgs e) {
            string o = this.listBoxAFnummern.Items[this.listBoxAFnummern.SelectedIndex] as string;
            if (o != null) {
                this.selectedObligoNr = o;
            }
        }
        #endregion Event methods
    }
}
