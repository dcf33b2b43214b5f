/*
 * Hands out one lazily created Settings object for the presentation layer, built on the first
 * access of Settings and reused afterwards.
 */
using System.Windows.Forms;
using TORDEREL.Factoring.FS.ObleZo.Presentation.Properties;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation {
    /// <summary>
    /// Settings für den Anwendungsbereich
    /// </summary>
    internal static class SettingsManager {
        #region Eigenschaften

        private static Settings m_Settings;

        /// <summary>
        /// Die Settings für den Anwendungsbereich
        /// </summary>
        internal static Settings Settings {
            get {
                // This instance is separate from Settings.Default, which wraps its own instance
                // with Synchronized.
                if (null == m_Settings) {
                    m_Settings = new Settings();
                }
                return m_Settings;
            }
        }
    }
    #endregion
}
