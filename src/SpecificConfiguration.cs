/*
 * Keeps client-specific boolean options in a single shared object and mirrors them to
 * specificconfiguration.xml in a given folder. GetInstance must run first to fix the folder. Load
 * then copies flags from the file into the fields, the properties let callers change them, and
 * Save writes them back through the SpecificConfigurationKonfig transfer class.
 */
using System.IO;
using System.Drawing;
using System.Xml.Serialization;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    public class SpecificConfiguration
    {
        private const string FileName = "specificconfiguration.xml";

        /// <summary>
        /// Null until GetInstance runs, so Instance returns null before that.
        /// </summary>
        static SpecificConfiguration instance;

        private readonly string path;

        private SpecificConfigurationKonfig specificConfigurationKonfig;

        private bool belegNummerInZusatzinfromationen;

        private bool zahlungsbedingungenFromDebitor;

        private bool geraffteOposAnsicht;

        private bool createBackup;

        private bool autoIndexFile;

        public static SpecificConfiguration Instance => instance;
        /// <summary>
        /// WindowSize and WindowPosition live only in memory; neither Load nor Save reads or writes
        /// them.
        /// </summary>
        public Size WindowSize { get; set; }
        public Size WindowPosition { get; set; }

        public bool BelegNummerInZusatzinfromationen
        {
            get => belegNummerInZusatzinfromationen;
            set => belegNummerInZusatzinfromationen = value;
        }

        public bool ZahlungsbedingungenFromDebitor
        {
            get => zahlungsbedingungenFromDebitor;
            set => zahlungsbedingungenFromDebitor = value;
        }

        public bool CreateBackup
        {
            get => createBackup;
            set => createBackup = value;
        }

        public bool AutoIndexFile
        {
            get => autoIndexFile;
            set => autoIndexFile = value;
        }

        /// <summary>
        /// The path only counts on the first call; later calls return the existing object and
        /// ignore their argument.
        /// </summary>
        public static SpecificConfiguration GetInstance(string path)
        {
            return instance ?? (instance = new SpecificConfiguration(path));
        }

        private SpecificConfiguration(string path)
        {
            this.path = Path.Combine(path, FileName);
        }
        
        public void Load()
        {
            // With no file, the fields keep their current values, which are false on a new object.
            if (File.Exists(this.path))
            {
                var xs = new XmlSerializer(typeof(SpecificConfigurationKonfig));
                using (var fs = new StreamReader(this.path))
                {
                    this.specificConfigurationKonfig = (SpecificConfigurationKonfig)xs.Deserialize(fs);
                    this.belegNummerInZusatzinfromationen = this.specificConfigurationKonfig.BelegNummerInZusatzinfromationen;
                    this.zahlungsbedingungenFromDebitor = this.specificConfigurationKonfig.ZahlungsbedingungenFromDebitor;
                    this.createBackup = this.specificConfigurationKonfig.CreateBackup;
                    this.autoIndexFile = this.specificConfigurationKonfig.AutoIndexFile;
                }
            }
        }

        public void Save()
        {
            var xs = new XmlSerializer(typeof(SpecificConfigurationKonfig));
            // StreamWriter creates the file or overwrites its whole content.
            using (var fs = new StreamWriter(this.path))
            {
                // A fresh transfer object is built each time; UnklareZahlungen and UnklareAbzuege,
                // which have no field here, keep what the loaded file held (false without one).
                this.specificConfigurationKonfig = new SpecificConfigurationKonfig
                {
                    BelegNummerInZusatzinfromationen = this.belegNummerInZusatzinfromationen, 
                    ZahlungsbedingungenFromDebitor = this.zahlungsbedingungenFromDebitor,
                    UnklareZahlungen = this.specificConfigurationKonfig != null && this.specificConfigurationKonfig.UnklareZahlungen,
                    UnklareAbzuege = this.specificConfigurationKonfig != null && this.specificConfigurationKonfig.UnklareAbzuege,
                    CreateBackup = this.createBackup,
                    AutoIndexFile = this.autoIndexFile
                };
                xs.Serialize(fs, this.specificConfigurationKonfig);

            }
        }
    }
    
    /// <summary>
    /// XmlSerializer needs this public parameterless constructor and writes each public read-write
    /// property as an XML element; elements missing from a file leave the property at its default.
    /// </summary>
    public class SpecificConfigurationKonfig
    {
        public SpecificConfigurationKonfig()
        {
            this.ZahlungsbedingungenFromDebitor = false;
            this.BelegNummerInZusatzinfromationen = false;
        }

        public bool ZahlungsbedingungenFromDebitor { get; set; }

        public bool BelegNummerInZusatzinfromationen { get; set; }

        public bool UnklareZahlungen { get; set; }

        public bool UnklareAbzuege { get; set; }

        public bool CreateBackup { get; set; }

        public bool AutoIndexFile { get; set; }
    }
}
