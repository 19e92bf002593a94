/*
 * Provides the IPluginHost object that each plugin receives in Initialize. Most members pass
 * straight through to GlobalData, so plugins read and refresh the same lookup collections, user,
 * colours and printer names as the main application, and open tabs and reports through it.
 * AddPlugin loads an assembly from a path, creates each public non-abstract IPlugin type it
 * contains and initializes it with this host. It keeps a plugin only if checkLicense accepts it,
 * and also registers that plugin's CodeStrings resources. Once an assembly has at least one
 * licensed plugin, the first IContract type found in it is registered as a service. ClosePlugins
 * disposes and clears what AddPlugin collected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenraVo.ITF;
using System.Reflection;
using System.Drawing;
using System.Resources;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.Database;
using ZenraVo.Forms.Main;
using System.Globalization;
using System.Windows.Forms;
using GarbeRa;
using System.ComponentModel.Design;
using HuDREPORTS;
using System.IO;
using System.Data;
using HuDIvRessourceManager.Contract;

namespace ZenraVo{
    public class PluginServices : IPluginHost{
        /// <summary>
        /// Filled by AddPlugin and emptied by ClosePlugins. The AvailablePlugins setter can swap it
        /// for another list.
        /// </summary>
        private Types.AvailablePlugins colAvailablePlugins = new Types.AvailablePlugins();
        
        public PluginServices(){}

        #region Implementation of IPluginHost

        #region properties

        /// <summary>
        /// Reads GlobalData.DB on each access, so plugins always get the data access of the current
        /// DB object.
        /// </summary>
        public ZenraVo.DAL.DataAccessSQLClient DAL{ get { return GlobalData.DB.DAL; } }

        #region reports

        public HuDREPORTS.clsElnoNoReport Reports{
            get { return GlobalData.Reports; }
        }

        #endregion

        #region Bereiche

        public StandortDictionary Standorte{ get { return GlobalData.Standorte; } }

        /// <summary>
        /// This and the other Refresh methods pass bForceRefresh on to GlobalData unchanged, so the
        /// refreshed collection is the same one the main application uses.
        /// </summary>
        public void RefreshStandorte(bool bForceRefresh){ GlobalData.refreshStandorte(bForceRefresh); }
        // This host is the inventory module's host.
        public IPluginHost GetInvent(){ return this; }

        #endregion

        #region Standortdefinitionen

        public StandortDefinitionCollection StandortDefinitionen{ get { return GlobalData.StandortDefinitionen; } }

        
        public void RefreshStandortDefinitionen(){ GlobalData.refreshStandortDefinitionen(); }

        #endregion

        #region Abteilungen

        public AbteilungCollection Abteilungen{ get { return GlobalData.Abteilungen; } }

        public void RefreshAbteilungen(bool bForceRefresh){ GlobalData.refreshAbteilungen(bForceRefresh); }

        #endregion

        #region Warengruppen

        public WarengruppeDictionary Warengruppen{ get { return GlobalData.Warengruppen; } }

        public void RefreshWarengruppen(bool bForceRefresh){ GlobalData.refreshWarengruppen(bForceRefresh); }

        #endregion

        #region Nutzungsarten

        public NutzungsartDictionary Nutzungsarten{ get { return GlobalData.Nutzungsarten; } }

        public void RefreshNutzungsarten(bool bForceRefresh){ GlobalData.refreshNutzungsarten(bForceRefresh); }

        #endregion

        #region Kostenstellen

        public KostenstelleDictionary Kostenstellen{ get { return GlobalData.Kostenstellen; } }

        public void RefreshKostenstellen(bool bForceRefresh){ GlobalData.refreshKostenstellen(bForceRefresh); }

        #endregion

        #region Benutzer

        public Rights UserRights{ get { return GlobalData.UserRights; } }

        /// <summary>
        /// When no user is logged in, BenutzerID returns -1 and Benutzer returns null.
        /// </summary>
        public Int32 BenutzerID{ get{ return GlobalData.CurrentUser != null ? GlobalData.CurrentUser.ID : -1; } }

        public Benutzer Benutzer{ get{ return GlobalData.CurrentUser != null ? GlobalData.CurrentUser : null ;} }

        #endregion

        #region Globals

        public Boolean CreateStandortToUpper{ get { return GlobalData.CreateStandortToUpper; } }

        public Color ColorBase{ get{ return GlobalData.ColorBase; } }

        public Color ColorSelection_1{ get{ return GlobalData.ColorSelection_1; } }

        public Color ColorSelection_2{ get{ return GlobalData.ColorSelection_2; } }

        public int EinsatzMaskenID{ get { return GlobalData.EinsatzMaskenID; } }

        public Feldformat Feldformat{ get { return GlobalData.Feldformat; } }

        /// <summary>
        /// The printer setters write to GlobalData, so a name set by one plugin is seen by the main
        /// application and by every other plugin.
        /// </summary>
        public String PrinterNameDefault{
            get { return GlobalData.PrinterNameDefault; }
            set { GlobalData.PrinterNameDefault = value; }
        }
        
        public String PrinterName{
            get { return GlobalData.PrinterName; }
            set { GlobalData.PrinterName = value; }
        }

        public String PrinterNameAusgabeKK{
            get { return GlobalData.PrinterNameAusgabeKK; }
            set { GlobalData.PrinterNameAusgabeKK = value; }
        }

        public String PrinterNameRuecknahmeKK{
            get { return GlobalData.PrinterNameRuecknahmeKK; }
            set { GlobalData.PrinterNameRuecknahmeKK = value; }
        }

        public String PrinterNameDienstausweise{
            get { return GlobalData.PrinterNameDienstausweise; }
            set { GlobalData.PrinterNameDienstausweise = value; }
        }

        public String PrinterNameMitgliedsausweise{
            get { return GlobalData.PrinterNameMitgliedsausweise; }
            set { GlobalData.PrinterNameMitgliedsausweise = value; }
        }
        public String PrinterNamePassbilder{
            get { return GlobalData.PrinterNamePassbilder; }
            set { GlobalData.PrinterNamePassbilder = value; }
        }

        public CultureInfo CultureInfo { get{ return GlobalData.CultureInfo; } }

        #endregion

        #region Forms

        public frmWait frmWait{ get { return GlobalData.frmWait; } }

        #endregion

        #endregion

        #region methods

        #region implementation helpers
        
        #region Logging

        /// <summary>
        /// Messages passed to Log are dropped.
        /// </summary>
        public void Log(String pMessage){}

        #endregion

        #region Content

        public void newTab(DockContent pDockcontent, bool pVisible){ GlobalData.createContent_Custom(pDockcontent,pVisible); }
        public void newInventarDetails(int pInventarID){ GlobalData.createContent_InventarDetails(pInventarID); }
        public void newInventarDetails(int pInventarID, string NameOfFrontTab){ GlobalData.createContent_InventarDetails(pInventarID, NameOfFrontTab); }
        /// <summary>
        /// newObjektDetails and newEinsatzDetails always pass true as the second argument of the
        /// GlobalData call.
        /// </summary>
        public void newObjektDetails(int pObjektID){ GlobalData.createContent_ObjektDetails(pObjektID, true); }
        public void newEinsatzDetails(int pObjektID){ GlobalData.createContent_EinsatzDetails(pObjektID, true); }

        #endregion

        #region Plugin Management

        public bool isPluginLoaded_and_gotRights(string pluginName){ return GlobalData.isPluginLoaded_and_gotRights(pluginName); }

        #endregion

        #region Reporting

        /// <summary>
        /// Overloads without predefinedParameters pass null in its place. Overloads without
        /// iExemplare call the GlobalData overload that takes no copy count.
        /// </summary>
        public void newReport(string pReportName, DataSet pData, bool pPrintPreview){ GlobalData.createContent_Report(pReportName,null,pData,pPrintPreview); }
        public void newReport(string pReportName, DataSet pData, bool pPrintPreview, int iExemplare){ GlobalData.createContent_Report(pReportName,null,pData,pPrintPreview,iExemplare); }
        public void newReport(string pReportName,Hashtable predefinedParameters, DataSet pData, bool pPrintPreview){ GlobalData.createContent_Report(pReportName,predefinedParameters,pData,pPrintPreview); }
        public void newReport(string pReportName, Hashtable predefinedParameters, DataSet pData, bool pPrintPreview, int iExemplare){ GlobalData.createContent_Report(pReportName, predefinedParameters, pData, pPrintPreview, iExemplare); }
        public void newWebReport(string ReportName, Hashtable preDefinedParams) { GlobalData.createContent_WebReport(ReportName, preDefinedParams); }

        #endregion

        #region Export

        public void createExcelListe(DataTable pDatatable, string path_toSave){ GlobalData.createExcelListe(pDatatable, path_toSave); }

        #endregion

        #region BLL

        public List<DockContent> getContents(string pType){ return GlobalData.GetContents(pType); }
        public DockContent getContent(string pName){ return GlobalData.GetContent(pName); }

        #endregion

        #endregion

        #region Plugins

        /// <summary>
        /// Die verwendeten Erweiterungen.
        /// </summary>
        public Types.AvailablePlugins AvailablePlugins{
            get { return colAvailablePlugins; }
            // ClosePlugins disposes only the plugins in the list assigned at that time.
            set { colAvailablePlugins = value; }
        }

        /// <summary>
        /// Schliesst die Erweiterungen.
        /// </summary>
        public void ClosePlugins(){
            // Each instance is disposed and its reference cleared before the list is emptied. The
            // loaded assemblies stay in the application domain.
            foreach (Types.AvailablePlugin p in colAvailablePlugins){
                if (p.Instance != null) p.Instance.Dispose();
                p.Instance = null;
            }
            colAvailablePlugins.Clear();
        }

        /// <summary>
        /// Prüft die übergebenen Plugin auf Lizensierungsstatus.
        /// </summary>
        /// <param name="pluginAssembly">Das "zu-prüfende" Assembly.</param>
        /// <param name="plugin">Das Plugin.</param>
        /// <param name="pLicensedPlugins">Die lizensierten Plugins.</param>
        private bool checkLicense(Assembly pluginAssembly, Types.AvailablePlugin plugin, List<object> pLicensedPlugins){
            // With an empty licence list the loop body never runs and the result is false, even
            // for QuaviFen. That key counts as licensed only when at least one
            // licence entry exists.
            foreach (LIC.Plugin liclugin in pLicensedPlugins){
                // The QuaviFen key is accepted whatever the licence entry says. Otherwise a
                // licence Name must equal CodeKey exactly, so an entry "Inventar" matches the
                // CodeKey "Inventar" but not "inventar". An item that is not LIC.Plugin throws in
                // the foreach cast, which AddPlugin's catch reports.
                if(plugin.Instance.CodeKey.Equals("QuaviFen"))
                    return true;
                
                if (liclugin.Name.Equals(plugin.Instance.CodeKey)){
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Laedt die Erweiterungen.
        /// </summary>
        /// <param name="FileName">Der Dateipfad der Erweiterung.</param>
        public void AddPlugin(String FileName, List<object> pLicensedPlugins){
            try{
                //---Assembly.Load, Assembly.LoadFrom and other methods of it Loads an assembly into the Application Domain--- 
                Assembly pluginAssembly = System.Reflection.Assembly.LoadFrom(FileName);
                bool isLoaded = false;
                // If no IResourceManager service is registered, resMGR is null and plugin
                // resources are not registered.
                IResourceManager resMGR = (IResourceManager)GlobalData.ServiceContainer.GetService(typeof(IResourceManager));

                Console.WriteLine("File: " + FileName + " -- " + DateTime.Now.ToString("HH:mm:ss:fff"));

                // GetTypes throws if any type in the file cannot be loaded. The catch then reports
                // the file, and none of its plugins found after that point are kept.
                foreach (Type assemblyType in pluginAssembly.GetTypes()){
                    //Wenn offentlich und  nicht abstrakt
                    if (assemblyType.IsPublic){
                        if (!assemblyType.IsAbstract){
                            //Die IPlugin Schnittstelle implementieren
                            Type typeInterface = assemblyType.GetInterface(
                                "ZenraVo.ITF.IPlugin", true);
                            //Ist es die IPlugin, so wird der Plugin geladen
                            if (typeInterface != null){
                                Types.AvailablePlugin newAvailablePlugin = new Types.AvailablePlugin();
                                newAvailablePlugin.AssemblyPath = FileName;
                                // The type is fetched again from the assembly by name and created
                                // through its public parameterless constructor; a type without one
                                // throws and ends loading of this file.
                                newAvailablePlugin.Instance = (
                                                                  IPlugin) Activator.CreateInstance(
                                                                      pluginAssembly.GetType(
                                                                          assemblyType.ToString()));
                                // Initialize runs before the licence check, so an unlicensed
                                // plugin is also initialized with this host. PluginName and
                                // CodeKey are read only after it.
                                newAvailablePlugin.Instance.Initialize(
                                    (IPluginHost) this);
                                if (GlobalData.splash != null){
                                    GlobalData.splash.AsmLoads.Enqueue("Plugin '" + newAvailablePlugin.Instance.PluginName +
                                                                     "' wird geladen...");
                                }
                                //gucken, ob lizensiert
                                if (checkLicense(pluginAssembly, newAvailablePlugin, pLicensedPlugins)){
                                    //Resourcen einbinden
                                    String resourceName = Array.Find<String>(pluginAssembly.GetManifestResourceNames(),
                                                                             delegate(String tofind) { return tofind.EndsWith(".CodeStrings.resources"); });
                                    if (resourceName != null){
                                        resourceName = resourceName.Replace(".CodeStrings.resources", "");
                                        System.Resources.ResourceManager resCodeStrings = new System.Resources.ResourceManager(resourceName + ".CodeStrings", pluginAssembly);
                                        if (resMGR != null) resMGR.Add(newAvailablePlugin.Instance.CodeKey, resCodeStrings);
                                    }

                                    //Lizensiert => Plugin hinzufügen
                                    colAvailablePlugins.Add(newAvailablePlugin);
                                    if (GlobalData.splash != null){
                                        GlobalData.splash.AsmLoads.Enqueue("Plugin '" +
                                                                         newAvailablePlugin.Instance.PluginName +
                                                                         "' wurde geladen...");
                                    }
                                    isLoaded = true;
                                }
                                else{
                                    if (GlobalData.splash != null){
                                        GlobalData.splash.AsmLoads.Enqueue("Plugin '" +
                                                                         newAvailablePlugin.Instance.PluginName +
                                                                         "' wurde nicht lizensiert...");
                                    }
                                }
                                newAvailablePlugin = null;
                            }
                            typeInterface = null;
                        }
                    }
                }
                // The contract pass runs only if at least one plugin of this assembly was
                // licensed.
                if (isLoaded){
                    foreach (Type assemblyType in pluginAssembly.GetTypes()){
                        if (assemblyType.IsPublic){
                            if (!assemblyType.IsAbstract){
                                Type typeInterface = assemblyType.GetInterface("ZenraVo.ITF.IContract", true);
                                if (typeInterface != null){
                                    // This instance is used only to read the implemented
                                    // interfaces; a second instance is created for the service
                                    // registration.
                                    Object myContract = Activator.CreateInstance(pluginAssembly.GetType(assemblyType.ToString()));
                                    Type[] ifaces = myContract.GetType().GetInterfaces();
                                    // A type reporting only IContract is not registered. Otherwise
                                    // the service key is the first reported interface, or the
                                    // second one if the first is IContract.
                                    if (ifaces.Length > 1){
                                        Type fau = ifaces[0];
                                        if (fau.ToString().Equals("ZenraVo.ITF.IContract")) fau = ifaces[1];
                                        if (GlobalData.ServiceContainer.GetService(assemblyType) == null)
                                            GlobalData.ServiceContainer.AddService(fau, Activator.CreateInstance(pluginAssembly.GetType(assemblyType.ToString())));
                                    }
                                    // Only the first IContract type in the assembly is handled,
                                    // whether or not it was registered.
                                    break;
                                }
                            }
                        }
                    }
                }
                pluginAssembly = null;
            }
            catch (Exception ex){
                GarbeRaHandler hdiveh = new GarbeRaHandler();
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa("Beim Laden von Modul " + FileName + " ist ein Fehler aufgetreten.\nBitte überprüfen Sie die Konfiguration.", GarbeRaLevel.ERROR, ex);
                hdiveh.Handle(hex);
            }
        }

        #endregion

        // Contracts
        public IServiceContainer ServiceContainer{get { return GlobalData.ServiceContainer; }}

        #endregion
        #endregion
    }
}
