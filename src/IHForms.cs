/*
 * Declares one internal enumeration that names screens, reports and file-processing steps, so
 * callers can say which one they mean by picking a member; it holds no state or behaviour.
 */
using TORDEREL.Factoring.ObleZo.Business;
using TORDEREL.Factoring.ObleZo.Business.DC;
using TORDEREL.Factoring.ObleZo.Types;
using TORDEREL.Factoring.ObleZo.Types.Enumerables;
using TORDEREL.Factoring.ObleZo.Types.Common;
using TORDEREL.Factoring.BaseWin32.Database;
using TORDEREL.Factoring.BaseWin32.Core;
using TORDEREL.Factoring.BaseWin32.Presentation;
using TORDEREL.Factoring.BaseWin32.Business;
using TORDEREL.Factoring.BaseWin32.Types;
using TORDEREL.Factoring.BaseWin32.Types.Common;
using TORDEREL.Factoring.BaseWin32.Types.Enumerables;
using TORDEREL.Factoring.BaseWin32.Types.UbAndIhBinding;
using TORDEREL.Factoring.BaseWin32.Interfaces;
using TORDEREL.Factoring.BaseWin32.FactorManager;
using System.Windows.Forms;
using TORDEREL.Factoring.BaseWin32.Presentation.Controls;
using TORDEREL.Factoring.ObleZo.Business.DAO;
using TORDEREL.Factoring.BaseWin32.IrwKommunikation;
using TORDEREL.Factoring.BaseWin32.Types.UI;
using TORDEREL.Factoring.ObleZo.Types.DAO;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    /// <summary>
    /// Members take implicit values from 0 upward in declaration order, so Overview is 0 and
    /// DispoInfo is 18; inserting or reordering members shifts every later value.
    /// </summary>
    internal enum IHForms
    {
        Overview,
        Debitorlist,
        OPOSlist,
        OPOSlistpreview,
        OPOSlistprint,
        Debitorlistpreview,
        Debitorlistprint,
        Mandantenoptionen,
        Kundenserver,
        TorderelHomepage,
        Info,
        ReportForm,
        /// <summary>
        /// The Limitantrag and DispoLimit members each come as a Check, Import, End triple, in that
        /// order.
        /// </summary>
        LimitantragFileCheck,
        LimitantragFileImport,
        LimitantragFileEnd,
        DispoLimitFileCheck,
        DispoLimitFileImport,
        DispoLimitFileEnd,
        DispoInfo
    }
}
