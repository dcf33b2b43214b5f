/*
 * Declares the internal enumeration that names the action a wizard run performs, with NotSet
 * meaning no action has been chosen.
 */
using System.Windows.Forms;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    internal enum WizardAction
    {
        /// <summary>
        /// NotSet comes first, so it is 0, the default of an unassigned WizardAction field.
        /// </summary>
        NotSet,
        DebitorExport,
        OffposExport,
        OffposKomplettExport,
        DispoImport,
        Sync
    }
}
