/*
 * Keeps one shared instance that lazily builds and caches the client (Mandant), the database, the
 * import and export services, the debtor and open-item managers and the workflows, so each is
 * created once and reused. Most getters depend on Mandant and DBService. The first read of Mandant
 * loads the client, may open the setup dialog, runs the database transformation and its follow-up
 * steps, and then refreshes obligo numbers. The open-item properties query the OposManagerService
 * with combined filter flags and keep only items of qualifying debtors. CreateInstance must run
 * before GetInstance, and filter objects are handed to the managers through event handlers wired
 * when those managers are first created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.IH.Types.Common;
using TORDEREL.Factoring.IH.Database;
using TORDEREL.Factoring.IH.Business.Common;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.FS.ObleZo.Business;
using TORDEREL.Factoring.FS.ObleZo.Types;
using System.Windows.Forms;
using System.Data;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
	/// <summary>
	/// Der SettingsService speichert Objekte und Varibalen für das ganze
	/// Programm.
	/// </summary>
    class SettingsService : IDisposable
    {
        /// <summary>
        /// Created in the constructor from the client key and factor. Its Datapath locates the
        /// configuration file and the special-account services, and its InhouseDBPath locates the
        /// database.
        /// </summary>
        private Konfig konfig;
        /// <summary>
        /// The one instance handed out by GetInstance and assigned only by CreateInstance. The
        /// filter initializers and several getters read it directly instead of using this.
        /// </summary>
        private static SettingsService settingsService;
        
        /// <summary>
        /// Key used to build the client in the Mandant getter; it is also passed to the
        /// exclude/include service and to the bulk import in MigrateOpos.
        /// </summary>
        private MandantenKey mandantKey;
        private string dataPath;
        /// <summary>
        /// Stored after LoadSettings and handed to SelectMandantFactorService when the client is
        /// first built.
        /// </summary>
        private Delegate splashScreen;
        #region Services
        

        /// <summary>
        /// Every service field in this region stays null until its property getter first runs and
        /// is then reused for the life of the instance; only TransactionManagerService can also be
        /// replaced through a setter.
        /// </summary>
        private IDebitorImportService debImportServRw;

        private IOposImportService oposImportServRw;

        private IMandantImportService mandantImportServ;

        private DebitorExportService debitorExportServ;

        private OposExportService oposExportServ;

        private DebitorManagerService debManagerServ;

        private OposManagerService opManService;

        private WorkFlowLimitAntragExport workFlowDebExport;

        private WorkFlowDispoImport workFlowDispoImport;

        /// <summary>
        /// Assigned during the first Mandant read. If TryFindMandant returns null the field stays
        /// null, and the next read repeats the whole lookup.
        /// </summary>
        private IMandantInhouse mandant;

        private IFactoringDbService dataService;

        private IExcludeAndIncludeDebitorService excludeAndIncludeDebitorService;

        private SelectMandantFactorService selectMandantFactorService;

        private TransactionManagerService transactionsmanagerservice;

        private WorkFlowOpExport workFlowOPExport;

        /// <summary>
        /// True means AlloposListGathered must be rebuilt on its next read. It starts true, the
        /// getter sets it false after building, and ClearOposLists sets it true again.
        /// </summary>
        private bool alloposListGatheredcleared = true;
        #endregion Services


        private Kontenrahmen kontenrahmen;

        #region Filterstates
        private OposFilterOpportunities oposFilter;

		/// <summary>
		/// Passed to OposManagerService.CreateInstance only when the manager is first created, so
		/// changing it later through OposgerafftAnsicht does not reach an existing manager.
		/// </summary>
		private bool oposgerafftAnsicht;
		/// <summary>
		/// Neither this nor unklareAbzuege is set in this class; both are copied into the client
		/// when it is first built.
		/// </summary>
		private bool unklareZahlungen;
		private bool unklareAbzuege;

        #endregion Filterstates

        #region ZipFilePathInfo
        /// <summary>
        /// Created in the constructor for the given factor.
        /// </summary>
        private DynaZipFilePathInfoService dynaZipFilePathInfoService;
        #endregion ZipFilePathInfo

        
	    /// <summary>
		/// Enthält Ids der Debitoren von den gerafften Opos in ungeraffteOposToExport, obwohl Debitor nicht exportiert werden soll.
		/// </summary>
		private SortedList<string, IOPOS> ungeraffteOposToExport;

        /// <summary>
        /// Cache behind AlloposListGathered, keyed by open-item key and emptied by ClearOposLists.
        /// </summary>
        private SortedList<string, IOPOS> alloposListGathered;

        /// <summary>
        /// Set to false in the constructor and then overwritten from the configuration in
        /// LoadSettings. It is copied into the client on first build; SaveSettings writes the
        /// client's value back, not this one.
        /// </summary>
        public bool ZahlungsbedingungenFromDebitor { get; set; }

        /// <summary>
        /// removes the actual lists containing temporary list of OPOS
        /// </summary>
        public void ClearOposLists()
        {
            // UnGeraffteOposToExport re-queries and overwrites this field on every read, so
            // setting it to null only drops the last result.
            ungeraffteOposToExport = null;

            // The flag is raised only when a cached list existed; when the field is already null
            // the getter rebuilds anyway.
            if (alloposListGathered != null)
            {
                alloposListGathered.Clear();
                alloposListGathered = null;
                alloposListGatheredcleared = true;
            }
        }

        /// <summary>
        /// Re-queries on every read and has a side effect: RejectedOpenItemsList is emptied and
        /// refilled. It then passes the result through the saldiert filter, which is seeded with
        /// the unaggregated export list. Only items whose account matches a qualifying debtor are
        /// returned.
        /// </summary>
        public SortedList<string, IOPOS> GeraffteOposToExport
        {
            get
            {
                SortedList<string, IOPOS> ret;

                // The combined filter flags differ for the Fullservice factor; the numeric values
                // are passed to the manager unchanged.
                if (Mandant.FactorID == Factors.ObleZoFullservice)
                {
                    ret = OposManagerService.GetOpenItems((OposFilterOpportunities)17180942346L);
                }
                else
                {
                    ret = OposManagerService.GetOpenItems((OposFilterOpportunities)1073154L);

                }
                #region TORDEREL.Factoring.IH.Business.Common.OposFilterSaldiertObleZo

                // Reading UnGeraffteOposToExport here runs a second full query and also overwrites
                // the ungeraffteOposToExport field.
                ret = new OposFilterSaldiertObleZo(UnGeraffteOposToExport).DoFilterJob(ret);
                #endregion FilterSaldiert

                var masterDebs = DebManagerService.GetDebitors((DebitorFilterOpportunities.FactoringAllowedFilter));

                SortedList<string, IOPOS> tempOposlist = new SortedList<string, IOPOS>();
                // The rejected list reflects only the latest read of this property, so callers
                // must read this property before they use RejectedOpenItemsList.
                RejectedOpenItemsList.Clear();

                // A debtor qualifies when Masterdebitornummer2 is neither "0" nor empty and
                // IndividuellesFeld10 is not "nein", the same marker the client uses as
                // AusschlussKennzeichen. The query is deferred and runs again for every item in
                // the loop below.
                var tmpMasterDebs = masterDebs.Where(elem => elem.Value.Masterdebitornummer2 != "0" &&
                    !String.IsNullOrEmpty(elem.Value.Masterdebitornummer2) &&
                    elem.Value.IndividuellesFeld10 != "nein").Select(elem => elem.Value);

                for (int i = 0; i < ret.Count; i++)
				{
                    // Items whose account number matches no qualifying debtor are dropped silently
                    // and never reach the rejected list.
                    if (tmpMasterDebs.FirstOrDefault(elem => elem.KontonummerRewe.Equals(ret.Values[i].KontoNummer)) != null)
                    {
                        // Items hidden by the customer are not exported; they are stored as
                        // clones, so later changes to the returned items leave the rejected
                        // entries untouched.
                        if (ret.Values[i].Status != OposStatus.VomKundenAusgeblendet)
                       {
                           // For the Fullservice factor only, an item whose key already exists
                           // among the database's open items is left out.
                           if(!(Mandant.FactorID == Factors.ObleZoFullservice && DBService.Data.DBOpenItems.ContainsKey(ret.Keys[i])))
                           {
                                // Keys come from a SortedList, so they are unique and Add cannot
                                // fail on a duplicate here.
                                tempOposlist.Add(ret.Keys[i], ret.Values[i]);
                           }
                       }
                        else
                        {
                            RejectedOpenItemsList.Add(ret.Keys[i], ret.Values[i].Clone());
                        }
                    }
				}
				

                return tempOposlist;
            }
        }

        /// <summary>
        /// Uses the same selection as GeraffteOposToExport but with its own flag sets and no
        /// saldiert filter. Hidden items are skipped without being recorded, and
        /// RejectedOpenItemsList is not touched. The raw query result is kept in
        /// ungeraffteOposToExport.
        /// </summary>
        public SortedList<string, IOPOS> UnGeraffteOposToExport
        {
            get
            {
                if (Mandant.FactorID == Factors.ObleZoFullservice)
                {
                    ungeraffteOposToExport = OposManagerService.GetOpenItems((OposFilterOpportunities)17180934154L);
                }
                else
                {
                    ungeraffteOposToExport = OposManagerService.GetOpenItems((OposFilterOpportunities)1064962L);
                }

                


                SortedList<string, IOPOS> tempListInit = new SortedList<string, IOPOS>();

                var masterDebs = DebManagerService.GetDebitors((DebitorFilterOpportunities.FactoringAllowedFilter));

                var tmpMasterDebs = masterDebs.Where(elem => elem.Value.Masterdebitornummer2 != "0" && 
                    !String.IsNullOrEmpty(elem.Value.Masterdebitornummer2) && 
                    elem.Value.IndividuellesFeld10 != "nein").Select(elem => elem.Value);

                for (int i = 0; i < ungeraffteOposToExport.Count; i++)
                {
                    if (tmpMasterDebs.FirstOrDefault(elem => elem.KontonummerRewe.Equals(ungeraffteOposToExport.Values[i].KontoNummer)) != null)
                    {
                        if (ungeraffteOposToExport.Values[i].Status != OposStatus.VomKundenAusgeblendet)
                        {
                            if (!(Mandant.FactorID == Factors.ObleZoFullservice && DBService.Data.DBOpenItems.ContainsKey(ungeraffteOposToExport.Keys[i])))
                            {
                                tempListInit.Add(ungeraffteOposToExport.Keys[i], ungeraffteOposToExport.Values[i]);
                            }
                        }
                    }

                }


                return tempListInit;
            }
        }

        /// <summary>
        /// Built once and reused until ClearOposLists raises the flag. The saldiert filter gets
        /// null here, so no unaggregated list takes part in the filtering.
        /// </summary>
        public SortedList<string, IOPOS> AlloposListGathered
        {
            get
            {
                if (alloposListGathered == null || alloposListGatheredcleared)
                {
                    alloposListGathered = OposManagerService.GetOpenItems((OposFilterOpportunities)1585154L);

                    alloposListGathered = new OposFilterSaldiertObleZo(null).DoFilterJob(alloposListGathered);
                    alloposListGatheredcleared = false;
                }
                return alloposListGathered;
            }
        }

        /// <summary>
        /// Filled only as a side effect of reading GeraffteOposToExport; the entries are clones of
        /// the hidden items.
        /// </summary>
        public SortedList<string, IOPOS> RejectedOpenItemsList = new SortedList<string, IOPOS>();
        
        public OposFilterOpportunities OposFilter
        {
            get { return oposFilter; }
            set { oposFilter = value; }
        }

        
        /// <summary>
        /// konfig must exist before LoadSettings runs, because loading reads konfig.Datapath. The
        /// splash delegate is stored afterwards because only the later Mandant build uses it.
        /// </summary>
        private SettingsService(MandantenKey mandant, string Datenpfad, Delegate SplashScreen, Factors factor)
        {
            ZahlungsbedingungenFromDebitor = false;
            this.MandantKey = mandant;
            this.dataPath = Datenpfad;
            this.konfig = Konfig.CreateInstance(this.mandantKey, factor);
            this.dynaZipFilePathInfoService = DynaZipFilePathInfoService.CreateInstance(factor);
			LoadSettings();
            this.splashScreen = SplashScreen;
        }
        /// <summary>
        /// Creates an instance of the Settings Service
        /// </summary>
        /// <param name="mandant"></param>
        /// <param name="Datenpfad">Pathname of the data folder.</param>
        /// <returns>Settings Service</returns>
		internal static SettingsService CreateInstance(MandantenKey mandant, string Datenpfad, Delegate splashScreen, Factors factor)
        {
			// Each call replaces the shared instance, and services cached in an earlier instance
			// are not carried over.
			settingsService = new SettingsService(mandant, Datenpfad, splashScreen, factor);
            return settingsService;
        }

        #region Einstellungen

		/// <summary>
		/// Creates the shared configuration for the data path if none exists yet, loads it and
		/// copies three options into fields. If loading throws a null-related exception, a message
		/// is shown and the fields keep their defaults (false).
		/// </summary>
		private void LoadSettings()
        {
            try
            {
                if (SpecificConfiguration.Instance == null)
                {
                    SpecificConfiguration.GetInstance(konfig.Datapath);
                }
				SpecificConfiguration.Instance.Load();
				ZahlungsbedingungenFromDebitor = SpecificConfiguration.Instance.ZahlungsbedingungenFromDebitor;
				createbackup = SpecificConfiguration.Instance.CreateBackup;
			    autoindexfile = SpecificConfiguration.Instance.AutoIndexFile;
			}
            catch (NullReferenceException)
            {
                MessageBox.Show("Die Konfigurationsdatei konnte nicht geladen werden. ", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show("Die Konfigurationsdatei konnte nicht geladen werden. ", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Speichert die Programmeinstellungen.
        /// </summary>
        public void SaveSettings()
        {
            try
            {
                if (SpecificConfiguration.Instance == null)
                {
                    SpecificConfiguration.GetInstance(konfig.Datapath);
                }
                SpecificConfiguration.GetInstance(konfig.Datapath).ZahlungsbedingungenFromDebitor = Mandant.ZahlungsbedingungenFromDebitor;
				SpecificConfiguration.GetInstance(konfig.Datapath).CreateBackup = Mandant.CreateBackup;
			    SpecificConfiguration.GetInstance(konfig.Datapath).AutoIndexFile = Mandant.AutoIndexFile;
                SpecificConfiguration.GetInstance(konfig.Datapath).Save();
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show("Die Konfigurationsdatei konnte nicht gespeichert werden. ", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (NullReferenceException)
            {
                MessageBox.Show("Die Konfigurationsdatei konnte nicht gespeichert werden. ", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        #endregion Einstellungen
        /// <summary>
        /// Gets an Instance of this class.
        /// </summary>
        /// <exception cref="ArgumentException">When Instance wasn't created before.</exception>
        internal static SettingsService GetInstance
        {
            get
            {
                // Throws ArgumentException until CreateInstance has run at least once.
                if (settingsService == null)
                {
                    throw new ArgumentException("Create Instance before getting it.");
                }
                return settingsService;
            }
        }





        #region Filterinitializer
        /// <summary>
		/// Method to connect the filter methods to the filter dictionaries.
		/// </summary>
		private void ConnectAllOpFilterInitializator()
		{
            // Called once, from the OposManagerService getter, right after the manager is created.
            // Calling it again would subscribe every handler a second time.
            opManService.OposFilterFactoringRejectedInitNeeded +=
                new OposManagerService.OposFilterFactoringRejectedInitializer(OpFilterFactRejectedInitializater);

            opManService.OpFilterInvoiceDateInitNeeded +=
                new OposManagerService.OpFilterInvoiceDateInitializer(OpFilterInvoiceDateInitializater);

            opManService.OpFilterNewOpInitNeeded +=
                new OposManagerService.OpFilterNewOpInitializer(OpFilterNewOpInitializater);

            opManService.OpFilterToNotifyOPsInitNeeded +=
                new OposManagerService.OpFilterToNotifyOPsInitializer(OpFilterToNotifyOPsInitializator);

            opManService.OpFilterNotFactRejectedInitNeeded +=
                new OposManagerService.OpFilterNotFactRejectedInitializer(OpFilterNotFactRejectedInitializator);

            opManService.OpFilterExportedDebitorsInitNeeded +=
                new OposManagerService.OposFilterExportedDebitorsInitializer(OpFilterExportedDebitorsInitializator);

            opManService.OpFilterCombineInitNeeded +=
                new OposManagerService.OpFilterCombineInitializer(OpFilterCombineInitializator);
		}

        /// <summary>
        /// Each initializer below builds a fresh filter object whenever the manager raises its
        /// request. Those that need debtors fetch the factoring-allowed debtors again at that
        /// moment.
        /// </summary>
        private OposFilterCombine OpFilterCombineInitializator()
        {
            return new OposFilterCombine(
                settingsService.DebManagerService.GetDebitors((DebitorFilterOpportunities.FactoringAllowedFilter)));
        }

		private OposFilterExportedDebitors OpFilterExportedDebitorsInitializator()
		{
            return new OposFilterExportedDebitors(
                settingsService.DebManagerService.GetDebitors((DebitorFilterOpportunities.FactoringAllowedFilter)));
		}

        private OposFilterNotFactoringRejected OpFilterNotFactRejectedInitializator()
        {
            return new OposFilterNotFactoringRejected(
                settingsService.DebManagerService.GetDebitors((DebitorFilterOpportunities.FactoringAllowedFilter)),
                Mandant);
        }

        private OposFilterToNotifyOPs OpFilterToNotifyOPsInitializator()
        {
            return new OposFilterToNotifyOPs(Mandant);
        }

        /// <summary>
        /// Only the rejected and not-rejected debtor filters are wired; it runs once, right after
        /// the debtor manager is created.
        /// </summary>
        private void ConnectAllDebFilterInitializator()
        {
            debManagerServ.DebFilterNotFactoringRejectedInitNeeded +=
                new DebitorManagerService.DebFilterNotFactoringRejectedInitializer(DebFilterNotFactoringRejectedInitializater);

            debManagerServ.DebFilterFactoringRejectedInitNeeded +=
                new DebitorManagerService.DebitorFilterFactoringRejectedInitializer(DebFilterFactoringRejectedInitializater);
                

        }

        private DebitorFilterNewAndUpdatedDebs DebFilterNewAndUpdatedDebsInitializater()
        {
            return new DebitorFilterNewAndUpdatedDebs();
        }

        

        private DebitorFilterFactoringRejected DebFilterFactoringRejectedInitializater()
        {
            return new DebitorFilterFactoringRejected(Mandant);
        }

        private DebitorFilterNotFactoringRejected DebFilterNotFactoringRejectedInitializater()
        {
            return new DebitorFilterNotFactoringRejected(Mandant);
        }

        

        private OposFilterOPFromDebitor OpFilterOPFromDebitorInitializater()
        {
            return new OposFilterOPFromDebitor();
        }

        /// <summary>
        /// Given the database's open items, so the filter can compare current items against what is
        /// already stored.
        /// </summary>
        private OposFilterNewOPs OpFilterNewOpInitializater()
        {
            return new OposFilterNewOPs(DBService.Data.DBOpenItems);
        }

        private OposFilterInvoiceDate OpFilterInvoiceDateInitializater()
        {
            return new OposFilterInvoiceDate(Mandant);
        }

        private OposFilterFactoringRejected OpFilterFactRejectedInitializater()
        {
            return new OposFilterFactoringRejected(
                settingsService.DebManagerService.GetDebitors((DebitorFilterOpportunities.FactoringAllowedFilter)),
                Mandant);
        }

		private OposFilterExportedOPs OpFilterExportedOpInitializator()
		{
			return new OposFilterExportedOPs();
		}

        #endregion Filterinitializer



        internal MandantenKey MandantKey
        {
            get { return mandantKey; }
            set { mandantKey = value; }
        }

        /// <summary>
        /// Gets the path of the data folder.
        /// </summary>
        internal string GetDatenPfad
        {
            get
            {
                return dataPath;
            }
        }

        /// <summary>
        /// Gets the Konfiguration object.
        /// </summary>
        internal Konfig Konfiguration
        {
            get
            {
                return konfig;
            }
        }

        /// <summary>
        /// Creates an instance of the DebitorServiceManager and returns it.
        /// </summary>
        /// <returns>an instance of the DebManagerService</returns>
        internal DebitorManagerService DebManagerService
        {
            // The import service argument reads Mandant, so the first access can run the full
            // client initialization. The change handler is attached through
            // DebitorManagerService.GetService() rather than through the new field. The filter
            // hooks are wired right after creation.
            get
            {
                if (debManagerServ == null)
                {
                    debManagerServ = DebitorManagerService.CreateService(DebitorImportServ, DBService);
					DebitorManagerService.GetService().DebitorListChanged += DebitorListChanged;

                    ConnectAllDebFilterInitializator();
                }
                return debManagerServ;
            }
        }

	    /// <summary>
	    /// Ignores the event arguments and only raises the static DebitorlistChanged flag on
	    /// OposManagerService.
	    /// </summary>
	    private static void DebitorListChanged(DebitorManagerService.DebitorListChangedEventArgs dlist)
	    {
		    OposManagerService.DebitorlistChanged = true;
		}

        internal TransactionManagerService TransactionManagerService
        {
            get 
            {
                if (transactionsmanagerservice == null)
                {
                    // Built from the database service and the client on first read, unless a
                    // caller has already set one.
                    this.transactionsmanagerservice = TransactionManagerService.CreateService(DBService,Mandant);
                }
                return transactionsmanagerservice;
            }
            set { transactionsmanagerservice = value; }
        }

        
        /// <summary>
        /// The options form is created once with false and reused. The same object serves the setup
        /// dialog in the Mandant getter, and Dispose releases it.
        /// </summary>
        public IInbetriebnahme InbetriebnahmeWindow
        {
            get
            {
                if(formMandantenOptionen == null)
                {
                    formMandantenOptionen = new FormMandantenOptionen(false);
                }
                return formMandantenOptionen;
            }
        }

        /// <summary>
        /// Gibt den OposManagerService zurueck.
        /// Erstellt ihn und verbindet die Filterfunktionen, falls erforderlich.
        /// </summary>
        internal OposManagerService OposManagerService
        {
            get
            {
                if (opManService == null)
                {
                    // Arguments are evaluated left to right. OposImportServ reads Mandant first,
                    // so the mandant field is already filled when it is passed here. Special
                    // revenue and tax accounts come from the configuration data path, and the
                    // current aggregated-view flag is captured once.
                    opManService = OposManagerService.CreateInstance(OposImportServ, DBService, mandant, SondergegenkontoErloesFunction.GetService(GetInstance.Konfiguration.Datapath).Sondergegenkonten, SondergegenkontoTaxFunction.GetService(GetInstance.Konfiguration.Datapath).Sondergegenkonten,settingsService.oposgerafftAnsicht);

                    ConnectAllOpFilterInitializator();
                }
                return opManService;
            }
        }


        private IOposImportService OposImportServ
        {
            get
            {
                if (oposImportServRw == null)
                {
                    // Created with an empty filter array for the current client.
                    oposImportServRw = OposImportServicePro.GetService(new IOposFilter[] { }, Mandant);
                }
                return oposImportServRw;
            }
        }

        /// <summary>
        /// Gives the Export Service for the Offene Posten.
        /// Creates it, if necessary.
        /// </summary>
        /// <returns>the OposExportService</returns>
        public OposExportService OposExportService
        {
            get
            {
                if (oposExportServ == null)
                {
                    // The client's export path and customer number are captured at creation, so
                    // later changes to them do not reach the cached service.
                    oposExportServ = OposExportService.GetService(Mandant.ExportPfad, Mandant.FactoringKundenNummer, SondergegenkontoTaxFunction.GetService(GetInstance.Konfiguration.Datapath).Sondergegenkonten,mandant);
                }
                return oposExportServ;
            }
        }

        /// <summary>
        /// Gibt den Export-Service der Debitoren zurueck.
        /// Erstellt einen neuen, falls Null.
        /// </summary>
        /// <returns>den Export-Service der Debitoren</returns>
        internal DebitorExportService DebitorExportService
        {
            get
            {
                if (debitorExportServ == null)
                {
                    // Same export path as the open-item service; the customer number is converted
                    // to a string.
                    debitorExportServ = DebitorExportService.GetService(Mandant.ExportPfad, Convert.ToString(Mandant.FactoringKundenNummer));
                }
                return debitorExportServ;
            }
        }
        internal IDebitorImportService DebitorImportServ
        {
            get
            {
                if (debImportServRw == null)
                {
                    debImportServRw = DebitorImportServicePro.GetService(
                        Mandant, null);
                }
               
                return debImportServRw;
            }
        }

        /// <summary>
        /// Gibt die Funktion zum Ausschliessen von Debitoren von Ops zurueck.
        /// Erstellt eine spaeter Instanz des Services falls erforderlich
        /// </summary>
        /// <returns>die Funktion zum Ausschliessen von Debitoren von Ops</returns>
        internal IExcludeAndIncludeDebitorService ExcludeAndIncludeDebitorService
        {
            get
            {
                if(excludeAndIncludeDebitorService == null)
                {
                    // The fixed filter flags and the "nein" marker are passed to the service.
                    // "nein" matches the AusschlussKennzeichen set on the client and the debtor
                    // check in the export lists.
                    excludeAndIncludeDebitorService = ExcludeAndIncludeDebitorServicePro.GetService((OposFilterOpportunities)96L, DebManagerService, OposManagerService, "nein", mandantKey);
                }
                return excludeAndIncludeDebitorService;
            }
        }

        /// <summary>
        /// Gives the interface of the Mandant.
        /// Fills it from the DB, if necessary.
        /// </summary>
        /// <returns>Gibt das Mandanten-Interface zurueck</returns>
        internal IMandantInhouse Mandant
        {
            get
            {
				if (this.mandant == null)
				{
					// A client is first created from the key and filled by the import service
					// through the ref argument; the selection service below then decides which
					// client is used.
					mandant = MandantInhouse.CreateInstance(MandantKey);
					mandantImportServ = MandantImportServicePro.GetService();
					mandantImportServ.Init(ref mandant);
					// Set before the selection, so that the first-run dialog shows these options and keeps
					// what the user ticks.
					mandant.ZahlungsbedingungenFromDebitor = ZahlungsbedingungenFromDebitor;
					mandant.CreateBackup = createbackup;
					mandant.AutoIndexFile = autoindexfile;

				    selectMandantFactorService = SelectMandantFactorService.CreateService(
				        DBService,
				        ref mandant,
				        InbetriebnahmeWindow,
                        splashScreen);
					// The returned client replaces the field. On null the getter returns null and
					// a later read starts again.
					mandant = selectMandantFactorService.TryFindMandant();
                    if(mandant != null)
                    {
                        // The handler attached here has an empty body.
                        mandant.OPUebernahmeChanged += OPUebernahmeChanged;
                        //From Debitor
                        mandant.AusschlussKennzeichen = "nein";

                        //FormMandantenOptionen
                        mandant.UnklareAbzuege = unklareAbzuege;
                        mandant.UnklareZahlungen = unklareZahlungen;
                        // Special accounts for other debit items, credit notes and partial
                        // invoices, and the tax BU keys are all read from the configuration data
                        // path.
                        mandant.kontenSonstigeSollPosten = SondergegenkontoSonstigeSollpostenFunction.GetService(GetInstance.Konfiguration.Datapath).Sondergegenkonten;
                        mandant.kontenGutschriften = SondergegenkontoGutschriftenFunction.GetService(GetInstance.Konfiguration.Datapath).Sondergegenkonten;
                        mandant.kontenTeilrechnungen = SondergegenkontoTeilrechnungenFunction.GetService(GetInstance.Konfiguration.Datapath).Sondergegenkonten;
                        mandant.BuSchluessel = SondergegenkontoTaxBuFunction.GetService(GetInstance.Konfiguration.Datapath).Sondergegenkonten;

                        #region MandantenOptionen

                        // The setup dialog opens only when the import or export folder is missing.
                        // On cancel the field is cleared and the getter returns null, so a later
                        // read builds the client again.
                        if (!System.IO.Directory.Exists(mandant.ImportPfad) || !System.IO.Directory.Exists(mandant.ExportPfad))
                        {
                            if (InbetriebnahmeWindow.ShowDialog(ref mandant) != DialogResult.OK)
                            {
                                mandant = null;
                                return null;
                            }
                        }
                        #endregion MandantenOptionen

                        //Call Data Transformation
                        // The return code selects the follow-up: -1 is failure, 4, 5 and 10 run
                        // the post-migration steps below, and any other value runs none.
                        int val = new Transformation(DBService, TORDEREL.Factoring.Interfaces.DbVersion.V1Point9).StartTransformation();

                        if (val == -1)
                        {
                            MessageBox.Show("Die Transformation der Datenbank ist fehlgeschlagen.\n\n>> Informieren Sie den Factoring-Support. \n\n ", FormVersionInfo.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            // As with a cancelled dialog, the field is cleared, so a later read
                            // tries again instead of returning the client on an untransformed
                            // database.
                            mandant = null;
                            return null;
                        }


                        //Post Transformation Steps
                        if (val == 4)
                        {
                            #region Post Migrations Step AddressForDebitoren
                            // Debtors refreshed from the database get street, postcode, city and
                            // KrwLimit from the import service's debtor with the same key, and
                            // each is written back. Debtors without a match stay unchanged.
                            var refreshedDebs = dataService.Procedures.RefreshDebitoren();

                            foreach (var item in refreshedDebs)
                            {
                                IDebitor debitorWithAdd = null;
                                DebitorImportServ.Debitoren.TryGetValue(item.Key, out debitorWithAdd);
                                if (debitorWithAdd != null)
                                {
                                    item.Value.Strasse = debitorWithAdd.Strasse;
                                    item.Value.Plz = debitorWithAdd.Plz;
                                    item.Value.Ort = debitorWithAdd.Ort;
                                    item.Value.KrwLimit = debitorWithAdd.KrwLimit;

                                    GetInstance.DBService.Procedures.UpdateDebitor(item.Value);

                                }
                            }
                            #endregion Post Migrations Step
                        }
                        else if (val == 5)
                        {
                            #region Post Migrations Step Opkeys

                            // For each client, its stored items are visited from Wirtschaftsjahr
                            // down to the oldest BuchungsjahrBeginn in steps of 10000. For
                            // example, 20180101 with an oldest value of 20150101 gives passes at
                            // 20180101, 20170101, 20160101 and 20150101.
                            MigrateOposService migrateService = new MigrateOposService();
                            var clientslist = migrateService.GetClientsFromDb();
                            
                            foreach (var item in clientslist)
                            {
                                var listToMigrate = migrateService.GetOposFromDb(item.Key, (int)item.Value.Factor);
                                if (listToMigrate.Count > 0)
                                {
                                    int year = listToMigrate.Min(elem => elem.BuchungsjahrBeginn);

                                    for (int i = item.Value.Wirtschaftsjahr; i >= year; i -= 10000)
                                    {
                                        // The query is deferred and is materialized inside
                                        // MigrateOpos. Items that received a BuchungsGuid in an
                                        // earlier pass therefore drop out of later passes.
                                        var opWithoutGuid = listToMigrate.Where(c => string.IsNullOrEmpty(c.BuchungsGuid)
                                            && c.BuchungsjahrBeginn <= i);

                                        MigrateOpos(item.Value.BeraterNummer, item.Value.MandantenNummer, i, opWithoutGuid, ref listToMigrate, item.Value.Datenpfad);
                                    }

                                    // Items still without a GUID after all passes get a new one,
                                    // with AusgleichsZuordnung 0 and the GUID as their export id.
                                    var opNoGuid = listToMigrate.Where(c => string.IsNullOrEmpty(c.BuchungsGuid));

                                    foreach (IOPOS op in opNoGuid)
                                    {
                                        op.BuchungsGuid = Guid.NewGuid().ToString();
                                        op.AusgleichsZuordnung = 0;
                                        op.OposExportId = op.BuchungsGuid;
                                    }

                                    // All of a client's items are written back together, including
                                    // those that were already unchanged.
                                    migrateService.UpdateOpos(listToMigrate);

                                }
                            }

                            // Runs once, after every client has been processed.
                            migrateService.UpdateProcedures();
                            #endregion
                        }
						else if (val == 10)
						{
							#region FREIGABENCHECK WORKAROUND
							// Reloads the client from the database into the same reference.
							DBService.Procedures.RefreshMandant(ref mandant);
                            #endregion
						}



                        // Obligonummern refreshen

                        (DebitorImportService.GetService(mandant,
                                                        DebitorImportServ.Debitoren,
                                                        DBService,
                                                        DebManagerService,
                                                        this.TransactionManagerService)).InitObligoNrs();
                        
                        
                    }
                }

                // The obligo refresh above runs only when the client was found and neither the
                // dialog nor the transformation stopped the build.
                return mandant;
            }
        }

        /// <summary>
        /// Loads the full open-item table through IrwImportLogikBase for the client and fiscal year
        /// of the parameters on every call. For each candidate it takes the first row with the
        /// same OpBewegungId and BuchungsjahrBeginn and updates the matching item in oposDb. The
        /// row is then removed so it cannot match a second item.
        /// </summary>
        private void MigrateOpos(int clientNo, int memberNo, int fiscalYear, IEnumerable<IOPOS> opWithoutGuid, ref List<IOPOS> oposDb, string datenpfad)
        {

            IrwImportLogikBase b = new IrwImportLogikBase();
            // Copying the sequence here fixes the candidate set for this pass, before any
            // BuchungsGuid is changed below.
            List<IOPOS> temp = new List<IOPOS>(opWithoutGuid);
            DataSet import = b.importAllOPOS("111111", new MandantenKey(clientNo, memberNo, fiscalYear, datenpfad, mandantKey.Factor));
            

            for (int i = 0; i < temp.Count(); i++)
            {
                // Both values are numbers formatted straight into the DataTable filter expression.
                var opEntry = import.Tables[0].Select(String.Format("OpBewegungId= {0} AND BuchungsjahrBeginn= {1}", temp.ElementAt(i).OpBewegungID, temp.ElementAt(i).BuchungsjahrBeginn));
                if (opEntry.Any())
                {
                           // Single throws unless exactly one item in oposDb has this movement id
                           // and year.
                           IOPOS toChange = oposDb.Where(elem => elem.OpBewegungID == temp.ElementAt(i).OpBewegungID
                                && elem.BuchungsjahrBeginn == temp.ElementAt(i).BuchungsjahrBeginn).Single();
                           toChange.BuchungsGuid = opEntry[0]["BuchungsGuid"].ToString();

                           if (toChange.Status == OposStatus.Ausgebucht)
                           {
                               // Only written-off items take the settlement number. Decimal.Parse
                               // uses the current culture and throws if the cell is not numeric.
                               toChange.AusgleichsZuordnung = Decimal.Parse(opEntry[0]["AusgleichsNr"].ToString());
                           }

                           // Items excluded by debtor or hidden by the customer get an empty
                           // export id; all others use their BuchungsGuid.
                           if (toChange.Status != OposStatus.DebitorZuOposAusgeschlossen && toChange.Status != OposStatus.VomKundenAusgeblendet)
                           {
                               toChange.OposExportId = toChange.BuchungsGuid;
                           }
                           else
                           {
                               toChange.OposExportId = string.Empty;
                           }

                           import.Tables[0].Rows.Remove(opEntry.First());
                }
            }
        }

        private void OPUebernahmeChanged()
        {

        }


        #region Protokolle
        /// <summary>
        /// Holt den Service weg, um das OP-Export-Protokoll300 zu bekommen. 
        /// </summary>
        /// <returns>Das OP-Export-Protokoll300</returns>
        internal OposExportProtocol OPExportProt
        {
            get
            {
                // Built fresh on every read from the items the open-item export service currently
                // holds to export.
                return ProtocolService.GetService().GetOpExportProtocol(OposExportService.ToExportOpenItems, Mandant);
            }
        }

        /// <summary>
        /// Holt den Service, um das Rueckmeldung-Protokoll300 zu bekommen. 
        /// </summary>
        /// <returns>Das Rueckmeldung-Protokoll300</returns>
        internal NeueRueckmeldungenProtocol NeueRueckmeldungenProt
        {
            get
            {
                // Uses the workFlowDispoImport field directly, so WorkFlowDispoImportService must
                // have been read first; otherwise the field is null.
                return ProtocolService.GetService().GetNeueRueckmeldungenProtocol(
                    this.workFlowDispoImport.MergeDispoAndLimitantragInfo(), Mandant);
            }
        }

        #endregion Protokolle
                
        /// <summary>
        /// Holt den Service, um die Debitorenabgabe ausloesen zu koennen. 
        /// </summary>
        internal WorkFlowLimitAntragExport WorkFlowDebitorExport
        {
            get
            {
                if(this.workFlowDebExport == null)
                {
                    // The export, client, database, debtor-manager and transaction services are
                    // created on demand in argument order, and the resulting workflow is cached.
                    workFlowDebExport = WorkFlowLimitAntragExport.GetWorkflow(DebitorExportService, Mandant, DBService, DebManagerService, TransactionManagerService);
                }
                return workFlowDebExport;
            }
        }

        /// <summary>
        /// Holt den Service, um die Rueckmeldung einlesen zu koennen.
        /// </summary>
        internal WorkFlowDispoImport WorkFlowDispoImportService
        {
            get
            {
                if(workFlowDispoImport == null)
                {
                    // The factoring-allowed debtors are fetched once, when the workflow is
                    // created.
                    workFlowDispoImport = WorkFlowDispoImport.GetWorkflow(Mandant,
						settingsService.DebManagerService.GetDebitors((DebitorFilterOpportunities.FactoringAllowedFilter)),
						TransactionManagerService);
                }
                return this.workFlowDispoImport;
            }
        }

        /// <summary>
        /// Holt den Service, um das opexport.bkf in irw generieren zu koennen. 
        /// </summary>
        internal WorkFlowOpExport WorkFlowOposExport
        {
            get
            {
                if (workFlowOPExport == null)
                {
                    // Kontenrahmen is read through the shared instance and, while its field is
                    // null, builds a new chart object for this workflow.
                    workFlowOPExport = WorkFlowOpExport.GetWorkFlow(OposManagerService,
                        OposExportService, DBService, Mandant, TransactionManagerService, DebManagerService, DebitorExportService, GetInstance.Kontenrahmen);
                }
                return workFlowOPExport;
            }
        }

        /// <summary>
        /// Holt den Service weg, um das Debitor-Export-Protokoll300 zu bekommen. 
        /// </summary>
        /// <returns>Das Debitor-Export-Protokoll300</returns>
        internal DebitorProtocol DebitorExportProtocol
        {
            get
            {
                // Built fresh on every read from the current factoring-allowed debtors.
                return ProtocolService.GetService().GetDebitorProtocol(settingsService.DebManagerService.GetDebitors((DebitorFilterOpportunities.FactoringAllowedFilter)), Mandant);
            }
        }

        /// <summary>
        /// Holt den Service weg, um die Limité-Anträge(auch kurzfristige) bekommen zu können 
        /// </summary>
        /// <returns>Limité-Anträge(auch kurzfristige)</returns>
        internal RequestedLimits RequestedLimits
        {
            get
            {
                // Built from the debtors the debtor export service currently holds to export.
                return ProtocolService.GetService().GetRequestedLimits(DebitorExportService.ToExportDebitors, Mandant);
            }
        }

        /// <summary>
        /// Gibt den Datenbank-Service zurueck und legt ihn bei Bedarf an.
        /// </summary>
        public IFactoringDbService DBService
        {
            get
            {
                if (dataService == null)
                {
                    // The database path is the configured in-house path joined directly with the
                    // suffix from Konfig.Instanz, with no separator added.
                    dataService = FactoringDbService.CreateFactoringDbService();

                    dataService.PathToDb = Konfiguration.InhouseDBPath + Konfig.Instanz.DBSUFFIX_mdf;
                }

                return dataService;

            }
        }


		/// <summary>
		/// Affects only an OposManagerService created after it is set.
		/// </summary>
		public bool OposgerafftAnsicht
        {
            get { return oposgerafftAnsicht; }
            set { oposgerafftAnsicht = value; }
        }

        public Kontenrahmen Kontenrahmen
        {
            get
            {
                // While the field is null, each read builds a new object from the client's chart
                // name and SachKontoLaenge, so two reads return different instances.
                if(null == kontenrahmen)
                    return new Kontenrahmen((Kontenrahmen.Name)this.Mandant.Kontenrahmen, this.Mandant.SachKontoLaenge);

                return kontenrahmen;
            }

        }


		/// <summary>
		/// Only the options form is released; the cached services are left as they are.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	    /// <summary>
	    /// Opaque holder exposed through TempObject; this class never reads it.
	    /// </summary>
	    private object tempObject;

	    /// <summary>
	    /// This field and autoindexfile are set in LoadSettings and copied into the client when it
	    /// is first built.
	    /// </summary>
	    private bool createbackup;

	    private bool autoindexfile;

		/// <summary>
		/// Disposes only the options form, and only if InbetriebnahmeWindow has created it.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (formMandantenOptionen != null)
			{
				formMandantenOptionen.Dispose();
			}
		}

        public object TempObject
        {
            get
            {
                return tempObject;
            }
            set
            {
                tempObject = value;
            }
        }

        /// <summary>
        /// Created on first read of InbetriebnahmeWindow and released in Dispose.
        /// </summary>
        private FormMandantenOptionen formMandantenOptionen;

    }
}
