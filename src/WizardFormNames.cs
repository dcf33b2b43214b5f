/*
 * Gives the wizard pages a fixed set of string names, so callers pass a typed value instead of raw
 * text. Each static property wraps one private constant in a new instance. The implicit conversion
 * turns an instance back into that constant wherever a page name is needed as a string. The wizard
 * setup code uses these values to register each page and to point pages at one another.
 */
using System;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    /// <summary>
    /// The constructor is private, so instances exist only through the static properties below. The
    /// class defines no equality members, so two instances for the same page count as equal only
    /// after both are converted to string.
    /// </summary>
    public class WizardFormNames
    {
        private WizardFormNames(string FormNameValue)
        {
            m_Value = FormNameValue;
        }

        /// <summary>
        /// These constants are the text each page is known by. Several differ from their property
        /// names: OposExport carries WzdOffposExport and IncomingPayment carries
        /// WzdFormIncomingPayment. Any code that matches on text must therefore use the converted
        /// string, not the property name.
        /// </summary>
        private const string WzdFormWebbrowser = "WzdFormWebbrowser";
        private const string WzdSummary = "WzdSummary";
        private const string WzdDebitorExport = "WzdDebitorExport";
        private const string WzdOposExport = "WzdOffposExport";
        private const string WzdDebitorImport = "WzdDebitorImport";
        private const string WzdDebImportResult = "WzdDebImportResult";
        private const string WzdIncomingPayment = "WzdFormIncomingPayment";
        private const string WzdProtocols = "WzdFormProtocols";
        private const string WzdOposDeltaExport = "WzdOposDeltaExport";
        private const string WzdLimitantragFileCheck = "WzdLimitantragFileCheck";
        private const string WzdLimitantragFileImport = "WzdLimitantragFileImport";
        private const string WzdLimitantragFileEnd = "WzdLimitantragFileEnd";
        private const string WzdDispoFileLimitCheck = "WzdDispoFileLimitCheck";
        private const string WzdDispoFileLimitImport = "WzdDispoFileLimitImport";
        private const string WzdDispoFileLimitEnd = "WzdDispoFileLimitEnd";

        /// <summary>
        /// The only constructor always assigns this field, so the empty-string initialiser never
        /// survives construction.
        /// </summary>
        private string m_Value = String.Empty;

        /// <summary>
        /// Every read builds a new instance. Because the class keeps reference equality,
        /// FormWebbrowser == FormWebbrowser compares two distinct objects and yields false. Compare
        /// (string)FormWebbrowser instead.
        /// </summary>
        public static WizardFormNames FormWebbrowser
        {
            get
            {
                return new WizardFormNames(WzdFormWebbrowser);
            }
        }

        public static WizardFormNames Summary
        {
            get
            {
                return new WizardFormNames(WzdSummary);
            }
        }

        public static WizardFormNames DebitorExport
        {
            get
            {
                return new WizardFormNames(WzdDebitorExport);
            }
        }

        public static WizardFormNames OposExport
        {
            get
            {
                return new WizardFormNames(WzdOposExport);
            }
        }

        public static WizardFormNames DebitorImport
        {
            get
            {
                return new WizardFormNames(WzdDebitorImport);
            }
        }

        public static WizardFormNames DebImportResult
        {
            get
            {
                return new WizardFormNames(WzdDebImportResult);
            }
        }

        public static WizardFormNames IncomingPayment
        {
            get
            {
                return new WizardFormNames(WzdIncomingPayment);
            }
        }

        public static WizardFormNames Protocols
        {
            get
            {
                return new WizardFormNames(WzdProtocols);
            }
        }

        public static WizardFormNames OposDeltaExport
        {
            get
            {
                return new WizardFormNames(WzdOposDeltaExport);
            }
        }

        public static WizardFormNames LimitantragFileCheck
        {
            get
            {
                return new WizardFormNames(WzdLimitantragFileCheck);
            }
        }

        public static WizardFormNames LimitantragFileImport
        {
            get
            {
                return new WizardFormNames(WzdLimitantragFileImport);
            }
        }

        public static WizardFormNames LimitantragFileEnd
        {
            get
            {
                return new WizardFormNames(WzdLimitantragFileEnd);
            }
        }

        public static WizardFormNames DispoFileLimitCheck
        {
            get
            {
                return new WizardFormNames(WzdDispoFileLimitCheck);
            }
        }

        public static WizardFormNames DispoFileLimitImport
        {
            get
            {
                return new WizardFormNames(WzdDispoFileLimitImport);
            }
        }

        public static WizardFormNames DispoFileLimitEnd
        {
            get
            {
                return new WizardFormNames(WzdDispoFileLimitEnd);
            }
        }

        /// <summary>
        /// Checks the stored value against each constant in turn and returns the first match as the
        /// same string. The operand is dereferenced directly, so converting a null instance throws
        /// NullReferenceException rather than returning null.
        /// </summary>
        public static implicit operator string(WizardFormNames FormNamestring)
        {
            if (FormNamestring.m_Value == WzdFormWebbrowser)
                return WzdFormWebbrowser;

            if (FormNamestring.m_Value == WzdSummary)
                return WzdSummary;

            if (FormNamestring.m_Value == WzdDebitorExport)
                return WzdDebitorExport;

            if (FormNamestring.m_Value == WzdOposExport)
                return WzdOposExport;

            if (FormNamestring.m_Value == WzdDebitorImport)
                return WzdDebitorImport;

            if (FormNamestring.m_Value == WzdDebImportResult)
                return WzdDebImportResult;

            if (FormNamestring.m_Value == WzdIncomingPayment)
                return WzdIncomingPayment;

            if (FormNamestring.m_Value == WzdProtocols)
                return WzdProtocols;

            if (FormNamestring.m_Value == WzdOposDeltaExport)
                return WzdOposDeltaExport;

            if (FormNamestring.m_Value == WzdLimitantragFileCheck)
                return WzdLimitantragFileCheck;

            if (FormNamestring.m_Value == WzdLimitantragFileImport)
                return WzdLimitantragFileImport;

            if (FormNamestring.m_Value == WzdLimitantragFileEnd)
                return WzdLimitantragFileEnd;

            if (FormNamestring.m_Value == WzdDispoFileLimitCheck)
                return WzdDispoFileLimitCheck;

            if (FormNamestring.m_Value == WzdDispoFileLimitImport)
                return WzdDispoFileLimitImport;

            if (FormNamestring.m_Value == WzdDispoFileLimitEnd)
                return WzdDispoFileLimitEnd;

            // A value built by this class always matches one of the fifteen constants above, so
            // the null result is not reached through the static properties.
            return null;
        } 
    }
}
