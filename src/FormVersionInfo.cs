using System.Windows.Forms;

using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation {
    public partial class FormVersionInfo : Form {
        private readonly SettingsService _setService;
        private static string _factor;
        private static FormVersionInfo _singleton;
        #region constructor, destructor, initialization
        public FormVersionInfo() {
            InitializeComponent();
            _setService = SettingsService.GetInstance;

            // Calling ToString on FactorID yields the member name, so the text box reads
            // "Factoring " followed by that name.
            _factor = _setService.Mandant.FactorID.ToString();
            ProgrammName = "Factoring " + _factor;
            txtb_Version.Text = ProgrammVersion;
            txtb_FacVariante.Text = ProgrammName;
            lbl_copy.Text += Konfig.Instanz.Copyright;
        }

        internal static FormVersionInfo Instance() {
            return _singleton ?? (_singleton = new FormVersionInfo());
        }

        internal static string Version => Konfig.Instanz.ComponentVersion;

        #endregion

        #region properties
        public static string ProgrammName { get; private set; }
        public static string ProgrammVersion => Konfig.Instanz.ComponentVersion;
        #endregion
        private void btn_OK_Click(object sender, System.EventArgs e) {
            Close();
        }
    }
}
