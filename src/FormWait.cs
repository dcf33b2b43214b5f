/*
 * Provides a small wait window with one label; the constructors differ only in what they set after
 * InitializeComponent: nothing, an MDI parent, or the caption and label text.
 */
using System.Windows.Forms;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    /// <summary>
    /// FormWait
    /// 
    /// dient zur visuellen Anzeige, dass der Benutzer auf das Ende eines Prozesses warten soll bzw. muss.
    /// </summary>
    public partial class FormWait : Form
    {
        #region Constructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public FormWait()
        {
            InitializeComponent();
        }

        public FormWait(Form parentForm)
        {
            InitializeComponent();
            // Making the form an MDI child requires parentForm to be an MDI container.
            this.MdiParent = parentForm;
        }

        public FormWait(string title, string displaytext)
        {
            InitializeComponent();
            this.Text = title;
            this.lbl_WaitInfo.Text = displaytext;
        }

        #endregion
    }
}
