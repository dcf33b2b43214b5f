/*
 * Declares the internal enumeration that names the action a wizard run performs, with NotSet
 * meaning no action has been chosen.
 */
using System.Windows.Forms;
using TORDEREL.Factoring;
using TORDEREL.Factoring.BaseWin32.Core;
using TORDEREL.Factoring.BaseWin32.Types.UbAndIhBinding;
using TORDEREL.Factoring.BaseWin32.Business;
using TORDEREL.Factoring.BaseWin32.Interfaces;
using TORDEREL.Factoring.BaseWin32.Presentation;
using TORDEREL.Factoring.BaseWin32.Types;
using TORDEREL.Factoring.BaseWin32.Types.Common;
using TORDEREL.Factoring.BaseWin32.Types.Enumerables;
using TORDEREL.Factoring.ObleZo.Business;
using TORDEREL.Factoring.ObleZo.Business.DAO;
using TORDEREL.Factoring.ObleZo.Business.DC;
using TORDEREL.Factoring.ObleZo.Business.Integrata;
using TORDEREL.Factoring.ObleZo.Types;
using TORDEREL.Factoring.ObleZo.Types.DAO;
using TORDEREL.Factoring.ObleZo.Types.Enumerables;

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
