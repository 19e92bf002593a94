/*
 * Keeps an asset overview in step with changes made elsewhere and sets the form up when it loads.
 * The data set dsInventar is shared by all handlers. Stock increases and decreases are passed to
 * Bestandsveraenderungen, field edits are written into the row found by ID, deletions mark rows
 * deleted, and new assets or storage changes reload the list through fillListViewInventar. The
 * constructor prepares InventarDB and the stock helper. Overview_Load then creates the filter
 * controls, reads per-user settings, restores the last docked filter, subscribes to GlobalData and
 * filter events, and shows or hides toolbar items by user rights. DisposeEventHandler removes
 * those subscriptions, so it must only run after Overview_Load has created the filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Linq;

using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.CTR.InventarTree;
using GarbeRa;

namespace ZenraVo.Forms.Overview
{
    public partial class Overview : DockContent, ZenraVo.ITF.IContentNotifier
    {
        //Variablen
        private CTR.Filter.FilterStandorte filterStandorte1 = null;
        /// <summary>
        /// Like filterStandorte1, this field and the following filter fields stay null until
        /// Overview_Load creates them outside design mode. The refresh handlers and
        /// DisposeEventHandler use them without a null check, so they need Load to have run first.
        /// </summary>
        private CTR.Filter.FilterAbteilungen filterAbteilungen1 = null;
        private CTR.Filter.FilterWarengruppen filterWarengruppen1 = null;
        private CTR.Filter.FilterKostenstellen filterKostenstellen1 = null;
        private CTR.Filter.FilterPersonal filterPersonal1 = null;
        private CTR.Filter.FilterStatus filterStatus = null;

        // Suchen
        private bool isErweitertSuche = false;
        // Inventar
        private DataSet dsInventar = null;
        private DataView viewInventar = new DataView();
        private DataView viewInventarStandorte = new DataView();
        //letze angezeigte Seite im Paging
        private int currentInventarPageIndex = 1;
        // Personal Resolver fuer Hyperlink
        private PersonalResolver personalresolver = new PersonalResolver(GlobalData.DB.DAL);
        // Schriftarten
        private Font fontRegular = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
        private Font fontBold = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);

        /// <summary>
        /// Stays null until Overview_Load reads this user's settings; the settings-restore block in
        /// Load checks it for null before reading any option.
        /// </summary>
        private ZenraVo.Settings.UserSettings oUS = null;

        // Filter-Container 
        DockContent dcAbteilungen = null;
        /// <summary>
        /// Overview_Load sets DockState on the PanelPane of the selected container right after
        /// calling the matching filter button handler, so that container must exist by the time the
        /// handler returns.
        /// </summary>
        DockContent dcWarengruppen = null;
        DockContent dcKostenstellen = null;
        DockContent dcStandorte = null;
        DockContent dcPersonal = null;
        DockContent dcStatus = null;

        private string sActSavedFiltername = "";

        /// <summary>
        /// Liste für SQL Fehler
        /// </summary>
        private List<CustomSqlErrorEventArgs> _customSqlErrorEvents = new List<CustomSqlErrorEventArgs>();
        /// <summary>
        /// Holds the view passed to the constructor. It is copied into AktuelleDarstellung only
        /// near the end of Overview_Load, after the columns and saved settings are in place.
        /// </summary>
        private CTR.VirtualTreeBuilderInventar.Sicht aktd = CTR.VirtualTreeBuilderInventar.Sicht.Liste;

        // BackgroundWorker Liste
        List<BackgroundWorker> bgwInventarList = new List<BackgroundWorker>();
        private BackgroundWorker bgwGetInventar = new BackgroundWorker();

        private Stopwatch stopWatch = new Stopwatch();

        //Liste ColumnDefinition
        private List<ColumnDefinition> defaultColumnDefinition = null;

        private IContainer components = null;

        #region BestandErhoehen/BestandVerringern
        /// <summary>
        /// Aktualisiert die DataSource des Virtual Tree
        /// wenn sich der Bestand eines Inventars erhöht hat 
        /// Also @BestandGesamt und Anzahl Inventare mit positivem Bestand
        /// und Standorten positiver Bestand
        /// Inventardetail wird nicht nachgeladen.
        /// </summary>
        /// <param name="pInventarID"></param>
        /// <param name="e"></param>
        public void InventarChanged_Bestandserhoehung(int pInventarID, Details.Controls.BestandErhoehen.BestanderhoehtEventArgs e)
        {
            // Before the first load, or after a load without "TBL_INVENTAR", there is nothing to
            // update, so the event is dropped.
            if (dsInventar != null && dsInventar.Tables.Contains("TBL_INVENTAR"))
            {
                // Uses a Select filter expression on ID rather than Rows.Find, so this lookup
                // works even if the table has no primary key.
                DataRow[] rowInventar = dsInventar.Tables["TBL_INVENTAR"].Select("ID = " + pInventarID);
                if (rowInventar != null)
                {
                    // The stock helper is only called when at least one loaded row has this ID.
                    // Assets that are not in the loaded table are skipped.
                    if (rowInventar.Length != 0)
                    {
                        // The helper was built in the constructor while dsInventar was still null,
                        // so the current data set is handed to it before every change.
                        Bestandsveraenderungen.DSInventar = dsInventar;
                        String sStandortTyp = "";
                        // Turns the location kind into the one-letter code the helper takes:
                        // Personal gives "P", Standort gives "S", StandortMobil gives "M".
                        switch (e.StandortTyp)
                        {
                            case Details.Controls.BestandErhoehen.BestanderhoehtEventArgs.Status.Personal:
                                sStandortTyp = "P";
                                break;
                            case Details.Controls.BestandErhoehen.BestanderhoehtEventArgs.Status.Standort:
                                sStandortTyp = "S";
                                break;
                            case Details.Controls.BestandErhoehen.BestanderhoehtEventArgs.Status.StandortMobil:
                                sStandortTyp = "M";
                                break;
                        }
                        // The row lookup above only decides whether to call; the asset ID,
                        // location ID and quantity passed on come from the event arguments, not
                        // from pInventarID.
                        Bestandsveraenderungen.neu_BestandErhoeht(e.InventarID, e.StandortID, e.Menge, sStandortTyp);
                    }//if
                }//if
            }//if
        }

        /// <summary>
        /// Deletes the matching rows from the loaded asset table so the tree no longer shows them.
        /// Like the stock change handlers, it does nothing before the first load or after a load
        /// without the table "TBL_INVENTAR".
        /// </summary>
        public void Inventardeleted(int InventarID)
        {
            // Same guard as the stock handlers: with no loaded asset table there are no rows to
            // remove.
            if (dsInventar != null && dsInventar.Tables.Contains("TBL_INVENTAR"))
            {
                DataRow[] rowInventar = dsInventar.Tables["TBL_INVENTAR"].Select("ID = " + InventarID);
                if (rowInventar != null)
                {
                    foreach (DataRow r in rowInventar)
                    {
                        // DataRow.Delete removes a row that was only added and never accepted. Any
                        // other row is marked Deleted and drops out of default views.
                        r.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Aktualisiert die DataSource des Virtual Tree
        /// wenn sich der Bestand eines Inventars verringert hat 
        /// Also @BestandGesamt und Anzahl Inventare mit positivem Bestand
        /// und Standorten positiver Bestand
        /// Inventardetail wird nicht nachgeladen.
        /// </summary>
        /// <param name="pInventarID"></param>
        /// <param name="e"></param>
        public void InventarChanged_Bestandsreduzierung(int pInventarID, Details.Controls.BestandReduzieren.BestandVerringertEventArgs e)
        {
            if (dsInventar != null && dsInventar.Tables.Contains("TBL_INVENTAR"))
            {
                // Rows.Find looks up by primary key. This needs a primary key on the table; a null
                // result means the asset is not loaded, and the event is then ignored.
                DataRow rowInventar = dsInventar.Tables["TBL_INVENTAR"].Rows.Find(pInventarID);
                if (rowInventar != null)
                {
                    // The shared data set is handed over before each change for the same reason as
                    // in the increase handler.
                    Bestandsveraenderungen.DSInventar = dsInventar;
                    String sStandortTyp = "";
                    switch (e.StandortTyp)
                    {
                        case Details.Controls.BestandReduzieren.BestandVerringertEventArgs.Status.Personal:
                            sStandortTyp = "P";
                            break;
                        case Details.Controls.BestandReduzieren.BestandVerringertEventArgs.Status.Standort:
                            sStandortTyp = "S";
                            break;
                        case Details.Controls.BestandReduzieren.BestandVerringertEventArgs.Status.StandortMobil:
                            sStandortTyp = "M";
                            break;
                    }
                    // As with increases, the values come from e; pInventarID only gates whether
                    // the call happens.
                    Bestandsveraenderungen.neu_BestandVerringert(e.InventarID, e.StandortID, e.Menge, sStandortTyp);
                }//if
            }//if
        }
        #endregion BestandErhoehen/BestandVerringern

        #region Inventar-Änderungen verarbeiten

        /// <summary>
        /// Aktualisiert die DataSource des Virtual Tree wenn sich Inventare geändert haben.
        /// Also normale Feldaktualisierung wie Abteilung, Warengruppe, ...
        /// Inventardetail wird nicht nachgeladen.
        /// </summary>
        /// <param name="sender">das Inventar</param>
        /// <param name="e">Daten des Events</param>
        public void InventarChanged_Daten(object sender, Inventar.ChangedEventArgs e)
        {
            if (this.dsInventar != null && this.dsInventar.Tables.Contains("TBL_INVENTAR"))
            {
                //Inventar über den Primary Key holen
                DataRow rowInventar = this.dsInventar.Tables["TBL_INVENTAR"].Rows.Find(e.ID);

                if (rowInventar != null)
                {
                    // The column name is the enum member's name. For example, SpalteEnum.Container
                    // writes column "Container", set to true if the new container list has any
                    // entries and false if it is empty.
                    if (e.Spalte == Inventar.ChangedEventArgs.SpalteEnum.Container)
                    {
                        List<ZenraVo.BLL.Container> containers = (List<ZenraVo.BLL.Container>)e.Wert;
                        if (containers.Count > 0)
                            rowInventar[e.Spalte.ToString()] = true;
                        else
                            rowInventar[e.Spalte.ToString()] = false;
                    }
                    else if (e.Spalte == Inventar.ChangedEventArgs.SpalteEnum.Status)
                    {
                        // The status column holds the status ID, not the object, so the event
                        // value is cast to InventarStatus and only its ID is stored.
                        rowInventar[e.Spalte.ToString()] = ((InventarStatus)e.Wert).ID;
                    }
                    else
                    {
                        // A null value is stored as DBNull.Value, because DataRow columns take
                        // DBNull rather than null for missing values.
                        if (e.Wert != null)
                            rowInventar[e.Spalte.ToString()] = e.Wert;
                        else
                            rowInventar[e.Spalte.ToString()] = DBNull.Value;
                    }
                }
            }
        }

        public void Inventar_LagerverwaltungChanged(object sender, EventArgs e)
        {
            // Only the Lager view is reloaded here. The reload keeps the current search text, page
            // index and sort order.
            if (this.AktuelleDarstellung == CTR.VirtualTreeBuilderInventar.Sicht.Lager)
            {
                /*
                DataSource erstellen für TreeView
                Das DataSet wird mit Werten gefüllt
                */
                fillListViewInventar(txtSearch.Text, currentInventarPageIndex, getOrderBy(), getOrderByDirection(), this.AktuelleDarstellung);
            }
        }

        /// <summary>
        /// Aktualisiert die DataSource des Virtual Tree wenn sich Inventare geändert haben.
        /// Also neue Inventare
        /// Inventardetail wird nachgeladen.
        /// </summary>
        /// <param name="sender">das Inventar</param>
        /// <param name="e">Daten des Events</param>
        public void InventarChanged_Neu(object sender, Forms.Details.Details.InventarAngelegtEventArgs e)
        {
            // New assets trigger a full reload in every view except Lager, using the current
            // search text, page and sort order, because a new row cannot simply be patched in.
            if (this.AktuelleDarstellung != CTR.VirtualTreeBuilderInventar.Sicht.Lager)
            {
                /*
                DataSource erstellen für TreeView
                Das DataSet wird mit Werten gefüllt
                */
                fillListViewInventar(txtSearch.Text, currentInventarPageIndex, getOrderBy(), getOrderByDirection(), this.AktuelleDarstellung);
            }
        }
        #endregion Inventar-Änderungen verarbeiten

        #region LIZENZEN
        /// <summary>
        /// Sind die PLugins vorhanden.
        /// </summary>
        /// <param name="pluginName"></param>
        /// <returns></returns>
        private bool doesPluginsContain(String pluginName)
        {
            // Returns on the first plugin whose name matches. An empty iPList gives false.
            foreach (var pl in iPList)
            {
                // Each entry is cast to LIC.Plugin; an entry of any other type makes the cast
                // throw.
                LIC.Plugin p = (LIC.Plugin)pl;

                var name = p.Name;
                var version = p.Version;

                // string.Equals compares ordinally and case-sensitively, so the name must match
                // exactly.
                if (name.Equals(pluginName))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion LIZENZEN

        #region Initialisierung

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pDarstellung">Anzeigeart Liste, Lager- oder Bestandsansicht</param>
        public Overview(CTR.VirtualTreeBuilderInventar.Sicht pDarstellung)
        {
            InitializeComponent();
            this.Icon = global::ZenraVo.Properties.Resources.inventar;
            if (!this.DesignMode)
            {
                // Everything in this block is skipped in design mode. The view is only stored here
                // and is applied later in Overview_Load.
                this.aktd = pDarstellung;

                // The data access object gets references to the global department, product group,
                // cost centre, location and staff lists, so lookups use the same master data as
                // the rest of the application.
                m_inventarDB = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
                m_inventarDB._abteilungen = GlobalData.Abteilungen;
                m_inventarDB._warengruppen = GlobalData.Warengruppen;
                m_inventarDB._kostenstellen = GlobalData.Kostenstellen;
                m_inventarDB._standorte = GlobalData.Standorte;
                m_inventarDB._personal = GlobalData.Personal;

                // dsInventar is still null at this point, which is why each stock handler sets
                // DSInventar before calling the helper.
                Bestandsveraenderungen = new Controls.Bestandsveraenderung(this.dsInventar);

                // The plugin list read here is what doesPluginsContain searches.
                iPList = GlobalData.License.getPlugins();

                txtSearch.Focus();

                #region looks
                GlobalData.Feldformat.Format(this);
                #endregion looks

                // Auf Klick auf Bereich reagieren um Details zu öffnen.
                virtualTree1.ContainerClicked += new EventHandler(virtualTree1_ContainerClicked);

                // Both paging buttons start disabled.
                tsbtnPagingLeft.Enabled = false;
                tsbtnPagingRight.Enabled = false;
            }

            // Paging text and language switching run in design mode as well, because they sit
            // outside the DesignMode check.
            SetPagingSizeText();
            
            
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        // Spaltenoptionen des VirtualTrees wurden geändert
        private CTR.frmSpaltenOptionenInventar frmSpaltenOptionenInventar = null;
        void zFrmSpaltenOptionenInventar_InventarFrmSpaltenOptionenClosed(object sender, EventArgs e)
        {
            try
            {
                // Applies the column list chosen in the options dialog to the tree, for the
                // current view and the user's rights.
                virtualTreeBuilder.SetColumns(this.virtualTree1, frmSpaltenOptionenInventar.ListColumnDefinition, this.AktuelleDarstellung, GlobalData.UserRights);
            }
            catch (CTR.VirtualTreeBuilderException ex)
            {
                // A builder error is wrapped with level Cancel and passed to GarbeRaHandler. The
                // handler does not rethrow it, so the list reload below still runs.
                GarbeRa.GarbeRa gEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Cancel, ex);
                GarbeRaHandler oExH = new GarbeRaHandler();
                oExH.Handle(gEx);
            }

            // Reloads with the current search, page and ordering so the tree shows data for the
            // new columns.
            fillListViewInventar(txtSearch.Text, currentInventarPageIndex, getOrderBy(), getOrderByDirection(), this.AktuelleDarstellung);
        }

        /// <summary>
        /// Öffnet die Details wenn der User einen Inventar-Container doppelt klickt
        /// </summary>
        void virtualTree1_ContainerClicked(object sender, EventArgs e)
        {
            //Wenn Standorte augwählts wurde geht der Event ohne wert an. Daher IF Kontrolle auf den Parameter Object
            if (sender is Standort)
            {
                // Location nodes send the Standort as sender. The details opened are those of the
                // asset in its first container, so Container must hold at least one entry.
                Standort standort = (Standort)sender;
                // Any sender that is neither a Standort nor a boxed int makes the unboxing cast in
                // the else branch throw.
                GlobalData.createContent_InventarDetails(standort.Container[0].InventarID);
            }
            else
            {
                // Inventarobject abholen
                int inventarID = (int)sender;

                // Dokument für Inventar-Details aufmachen
                GlobalData.createContent_InventarDetails(inventarID);
            }
        }

        /// <summary>
        /// Globale Events Deregisieren
        /// </summary>
        private void DisposeEventHandler()
        {
            // Removing a freshly created delegate works because delegate equality compares target
            // and method. Removing a handler that was never added does nothing.
            GlobalData.OnStandorteRightsChanged -= new GlobalData.StandorteRightsChanged(GlobalData_OnStandorteRightsChanged);
            GlobalData.OnWarengruppenRightsChanged -= new GlobalData.WarengruppenRightsChanged(GlobalData_OnWarengruppenRightsChanged);
            GlobalData.OnAbteilungenRightsChanged -= new GlobalData.AbteilungenRightsChanged(GlobalData_OnAbteilungenRightsChanged);
            GlobalData.OnKostenstellenRightsChanged -= new GlobalData.KostenstellenRightsChanged(GlobalData_OnKostenstellenRightsChanged);

            GlobalData.StandorteRefreshed -= new GlobalData.StandorteRefreshedDelegate(GlobalData_StandorteRefreshed);
            GlobalData.AbteilungenRefreshed -= new GlobalData.AbteilungenRefreshedDelegate(GlobalData_AbteilungenRefreshed);
            GlobalData.WarengruppenRefreshed -= new GlobalData.WarengruppenRefreshedDelegate(GlobalData_WarengruppenRefreshed);
            GlobalData.KostenstellenRefreshed -= new GlobalData.KostenstellenRefreshedDelegate(GlobalData_KostenstellenRefreshed);
            GlobalData.PersonalRefreshed -= new GlobalData.PersonalRefreshedDelegate(GlobalData_PersonalRefreshed);
            GlobalData.SavedInventarfilterRefreshed -= new GlobalData.SavedInventarfilterRefreshedDelegate(GlobalData_SavedInventarfilterRefreshed);

            // These lines use the filter controls without a null check, so this method expects
            // Overview_Load to have created them.
            filterStandorte1.StandortSelected -= new CTR.Filter.FilterStandorte.StandortSelectedEventHandler(filterStandorte1_StandortSelected);
            filterAbteilungen1.AbteilungSelected -= new CTR.Filter.FilterAbteilungen.AbteilungSelectedEventHandler(filterAbteilungen1_AbteilungSelected);
            filterWarengruppen1.WarengruppeSelected -= new CTR.Filter.FilterWarengruppen.WarengruppeSelectedEventHandler(filterWarengruppen1_WarengruppeSelected);
            filterKostenstellen1.KostenstelleSelected -= new CTR.Filter.FilterKostenstellen.KostenstelleSelectedEventHandler(filterKostenstellen1_KostenstelleSelected);
            filterPersonal1.PersonalSelected -= new CTR.Filter.FilterPersonal.PersonalSelectedEventHandler(filterPersonal1_PersonalSelected);
            filterStatus.StatusSelected -= new CTR.Filter.FilterStatus.StatusSelectedEventHandler(filterStatus_StatusSelected);

            GlobalData.DB.DAL.OnCustomSqlErrorThrown -= new CustomSqlErrorEventArgs.CustomSqlErrorThrownDelegate(DAL_OnCustomSqlErrorThrown);

            // The tree is detached from its data, disposed and set to null. The null check makes a
            // second call skip this part.
            if (virtualTree1 != null)
            {
                virtualTree1.DataSource = null;
                virtualTree1.Dispose();
                virtualTree1 = null;
            }
        }
        #endregion Initialisierung

        /// <summary>
        /// Gibt die Standortdefinitionen zurück,
        /// die für das Inventar gültig sind. Dazu gehören auch die
        /// ausgewählten mobilen Standortdefinitionen.
        /// </summary>
        /// <returns></returns>
        private StandortDefinitionCollection getInventarStandortTypen()
        {
            // Only configured location type IDs that exist in GlobalData.StandortDefinitionen are
            // kept. Unknown IDs are skipped rather than causing an error.
            StandortDefinitionCollection coll = new StandortDefinitionCollection();
            foreach (int ID in GlobalData.InventarStandortTypen)
            {
                if (GlobalData.StandortDefinitionen.Contains(ID))
                    coll.Add(GlobalData.StandortDefinitionen[ID].ID, GlobalData.StandortDefinitionen[ID]);
            }

            // Mobile definitions are added only when at least one configured type matched. For
            // example, with configured {3, 9}, only 3 defined, and mobiles {5, 3}, the result is
            // {3, 5}. If nothing matched, the result stays empty.
            if (coll.Count > 0)
            {
                foreach (StandortDefinition mobil in GlobalData.StandortDefinitionen.Mobile.Values)
                {
                    // A mobile definition that is already in the collection is skipped, so no ID
                    // is added twice.
                    if (!coll.Contains(mobil.ID))
                        coll.Add(mobil.ID, mobil);
                }
            }

            return coll;
        }

        #region GlobalData
        private void GlobalData_StandorteRefreshed(object sender, EventArgs e)
        {
            // With configured location types, the filter only shows locations of those definitions
            // plus the mobile ones. Without them, it shows all locations. This mirrors the first
            // binding in Overview_Load.
            if (GlobalData.InventarStandortTypen.Count > 0)
            {
                filterStandorte1.BindData(GlobalData.DB.DAL, GlobalData.Standorte.ValuesByDefinitionen(getInventarStandortTypen()), GlobalData.UserRights, GlobalData.CurrentUser);
            }
            else
            {
                filterStandorte1.BindData(GlobalData.DB.DAL, GlobalData.Standorte, GlobalData.UserRights, GlobalData.CurrentUser);
            }
        }
        private void GlobalData_AbteilungenRefreshed(object sender, GlobalData.AbteilungenRefreshedEventArgs e)
        {
            filterAbteilungen1.BindAbteilungen(GlobalData.DB.DAL, GlobalData.Abteilungen, GlobalData.UserRights, GlobalData.CurrentUser);
        }

        private void GlobalData_WarengruppenRefreshed(object sender, EventArgs e)
        {
            filterWarengruppen1.BindData(GlobalData.DB.DAL, GlobalData.Warengruppen, GlobalData.UserRights, GlobalData.CurrentUser);
        }

        private void GlobalData_KostenstellenRefreshed(object sender, EventArgs e)
        {
            filterKostenstellen1.BindKostenstellen(GlobalData.DB.DAL, GlobalData.Kostenstellen, GlobalData.UserRights, GlobalData.CurrentUser);
        }
        private void GlobalData_PersonalRefreshed(object sender, EventArgs e)
        {
            // The staff filter is bound with the location list, the same way as in Overview_Load.
            filterPersonal1.BindPersonal(GlobalData.DB.DAL, GlobalData.Standorte, GlobalData.UserRights, GlobalData.CurrentUser);
        }
        #endregion GlobalData

        #region Overview-Events

        #region Form Events
        private void Overview_Load(object sender, EventArgs e)
        {
            // These console lines only record timestamps to millisecond precision for each load
            // step.
            Console.WriteLine("Load Start - " + DateTime.Now.ToString("HH:mm:ss:fff"));

            //Datum in Status schreiben
            toolStripStatusLabel1.Text = DateTime.Now.ToString("D");

            #region ContextMenu
            //Actionen aus der DB holen
            Console.WriteLine("fillActions - " + DateTime.Now.ToString("HH:mm:ss:fff"));
            fillActions();
            #endregion ContextMenu

            //Status holen
            Console.WriteLine("fillInventarstatus - " + DateTime.Now.ToString("HH:mm:ss:fff"));
            // The tree's status lookup is rebuilt from the global status list, keyed by status ID,
            // each time the form loads.
            virtualTree1.Inventarstatus.Clear();
            foreach (InventarStatus st in GlobalData.InventarStatus.Values)
            {
                virtualTree1.Inventarstatus.Add(st.ID, st);
            }

            //Suche erstmal ausblenden
            splitContainerSuchen.Panel1Collapsed = true;

            // The builder has to exist before setInventarColumns or setInventarColumnsLagermengen
            // run further down.
            virtualTreeBuilder = new CTR.VirtualTreeBuilderInventar(GlobalData.DB.DAL, GlobalData.sdt_Inventarnummer);
            #region UserSettings
            // Usersettings holen
            Console.WriteLine("ReadUserSettings - " + DateTime.Now.ToString("HH:mm:ss:fff"));
            int iuserLog = GlobalData.CurrentUser.ID;
            // Settings are kept per user under the key "ZENRAVO-Inventare". All "Overview."
            // options below are read from this.
            oUS = new ZenraVo.Settings.UserSettings(iuserLog, "ZENRAVO-Inventare");
            // Settings are read here once. The toolbar layout, the last filter and the
            // inactive-assets option are restored from them later in this method.
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            #endregion UserSettings

            //Context Inventar-ContextMenu in den Inventardetails deaktivieren
            removeHeaderContextMenuItem();

            //Dataset für erweiterte Suche
            dsErweitertSuche = new DataSet();

            // Spaltenoptionen Event 
            virtualTree1.ShowColumnOptions = true;
            // Lets the tree show its column options entry. Clicks on it are sent to
            // virtualTree1_SpaltenOptionenClicked.
            virtualTree1.SpaltenOptionenClicked += new CTR.VirtualTree.SpaltenOptionenEventHandler(virtualTree1_SpaltenOptionenClicked);


            if (!this.DesignMode)
            {
                #region Standorte
                // Filter für Standorte
                Console.WriteLine("Load Standorte - " + DateTime.Now.ToString("HH:mm:ss:fff"));
                filterStandorte1 = new CTR.Filter.FilterStandorte();
                filterStandorte1.ColorSelection_1 = GlobalData.ColorSelection_1;
                // Same choice as in GlobalData_StandorteRefreshed: limit the locations to the
                // configured types if there are any, otherwise show all.
                if (GlobalData.InventarStandortTypen.Count > 0)
                {
                    filterStandorte1.BindData(GlobalData.DB.DAL, GlobalData.Standorte.ValuesByDefinitionen(getInventarStandortTypen()), GlobalData.UserRights, GlobalData.CurrentUser);
                }
                else
                {
                    filterStandorte1.BindData(GlobalData.DB.DAL, GlobalData.Standorte, GlobalData.UserRights, GlobalData.CurrentUser);
                }
                filterStandorte1.Visible = true;

                // Standortbarcodes drucken
                filterStandorte1.EnableStandortBarcodePrinter = true;
                filterStandorte1.setStandortBarcodePrinter(GlobalData.PrinterName);
                #endregion Standorte

                #region Abteilungen
                // Filter für Abteilungen
                Console.WriteLine("Load Abteilungen - " + DateTime.Now.ToString("HH:mm:ss:fff"));
                filterAbteilungen1 = new CTR.Filter.FilterAbteilungen();
                filterAbteilungen1.ColorSelection_1 = GlobalData.ColorSelection_1;
                filterAbteilungen1.BindAbteilungen(GlobalData.DB.DAL, GlobalData.Abteilungen, GlobalData.UserRights, GlobalData.CurrentUser);
                filterAbteilungen1.Visible = true;
                #endregion Abteilungen

                #region Warengruppen
                // Filter für Warengruppen
                Console.WriteLine("Load Warengruppen - " + DateTime.Now.ToString("HH:mm:ss:fff"));
                filterWarengruppen1 = new CTR.Filter.FilterWarengruppen();
                filterWarengruppen1.ColorSelection_1 = GlobalData.ColorSelection_1;
                filterWarengruppen1.BindData(GlobalData.DB.DAL, GlobalData.Warengruppen, GlobalData.UserRights, GlobalData.CurrentUser);
                filterWarengruppen1.Visible = true;
                #endregion Warengruppen

                #region Personal
                // Filter für Personal
                Console.WriteLine("Load Personal - " + DateTime.Now.ToString("HH:mm:ss:fff"));
                filterPersonal1 = new CTR.Filter.FilterPersonal();
                filterPersonal1.ColorSelection_1 = GlobalData.ColorSelection_1;
                filterPersonal1.ShowPersonalnummern = GlobalData.ShowPersonalnummerInFilter;
                filterPersonal1.BindPersonal(GlobalData.DB.DAL, GlobalData.Standorte, GlobalData.UserRights, GlobalData.CurrentUser);
                filterPersonal1.Visible = true;
                #endregion Personal

                #region Kostenstellen
                // Filter für Kostenstellen
                Console.WriteLine("Load Kostenstellen - " + DateTime.Now.ToString("HH:mm:ss:fff"));
                filterKostenstellen1 = new CTR.Filter.FilterKostenstellen();
                filterKostenstellen1.ColorSelection_1 = GlobalData.ColorSelection_1;
                filterKostenstellen1.BindKostenstellen(GlobalData.DB.DAL, GlobalData.Kostenstellen, GlobalData.UserRights, GlobalData.CurrentUser);
                filterKostenstellen1.Visible = true;
                filterKostenstellen1.GrundIstPflicht = GlobalData.KostenstellenWechsel_GrundErzwingen;
                #endregion Kostenstellen

                #region Status
                // Filter für Inventarstatus
                filterStatus = new CTR.Filter.FilterStatus();
                filterStatus.BindStatus(GlobalData.DB.DAL, GlobalData.UserRights, GlobalData.CurrentUser);
                filterStatus.Visible = true;
                #endregion Status

                #region DockingGlue
                // Docking Fenster für Filter erstellen
                Console.WriteLine("createDockingFilters - " + DateTime.Now.ToString("HH:mm:ss:fff"));
                // Called after all six filter controls exist and before the dock containers are
                // used in the settings block below.
                createDockingFilters();
                #endregion DockingGlue

                // Each filter fills its dock container.
                filterStandorte1.Dock = DockStyle.Fill;
                filterPersonal1.Dock = DockStyle.Fill;
                filterWarengruppen1.Dock = DockStyle.Fill;
                filterAbteilungen1.Dock = DockStyle.Fill;
                filterKostenstellen1.Dock = DockStyle.Fill;
                filterStatus.Dock = DockStyle.Fill;


                #region FrmSpaltenOptionenInventar
                // Only the Liste and Lager views get columns built here; any other view skips this
                // step.
                if (this.AktuelleDarstellung == CTR.VirtualTreeBuilderInventar.Sicht.Liste)
                {
                    // Spalten für Liste erstellen
                    setInventarColumns();
                }
                else if (this.AktuelleDarstellung == CTR.VirtualTreeBuilderInventar.Sicht.Lager)
                {
                    // Spalten für Lager erstellen
                    setInventarColumnsLagermengen();
                }
                #endregion FrmSpaltenOptionenInventar

                #region UserSettings
                // The handler is removed first so that restoring the saved checkbox state below
                // does not trigger it. It is added back once the value is set.
                checkBoxInaktiveInventare.OnCheckedChanged -= new EventHandler(CheckBoxInaktiveInventare_OnCheckedChanged);
                Console.WriteLine("Load UserSettings - " + DateTime.Now.ToString("HH:mm:ss:fff"));
                if (oUS != null)
                {
                    //Toolbar Einstellungen aus den UserSettings holen

                    bool bTsSetted = oUS.LoadOptionToolStripPanelControls("Overview.ToolStrip.", this.toolStripContainer1.TopToolStripPanel);

                    //Filter anzeigen wenn User es wünscht
                    string filterName = oUS.LoadOptionString("Overview.FilterName", "Abteilung");
                    bool bShowFilter = oUS.LoadOptionBool("Overview.FilterShow", true);

                    // Inside the block below bShowFilter is already true, so every branch there
                    // docks its filter on the left.
                    WeifenLuo.WinFormsUI.Docking.DockState swtchState = DockState.Hidden;
                    if (bShowFilter)
                        swtchState = DockState.DockLeft;

                    // The saved name defaults to "Abteilung". "Personal" is only restored when the
                    // user has the showPersonal right. That case, any unknown name, and a saved
                    // "Status" all fall back to the department filter.
                    if (bShowFilter && filterName != null)
                    {
                        if (filterName == "Abteilung")
                        {
                            this.tsbtnFilterAbteilung_Click(this, new EventArgs());
                            dcAbteilungen.PanelPane.DockState = swtchState;
                        }
                        else if (filterName == "Kostenstelle")
                        {
                            this.tsbtnFilterKostenstelle_Click(this, new EventArgs());
                            dcKostenstellen.PanelPane.DockState = swtchState;
                        }
                        else if (filterName == "Personal" && GlobalData.UserRights.hasObjectRight("Function", "open", "showPersonal"))
                        {
                            this.tsbtnFilterPersonal_Click(this, new EventArgs());
                            dcPersonal.PanelPane.DockState = swtchState;
                        }
                        else if (filterName == "Standort")
                        {
                            this.tsbtnFilterStandort_Click(this, new EventArgs());
                            dcStandorte.PanelPane.DockState = swtchState;
                        }
                        else if (filterName == "Warengruppe")
                        {
                            this.tsbtnFilterWarengruppe_Click(this, new EventArgs());
                            dcWarengruppen.PanelPane.DockState = swtchState;
                        }
                        else
                        {
                            // Fallback branch: opens the department filter, for example when the
                            // saved name was "Personal" but the user lacks the right.
                            this.tsbtnFilterAbteilung_Click(this, new EventArgs());
                            dcAbteilungen.PanelPane.DockState = swtchState;
                        }
                    }

                    // The current checkbox value serves as the default when no setting is stored.
                    checkBoxInaktiveInventare.Checked = oUS.LoadOptionBool("Overview.InaktiveInventare", checkBoxInaktiveInventare.Checked);
                }
                #endregion UserSettings

                // The handler is attached again only now, so later user clicks on the checkbox are
                // handled.
                checkBoxInaktiveInventare.OnCheckedChanged += new EventHandler(CheckBoxInaktiveInventare_OnCheckedChanged);
                // Applies the view passed to the constructor; this happens after columns and
                // settings are restored.
                AktuelleDarstellung = this.aktd;

                // Register Events
                GlobalData.OnStandorteRightsChanged += new GlobalData.StandorteRightsChanged(GlobalData_OnStandorteRightsChanged);
                // These GlobalData rights-change subscriptions, like the refresh subscriptions
                // below, are removed again in DisposeEventHandler.
                GlobalData.OnWarengruppenRightsChanged += new GlobalData.WarengruppenRightsChanged(GlobalData_OnWarengruppenRightsChanged);
                GlobalData.OnAbteilungenRightsChanged += new GlobalData.AbteilungenRightsChanged(GlobalData_OnAbteilungenRightsChanged);
                GlobalData.OnKostenstellenRightsChanged += new GlobalData.KostenstellenRightsChanged(GlobalData_OnKostenstellenRightsChanged);

                GlobalData.StandorteRefreshed += new GlobalData.StandorteRefreshedDelegate(GlobalData_StandorteRefreshed);
                GlobalData.AbteilungenRefreshed += new GlobalData.AbteilungenRefreshedDelegate(GlobalData_AbteilungenRefreshed);
                GlobalData.WarengruppenRefreshed += new GlobalData.WarengruppenRefreshedDelegate(GlobalData_WarengruppenRefreshed);
                GlobalData.KostenstellenRefreshed += new GlobalData.KostenstellenRefreshedDelegate(GlobalData_KostenstellenRefreshed);
                GlobalData.PersonalRefreshed += new GlobalData.PersonalRefreshedDelegate(GlobalData_PersonalRefreshed);
                GlobalData.SavedInventarfilterRefreshed += new GlobalData.SavedInventarfilterRefreshedDelegate(GlobalData_SavedInventarfilterRefreshed);

                filterStandorte1.StandortSelected += new CTR.Filter.FilterStandorte.StandortSelectedEventHandler(filterStandorte1_StandortSelected);
                filterStandorte1.OncontainerVerschoben += new CTR.Filter.FilterStandorte.ContainerVerschoben(filterStandorte1_OncontainerVerschoben);
                filterStandorte1.OnDoubleClick_Event += new CTR.Filter.FilterStandorte.OnTreeView_DoubleClick(filterStandorte1_OnDoubleClick_Event);
                filterAbteilungen1.AbteilungSelected += new CTR.Filter.FilterAbteilungen.AbteilungSelectedEventHandler(filterAbteilungen1_AbteilungSelected);
                filterWarengruppen1.WarengruppeSelected += new CTR.Filter.FilterWarengruppen.WarengruppeSelectedEventHandler(filterWarengruppen1_WarengruppeSelected);
                filterKostenstellen1.KostenstelleSelected += new CTR.Filter.FilterKostenstellen.KostenstelleSelectedEventHandler(filterKostenstellen1_KostenstelleSelected);
                filterPersonal1.PersonalSelected += new CTR.Filter.FilterPersonal.PersonalSelectedEventHandler(filterPersonal1_PersonalSelected);
                filterStatus.StatusSelected += new CTR.Filter.FilterStatus.StatusSelectedEventHandler(filterStatus_StatusSelected);
                filterPersonal1.OncontainerVerschoben += new CTR.Filter.FilterPersonal.ContainerVerschoben(filterPersonal1_OncontainerVerschoben);

                // SQL errors raised by the shared data access object are passed to
                // DAL_OnCustomSqlErrorThrown for as long as this form is subscribed.
                GlobalData.DB.DAL.OnCustomSqlErrorThrown += new CustomSqlErrorEventArgs.CustomSqlErrorThrownDelegate(DAL_OnCustomSqlErrorThrown);
                webBrowserBeziehungen.DocumentText = ZenraVo.Properties.Resources.Relationen;

                imgOverlay = global::ZenraVo.Properties.Resources.WarningHS;

                #region BenutzerRechte
                // Personal rechte prüfen
                Console.WriteLine("checkPersonalRight - " + DateTime.Now.ToString("HH:mm:ss:fff"));
                // Applies the staff-related rights before the add buttons are shown or hidden.
                checkPersonalRight();

                // One right, AddInventar, controls all three ways to add or copy assets.
                if (GlobalData.UserRights.hasObjectRight("Function", "open", "AddInventar"))
                {
                    tsbtnNeuesInventar.Visible = true;
                    kopierenToolStripMenuItem.Visible = true;
                    tsbtnNeuesInventarMehrere.Visible = true;
                }
                else
                {
                    tsbtnNeuesInventar.Visible = false;
                    kopierenToolStripMenuItem.Visible = false;
                    tsbtnNeuesInventarMehrere.Visible = false;
                }

                if (GlobalData.UserRights.hasObjectRight("Function", "open", "AddContainer"))
                {
                    containerAnlegenToolStripMenuItem.Visible = true;
                }
                else
                {
                    containerAnlegenToolStripMenuItem.Visible = false;
                }
                #endregion BenutzerRechte

                #region ModulAbhängigeTaskPanes
                // Runs after the rights block. Otherwise the rights check would show the
                // multiple-entry button again when this module option is off.
                if (!GlobalData.ShowMehrereInventareErfassen)
                {
                    tsbtnNeuesInventarMehrere.Visible = false;
                }
                #endregion ModulAbhängigeTaskPanes

                //Die Schnellfilter-Buttons ein oder ausblenden.
                setQuickFilterButtons();

                // Read saved filters from database and create a buttons in tbAssetFilter toolstrip
                loadSavedFilter();

                // Llberichte holen
                loadLLBerichte();

                Console.WriteLine("Load Ende - " + DateTime.Now.ToString("HH:mm:ss:fff"));
            }// if (!this.DesignMode)
        }

        void loadLLBerichte()
        {
            // Reports of type 'Inventarübersicht' are read sorted by name. The query has no
            // parameters, so the collection stays empty.
            DataAccessParameterCollection dataAccessParameterCollection = new DataAccessParameterCollection();
            string sSQLBerichte = "SELECT ID, Name FROM MOD_BERICHTE_DATASETS WHERE Typ = 'Inventarübersicht' ORDER By Name";
            DataTable llBerichte = GlobalData.DB.DAL.getDataTable(sSQLBerichte, dataAccessParameterCollection);
            // If the query returns no table, no report menu is built.
            if (llBerichte != null)
            {
                System.Windows.Forms.ToolStripMenuItem mit = new System.Windows.Forms.ToolStripMenuItem();

                // The "LL Berichte" submenu is added only when reports exist.
                if (llBerichte.Rows.Count > 0)
                {
                    mit.Text = "LL Berichte";
                    mit.Size = new System.Drawing.Size(158, 22);
                    this.toolStripDropDownButton1.DropDownItems.Add(mit);
                }

                List<ListViewItem> ListBerichteItems = new List<ListViewItem>();
                foreach (DataRow dr in llBerichte.Rows)
                {
                    String id = dr["ID"].ToString();
                    // "NAME" still finds the "Name" column because DataColumnCollection falls back
                    // to case-insensitive matching.
                    String Name = dr["NAME"].ToString();

                    System.Windows.Forms.ToolStripButton btn = new System.Windows.Forms.ToolStripButton();
                    // The report ID is kept in Tag, so LLReportBtn_Click gets it from the button
                    // it receives as sender.
                    btn.Tag = id;
                    btn.Text = Name;
                    btn.Click += new System.EventHandler(LLReportBtn_Click);
                    btn.Size = new System.Drawing.Size(158, 22);

                    // A report is listed only if the user holds the right "LLBericht." followed by
                    // the report name. Renaming a report therefore changes the right it needs.
                    if (GlobalData.UserRights.hasObjectRight("Report", "open", "LLBericht." + Name))
                    {
                        mit.DropDownItems.Add(btn);
                    }
                }

                // If no report passed the rights check, the empty submenu is taken out again. With
                // zero rows it was never added in the first place.
                if (mit.DropDownItems.Count == 0)
                {
                    this.toolStripDropDownButton1.DropDownItems.Remove(mit);
                }
            }
        }
        #endregion Form Events
        #endregion Overview-Events       
    }
}
