/*
 * Implements a dockable document-search plugin. The host calls Initialize, which copies its
 * services, rights and database access into Global and loads the personnel, rights, inventory and
 * object caches. On load the form checks the database connection and shows how many files the
 * full-text catalog holds. Suche turns the search box text into one SQL statement over four
 * document sources, filters each hit by the current user's rights on its owner, and stores the
 * remaining hits in sDocCollection; RefreshSummary then turns them into tree rows via createNode.
 * Double-click and the context menu take the selected node and either open its file or jump to the
 * owning record through host services.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;

using ARMSoft.FlexibleTreeView;
using ARMSoft.FlexibleTreeView.Nodes;

using ZenraVo.Database;
using ZenraVo.ITF;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ElnoNoIvContent.Contract;
using GarbeRa;
using TelleNo.BLL;

namespace TelleNo
{
    public partial class frmMain : WeifenLuo.WinFormsUI.Docking.DockContent, IPlugin
    {
        #region Structure
        /// <summary>
        /// Host passed to Initialize; it stays null until the host calls Initialize, and the Host
        /// property returns this value.
        /// </summary>
        private IPluginHost m_Host;
        /// <summary>
        /// Backing value of objectID, only stored and returned here.
        /// </summary>
        string m_id = null;

        // Basisdaten
        private string m_Name = "Dateisuche";
        private string m_CodeKey = "TelleNo";

        /// <summary>
        /// Tile images returned by myIntroImage and myIntroImageHover, taken from Global when the
        /// form is constructed.
        /// </summary>
        private Image m_myIntroImage = ZenraVo.BLL.Global.ModDateisuche;
        private Image m_myIntroImageHover = ZenraVo.BLL.Global.ModDateisucheHover;

        #endregion

        /// <summary>
        /// Returns the form itself, so the host docks this very instance.
        /// </summary>
        public WeifenLuo.WinFormsUI.Docking.DockContent Form
        {
            get { return this; }
        }

        public string PluginName
        {
            get { return m_Name; }
        }

        public string CodeKey
        {
            get { return m_CodeKey; }
        }

        public Image myIntroImage
        {
            get { return m_myIntroImage; }
        }

        public Image myIntroImageHover
        {
            get { return m_myIntroImageHover; }
        }

        /// <summary>
        /// Plain get/set pass-through to m_id.
        /// </summary>
        public string objectID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        /// <summary>
        /// The plugin offers no inventory, personnel or object extension; these members always
        /// return null.
        /// </summary>
        public InventarExtension invExt { get { return null; } }
        public PersonalExtension personalExt { get { return null; } }
        public ObjektExtension objektExt { get { return null; } }

        /// <summary>
        /// Loads the embedded resource TelleNo.Verwaltung.xml anew on every read and parses it into
        /// a fresh XmlDocument.
        /// </summary>
        public System.Xml.XmlDocument verwaltungXML
        {
            get
            {
                try
                {
                    // The resource name must match the assembly's default namespace plus the file
                    // name; a missing resource yields a null stream, which makes the StreamReader
                    // constructor throw, and control ends in the catch.
                    System.IO.Stream s = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TelleNo.Verwaltung.xml");
                    System.IO.StreamReader sr = new System.IO.StreamReader(s);
                    string sXml = sr.ReadToEnd();

                    System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                    document.LoadXml(sXml);

                    return document;
                }
                catch (Exception ex)
                {
                    // Any failure, whether a missing resource or malformed XML, is reported
                    // through GarbeRaHandler as non-fatal, and the getter returns null instead of
                    // throwing.
                    GarbeRa.GarbeRa myException = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.NONFATAL, ex);
                    new GarbeRaHandler().Handle(myException);
                    return null;
                }
            }
        }

        /// <summary>
        /// No widget definition; always null.
        /// </summary>
        public System.Xml.XmlDocument widgetXML { get { return null; } }

        public IPluginHost Host { get { return m_Host; } }

        /// <summary>
        /// Entry point the host calls after construction. Order matters: Global.DB is built from
        /// Global.Host.DAL, so Global.Host must be set first, and InitializeData runs last so the
        /// refresh calls find every Global value already assigned.
        /// </summary>
        public void Initialize(IPluginHost host)
        {
            m_Host = host;

            // Globale Variablen initialisieren
            Global.Host = host;
            Global.Standorte = m_Host.Standorte;
            Global.DAL = host.DAL;
            Global.CodeKey = this.CodeKey;
            Global.BenutzerID = host.BenutzerID;
            Global.UserRights = host.UserRights;
            // Builds the database object on the host's connection string with the engine tag
            // "MSSQL"; the full-text queries in this class also use SQL Server syntax.
            Global.DB = new ZenraVo.Database.DB(Global.Host.DAL.ConnectionString, "MSSQL");
            InitializeData();
        }

        /// <summary>
        /// Reloads the cached personnel, rights, inventory and object data held in Global; Suche
        /// later reads pDict, inventarDB and objektDB to check rights on each hit.
        /// </summary>
        public void InitializeData()
        {
            Global.refreshPersonalDB();
            Global.refreshRights();
            Global.refreshInventarDB();
            Global.refreshObjektDB();
        }

        /// <summary>
        /// Last non-null node from the tree selection; double-click opens this node, and the
        /// context-menu handlers overwrite it with the current selection before using it.
        /// </summary>
        clsDateiNode tnLastSelected = null;

        // Image List for holding file icons:
        private System.Windows.Forms.ImageList imglstFileImages = new System.Windows.Forms.ImageList();

        /// <summary>
        /// Text of the last search sent to the database; Suche writes it.
        /// </summary>
        private string sLastSearchString = "";
        /// <summary>
        /// Indexed-file count as text, as returned by the catalog query; RefreshDocCount prints it,
        /// and Suche sets it to "0" when the query returns no table.
        /// </summary>
        private string sDocCount = "0";

        /// <summary>
        /// Hits of the latest search, keyed by owner ID plus document ID; Suche replaces it on
        /// every non-empty search and RefreshSummary reads it.
        /// </summary>
        private SearchDocumentCollection sDocCollection = null;
                
        /// <summary>
        /// Builds the designer layout, takes the application icon from Global and turns column
        /// auto-fit on so the five columns share the width.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            Icon = ZenraVo.BLL.Global.AppIcon;
            flexTView.Options.Column.AutoFitColumns = true;
        }
        /// <summary>
        /// Runs once on form load. Without a connection it disables the search button and the box
        /// and puts the message key into the label; otherwise it asks SQL Server's
        /// FULLTEXTCATALOGPROPERTY for the ItemCount of the catalog named dbKatalog and shows that
        /// number.
        /// </summary>
        private void checkIndex()
        {
            // Verbindung vorhanden?
            bool bVerbindung = Global.DAL.TestConnection();
            if (!bVerbindung)
            {
                this.tsbtnSuchen.Enabled = false;
                this.txtSuche.Enabled = false;
                this.lblAnzahlTreffer.Text = "MSG_VerbindungFehlgeschlagen";
            }
            else
            {
                DataAccessParameterCollection parameterListe = new DataAccessParameterCollection();
                // getScalar returns the count as a string, which goes straight into sDocCount, so
                // the label shows exactly the text that comes back.
                sDocCount = Global.DAL.getScalar("SELECT FULLTEXTCATALOGPROPERTY(cat.name,'ItemCount') AS [ItemCount] FROM sys.fulltext_catalogs AS cat where name = 'dbKatalog'", parameterListe);
                RefreshDocCount();
            }
        }
        private delegate void RefreshDocCountDelegate();
        /// <summary>
        /// Writes "&lt;n&gt; indizierte Dateien" to the hit label in black. Called from another
        /// thread, it re-invokes itself on the UI thread through the delegate, and it does nothing
        /// once the form is disposing.
        /// </summary>
        private void RefreshDocCount()
        {
            if (this.Disposing)
                return;
            if (!this.InvokeRequired)
            {
                lblAnzahlTreffer.ForeColor = System.Drawing.Color.Black;
                lblAnzahlTreffer.Text = sDocCount + " indizierte Dateien";
            }
            else
            {
                // Invoke waits until the UI thread has run the call, so the label is already
                // updated when this returns.
                this.Invoke(new RefreshDocCountDelegate(RefreshDocCount));
            }
        }
        #region Steuerung                

        private void tsbtnSchliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A non-empty box turns yellow, enables the search button and shows the remove-filter
        /// icon; an empty box restores white, disables the button and shows the plain filter icon.
        /// </summary>
        private void txtSuche_TextChanged(object sender, EventArgs e)
        {
            if (txtSuche.Text.Length > 0)
            {
                txtSuche.BackColor = Color.FromArgb(255, 255, 128);
                this.tsbtnSuchen.Enabled = true;
                btnClearTextfilter.Image = Properties.Resources.FilterEntfernen;
            }
            else
            {
                txtSuche.BackColor = Color.White;
                this.tsbtnSuchen.Enabled = false;
                btnClearTextfilter.Image = Properties.Resources.Filter2HS;
            }
        }
        /// <summary>
        /// Only Enter runs Suche; typing alone never queries the database.
        /// </summary>
        private void txtSuche_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                Suche();
            }
        }
        
        /// <summary>
        /// Runs the whole search on the UI thread. It builds three WHERE fragments from the box
        /// text, unions four document sources in one query, drops hits the user may not open, and
        /// hands the rest to RefreshSummary.
        /// </summary>
        private void Suche()
        {
            // Lets pending paint and input messages run before the synchronous query holds the UI
            // thread.
            System.Windows.Forms.Application.DoEvents();
            string searchText = txtSuche.Text;
            // Empty text only clears the tree and shows the indexed-file count again; no query is
            // sent.
            if (String.IsNullOrEmpty(searchText))
            {
                flexTView.Clear();
                flexTView.Nodes.Clear();
                RefreshDocCount();
            }
            else
            {
                try
                {
                    // The progress note and the cleared tree are set before the second DoEvents,
                    // so the user sees them while the query runs.
                    lblAnzahlTreffer.ForeColor = System.Drawing.Color.Black;
                    lblAnzahlTreffer.Text = "Sende Suchanfrage";
                    btnClearTextfilter.Image = Properties.Resources.FilterEntfernen;
                    flexTView.Clear();
                    flexTView.Nodes.Clear();

                    System.Windows.Forms.Application.DoEvents();

                    sLastSearchString = searchText;
                    // A '+' separates terms that must all match, and spaces inside one term become
                    // alternatives. Example: "rechnung mai+pumpe" splits into "rechnung mai" and
                    // "pumpe".
                    string[] stringArray = searchText.Split('+');

                    string searchTextFragment = "";
                    foreach (string sText in stringArray)
                    {
                        // Each part is trimmed and its single quotes are doubled because it is
                        // pasted into a quoted SQL string; blank parts, for example the middle one
                        // of "a++b", are skipped.
                        string sSuchbegriff = sText.Trim().Replace("'", "''");
                        if (!String.IsNullOrEmpty(sSuchbegriff))
                        {
                            // Tracing the example: "rechnung mai" becomes "*rechnung*" OR "*mai*"
                            // and "pumpe" becomes "*pumpe*", each followed by AND, giving
                            // "*rechnung*" OR "*mai*" AND "*pumpe*" AND with a trailing space.
                            sSuchbegriff = sSuchbegriff.Replace(" ", "*\" OR \"*");
                            searchTextFragment += "\"*" + sSuchbegriff + "*\" AND ";
                        }
                    }
                    // Cuts the last four characters "AND " so the fragment ends with a term; the
                    // space before them remains.
                    if (searchTextFragment.EndsWith("AND "))
                        searchTextFragment = searchTextFragment.Substring(0, searchTextFragment.Length - 4);

                    // The same parts become a file-name filter in which every part must occur in
                    // a.Name. The example yields a.Name LIKE '%rechnung mai%' AND a.Name LIKE
                    // '%pumpe%', with the inner space kept literally.
                    string sSQLDateiname = "";
                    foreach (string sText in stringArray)
                    {
                        string sSuchbegriff = sText.Trim().Replace("'", "''");
                        if (!String.IsNullOrEmpty(sSuchbegriff))
                        {
                            sSQLDateiname += " a.Name LIKE '%" + sSuchbegriff + "%' AND ";
                        }
                    }
                    if (sSQLDateiname.EndsWith("AND "))
                        sSQLDateiname = sSQLDateiname.Substring(0, sSQLDateiname.Length - 4);

                    // Same AND-chained LIKE filter, applied to a.Beschreibung.
                    string sSQLBeschreibung = "";
                    foreach (string sText in stringArray)
                    {
                        string sSuchbegriff = sText.Trim().Replace("'", "''");
                        if (!String.IsNullOrEmpty(sSuchbegriff))
                        {
                            sSQLBeschreibung += " a.Beschreibung LIKE '%" + sSuchbegriff + "%' AND ";
                        }
                    }
                    if (sSQLBeschreibung.EndsWith("AND "))
                        sSQLBeschreibung = sSQLBeschreibung.Substring(0, sSQLBeschreibung.Length - 4);

                    // Wraps the term list in a full-text CONTAINS over all indexed columns of a;
                    // for the example this gives CONTAINS(a.*, '"*rechnung*" OR "*mai*" AND
                    // "*pumpe*" ').
                    searchTextFragment = " CONTAINS(a.*, '" + searchTextFragment + "')";

                    // A new collection per search, so RefreshSummary sees only the current hits.
                    sDocCollection = new SearchDocumentCollection();

                    // Four SELECTs joined by UNION ALL, one per owner kind (inventory, object,
                    // product group and personnel), each applying the same full-text OR name OR
                    // description condition. ObjektID carries the owner kind as a prefix plus the
                    // trimmed owner ID: InventarID 42 gives I#42, and ltrim/rtrim remove the
                    // padding that str() adds. A document linked to several owners yields one row
                    // per link. The inventory and personnel branches left-join the document kind,
                    // so their rows survive without one; the object and product-group branches
                    // require it.
                    string strSQLAllDocuments = "select a.ID, a.Name, a.Beschreibung, a.Groesse, a.DateiTyp,\r\n                            b1.Dokumentenart as Dokumentenart,\r\n                            b1.ID as DokumentenartID,\r\n                            'Inventar' as Ablagetyp,\r\n                            'I#' + ltrim(rtrim(str(b.InventarID))) as ObjektID\r\n                            from TBL_DOKUMENTE a\r\n                            inner join TBL_INVENTAR_DOKUMENTE b on b.DokumentID = a.ID\r\n                            left join TBL_DOKUMENTE_ARTEN b1 on b1.ID = b.DokumentenartID\r\n                             WHERE (" + searchTextFragment + " OR (" + sSQLDateiname + ") OR (" + sSQLBeschreibung + "))  union all\r\n                            select a.ID, a.Name, a.Beschreibung, a.Groesse, a.DateiTyp,\r\n                            b1.Dokumentenart as Dokumentenart,\r\n                            b1.ID as DokumentenartID,\r\n                            'Objekt' as Ablagetyp,\r\n                            'O#' + ltrim(rtrim(str(b.ObjektID))) as ObjektID\r\n                            from TBL_DOKUMENTE a\r\n                            inner join TBL_OBJEKTE_DOKUMENTE b on b.DokumentID = a.ID\r\n                            inner join TBL_DOKUMENTE_ARTEN b1 on b1.ID = b.DokumentenartID\r\n                             WHERE (" + searchTextFragment + " OR (" + sSQLDateiname + ") OR (" + sSQLBeschreibung + "))  union all\r\n                            select a.ID, a.Name, a.Beschreibung, a.Groesse, a.DateiTyp,\r\n                            b1.Dokumentenart as Dokumentenart,\r\n                            b1.ID as DokumentenartID,\r\n                            'Warengruppe' as Ablagetyp,\r\n                            'W#' + ltrim(rtrim(str(b.WarengruppenID))) as ObjektID\r\n                            from TBL_DOKUMENTE a\r\n                            inner join TBL_WARENGRUPPEN_DOKUMENTE b on b.DokumentID = a.ID\r\n                            inner join TBL_DOKUMENTE_ARTEN b1 on b1.ID = b.DokumentenartID\r\n                             WHERE (" + searchTextFragment + " OR (" + sSQLDateiname + ") OR (" + sSQLBeschreibung + "))  union all\r\n                            select a.ID, a.Name, a.Beschreibung, a.Groesse, a.DateiTyp, b1.Dokumentgruppe as Dokumentenart,\r\n                            b1.ID as DokumentenartID,\r\n                            'Personal' as Ablagetyp,\r\n                            'P#' + ltrim(rtrim(str(b.PersonalID))) as ObjektID\r\n                            from pTBL_DOKUMENTE a\r\n                            left outer join pTBL_PERSONAL_DOKUMENTE b on b.DokumentenID = a.ID\r\n                            left outer join pTBL_DOKUMENTGRUPPEN b1 on b1.ID = a.DokumentengruppenID\r\n                             WHERE (" + searchTextFragment + " OR (" + sSQLDateiname + ") OR (" + sSQLBeschreibung + ")) ";


                    DataAccessParameterCollection parameterListe = new DataAccessParameterCollection();
                    // The query runs through the host's DAL with an empty parameter list because
                    // all values are already inlined.
                    DataTable allDocuments = Global.Host.DAL.getDataTable(strSQLAllDocuments, parameterListe);
                    if (allDocuments != null)
                    {
                        foreach (DataRow row in allDocuments.Rows)
                        {
                            // All columns are read as strings; DBNull turns into an empty string.
                            string sObjektID = row["ObjektID"].ToString();
                            string sDocID = row["ID"].ToString();                            
                            string sName = row["Name"].ToString();
                            string sDocDescription = row["Beschreibung"].ToString();
                            string sDocSize = row["Groesse"].ToString();
                            string sDocType = row["DateiTyp"].ToString();
                            string dokumentenartID = row["DokumentenartID"].ToString();
                            string sAblageort = "";
                            string sAblageobjekt = "";

                            // Splits ObjektID into its two-character kind and the numeric rest, so
                            // I#42 gives prefix I# and value 42. IDs shorter than two characters
                            // give an empty prefix and fall to the unknown branch.
                            string prefix = sObjektID.Length >= 2 ? sObjektID.Substring(0, 2) : "";
                            string value = sObjektID.Length >= 2 ? sObjektID.Substring(2) : "";
                            int intValue = -1;
                            // TryParse sets intValue to 0 when the rest is not a number, so the
                            // lookups below then ask for ID 0.
                            Int32.TryParse(value, out intValue);

                            // A personnel hit is kept only if the person is in pDict, the person's
                            // department is one the user is entitled to, and the user holds the
                            // open right for this document kind.
                            if (prefix.Equals("P#"))
                            {
                                sAblageort = "Personal";
                                // Feststellung der Berechtigung ... der Abteilung ...
                                if (Global.pDict.Contains(intValue))
                                {
                                    Personal personal = Global.pDict.Get(intValue);
                                    if (personal != null)
                                    {
                                        // Mappe filtern
                                        bool bAllowed = false;
                                        // The host returns the departments allowed by the current
                                        // rights; the loop stops at the first one whose ID equals
                                        // the person's department ID.
                                        List<Abteilung> userDepartments = Global.Host.Abteilungen.get_Values_Berechtigt(Global.UserRights);
                                        foreach (var item in userDepartments)
                                        {
                                            if (item.ID == personal.Abteilung.ID)
                                            {
                                                bAllowed = true;
                                                break;
                                            }
                                        }
                                        if (bAllowed)
                                        {
                                            // The document-kind right is checked only after a
                                            // department matched; dokumentenartID comes from the
                                            // current row.
                                            bAllowed = Global.Host.UserRights.hasObjectRight("Dokumentgruppe", "open", dokumentenartID);
                                        }

                                        // continue drops the row before it reaches the collection.
                                        if (!bAllowed)
                                            continue;
                                        sAblageobjekt = personal.Vorname + " " + personal.Nachname + " (" + personal.Nummer + ")";
                                    }
                                }
                            }
                            else if (prefix.Equals("I#"))
                            {
                                // An inventory hit needs a loaded inventarDB, a found record and
                                // hasInventarRight on it; its owner text becomes Bezeichnung
                                // (Nummer).
                                sAblageort = "Inventar";
                                // Feststellung der Berechtigung des Inventars ...
                                if (Global.inventarDB != null)
                                {
                                    Inventar inventar = Global.inventarDB.getInventar(intValue);
                                    if(inventar != null)
                                    {
                                        bool bAllowed = Global.UserRights.hasInventarRight(inventar);
                                        if (!bAllowed)
                                            continue;
                                        sAblageobjekt = inventar.Bezeichnung + " (" + inventar.Nummer + ")";
                                    }
                                }
                            }
                            else if (prefix.Equals("O#"))
                            {
                                // An object hit is looked up within the host's sites and needs the
                                // open right on both the object's usage type and its site.
                                sAblageort = "Objekt";
                                // Feststellung der Berechtigung des Objektes ...
                                if (Global.objektDB != null)
                                {
                                    Objekt objekt = Global.objektDB.GetObjekt(intValue, Global.Standorte);
                                    if (objekt != null)
                                    {
                                        // Rights are keyed by the full type name from
                                        // typeof(...).ToString() and the ID as text; the site
                                        // check runs only if the usage-type check passed.
                                        bool bAllowed = Global.Host.UserRights.hasObjectRight(typeof(Nutzungsart).ToString(), "open", objekt.NutzungsArt.ID.ToString());
                                        if(bAllowed)
                                            bAllowed = Global.Host.UserRights.hasObjectRight(typeof(Standort).ToString(), "open", objekt.Standort.ID.ToString());
                                        if (!bAllowed)
                                            continue;
                                        sAblageobjekt = objekt.Bezeichnung + " (" + objekt.Objektnummer + ")";
                                    }
                                }
                            }
                            else if (prefix.Equals("W#"))
                            {
                                // A product-group hit is checked only when inventarDB is loaded,
                                // is looked up through the host's Warengruppen indexer, and needs
                                // the open right on the group.
                                sAblageort = "Warengruppe";
                                // Feststellung der Berechtigung der Warengruppe ...
                                if (Global.inventarDB != null)
                                {
                                    Warengruppe warengruppe = Global.Host.Warengruppen[intValue];
                                    if (warengruppe != null)
                                    {
                                        bool bAllowed = Global.Host.UserRights.hasObjectRight(typeof(Warengruppe).ToString(), "open", warengruppe.ID.ToString());
                                        if (!bAllowed)
                                            continue;
                                        sAblageobjekt = warengruppe.Bezeichnung;
                                    }
                                }
                            }
                            else
                            {
                                // Any other prefix, including the empty one, is kept and shown
                                // with the storage place "unbekannt" and no owner text.
                                sAblageort = "unbekannt";
                            }

                            // Personnel, inventory and object rows whose owner could not be
                            // resolved, because a cache was missing or the record was not found,
                            // are dropped; product-group rows stay even without owner text.
                            if ((prefix.Equals("P#") || prefix.Equals("I#") || prefix.Equals("O#")) && String.IsNullOrEmpty(sAblageobjekt))
                                continue;

                            SearchDocument doc = new SearchDocument();
                            doc.ID = sDocID;
                            doc.CompleteID = sObjektID;
                            doc.Name = sName;
                            doc.Ablageort = sAblageort;
                            doc.Ablageobjekt = sAblageobjekt;
                            doc.Beschreibung = sDocDescription;
                            doc.Groesse = sDocSize;
                            doc.DateiTyp = sDocType;
                            // The key is ObjektID, a bar and the document ID, for example I#42|7,
                            // so the same document under two owners gives two entries.
                            sDocCollection.Add(sObjektID + "|" + sDocID, doc);
                        }
                        // Fills the tree only after all rows are processed.
                        RefreshSummary();
                    }
                    else
                    {
                        // A null table counts as no data: sDocCount becomes "0" and the label
                        // shows zero indexed files rather than zero hits.
                        sDocCount = "0";
                        RefreshDocCount();
                    }                    
                }
                catch (Exception)
                {
                    // Any exception while building or running the query or reading rows ends here
                    // and is shown only as zero files found; rows processed before the failure are
                    // not displayed.
                    lblAnzahlTreffer.ForeColor = System.Drawing.Color.Black;
                    lblAnzahlTreffer.Text = "0 gefundene Dateien";
                }

            }
        }

        private delegate void RefreshSummaryDelegate();
        /// <summary>
        /// Adds one root-level tree row per entry of sDocCollection between BeginUpdate and
        /// EndUpdate, then shows the number of rows added. Like RefreshDocCount, it marshals itself
        /// to the UI thread and skips all work while the form is disposing.
        /// </summary>
        private void RefreshSummary()
        {
            if (this.Disposing)
                return;
            if (!this.InvokeRequired)
            {
                flexTView.BeginUpdate();
                int count = 0;
                // gefundene Dokumente anzeigen
                foreach (string sKey in sDocCollection.Keys)
                {
                    SearchDocument doc = sDocCollection.@get(sKey);
                    String sID = doc.ID;
                    String sName = doc.Name;
                    String sAblageort = doc.Ablageort;
                    String sAblageobjekt = doc.Ablageobjekt;
                    String sBeschr = doc.Beschreibung;
                    String sGroesse = doc.Groesse;
                    String sDatTyp = doc.DateiTyp;
                    String sCID = doc.CompleteID;

                    // createNode attaches the node to flexTView.Root itself; the returned node is
                    // not used here.
                    TelleNo.BLL.clsDateiNode tnNode = createNode(sID, sCID, sName, sAblageort, sAblageobjekt, sBeschr, sGroesse, sDatTyp, flexTView.Root);
                    count++;
                    // DoEvents after every row keeps the window responsive while long result lists
                    // are added.
                    System.Windows.Forms.Application.DoEvents();
                }
                // count equals the number of collection entries, so both branches print the same
                // "<n> gefundene Dateien" pattern.
                if (count > 0)
                {
                    lblAnzahlTreffer.ForeColor = System.Drawing.Color.Black;
                    lblAnzahlTreffer.Text = count + " gefundene Dateien";
                }
                else
                {
                    lblAnzahlTreffer.ForeColor = System.Drawing.Color.Black;
                    lblAnzahlTreffer.Text = "0 gefundene Dateien";
                }

                // Column auto-fit is set again before the batch update ends.
                flexTView.Options.Column.AutoFitColumns = true;
                flexTView.EndUpdate();
            }
            else
            {
                this.Invoke(new RefreshSummaryDelegate(RefreshSummary));
            }
        }

        #endregion
        #region FlexTree-Ergänzungen        
        private void tsmiSchliessen_Click(object sender, EventArgs e)
        {            
            this.Close();
        }
        /// <summary>
        /// checkIndex uses Global.DAL, which Initialize assigns.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            checkIndex();
        }

        #endregion
        #region Funtkionen

        /// <summary>
        /// Builds one clsDateiNode from the search fields and gives it a plain white background
        /// across the whole row, a file-type icon and a storage-place icon. It attaches the node to
        /// pParent when one is given.
        /// </summary>
        private TelleNo.BLL.clsDateiNode createNode(string sDateiID, string sCompleteID, string sDateiname, string sAblageort, string sAblageobjekt, string sBeschreibung, string sGroesse, string sDateiTyp, Node pParent)
        {
            TelleNo.BLL.clsDateiNode myNewNode = new TelleNo.BLL.clsDateiNode();
            Random myRandomizer = new Random();
            myNewNode.DateiID = sDateiID;
            myNewNode.CompleteID = sCompleteID;
            myNewNode.Dateiname = sDateiname;
            myNewNode.Ablageort = sAblageort;
            myNewNode.Ablageobjekt = sAblageobjekt;
            myNewNode.Beschreibung = sBeschreibung;
            myNewNode.Groesse = sGroesse;
            myNewNode.DateiTyp = sDateiTyp;
            // we create a color gradient
            myNewNode.Style.BgndEnabledColor = new ARMSoft.FlexibleTreeView.Themes.ColorGradient(Color.White, Color.White);

            // we give the row an Inactive color when it becomes Inactive
            myNewNode.Style.BgndEnabledInactiveColor = new ARMSoft.FlexibleTreeView.Themes.ColorGradient(Color.White, Color.White);
            myNewNode.Style.FillEntireRow = true;

            // If file Icon exist in the ImageList object then just read the icon from 
            // the ImageList and assign it
            string Extension = sDateiTyp;
            Bitmap bm = null;
            // Icons are cached in imglstFileImages by DateiTyp. The first node of a type asks
            // getFileIconByFileExtension and stores the bitmap; later nodes of that type reuse it.
            if (this.imglstFileImages.Images.ContainsKey(Extension))
            {
                bm = (Bitmap)this.imglstFileImages.Images[Extension];
            }

            // If icon doesnt exit in the image list then use our class to read icon and add that
            // icon to the ImageList object and assign that icon to the node
            else
            {
                // A failed lookup returns null and is not cached, so the next node of that type
                // tries again; such nodes show no file icon.
                bm = getFileIconByFileExtension(Extension);
                if (bm != null)
                    this.imglstFileImages.Images.Add(Extension, bm);
            }
            if (bm != null)
            {
                myNewNode.Image = bm;
            }
            
            // Each of the four known storage places gets its own resource image; "unbekannt" gets
            // none.
            if (sAblageort.Equals("Inventar")) myNewNode.AblageImage = Properties.Resources.inventar_03;
            if (sAblageort.Equals("Objekt")) myNewNode.AblageImage = Properties.Resources.objekte_03;
            if (sAblageort.Equals("Personal")) myNewNode.AblageImage = Properties.Resources.personal_03;
            if (sAblageort.Equals("Warengruppe")) myNewNode.AblageImage = Properties.Resources.warengruppen;
            // With a null parent the node is returned unattached and stays out of the tree.
            if (pParent != null)
            {
                myNewNode.AttachTo(pParent);
            }
            return myNewNode;
        }
        /// <summary>
        ///     Function to get icon associated with a particular extension
        /// </summary>
        /// <param name="strFileExtension">File Extension i.e. extension of the file</param>
        /// <returns>Returns back the icon in Bitmap format or else return null</returns>
        public static Bitmap getFileIconByFileExtension(string strFileExtension)
        {
            // Asks clsIconCache for the icon of the extension and converts it to a bitmap; any
            // exception, including one from a null icon, gives null.
            try
            {
                System.Drawing.Icon fileIcon = TelleNo.BLL.clsIconCache.Instance.GetByExtension(strFileExtension, false);
                return fileIcon.ToBitmap();
            }
            catch
            {
                return null;
            }
        }
        #endregion
        #region TreeView-Event
        /// <summary>
        /// Only a non-null selection is stored, so tnLastSelected keeps the previous node if the
        /// selection becomes empty; the designer also sets AllowEmptySelection to false.
        /// </summary>
        private void flexTView_SelectionChanged(FlexibleTreeView pTreeView, SelectionChangedEventArgs pArgs)
        {
            if (flexTView.SelectedNode != null)
                tnLastSelected = (clsDateiNode)flexTView.SelectedNode;
        }

        /// <summary>
        /// Opens the document of the last selected node. Errors while reading the node are
        /// swallowed, and openSelectedDokument reports its own failures.
        /// </summary>
        private void flexTView_DoubleClick(object sender, EventArgs e)
        {
            if (tnLastSelected != null)
            {
                clsDateiNode node = tnLastSelected;
                try
                {
                    string sAblageort = node.Ablageort;
                    string dateiID = node.DateiID;
                    openSelectedDokument(dateiID, sAblageort);
                }
                catch (Exception)
                {
                }
                node = null;
            }            
        }
        #endregion
        #region fTree-Funktionen
        #endregion
        #region Controls-Events
        /// <summary>
        /// Resets the filter icon and empties the search box, which fires TextChanged and disables
        /// the search button. It then clears the tree and shows the indexed-file count currently
        /// held in sDocCount.
        /// </summary>
        private void btnClearTextfilter_Click(object sender, EventArgs e)
        {
            btnClearTextfilter.Image = Properties.Resources.Filter2HS;
            txtSuche.Text = "";
            
            flexTView.Clear();
            flexTView.Nodes.Clear();

            RefreshDocCount();
        }
        #endregion
        #region Kontextmenü ftreeListe
        /// <summary>
        /// Uses the current selection rather than the stored one, and refreshes tnLastSelected from
        /// it before opening.
        /// </summary>
        private void tsmiDokumentOeffnen_Click(object sender, EventArgs e)
        {
            if (flexTView.SelectedNode != null)
            {
                // The cast expects clsDateiNode, the type createNode builds.
                tnLastSelected = (clsDateiNode)flexTView.SelectedNode;
                if (tnLastSelected != null)
                {
                    clsDateiNode node = tnLastSelected;
                    try
                    {
                        string sAblageort = node.Ablageort;
                        string dateiID = node.DateiID;
                        this.openSelectedDokument(dateiID, sAblageort);
                    }
                    catch (Exception)
                    {
                    }
                    node = null;
                }
            }
        }
        /// <summary>
        /// Loads the document row by file ID from the table that matches the storage place. It then
        /// either writes the stored bytes to a temp file with the original extension and opens
        /// that, or opens the referenced path. Any failure, including a non-numeric ID, ends in one
        /// message box.
        /// </summary>
        private void openSelectedDokument(String strDateiID, String sAblageort)
        {
                try
                {
                    DataTable dt = null;
                    // Int32.Parse throws on a non-numeric ID, and the exception goes to the outer
                    // catch.
                    if (sAblageort.Equals("Inventar")) dt = Global.DB.getInventarDokument(Int32.Parse(strDateiID));
                    if (sAblageort.Equals("Warengruppe")) dt = Global.DB.getWarengruppenDokument(Int32.Parse(strDateiID));
                    if (sAblageort.Equals("Objekt")) dt = Global.DB.getObjektDokument(Int32.Parse(strDateiID));
                    if (sAblageort.Equals("Personal")) dt = Global.personalDB.getPersonalDokument(Int32.Parse(strDateiID));
                    // Only the first row is used, and an empty table does nothing. For "unbekannt"
                    // dt stays null, so reading its rows throws into the catch.
                    if (dt.Rows.Count > 0)
                    {
                        DataRow dr = dt.Rows[0];
                        // Groesse holding "REF" marks a document stored as a file reference
                        // instead of as bytes in Daten.
                        if ((dr["Groesse"].ToString() != "REF"))
                        {
                            //Datei in Windows-Ordner öffnen
                            String dateiName = dr["Name"].ToString();
                            // Takes the extension with its dot after the last dot: Plan.v2.pdf has
                            // its last dot at 7 and length 11, so Substring(7, 4) is .pdf. A name
                            // without a dot gives position -1, Substring throws, and the message
                            // box appears.
                            int dateiPointPos = dateiName.LastIndexOf('.');
                            int dateiPointLaenge = dateiName.Length - dateiPointPos;
                            String dateiEnding = dateiName.Substring(dateiPointPos, dateiPointLaenge);
                            Byte[] bytBLOB = new Byte[0];
                            bytBLOB = ((Byte[])(dr["Daten"]));
                            int bytBLOBlength = bytBLOB.Length;
                            // GetTempFileName creates an empty .tmp file; that path without .tmp
                            // plus the document's extension gives the new name, so the extension
                            // decides which program opens it.
                            String tempDateiPfad = System.IO.Path.GetTempFileName();
                            tempDateiPfad = tempDateiPfad.Substring(0, tempDateiPfad.LastIndexOf("."));
                            tempDateiPfad += dateiEnding;

                            // Writes the whole blob; OpenOrCreate reuses an existing file of that
                            // name.
                            System.IO.FileStream fStream = new System.IO.FileStream(tempDateiPfad, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                            System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(fStream);
                            binaryWriter.Write(bytBLOB, 0, bytBLOBlength);
                            fStream.Close();

                            // A failure to start the associated program is ignored; the file stays
                            // in the temp folder either way.
                            try { System.Diagnostics.Process.Start(tempDateiPfad); }
                            catch (Exception)
                            {
                            }
                        }
                        else if ((dr["Groesse"].ToString() == "REF"))
                        {
                            String pfad = dr["Referenz"].ToString();
                            System.IO.FileInfo fi = new FileInfo(pfad);
                            // A referenced file is opened only if its path exists; otherwise
                            // nothing happens and no message appears.
                            if (fi.Exists)
                                try { System.Diagnostics.Process.Start(pfad); }
                                catch (Exception)
                                {
                                }
                            
                        }
                    }
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Fehler beim Öffnen des Dokuments. Bitte speichern Sie das Dokument lokal und versuchen es so.");
                }
            
        }
        /// <summary>
        /// Jumps to the owner record of the selected hit. Inventory and object IDs go to the host's
        /// IContentManager service and personnel IDs to the IPersonal service; product groups only
        /// get a hint message.
        /// </summary>
        private void tsmiZumAblageortWechseln_Click(object sender, EventArgs e)
        {
            if (flexTView.SelectedNode != null)
            {
                tnLastSelected = (clsDateiNode)flexTView.SelectedNode;
                if (tnLastSelected != null)
                {
                    clsDateiNode node = tnLastSelected;
                    try
                    {
                        string sAblageort = node.Ablageort;
                        string CompleteID = node.CompleteID;
                        if (sAblageort.Equals("Inventar"))
                        {
                            // Replace strips the I# prefix, so I#42 becomes 42; TryParse leaves 0
                            // for a non-number, and that 0 is still passed on.
                            string inventar_id = CompleteID.Replace("I#", "");
                            Global.Host.frmWait.setMessage("öffne Inventar");
                            int inventarID = -1;
                            Int32.TryParse(inventar_id, out inventarID);
                            // Services come from the host's ServiceContainer; if none is
                            // registered nothing opens, although the wait message has already been
                            // set.
                            IContentManager myContentService = (IContentManager)Global.Host.ServiceContainer.GetService(typeof(IContentManager));
                            if (myContentService != null)
                                myContentService.CreateContent_InventarDetails(inventarID);
                        }
                        if (sAblageort.Equals("Warengruppe"))
                        {
                            System.Windows.Forms.MessageBox.Show("Bitte öffnen sie ein beliebiges Inventar der Warengruppe um das Dokument zu sehen.");
                        }
                        if (sAblageort.Equals("Objekt"))
                        {
                            string objekt_id = CompleteID.Replace("O#", "");
                            Global.Host.frmWait.setMessage("öffne Objekt");
                            int objektID = -1;
                            Int32.TryParse(objekt_id, out objektID);
                            ElnoNoIvContent.Contract.IContentManager myContentService = (IContentManager)Global.Host.ServiceContainer.GetService(typeof(IContentManager));
                            if (myContentService != null)
                                myContentService.CreateContent_ObjektDetails(objektID, true);
                        }
                        // Unlike the other branches, personnel opens only for a positive ID, so an
                        // unparsable ID, which becomes 0, opens nothing.
                        if (sAblageort.Equals("Personal"))
                        {
                            string personal_id = CompleteID.Replace("P#", "");
                            Global.Host.frmWait.setMessage("öffne Personal");
                            
                            // Plugin Personal-Details aufrufen
                            EvriRo.Contract.IPersonal personalService = (EvriRo.Contract.IPersonal)Global.Host.ServiceContainer.GetService(typeof(EvriRo.Contract.IPersonal));
                            if (personalService != null)
                            {
								int iPersonalID = -1;
								Int32.TryParse(personal_id, out iPersonalID);
								if(iPersonalID>0)
                                    personalService.NeuesPersonalDetail(iPersonalID);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    node = null;
                }
            }
        }
        #endregion  
    }
}
