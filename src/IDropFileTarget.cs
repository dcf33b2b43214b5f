using System;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    /// <summary>
    /// Für Drag&Drop 
    /// </summary>
    public interface IDropFileTarget
    {
        /// <summary>
        /// Eine Methode, die über Drag&Drop aufgerufen wird und den Drag&Drop-Dateinamen als Argument bekommt
        /// </summary>
        void OpenFiles(Array files);
    }
}
