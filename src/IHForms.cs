/*
 * Declares one internal enumeration that names screens, reports and file-processing steps, so
 * callers can say which one they mean by picking a member; it holds no state or behaviour.
 */
using System.Windows.Forms;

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
