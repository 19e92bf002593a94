/*
 * Static gateway between the inspection module and its host application. Excel export and report
 * creation are handed straight to their helpers, the refresh calls go to the host's matching
 * refresh methods, and tab content is routed through an IContentManager fetched from the host's
 * service container on every call. NewPruefungDetails loads the inventory item and either a
 * definition or an existing inspection, builds and names the inspection form, hooks its status
 * changes to a module refresh and passes it to the content manager. IsPruefDefGueltig checks a
 * definition's validity dates against today.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using WeifenLuo.WinFormsUI.Docking;
using System.Collections;
using LanvaFen.Controls.Pruefung;
using LanvaFen.BLL;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ElnoNoIvContent.Contract;
using ZenraVo.DAL;
using GarbeRa;
using Pruefung = LanvaFen.Controls.Pruefung.Pruefung;


namespace LanvaFen
{
    /// <summary>
    /// Keeps no fields of its own; shared data lives in GlobalDataPruefungen, whose
    /// PruefDefinitionen collection refreshPruefDefinitionen replaces.
    /// </summary>
    internal static class ServicesPruefungen
    {

        #region Excel-Export

        internal static void createExcelListe(DataTable table_toExport, string path_toSave)
        {
            DormeVo.ExcelGenerator.Export(table_toExport, path_toSave);
        }

        #endregion //Excel-Export

        #region ZenraVo-Reportening

        internal static void createContent_Report(string pReportName, Hashtable predefinedParams, DataSet pData)
        {
            // The fixed true argument goes unchanged to the host's newReport, which defines what
            // it controls.
            GlobalDataPruefungen.Host.newReport(pReportName, predefinedParams, pData, true);
        }

        #endregion

        #region ZenraVo-Refresh

        /// <summary>
        /// Refreshrt die Abteilung überall im ZenraVo
        /// </summary>
        internal static void refreshAbteilungen(Boolean pForceRefresh)
        {
            // Only forwards the flag; whether a forced refresh reloads anything is decided by the
            // host.
            GlobalDataPruefungen.Host.RefreshAbteilungen(pForceRefresh);
        }

        /// <summary>
        /// Refreshrt die Kostenstellen überall im ZenraVo
        /// </summary>
        internal static void refreshKostenstellen(Boolean forceRefresh)
        {
            GlobalDataPruefungen.Host.RefreshKostenstellen(forceRefresh);
        }

        /// <summary>
        /// Refreshrt die Standorte überall im ZenraVo
        /// </summary>
        internal static void refreshStandorte(Boolean forceRefresh)
        {
            GlobalDataPruefungen.Host.RefreshStandorte(forceRefresh);
        }

        /// <summary>
        /// Refreshrt die Warengruppen überall im ZenraVo
        /// </summary>
        internal static void refreshWarengruppen(Boolean forceRefresh)
        {
            GlobalDataPruefungen.Host.RefreshWarengruppen(forceRefresh);
        }

        internal static void refreshPruefDefinitionen()
        {
            // Assigns a newly loaded collection before refreshing it, so code that cached the
            // previous collection reference does not see the reloaded definitions.
            GlobalDataPruefungen.PruefDefinitionen = GlobalDataPruefungen._pruefdefinitionDB.GetAlleDefinitionen();
            GlobalDataPruefungen.PruefDefinitionen.Refresh(false);
        }

        #endregion

        #region TabContent

        internal static void CreateContent_InventarDetails(int pInventarID)
        {
            // The content manager is looked up anew each time; if none is registered, the request
            // is dropped without error.
            IContentManager cm = (IContentManager)GlobalDataPruefungen.Host.ServiceContainer.GetService(typeof(IContentManager));
            if (cm != null)
                cm.CreateContent_InventarDetails(pInventarID, "");
        }

        internal static void CreateContent_InventarDetails(int pInventarID, string pTabName)
        {
            // Same lookup as the single-argument overload, which passes an empty tab name instead
            // of pTabName.
            IContentManager cm = (IContentManager)GlobalDataPruefungen.Host.ServiceContainer.GetService(typeof(IContentManager));
            if (cm != null)
                cm.CreateContent_InventarDetails(pInventarID, pTabName);
        }

        internal static void CreateContent_InventarKopie(int pInventarID)
        {
            // As with the other tab helpers, nothing happens when no content manager is
            // registered.
            IContentManager cm = (IContentManager)GlobalDataPruefungen.Host.ServiceContainer.GetService(typeof(IContentManager));
            if (cm != null)
                cm.CreateContent_InventarKopie(pInventarID);
        }

        internal static void RefreshInventarDetailsContent(int pInventarID)
        {
            IContentManager cm = (IContentManager)GlobalDataPruefungen.Host.ServiceContainer.GetService(typeof(IContentManager));
            if (cm != null)
                cm.RefreshInventarDetailsContent(pInventarID);
        }

        internal static void BuinessObjectChanged(object sender, object businessObject, string action)
        {
            // Relays the change notification with sender, object and action untouched, so the
            // content manager sees the original sender.
            IContentManager cm = (IContentManager)GlobalDataPruefungen.Host.ServiceContainer.GetService(typeof(IContentManager));
            if (cm != null)
                cm.BuinessObjectChanged(sender, businessObject, action);
        }

        #endregion

        #region NewContent

        /// <summary>
        /// Erstellt neuen Content zur Pruefungsbearbeitung oder -zeitanzeige
        /// </summary>
        /// <param name="pModus"></param>
        /// <param name="pInventarID"></param>
        /// <param name="pPruefungsID"></param>
        /// <param name="pPruefDefinitionID"></param>
        /// <param name="pShowPruefDefinitionen">Steuert das Anzeigen des Grids mit den im System angelegten Pruefdefinitionen - Radiocheckbox zum Auswählbar in neuen Pruefung machen</param>
        public static void NewPruefungDetails(Pruefung.Modus pModus, int pInventarID, int pPruefungsID, int pPruefDefinitionID, Boolean pShowPruefDefinitionen)
        {
            //Wartefenster oeffnen...
            frmWait wd = new frmWait();
            // The wait text comes from resources in the host's culture, and DoEvents lets the
            // window paint before the blocking database loads below.
            wd.setMessage(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen115", GlobalDataPruefungen.Host.CultureInfo));
            wd.Show();
            Application.DoEvents();

            string frmName;
            // Edit and info share one name per inspection, while new forms are keyed by inventory
            // and definition; for example inventory 12 with definition 3 gives "PNEU#12:3", and
            // inspection 40 gives "P#40".
            if (pModus == Pruefung.Modus.Neu)
                frmName = "PNEU#" + pInventarID + ":" + pPruefDefinitionID;  //neu
            else
                frmName = "P#" + pPruefungsID; //Edit/ Info - beide form-ueberschriften einheitlich ueber ID P#<pruefungsID>

            Pruefung frmPruefung = null;
            // New mode uses pPruefDefinitionID and ignores pPruefungsID; every other mode loads
            // the existing inspection and ignores pPruefDefinitionID.
            if (pModus == Pruefung.Modus.Neu){
                InventarDB idb = new InventarDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
                Inventar i = idb.getInventar(pInventarID);
                PruefDefinitionDB def = new PruefDefinitionDB(GlobalDataPruefungen.Host.DAL);
                PruefDefinition d = def.GetDefinition(pPruefDefinitionID);
                frmPruefung = new Pruefung(i, d, pShowPruefDefinitionen);                
            }
            else{
                InventarDB idb = new InventarDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
                Inventar i = idb.getInventar(pInventarID);
                PruefungDB pdb = new PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
                LanvaFen.BLL.Pruefung p = pdb.GetPruefung(pPruefungsID);
                frmPruefung = new Pruefung(i, p, pModus, pShowPruefDefinitionen);
            }
            
            frmPruefung.Name = frmName;
            // Subscribed on each created form, so every status change it raises starts the
            // module-wide refresh.
            frmPruefung.PruefStatusChanged += new Pruefung.PruefStatusChangedDelegate(frmPruefung_PruefStatusChanged);
            IContentManager cm = (IContentManager)GlobalDataPruefungen.Host.ServiceContainer.GetService(typeof(IContentManager));
            // The second argument to NewContent is always true here.
            if (cm != null)
                cm.NewContent(frmPruefung, true);
            else
            {
                string message = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen116", GlobalDataPruefungen.Host.CultureInfo);
                GarbeRa.GarbeRa exception = new GarbeRa.GarbeRa(message, GarbeRaLevel.VERY_HIGH);
                new GarbeRa.GarbeRaHandler().Handle(exception);
                // The error is first passed to the ElnoNoIv exception handler at VERY_HIGH level
                // and then thrown again, so callers still see the failure.
                throw new Exception(message);
            }

            // Reached only after the content manager has taken the form.
            wd.Close();
        }



        private static void frmPruefung_PruefStatusChanged(object sender, Pruefung.PruefStatusChangedEventArgs e)
        {
            // Sender and event arguments are passed on unchanged.
            EventsPruefungen.Pruefungen_initiateRefresh(sender, e);
        }

        #endregion

        #region PruefDefinition

        internal static bool IsPruefDefGueltig(PruefDefinition pruefDef)
        {
            bool isValid = false;

            // Today's date at midnight, built from its parts so the time of day is dropped.
            DateTime heute = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            // A missing start or end counts as today, so open-ended definitions pass that side.
            // The start is compared with 23:59:59 and the end with midnight, so any time on
            // today's date passes both; for example GueltigVon today 14:00 is valid, while
            // GueltigBis yesterday 18:00 is earlier than midnight today and fails.
            if ((pruefDef.GueltigVon ?? heute) <= heute.Add(new TimeSpan(23, 59, 59)) &&
                (pruefDef.GueltigBis ?? heute) >= heute)
            {
                isValid = true;
            }

            return isValid;
        }

        #endregion
    }
}
