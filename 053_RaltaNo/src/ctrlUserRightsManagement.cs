/*
 * Shows, read-only, which rights an account holds. Each row of TBL_RECHTETYPEN becomes one tab
 * page, holding a tree, a grid, or a mask list beside a grid. setDAL stores the data access object
 * and rebuilds the pages through fillControl and buildTabPages. RefreshBerechtigungen stores the
 * account ID; fillDataTablesRights then loads the grants of the account's groups into
 * dtBerechtigungen, and fillcheckBoxes ticks matching objects and rights. fillcheckBoxes works
 * only on the selected page, so the other pages are filled when tbCtrlRechte_Selected handles
 * their selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

using ZenraVo.DAL;
using ZenraVo.CTR;
using ZenraVo.CTR.ABTree;
using ZenraVo.BLL;

namespace RaltaNo
{
    public partial class ctrlUserRightsManagement : UserControl
    {
        /// <summary>
        /// Delegate for the RightsChanged event.
        /// </summary>
        public delegate void RightsChangedDelegate(object sender, ctrlUserRightsManagement.Rights_ChangedEventArgs e);
        /// <summary>
        /// Event to be raised, when some rights were changed.
        /// </summary>
        public event ctrlUserRightsManagement.RightsChangedDelegate RightsChanged;

        #region EventArgs class    
        /// <summary>
        /// Event argument class for the control's RightsChanged event.
        /// </summary>
        public class Rights_ChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Name of the rights type, whose rights were changed.
            /// </summary>
            public string RechteTypName
            {
                get
                {
                    return name;
                }
            }
            
            /// <summary>
            /// Backing value for RechteTypName; it holds whatever the raiser passed to the
            /// constructor, null included.
            /// </summary>
            private string name = null;

            /// <summary>
            /// A new instance of RightsChanged.
            /// </summary>
            /// <param name="pName">Name of the changed rights type</param>
            public Rights_ChangedEventArgs( string pName )
            {
                name = pName;
            }
        } 
        #endregion
        // controlvariables
        private bool personalAvailable = true;
        /// <summary>
        /// ID of the account whose rights are shown, kept as text. It stays empty until
        /// RefreshBerechtigungen(string) sets it. An empty or non-numeric value makes
        /// fillDataTablesRights set dtBerechtigungen to null, so every right then shows unchecked.
        /// </summary>
        private string strBenutzerID = "";
        
        /// <summary>
        /// Collections handed in through the properties below. buildTabPages and the tree fills
        /// read them while pages are built, so they must be set before setDAL for the matching
        /// pages to show their entries.
        /// </summary>
        private ZenraVo.BLL.StandortDictionary Standorte;
        private ZenraVo.BLL.WarengruppeDictionary Warengruppen;
        private ZenraVo.BLL.AbteilungCollection Abteilungen;
        private ZenraVo.BLL.KostenstelleDictionary Kostenstellen;
        private ZenraVo.BLL.NutzungsartDictionary Nutzungsarten;

        /// <summary>
        /// Data access object for every query in this control. It is null until setDAL runs, which
        /// is why three of the collection setters refresh only once it is set.
        /// </summary>
        protected DataAccessSQLClient oHuDDAL;

        // user rights data table
        protected DataTable dtBerechtigungen = null;

        // nodes for unchecking
        private List<TreeNode> nodes_abteilungen;
        /// <summary>
        /// Snapshots filled by tbCtrlRechte_Selected. Each holds one fresh TreeNode per root node
        /// of the page's tree, carrying only that node's Checked state, and is rebuilt each time
        /// the page is selected.
        /// </summary>
        private List<TreeNode> nodes_warengruppen;
        private List<TreeNode> nodes_standorte;
        private List<TreeNode> nodes_nutzungsarten;
        private List<TreeNode> nodes_kostenstellen;

        // DataGridViews for unchecking
        private List<DataGridViewRow> Rows_Felder;
        /// <summary>
        /// Row snapshots filled by tbCtrlRechte_Selected with clones of the Plugins and
        /// Funktionalitäten grid rows (Rows_Felder does the same for Felder); the clones carry only
        /// the cell values the handler copies in by hand.
        /// </summary>
        private List<DataGridViewRow> RowsPlugins;
        private List<DataGridViewRow> Rows_Funktionalitäten;

        // List of licensed plugins
        private List<string> lstLicensedPlugins;

        // ImageList for Kostenstellen and Nutzungsarten images
        private ImageList imglstSmall = new System.Windows.Forms.ImageList();

        // indexedColumn
        private int selectedcolumnIndex = -1;

        /// <summary>
        /// Setting the collection refreshes the pages at once. Before setDAL there are no pages, so
        /// refreshViews finds nothing to do.
        /// </summary>
        public StandortDictionary standorte
        {
            get
            {
                return Standorte;
            }
            set
            {
                Standorte = value;
                // refreshViews gives the non-TreeView controls to fillcheckBoxes; on the selected
                // Standorte page it sees that the tree's collection differs from this one and
                // hands the new collection over.
                refreshViews(Standorte);
            }
        }

        public WarengruppeDictionary warengruppen
        {
            get
            {
                return Warengruppen;
            }
            set
            {
                Warengruppen = value;
                // Like standorte, this refresh only reaches fillcheckBoxes for the selected page;
                // nothing in this control assigns the new collection to a WGTree that already
                // exists.
                refreshViews(Warengruppen);
            }
        }

        public AbteilungCollection abteilungen
        {
            get
            {
                return Abteilungen;
            }
            set
            {
                Abteilungen = value;
                // The refresh waits for oHuDDAL, since refreshViews can reach fillcheckBoxes,
                // which queries through it. Before setDAL the value is only stored, and
                // buildTabPages reads it when it creates the page.
                if( oHuDDAL != null )
                    refreshViews(Abteilungen);
            }
        }

        public KostenstelleDictionary kostenstellen
        {
            get
            {
                return Kostenstellen;
            }
            set
            {
                Kostenstellen = value;
                // Once pages exist, refreshViews rebuilds the nodes of the Kostenstellen tree from
                // this collection and reapplies the grants, provided the tree already has a root
                // node.
                if (oHuDDAL != null)
                    refreshViews(Kostenstellen);
            }
        }

        public NutzungsartDictionary nutzungsarten
        {
            get
            {
                return Nutzungsarten;
            }
            set
            {
                Nutzungsarten = value;
                // Same as kostenstellen, for the Nutzungsarten tree, whose root Tag must be a
                // Nutzungsart for the refill to happen.
                if (oHuDDAL != null)
                    refreshViews(Nutzungsarten);
            }
        }

        /// <summary>
        /// Must be called before setDAL to take effect. buildTabPages reads the flag to leave out
        /// the personal department page, and fillViewMasken reads it to leave out the personnel
        /// master-data entry.
        /// </summary>
        public void setPersonalAvailable( bool pPersonalAvailable )
        {
            personalAvailable = pPersonalAvailable;
        }

        /// <summary>
        /// The parameter has the same name as the field, hence the this. prefix. Every call
        /// rebuilds all pages from TBL_RECHTETYPEN, dropping the old pages together with their
        /// fills.
        /// </summary>
        public void setDAL( DataAccessSQLClient oHuDDAL )
        {
            this.oHuDDAL = oHuDDAL;
            fillControl();
        }

        /// <summary>
        /// Names of licensed plugins. fillDGVEntries keeps only Plugins rows whose Name is in this
        /// list, so the list must be set before that page is filled.
        /// </summary>
        public List<string> licensedplugins
        {
            get
            {
                return lstLicensedPlugins;
            }
            set
            {
                lstLicensedPlugins = value;
            }
        }
 
        /// <summary>
        /// Konstruktor.
        /// Initializes the node and row lists and the image list for the tree views.
        /// </summary>
        public ctrlUserRightsManagement()
        {
            // Runs first so that tbCtrlRechte and lblCaption exist before anything else touches
            // them.
            InitializeComponent();

            nodes_abteilungen = new List<TreeNode>();
            nodes_warengruppen = new List<TreeNode>();
            nodes_standorte = new List<TreeNode>();
            nodes_kostenstellen = new List<TreeNode>();
            nodes_nutzungsarten = new List<TreeNode>();
            Rows_Felder = new List<DataGridViewRow>();
            RowsPlugins = new List<DataGridViewRow>();
            Rows_Funktionalitäten = new List<DataGridViewRow>();

            // ImageList for Kostenstellen and Nutzungsarten
            imglstSmall.ImageSize = new System.Drawing.Size(16, 16);
            // 32-bit depth keeps the alpha channel of the images added below.
            imglstSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;

            // The order fixes the indices: the Kostenstellen and Nutzungsarten fills use 0 for
            // active and 1 for inactive entries, so inserting an image ahead of these two would
            // shift their bullets.
            imglstSmall.Images.Add(RaltaNo.Properties.Resources.GlobalGreenBullet);
            imglstSmall.Images.Add(RaltaNo.Properties.Resources.GlobalRedBullet);
            imglstSmall.Images.Add(RaltaNo.Properties.Resources.AllgemeineMaske);
            imglstSmall.Images.Add(RaltaNo.Properties.Resources.Maske);
            imglstSmall.Images.Add(RaltaNo.Properties.Resources.Feld);
        }

        /// <summary>
        /// Fills the control with all rights and the persistent rights of the given account.
        /// </summary>
        public virtual void fillControl()
        {
            // Virtual, so a derived control can add to the build; here it only rebuilds the pages.
            buildTabPages();
        }

        #region accessories independent methods   

        /// <summary>
        /// Rebuilds the entire control with all its known right tabpages.
        /// </summary>
        private void buildTabPages()
        {
            // None of the queries here carries parameters, so an empty parameter collection is
            // passed.
            DataAccessParameterCollection oElnoNoHelper = new DataAccessParameterCollection();
         
            // Alle tabpages entfernen
            this.tbCtrlRechte.TabPages.Clear();

            //  build tabpages
            string strSQL_Rechtetyp2Tab = "SELECT * FROM TBL_RECHTETYPEN ORDER BY Reihenfolge";
            
            // One row per rights type, sorted by Reihenfolge, which becomes the order of the tabs.
            DataTable dt_Rechtyp = this.oHuDDAL.getDataTable(strSQL_Rechtetyp2Tab, oElnoNoHelper);

            foreach (DataRow row in dt_Rechtyp.Rows)
            {
                string strName = row["Name"].ToString();
                string strID = row["ID"].ToString();
                string strKey = "";
                // CodeKey is read only when the value is a string. A database null arrives as
                // DBNull, which leaves strKey empty, so the personal check below cannot match it.
                if(row["CodeKey"].GetType() == typeof(string))
                    strKey = row["CodeKey"].ToString();
  
                // create tabPage (database: TBL_RECHTETYPEN)
                if( !this.personalAvailable && strKey.Equals("ZenraVo.BLL.AbteilungPersonal") )
                {
                    // some control/customization might not have the personal module activated.
                }
                else
                {
                    // A type is skipped only when the personal module is off and its CodeKey marks
                    // the personal department type. The Tag keeps the type ID as text;
                    // fillcheckBoxes uses it to read SQL2Display and as the rights type ID in
                    // every lookup.
                    TabPage tabPage = new TabPage();
                    tabPage.Text = strName;
                    tabPage.Tag = strID;
                    Object oControl = null;
                    
                    // pnl carries the page's content and is docked Fill.
                    Panel pnl = new Panel();
                    pnl.Dock = System.Windows.Forms.DockStyle.Fill;

                    // A 25-pixel strip docked at the bottom. Being a Panel, it is also walked by
                    // the ProgressBar and control searches in the handlers below.
                    Panel oPrgBarPan = new Panel();
                    oPrgBarPan.Name = "pnl_prgBar";
                    oPrgBarPan.Height = 25;
                    oPrgBarPan.Dock = DockStyle.Bottom;
                                                

                    // The page kind is chosen by the type's Name text. Warengruppen, Standorte,
                    // the two Abteilungen names, Kostenstellen and Nutzungsarten get trees; every
                    // other name gets a grid, and Felder also gets a mask list. Renaming a type in
                    // the database therefore changes which kind of page it gets.
                    if (strName.Equals("Warengruppen"))
                    {
                        WGTree oHuDWG = new WGTree();
                        oHuDWG.Dock = System.Windows.Forms.DockStyle.Fill;
                        oHuDWG.IgnoreRights = true;
                        oHuDWG.Warengruppen = warengruppen;
                        oHuDWG.MultiSelect = false;
                        oHuDWG.CheckBoxes = true;
                        oControl = oHuDWG;

                        // Every tree gets tree_BeforeCheck, which cancels checks made by the user
                        // and lets through those set in code.
                        oHuDWG.BeforeCheck += new TreeViewCancelEventHandler(tree_BeforeCheck);
                        pnl.Controls.Add(oHuDWG);
                    }
                    else if (strName.Equals("Standorte"))
                    {
                        // Receives dtBerechtigungen as it is at build time, which may still be
                        // null; fillcheckBoxes later passes the current table.
                        SORightsTree oHuDSO = new SORightsTree(dtBerechtigungen,oHuDDAL);
                        oHuDSO.Dock = System.Windows.Forms.DockStyle.Fill;
                        oHuDSO.BeforeCheck += new TreeViewCancelEventHandler(tree_BeforeCheck);
                        pnl.Controls.Add(oHuDSO);
                        oControl = oHuDSO;
                    }
                    else if (strName.Equals("Abteilungen") || strName.Equals("Abteilungen - Personal"))
                    {
                        ABTree oHuDAB = new ABTree();
                        oHuDAB.Dock = System.Windows.Forms.DockStyle.Fill;
                        
                        oHuDAB.IgnoreRights = true;
                            
                        // Takes the collection set at this moment; nothing in this control assigns
                        // it to the tree again afterwards.
                        oHuDAB.Abteilungen = abteilungen;
                        oHuDAB.CheckBoxes = true;
                            
                        oHuDAB.BeforeCheck += new TreeViewCancelEventHandler(tree_BeforeCheck);

                        pnl.Controls.Add(oHuDAB);
                        oControl = oHuDAB;
                    }
                    else if (strName.Equals("Kostenstellen"))
                    {
                        TreeView tv = new TreeView();
                        tv.Dock = System.Windows.Forms.DockStyle.Fill;
                        // Both plain trees share imglstSmall, whose indices 0 and 1 the fills use
                        // for active and inactive entries.
                        tv.ImageList = imglstSmall;
                        tv.CheckBoxes = true;                        
                        
                        // kostenstellen must be set by now, since the fill reads its ValuesSorted.
                        fillTreeViewKostenstellen(tv,kostenstellen);

                        tv.BeforeCheck += new TreeViewCancelEventHandler(tree_BeforeCheck);
                        pnl.Controls.Add(tv);
                        oControl = tv;
                    }
                    else if (strName.Equals("Nutzungsarten"))
                    {
                        TreeView tv = new TreeView();
                        tv.Dock = System.Windows.Forms.DockStyle.Fill;
                        tv.ImageList = imglstSmall;
                        tv.CheckBoxes = true;

                        // nutzungsarten must likewise be set before this page is built.
                        fillTreeViewNutzungsarten(tv, nutzungsarten);

                        tv.BeforeCheck += new TreeViewCancelEventHandler(tree_BeforeCheck);
                        pnl.Controls.Add(tv);
                        oControl = tv;
                    }
                    else
                    {
                        // The mask list is docked Left at 270 pixels, and the grid added next
                        // fills the rest.
                        if (strName.Equals("Felder"))
                        {
                            ListView oLVMasken = new ListView();
                            oLVMasken.Width = 270;
                            oLVMasken.View = System.Windows.Forms.View.Details;
                            oLVMasken.Dock = System.Windows.Forms.DockStyle.Left;
                            oLVMasken.MultiSelect = false;

                            System.Windows.Forms.ColumnHeader maskenspalte = new ColumnHeader();
                            maskenspalte.Text = "Maskenname";
                            maskenspalte.Width = 270;
                            oLVMasken.Columns.Add(maskenspalte);
                            fillViewMasken(oLVMasken);

                            oLVMasken.SelectedIndexChanged += new System.EventHandler(this.lvMasken_SelectedIndexChanged);
                            
                            pnl.Controls.Add(oLVMasken);
                            
                        }
                        // Turns on the non-public DoubleBuffered property through reflection,
                        // which reduces flicker when the grid redraws.
                        DataGridView dgv = new DataGridView();
                        typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, dgv, new object[] { true });
                        dgv.MouseMove += new MouseEventHandler(dgv_MouseMove);
                        // dgv_CellClick is virtual and empty here, so a derived control decides
                        // what a click does.
                        dgv.CellClick += new DataGridViewCellEventHandler(dgv_CellClick);
                        
                        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                        dgv.BackgroundColor = SystemColors.Window;
                        dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                        // Location has no effect once Dock is set to Fill below.
                        dgv.Location = new System.Drawing.Point(7, 342);
                        dgv.MultiSelect = false;
                        // Only the Felder grid gets its own name; all other grids share the name
                        // dgv.
                        if (strName.Equals("Felder"))
                        {
                            dgv.Name = "Felder";
                        }
                        else
                        {
                            dgv.Name = "dgv";
                        }
                        dgv.RowHeadersVisible = false;
                        dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dgv.ShowCellErrors = false;
                        dgv.ShowCellToolTips = false;
                        dgv.ShowEditingIcon = false;
                        dgv.ShowRowErrors = false;
                        // Without the user's new-row placeholder, Rows.Count equals the number of
                        // bound objects, which the snapshot loops in tbCtrlRechte_Selected rely
                        // on.
                        dgv.AllowUserToAddRows = false;
                        dgv.AllowUserToDeleteRows = false;
                        dgv.AllowUserToResizeColumns = false;
                        dgv.AllowUserToResizeRows = false;
                        dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                        dgv.Dock = DockStyle.Fill;
                            
                        dgv.AutoGenerateColumns = false;
                        dgv.CellFormatting += new DataGridViewCellFormattingEventHandler(dgv_CellFormatting);
                   
                        // With the grid read-only, its checkbox cells only display grants taken
                        // from dtBerechtigungen.
                        dgv.ReadOnly = true;
                        // The Tag mirrors the page Tag, the rights type ID.
                        dgv.Tag = strID;

                        oControl = dgv;
                        pnl.Controls.Add(dgv);
                        // Docking lays out the frontmost control last, so bringing the Fill grid
                        // to the front lets it take the space right of the mask list instead of
                        // lying under it.
                        dgv.BringToFront();
                    }
                    
                    // The bottom strip is added first, then pnl. Bringing pnl to the front at the
                    // end makes the Fill panel take only the space above the strip.
                    tabPage.Controls.Add(oPrgBarPan);
                    tabPage.Controls.Add(pnl);
                    this.tbCtrlRechte.TabPages.Add(tabPage);
                    pnl.BringToFront();
                }
            }
        }

        /// <summary>
        /// Immunizes the TreeView against checks.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void tree_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
             // Cancels the user's check changes, so the trees stay read-only; the ticks that the
             // fills set (TreeViewAction.Unknown) stay.
             if (e.Action != TreeViewAction.Unknown)
                 e.Cancel = true;
        }

        /// <summary>
        /// A click on a cell of a page's grid; the grids here are read-only.
        /// </summary>
        protected virtual void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Raises RightsChanged for the rights type (page) name.
        /// </summary>
        protected void OnRightsChanged(string pName)
        {
            // Raised only when a handler is attached; the args carry pName as RechteTypName.
            if (RightsChanged != null)
                RightsChanged(this, new Rights_ChangedEventArgs(pName));
        }

        /// <summary>
        /// Eventhandler for mouse moves over a DataGridView.
        /// Remembers the index of the column under the cursor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_MouseMove(object sender, MouseEventArgs e)
        {
            // Stores the column under the pointer in selectedcolumnIndex. HitTest reports -1 over
            // areas that belong to no column, such as the empty space after the last one.
            Point loc = e.Location;
            DataGridView dgv = (DataGridView)sender;
            DataGridView.HitTestInfo hit = dgv.HitTest(loc.X, loc.Y);
            selectedcolumnIndex = hit.ColumnIndex;

        }

        /// <summary>
        /// A ListView raises SelectedIndexChanged both when the old item is deselected and when the
        /// new one is selected. The count check lets only the second event reach
        /// refreshDataGridFelder.
        /// </summary>
        private void lvMasken_SelectedIndexChanged(object sender,EventArgs arg)
        {
            ListView lv = (ListView)sender;
            if (lv != null)
            {
                if (lv.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = lv.SelectedItems[0]; // Aktuell nur ein ausgewähltes Feld möglich.

                    // Refills the selected page, which is the Felder page whenever this list is
                    // visible.
                    refreshDataGridFelder(lv);
                }
            }
        }

        /// <summary>
        /// FillsTreeView for Kostenstellen
        /// </summary>
        /// <param name="tv">Instance of a TreeView for Kostenstellen</param>
        private void fillTreeViewKostenstellen(TreeView tv, KostenstelleDictionary kostenstellen)
        {
            // reset nodes
            tv.Nodes.Clear();

            // BeginUpdate holds off repainting until EndUpdate, so the tree draws once after all
            // nodes are in.
            tv.BeginUpdate();

            // Nodes stay at the root level, one per entry, in the collection's ValuesSorted order.
            foreach (Kostenstelle kostStelle in kostenstellen.ValuesSorted)
            {
                TreeNode oTreeNode = new TreeNode();
               
                // Set the node tag to the BLL object instance
                oTreeNode.Tag = kostStelle;

                // The node Name is the entry's ID. fillTreeEntries finds nodes with Nodes.Find by
                // this key, against the ID column of the SQL2Display result, and refreshViews
                // tells the tree's kind from the root node's Tag type.
                oTreeNode.Name = kostStelle.ID.ToString();
                oTreeNode.Text = kostStelle.Bezeichnung;

                // Active entries show image 0 and inactive ones image 1, both unselected and
                // selected.
                if (kostStelle.Aktiv)
                {
                    oTreeNode.ImageIndex = 0; //"GlobalGreenBullet";
                    oTreeNode.SelectedImageIndex = 0; //"GlobalGreenBullet";
                }
                else
                {
                    oTreeNode.ImageIndex = 1; //"GlobalRedBullet";
                    oTreeNode.SelectedImageIndex = 1; //"GlobalRedBullet";
                }

                // Set the node's tooltip text to the ID
                oTreeNode.ToolTipText = "(" + kostStelle.ID + ")";

                tv.Nodes.Add(oTreeNode);
            }

            tv.EndUpdate();
        }

        /// <summary>
        /// FillsTreeView for Nutzungsarten
        /// </summary>
        /// <param name="tv">Instance of a TreeView for Nutzungsarten</param>
        private void fillTreeViewNutzungsarten(TreeView tv, NutzungsartDictionary nutzungsarten)
        {
            // reset nodes
            tv.Nodes.Clear();

            tv.BeginUpdate();

            foreach (Nutzungsart nutzungsArt in nutzungsarten.ValuesSorted)
            {
                TreeNode oTreeNode = new TreeNode();

                // Set the node tag to the BLL object instance
                oTreeNode.Tag = nutzungsArt;

                // Same layout as the Kostenstellen fill: Name holds the ID for Nodes.Find, and Tag
                // holds the entry, whose Nutzungsart type refreshViews tests.
                oTreeNode.Name = nutzungsArt.ID.ToString();
                oTreeNode.Text = nutzungsArt.Bezeichnung;

                if (nutzungsArt.Aktiv)
                {
                    oTreeNode.ImageIndex = 0; //"GlobalGreenBullet";
                    oTreeNode.SelectedImageIndex = 0; //"GlobalGreenBullet";
                }
                else
                {
                    oTreeNode.ImageIndex = 1; //"GlobalRedBullet";
                    oTreeNode.SelectedImageIndex = 1; //"GlobalRedBullet";
                }

                // Set the node's tooltip text to the ID
                oTreeNode.ToolTipText = "(" + nutzungsArt.ID + ")";

                tv.Nodes.Add(oTreeNode);
            }

            tv.EndUpdate();
        }

        /// <summary>
        /// FillsListView for Masken
        /// </summary>
        /// <param name="lvMasken">Instance of a ListView for Masken</param>
        private void fillViewMasken(ListView lvMasken)
        {
            DataAccessParameterCollection oElnoNoHelper = new DataAccessParameterCollection();

            lvMasken.Items.Clear();

            lvMasken.BeginUpdate();

            // Allgemeine Maske für die Stammdaten eines Inventargegenstandes hinzufügen.
            ListViewItem lvi = new ListViewItem("Inventar Felder (Stammdaten)");
            // The name Allgemein marks the fixed inventory master-data entry. fillcheckBoxes turns
            // it into an empty select string, which fillDGVEntries answers with its built-in field
            // list.
            lvi.Name = "Allgemein";
            lvMasken.Items.Add(lvi);

            // The personnel entry is offered only when the personal module is on.
            if (this.personalAvailable)
            {
                // Allgemeine Maske für die Stammdaten eines Persönnel-Gegenstandes hinzufügen.
                ListViewItem lviPers = new ListViewItem("Personal Felder (Stammdaten)");
                // This Name is passed unchanged as the select string, and fillDGVEntries
                // recognises it for its built-in personnel field list.
                lviPers.Name = "Allgemein - Personal";
                lvMasken.Items.Add(lviPers);
            }

            string strSQL = "SELECT * FROM TBL_MASKEN order by Name";

            DataTable dt_Masken = this.oHuDDAL.getDataTable(strSQL, oElnoNoHelper);

            foreach (DataRow row in dt_Masken.Rows)
            {
                // The item text is the mask Name, which fillcheckBoxes puts into the WHERE on
                // TBL_MASKEN.Name. The Bezeichnung subitem has no column of its own, since the
                // list has only one.
                lvi = new ListViewItem(row["Name"].ToString());
                lvi.SubItems.Add(row["Bezeichnung"].ToString());
                lvi.Tag = row;
                // Name keeps the mask ID and Tag the whole database row.
                lvi.Name = row["ID"].ToString();
                lvMasken.Items.Add(lvi);
            }

            // Stretches the single column over the list's width.
            lvMasken.Columns[0].Width = lvMasken.Width;
            lvMasken.EndUpdate();
        }

        /// <summary>
        /// Event-Handler for cell formatting.
        /// Colours every second row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Even row indices are tinted AliceBlue: rows 0, 2 and 4 get the colour, while 1, 3
            // and 5 keep the default. The colour is set on the row's style, so it applies to all
            // cells of that row.
            DataGridView dgv = (DataGridView)sender;
            
            // Farbe für jede zweite Zeile ändern 
            if (e.RowIndex % 2 == 0)
            {
                dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.AliceBlue;
            }            
        }

        #endregion

        #region data related methods

        /// <summary>
        /// Function to return the users rights data table and user specific captions.
        /// </summary>
        public virtual void fillDataTablesRights()
        {
            DataAccessParameterCollection oElnoNoHelper = new DataAccessParameterCollection();
           
            long lBenutzerID;
            // NumberStyles.Integer allows surrounding whitespace and a sign. An empty or
            // non-numeric ID clears the grants, so every check shows cleared, and the caption
            // keeps its old text.
            if (!long.TryParse(strBenutzerID, NumberStyles.Integer, CultureInfo.InvariantCulture, out lBenutzerID))
            {
                dtBerechtigungen = null;
                return;
            }
            // Formats the parsed number again, so only its digits and sign reach the SQL; for
            // example, " 42 " becomes 42.
            string strBenutzerIDValue = lBenutzerID.ToString(CultureInfo.InvariantCulture);

            string strSQL_UserTypes = "SELECT * FROM TBL_BENUTZER WHERE ID = " + strBenutzerIDValue;
           
            DataTable dt_Users = oHuDDAL.getDataTable(strSQL_UserTypes, oElnoNoHelper);
            
            string strUserName = "";

            // The ID matches at most one row here. With none, the caption stays as it was; with
            // several, the last row would win.
            foreach (DataRow row in dt_Users.Rows)
            {
                // The caption shows first name, last name and login in parentheses.
                strUserName = row["Vorname"].ToString() + " " + row["Nachname"].ToString() + " (" + row["LoginAccount"].ToString() + ")";
                lblCaption.Text = "Definierte Rechte für: " + strUserName;
            }
                        
            string strSQL_UserGroups = "SELECT * FROM TBL_BENUTZER_GRUPPEN WHERE BenutzerID = " + strBenutzerIDValue;

            DataTable dt_UserGroups = oHuDDAL.getDataTable(strSQL_UserGroups, oElnoNoHelper);
                       
            string strGroupIDs = "";

            // Builds a comma list from the group IDs, skipping empty ones. For example, groups 3
            // and 7 give "3,7,", which is trimmed to "3,7" below.
            foreach (DataRow row in dt_UserGroups.Rows)
            {
                string strGroupID = row["gruppenid"].ToString();
                if (!String.IsNullOrEmpty(strGroupID))
                {
                    strGroupIDs += strGroupID + ",";
                }
            }

            if (strGroupIDs.EndsWith(","))
                strGroupIDs = strGroupIDs.Substring(0, strGroupIDs.Length - 1);

            // An account in no group gets null, which every lookup reads as no grants at all.
            if (!String.IsNullOrEmpty(strGroupIDs))
            {
                // Loads every TBL_BERECHTIGUNGEN row granted through any of the groups. A right
                // granted by two groups arrives twice, but the lookups only test for at least one
                // match, so duplicates change no check.
                strSQL_UserGroups = "SELECT TBL_BERECHTIGUNGEN.* FROM TBL_BERECHTIGUNGEN INNER JOIN TBL_GRUPPEN_BERECHTIGUNGEN ON TBL_BERECHTIGUNGEN.ID = TBL_GRUPPEN_BERECHTIGUNGEN.BerechtigungsID WHERE TBL_GRUPPEN_BERECHTIGUNGEN.GruppenID in (" + strGroupIDs + ")";

                dtBerechtigungen = oHuDDAL.getDataTable(strSQL_UserGroups, oElnoNoHelper);
            }
            else
            {
                dtBerechtigungen = null;
            }
        }

        /// <summary>
        /// Function to return all available rights, that match a given right type.
        /// </summary>
        /// <param name="strRightTypeID">ID of the rights type</param>
        /// <returns>All available rights in a datatable for the given rights type.</returns>
        private DataTable getRightsByRightTypeID( string strRightTypeID )
        {
            DataAccessParameterCollection oElnoNoHelper = new DataAccessParameterCollection();
                      
            // Returns ID and Name of every right linked to the type. Each becomes one checkbox
            // column in fillDGVEntries and one pass of the inner loop in fillTreeEntries.
            string strSQL_Rechte = "SELECT TBL_RECHTE.ID, TBL_RECHTE.Name FROM TBL_RECHTE INNER JOIN TBL_RECHTETYPEN_RECHTE ON TBL_RECHTE.ID = TBL_RECHTETYPEN_RECHTE.RechteID " +
                "INNER JOIN TBL_RECHTETYPEN ON TBL_RECHTETYPEN_RECHTE.RechteTypID = TBL_RECHTETYPEN.ID WHERE TBL_RECHTETYPEN.ID = " + strRightTypeID;

            return oHuDDAL.getDataTable(strSQL_Rechte, oElnoNoHelper);
        }

        /// <summary>
        /// Fills the control with rights of the given group.
        /// </summary>
        /// <param name="dgv">DataGridView</param>
        /// <param name="strRightTypeID">Right type</param>
        /// <param name="strGroupID">User group</param>
        private void getRightsByRightTypeAndGroup(DataGridView dgv, string strRightTypeID, string strGroupID )
        {
            DataAccessParameterCollection oElnoNoHelper = new DataAccessParameterCollection();
                        
            // Selects the names of the type's rights that are granted to the given group.
            string strSQL_Rechte = "SELECT TBL_RECHTE.Name FROM TBL_RECHTE INNER JOIN TBL_RECHTETYPEN_RECHTE ON TBL_RECHTE.ID = TBL_RECHTETYPEN_RECHTE.RechteID " +
                "INNER JOIN TBL_RECHTETYPEN ON TBL_RECHTETYPEN_RECHTE.RechteTypID = TBL_RECHTETYPEN.ID " +
                "INNER JOIN TBL_GRUPPEN_BERECHTIGUNGEN ON TBL_RECHTE.ID = TBL_GRUPPEN_BERECHTIGUNGEN.RechteID " +
                "INNER JOIN TBL_GRUPPEN ON TBL_GRUPPEN_BERECHTIGUNGEN.GruppenID = TBL_GRUPPEN.ID " +
                "WHERE TBL_RECHTETYPEN.ID = " + strRightTypeID + " AND TBL_GRUPPEN.ID = " + strGroupID;

            DataTable dt_RightsType = oHuDDAL.getDataTable(strSQL_Rechte, oElnoNoHelper);

            // Works only on a grid already bound to a DataTable; a grid without a DataSource is
            // left unchanged.
            if (dgv.DataSource != null)
            {
                DataTable dtDGVRights = (DataTable)dgv.DataSource;
                foreach (DataRow dgvRechtRow in dtDGVRights.Rows)
                {
                    // Aktuell angezeigte(s) Recht/e vom DGV
                    string strDgvName = dgvRechtRow["Name"].ToString();

                    // Passende(s) Rechte(s) ermitteln
                    foreach (DataRow gruppenRechtRow in dt_RightsType.Rows)
                    {
                        string strGruppenName = gruppenRechtRow["Name"].ToString();
                        // Rows are matched by right name, and a match sets column 1 of the bound
                        // row to true, so the bound table needs a boolean column at that position.
                        if (strDgvName.Equals(strGruppenName))
                        {
                            dgvRechtRow[1] = true;
                        }
                    }
                }
            }
         }

        /// <summary>
        /// Fills the control with the given datarows and the matching rights.
        /// </summary>
        /// <param name="dgv">DataGridView</param>
        /// <param name="strSQL">SELECT-String to fill the control with the select</param>
        /// <param name="strRightTyp">Rights type</param>
        /// <param name="strRightTypID">ID of the rights type</param>
        private void fillDGVEntries(DataGridView dgv, string strSQL, string strRightTyp, string strRightTypID)
        {
            // strSQL chooses the object source. Empty gives the fixed list of inventory master
            // fields, "Allgemein - Personal" gives the fixed personnel fields, and anything else
            // is run as a query.
            DataAccessParameterCollection oElnoNoHelper = new DataAccessParameterCollection();

            DataTable dt = null;
                           
            if (strSQL.Equals(string.Empty))
            {
                // Eleven inventory fields, each with an ID, which is the ObjektID the grant
                // lookups match, and a display Feldname.
                dt = new DataTable();
                dt.Columns.Add("ID");
                dt.Columns.Add("Feldname");

                DataRow row = dt.NewRow();
                row["ID"] = "fldInventarnummer";
                row["Feldname"] = "Inventarnummer";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldBezeichnung";
                row["Feldname"] = "Bezeichnung";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldAbteilung";
                row["Feldname"] = "Abteilung";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldWarengruppe";
                row["Feldname"] = "Warengruppe";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldStandort";
                row["Feldname"] = "Standort";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldStatus";
                row["Feldname"] = "Status";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldKostenstelle";
                row["Feldname"] = "Kostenstelle";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldNutzungsart";
                row["Feldname"] = "Nutzungsart";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldAnlagennummer";
                row["Feldname"] = "Anlagennummer";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldMengeneinheit";
                row["Feldname"] = "Mengeneinheit";
                dt.Rows.Add(row);
                
                row = dt.NewRow();
                row["ID"] = "fldInvBild";
                row["Feldname"] = "Bild";
                dt.Rows.Add(row);
            }
            else if (strSQL.Equals("Allgemein - Personal"))
            {
                // Fifteen personnel fields in the same ID and Feldname shape.
                dt = new DataTable();
                dt.Columns.Add("ID");
                dt.Columns.Add("Feldname");

                DataRow row = dt.NewRow();
                row["ID"] = "fldPersPersonalnummer";
                row["Feldname"] = "Personalnummer";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersTitel";
                row["Feldname"] = "Titel";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersVorname";
                row["Feldname"] = "Vorname";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersNachname";
                row["Feldname"] = "Nachname";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersGeschlecht";
                row["Feldname"] = "Geschlecht";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersGeburtsdatum";
                row["Feldname"] = "Geburtsdatum";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersNaechsterGeburtstag";
                row["Feldname"] = "NaechsterGeburtstag";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersGeburtsort";
                row["Feldname"] = "Geburtsort";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersFamilenstand";
                row["Feldname"] = "Familenstand";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersEintrittsdatum";
                row["Feldname"] = "Eintrittsdatum";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersAustrittsdatum";
                row["Feldname"] = "Austrittsdatum";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersAbteilung";
                row["Feldname"] = "Abteilung";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersBild";
                row["Feldname"] = "Bild";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ID"] = "fldPersStatus";
                row["Feldname"] = "Status";
                dt.Rows.Add(row);
                
                row = dt.NewRow();
                row["ID"] = "fldPersStundensatz";
                row["Feldname"] = "Stundensatz";
                dt.Rows.Add(row);
                
            }
            else
            {
                // Other pages pass the type's SQL2Display, or for Felder the mask-filtered form
                // built in fillcheckBoxes. The result needs an ID column, and for Plugins also a
                // Name column.
                dt = this.oHuDDAL.getDataTable(strSQL, oElnoNoHelper);
            }

            // dtType supplies the rights that become checkbox columns and lookup keys.
            DataTable dtType = getRightsByRightTypeID(strRightTypID);
            // dtDGV mirrors the source with every value as text, plus one bool column per right;
            // the grid binds to it rather than to dt.
            DataTable dtDGV = new DataTable();

            // Old columns are removed, so a refill such as choosing another mask starts with the
            // columns of the new source.
            dgv.Columns.Clear();

            foreach (DataColumn column in dt.Columns)
            {
                DataGridViewTextBoxColumn dgvColumn = new DataGridViewTextBoxColumn();
                dgvColumn.HeaderText = column.ColumnName;
                dgvColumn.Name = column.ColumnName;
                dgvColumn.DataPropertyName = column.ColumnName;
                dgvColumn.ReadOnly = true;
                dgv.Columns.Add(dgvColumn);
                dtDGV.Columns.Add(column.ColumnName, typeof(string));

            }

            // The filter keys on the page text Plugins. Unlicensed rows are gathered first and
            // removed afterwards, because removing rows from dt.Rows inside a foreach over that
            // collection would end the enumeration with an exception.
            if( strRightTyp.Equals("Plugins") )
            {
                List<DataRow> lst_rows_notsupported = new List<DataRow>();
                // Delete rows that are not found in the licenced plugins string array
                foreach( DataRow row in dt.Rows )
                {
                    if (!lstLicensedPlugins.Contains(row["Name"].ToString()))
                        lst_rows_notsupported.Add(row);
                }
                if (lst_rows_notsupported.Count > 0)
                {
                    foreach (DataRow row in lst_rows_notsupported)
                    {
                        dt.Rows.Remove(row);
                    }
                }
            }
            
            foreach (DataRow row in dtType.Rows)
            {
                // One 65-pixel checkbox column per right, named after it and tagged with its ID.
                // Right names must differ from one another and from the source's column names,
                // since dtDGV cannot hold two columns of one name.
                DataGridViewCheckBoxColumn chkboxColumn = new DataGridViewCheckBoxColumn();
                chkboxColumn.HeaderText = row["Name"].ToString();
                chkboxColumn.Name = row["Name"].ToString();
                chkboxColumn.DataPropertyName = row["Name"].ToString();
                chkboxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                chkboxColumn.Width = 65;
                chkboxColumn.Tag = row["ID"].ToString();
                dgv.Columns.Add(chkboxColumn);
                dtDGV.Columns.Add(row["Name"].ToString(), typeof(bool));
            }

            // One bound row per object that is left after the plugin filter.
            foreach (DataRow objektRow in dt.Rows)
            {
                DataRow dgvRow = dtDGV.NewRow();

                foreach (DataColumn objektSpalte in dt.Columns)
                {
                    // Copies each value as text; a database null becomes an empty string.
                    dgvRow[objektSpalte.ColumnName] = objektRow[objektSpalte.ColumnName].ToString();
                }


                foreach (DataRow rechtRow in dtType.Rows)
                {
                    // IDs für Recht und Objekt
                    string i_Obj = objektRow["ID"].ToString();
                    // The Select filter combines type, object and right. For example, type 4,
                    // object fldStatus and right 2 give RechteTypID=4 AND ObjektID= 'fldStatus'
                    // AND RechteID=2; the object ID is quoted because field objects use text IDs.
                    // Any match sets the cell to true, and a null dtBerechtigungen yields no
                    // match.
                    string i_Right = rechtRow["ID"].ToString();

                    // extrahieren des Rechts aus Berechtigungen
                    DataRow[] rowRight = dtBerechtigungen == null ? new DataRow[0] :
                                         dtBerechtigungen.Select("RechteTypID=" + strRightTypID + 
                                                                " AND ObjektID= '" + i_Obj + "'" +
                                                                " AND RechteID=" + i_Right);

                    // hat der Nutzer ein Recht
                    // dann TRUE setzen
                    if (rowRight.Length != 0)
                    {
                        // neuen Wert in DataTable setzen
                        dgvRow[rechtRow["Name"].ToString()] = true;
                    }
                    else
                    {
                        // Without a grant the cell gets false rather than null, so every checkbox
                        // shows a definite state.
                        dgvRow[rechtRow["Name"].ToString()] = false;
                    }
                }

                dtDGV.Rows.Add(dgvRow);                
            }

            dgv.DataSource = dtDGV;
            // The ID column stays bound for the lookups but is hidden, so only the descriptive
            // columns and the rights show.
            foreach (DataGridViewColumn dgvColumn in dgv.Columns)
            {
                if (dgvColumn.Name.Equals("ID"))
                    dgvColumn.Visible = false;
            }

            dgv.Refresh();
        }

        /// <summary>
        /// Fills the control with the given datarows and the matching rights.
        /// </summary>
        /// <param name="tv">TreeView</param>
        /// <param name="strSQL">SELECT-String to fill the control with the select</param>
        /// <param name="strRightTyp">Rights type</param>
        /// <param name="strRightTypID">ID of the rights type</param>
        private void fillTreeEntries(TreeView tv, string strSQL, string strRightTyp, string strRightTypID)
        {
            DataAccessParameterCollection oElnoNoHelper = new DataAccessParameterCollection();
                       
            // Runs the page's select to list the objects whose nodes may be ticked. Each object
            // must come back with an ID equal to a node Name.
            DataTable dt = this.oHuDDAL.getDataTable(strSQL, oElnoNoHelper);
            
            DataTable dtType = getRightsByRightTypeID(strRightTypID);
            
            // Reloads dtBerechtigungen from the database before every tree fill, so the tree shows
            // the grants current at this moment.
            fillDataTablesRights();

            foreach (DataRow rowRootNode in dt.Rows)
            {
                foreach (DataRow rechtRow in dtType.Rows)
                {
                    // IDs für Recht und Objekt
                    string i_Obj = rowRootNode["ID"].ToString();
                    string i_Right = rechtRow["ID"].ToString();

                    // Data.Name von DataSet setzen
                    tv.Name = strRightTypID;                                                            
                    
                    // Name and Tag of the tree are set on every pass. Afterwards, Name holds the
                    // type ID and Tag the ID of the last right in dtType.
                    tv.Tag = i_Right;

                    //DataSet.Select() nach Recht suchen (hängt von Übergabepara. ab)
                    DataRow[] rowRight = dtBerechtigungen == null ? new DataRow[0] :
                                         dtBerechtigungen.Select("RechteTypID=" + strRightTypID +
                                                                " AND ObjektID= '" + i_Obj + "'" +
                                                                " AND RechteID=" + i_Right);

                    // hat der Nutzer ein Recht
                    // dann ganz oben, TreeView mit DataSet.Name im Tag suchen, 
                    // dann Nodes[index] im TreeView checken 
                    if (rowRight.Length != 0)
                    {
                        // Find searches all levels by node Name, which the fills set to the object
                        // ID, and only the first match is changed. Setting Checked in code raises
                        // BeforeCheck with action Unknown, which tree_BeforeCheck lets through.
                        TreeNode[] nodeCheck = tv.Nodes.Find(i_Obj, true);
                        if( nodeCheck.Length != 0 )
                        {
                            TreeNode node = nodeCheck[0];
                            node.Checked = true;
                        }
                    }
                    else
                    {
                        TreeNode[] nodeCheck = tv.Nodes.Find(i_Obj, true);
                        if (nodeCheck.Length != 0)
                        {
                            TreeNode node = nodeCheck[0];
                            // Without a grant the node is cleared, so ticks left from an earlier
                            // account or fill do not remain.
                            node.Checked = false;
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Fills the controls represented through the users tab page with all rights and marks them according to the users persistent rights.
        /// </summary>
        /// <param name="tp">TabPage, which is subject to be rebuild.</param>
        private void fillcheckBoxes(TabPage tp)
        {
            // Only the selected page is filled. Calls for other pages return without work, and
            // those pages are filled when they are selected.
            TabPage tabSelected = this.tbCtrlRechte.SelectedTab;
            
            if (tabSelected == tp)
            {
                DataAccessParameterCollection oElnoNoHelper = new DataAccessParameterCollection();
                
                string strRechteTypID = tp.Tag.ToString();
                // SQL2Display is the type's query that lists its objects; an empty result turns
                // off every fill below.
                string strSQLSelect = this.oHuDDAL.getScalar("SELECT SQL2Display FROM TBL_RECHTETYPEN WHERE ID = '" + strRechteTypID + "'",oElnoNoHelper);

                DataGridView gridView = null;
                WGTree WGTree = null;
                SORightsTree soTree = null;
                ABTree abTree = null;
                System.Windows.Forms.ListView lvMasken = null;
                System.Windows.Forms.TreeView tvNutzungsart = null;

                // Collects the page's controls by exact full type name among the children of each
                // Panel, so a control of a derived type would not be recognised.
                foreach (Control panel in tp.Controls)
                {
                    if (panel.GetType().FullName.Equals("System.Windows.Forms.Panel"))
                    {
                        foreach (Control oPanelControl in panel.Controls)
                        {
                            if (oPanelControl.GetType().FullName.Equals("System.Windows.Forms.DataGridView"))
                            {
                                gridView = (DataGridView)oPanelControl;
                            }

                            if (oPanelControl.GetType().FullName.Equals("ZenraVo.CTR.WGTree"))
                            {
                                WGTree = (WGTree)oPanelControl;
                            }

                            if (oPanelControl.GetType().FullName.Equals("ZenraVo.CTR.SORightsTree"))
                            {
                                soTree = (SORightsTree)oPanelControl;
                            }

                            if (oPanelControl.GetType().FullName.Equals("ZenraVo.CTR.ABTree.ABTree"))
                            {
                                abTree = (ABTree)oPanelControl;
                            }

                            // A plain TreeView is either the Kostenstellen or the Nutzungsarten
                            // tree, despite the variable name; both are filled the same way below.
                            if (oPanelControl.GetType().FullName.Equals("System.Windows.Forms.TreeView"))
                            {
                                tvNutzungsart = (TreeView)oPanelControl;
                            }

                            if (oPanelControl.GetType().FullName.Equals("System.Windows.Forms.ListView"))
                            {
                                lvMasken = (ListView)oPanelControl;
                            }
                        }
                    }
                }

                // A grid without a mask list is a plain rights grid, filled straight from
                // SQL2Display.
                if ( !strSQLSelect.Equals("") && gridView != null && lvMasken == null)
                {
                    fillDGVEntries(gridView, strSQLSelect, tp.Text, strRechteTypID);
                }

                // A grid together with a mask list is the Felder page, where the select string
                // depends on the chosen mask.
                if (!strSQLSelect.Equals("") && gridView != null && lvMasken != null)
                {
                    if (lvMasken.SelectedItems.Count > 0)
                    {
                        ListViewItem lvi = lvMasken.SelectedItems[0]; // Aktuell nur ein ausgewähltes Feld möglich.

                        // The fixed inventory entry empties the select string and the personnel
                        // entry passes its Name. Any other mask appends a WHERE on its name,
                        // doubling quotes so A'B becomes 'A''B', and leaves out SPLITTER fields,
                        // so SQL2Display for this type must end where a WHERE can follow.
                        if (lvi.Name.Equals("Allgemein"))
                        {
                            // Die Allgemeine Maske, verweist auf die allg. Stammdaten des Inventargegenstandes.
                            // Da der SELECT-String, via TBL_RECHTETYPEN.SQL2Display definiert ist und dort schon definiert ist auf TBL_FELDDEFINITIONEN 
                            // referenziert wird, wird der String hier geleert, sodass in dieser Methode kein neuer SELECT-String verwendet wird.
                            // Somit wird auch nicht die Methode fillDGVEntries(dgv, strSQL, strRightTyp, strRightTypID) darin aufgerufen.
                            strSQLSelect = string.Empty;
                        }
                        else if (lvi.Name.Equals("Allgemein - Personal"))
                        {
                            // Die Allgemeine Maske, verweist auf die allg. Stammdaten des Personal-Gegenstandes.
                            // Da der SELECT-String, via TBL_RECHTETYPEN.SQL2Display definiert ist und dort schon definiert ist auf TBL_FELDDEFINITIONEN 
                            // referenziert wird, wird dem String hier der Name der spezifischen Maske zugeordnet, sodass in dieser Methode ein neuer SELECT-String 
                            // verwendet wird (am einfachsten über die If-Abfrage im Aufruf der Methode fillDGVEntries(...).
                            strSQLSelect = lvi.Name;
                        }
                        else
                        {
                            // Die Masken-abhängigen Feld-Rechte, sind in einer aggregierten Maske untergebracht. Die Datentabelle, ist in sich aber nicht verändert worden,
                            // aus diesem Grund wird hier der SELECT-String entsprechend angepasst (auch bzgl. des ausgewählten Masken-Namens im ListView
                            // Hieran anschließend wird der Aufruf von fillDGVEntries(...) ausgeführt.
                            strSQLSelect = strSQLSelect + @" WHERE TBL_MASKEN.Name = '" + lvi.Text.Replace("'", "''") + "' AND TBL_FELDDEFINITIONEN.DatenTypCode != 'SPLITTER'";

                        }
                        // An empty string does not stop this call, because fillDGVEntries reads it
                        // as the fixed inventory list.
                        fillDGVEntries(gridView, strSQLSelect, tp.Text, strRechteTypID);
                    }
                    else
                    {
                        // Sonderfall: Derjenige der das Rechte bearbeitet, hat dem Kontrolltyp "Feld" entsprechende Rechte ausgewählt, ohne dass bereits
                        // ein Eintrag im ListView selektiert wurde, sodass weder eine Datenbankanfrage gemacht würde, noch die Checkboxen gesetzt würden 
                        // und somit ein Datagridview leer angezeigt würde.
                        // 
                        // Aus diesem Grund wird hier die Selektion des ersten Eintrages forciert.
                         
                        if (lvMasken.Items.Count > 0)
                        {
                            // Selecting the first entry raises SelectedIndexChanged. That event
                            // comes back through refreshDataGridFelder into this method with an
                            // entry selected, so the grid is filled on the second pass.
                            lvMasken.Items[0].Selected = true;
                        }
                    }
                }

                // The WGTree is matched by node Name through fillTreeEntries.
                if (!strSQLSelect.Equals("") && WGTree != null)
                    fillTreeEntries(WGTree, strSQLSelect, tp.Text, strRechteTypID);

                if (!strSQLSelect.Equals("") && soTree != null)
                {
                    // The SORightsTree keeps its own copies. When its collection is not the
                    // current standorte, it receives the grant table and then the collection;
                    // otherwise Refresh_NodeChecks runs with the current table. This branch does
                    // not reload grants, so it uses dtBerechtigungen as last loaded.
                    if (standorte != soTree.Standorte)
                    {
                        soTree.dt_Berechtigungen = this.dtBerechtigungen;
                        soTree.Standorte = this.standorte;
                    }
                    else
                        soTree.Refresh_NodeChecks(this.dtBerechtigungen);
                }

                if (!strSQLSelect.Equals("") && abTree != null)
                    fillTreeEntries(abTree, strSQLSelect, tp.Text, strRechteTypID);

                // Both the Kostenstellen and the Nutzungsarten tree go through fillTreeEntries,
                // keyed by node Name.
                if (!strSQLSelect.Equals("") && tvNutzungsart != null)
                    fillTreeEntries(tvNutzungsart, strSQLSelect, tp.Text, strRechteTypID);
            }
        }

        /// <summary>
        /// Eventhandler for tab page changes.
        /// Sets the progressbar to 0.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbCtrlRechte_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resets the first ProgressBar found in each Panel of the newly selected page. break
            // leaves only the inner loop, so every Panel is still searched.
            TabPage activeTabpage = this.tbCtrlRechte.SelectedTab;

            ProgressBar oPrgBar = null;

            foreach (Control panel in activeTabpage.Controls)
            {
                if (panel.GetType() == typeof(Panel))
                {
                    Panel oPanel = (Panel)panel;
                    foreach (Control oDGVcontrol in oPanel.Controls)
                    {
                        if (oDGVcontrol.GetType() == typeof(ProgressBar))
                        {
                            oPrgBar = (ProgressBar)oDGVcontrol;
                            oPrgBar.Value = 0;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes an activated DataGridView with the in the list selected entry.
        /// </summary>
        /// <param name="lvSender">ListView, that contains the selected entry.</param>
        private void refreshDataGridFelder( ListView lvSender )
        {
            // Only the selected page is looked at, and fillcheckBoxes runs once for each ListView
            // on it; pages without a list are left alone.
            TabPage tpSelected = this.tbCtrlRechte.SelectedTab;

            foreach (TabPage tp in this.tbCtrlRechte.TabPages)
            {
                if (tpSelected == tp)
                {
                    foreach (Control panel in tp.Controls)
                    {
                        if (panel.GetType() == typeof(Panel))
                        {
                            Panel oPanel = (Panel)panel;
                            foreach (Control oDGVcontrol in oPanel.Controls)
                            {
                                if (oDGVcontrol.GetType() == typeof(ListView))
                                {
                                    fillcheckBoxes(tp);
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the tab pages after a collection was set.
        /// </summary>
        /// <param name="oZenraVoDict">The collection that was set.</param>
        private void refreshViews( Object oZenraVoDict)
        {
            // Walks every control of every page. A control whose type is exactly TreeView is
            // refilled only when its root Tag and the set collection are of matching kinds, for
            // example a Kostenstelle root with a KostenstelleDictionary. Any other control, trees
            // of derived types included, triggers fillcheckBoxes, which does work only for the
            // selected page.
            foreach (TabPage tp in this.tbCtrlRechte.TabPages)
            {
                foreach (Control panel in tp.Controls)
                {
                    if (panel.GetType() == typeof(Panel))
                    {
                        Panel oPanel = (Panel)panel;
                        foreach (Control oDGVcontrol in oPanel.Controls)
                        {
                            if (oDGVcontrol.GetType() == typeof(TreeView))
                            {
                                TreeView tv = (TreeView)oDGVcontrol;
                                // An empty tree has no root Tag to show its kind, so it is not
                                // refilled here.
                                if (tv.Nodes.Count > 0)
                                {
                                    TreeNode oNode = tv.Nodes[0];
                                    Object oRootNodeTag = oNode.Tag;

                                    if (oRootNodeTag != null && oZenraVoDict != null)
                                    {
                                        if (oRootNodeTag.GetType() == typeof(Kostenstelle))
                                        {
                                            if (oZenraVoDict.GetType() == typeof(KostenstelleDictionary))
                                            {
                                                // Refills from the kostenstellen field, which the
                                                // setter has just replaced, then reapplies the
                                                // grants.
                                                fillTreeViewKostenstellen(tv, kostenstellen);
                                                fillcheckBoxes(tp);
                                                
                                            }
                                        }
                                        else if (oRootNodeTag.GetType() == typeof(Nutzungsart))
                                        {
                                            if (oZenraVoDict.GetType() == typeof(NutzungsartDictionary))
                                            {
                                                fillTreeViewNutzungsarten(tv, nutzungsarten);
                                                fillcheckBoxes(tp);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Runs once per non-TreeView control, so a Felder page with both a
                                // list and a grid is filled twice.
                                fillcheckBoxes(tp);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Check or Uncheck all childnodes of the treenode.
        /// </summary>
        /// <param name="Node"></param>
        /// <param name="gewuenschterzustand"></param>
        private void checkChildnodes(TreeNode Node, bool gewuenschterzustand)
        {
            // Sets the state top-down. Each Checked change raises BeforeCheck with action Unknown,
            // which tree_BeforeCheck does not cancel.
            Node.Checked = gewuenschterzustand;

            if (Node.Nodes.Count > 0)
                foreach (TreeNode subNode in Node.Nodes)
                {
                    checkChildnodes(subNode, gewuenschterzustand);
                }
        }

        /// <summary>
        /// Updates the control content each time a tab is selected.
        /// </summary>
        /// <param name="sender">The TabControl sending this.</param>
        /// <param name="e">The TabControlEventArgs, which knows all about the tab page selected.</param>
        private void tbCtrlRechte_Selected(object sender, TabControlEventArgs e)
        {
            // Switches on the page text; each case stores the current check state before
            // fillcheckBoxes refreshes the page. "Abteilungen - Personal" matches no case and only
            // gets the refresh.
            switch (e.TabPage.Text)
            {
                case "Abteilungen":
                    {
                        nodes_abteilungen.Clear();
                        foreach (Control panel in e.TabPage.Controls)
                        {
                            if (panel.GetType() == typeof(Panel))
                            {
                                Panel oPanel = (Panel)panel;
                                foreach (Control oTreeViewcontrol in oPanel.Controls)
                                {
                                    if (oTreeViewcontrol.GetType() == typeof(ABTree))
                                    {
                                        ABTree abTree = (ABTree)oTreeViewcontrol;
                                        if (abTree.Nodes.Count > 0)
                                        {
                                            for (int i = 0; i < abTree.Nodes.Count; i++)
                                            {
                                                // The new node carries only the Checked state; text,
                                                // tag and children of the original are not copied.
                                                TreeNode node = new TreeNode();
                                                node.Checked = abTree.Nodes[i].Checked;
                                                nodes_abteilungen.Add(node);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "Warengruppen":
                    {
                        nodes_warengruppen.Clear();

                        foreach (Control panel in e.TabPage.Controls)
                        {
                            if (panel.GetType() == typeof(Panel))
                            {
                                Panel oPanel = (Panel)panel;
                                foreach (Control oTreeViewcontrol in oPanel.Controls)
                                {
                                    if (oTreeViewcontrol.GetType() == typeof(WGTree))
                                    {
                                        WGTree wgTree = (WGTree)oTreeViewcontrol;
                                        if (wgTree.Nodes.Count > 0)
                                        {
                                            for (int i = 0; i < wgTree.Nodes.Count; i++)
                                            {
                                                TreeNode node = new TreeNode();
                                                node.Checked = wgTree.Nodes[i].Checked;
                                                nodes_warengruppen.Add(node);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    break;
                case "Kostenstellen":
                    {
                        nodes_kostenstellen.Clear();

                        foreach (Control panel in e.TabPage.Controls)
                        {
                            if (panel.GetType() == typeof(Panel))
                            {
                                Panel oPanel = (Panel)panel;
                                foreach (Control oTreeViewcontrol in oPanel.Controls)
                                {
                                    if (oTreeViewcontrol.GetType() == typeof(TreeView))
                                    {
                                        TreeView tv = (TreeView)oTreeViewcontrol;
                                        if (tv.Nodes.Count > 0)
                                        {
                                            for (int i = 0; i < tv.Nodes.Count; i++)
                                            {
                                                TreeNode node = new TreeNode();
                                                node.Checked = tv.Nodes[i].Checked;
                                                nodes_kostenstellen.Add(node);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    break;
                case "Standorte":
                    {
                        nodes_standorte.Clear();

                        foreach (Control panel in e.TabPage.Controls)
                        {
                            if (panel.GetType() == typeof(Panel))
                            {
                                Panel oPanel = (Panel)panel;
                                foreach (Control oTreeViewcontrol in oPanel.Controls)
                                {
                                    if (oTreeViewcontrol.GetType() == typeof(SORightsTree))
                                    {
                                        SORightsTree soTree = (SORightsTree)oTreeViewcontrol;
                                        if (soTree.Nodes.Count > 0)
                                        {
                                            for (int i = 0; i < soTree.Nodes.Count; i++)
                                            {
                                                TreeNode node = new TreeNode();
                                                node.Checked = soTree.Nodes[i].Checked;
                                                nodes_standorte.Add(node);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "Felder":
                    {
                        Rows_Felder.Clear();

                        foreach (Control panel in e.TabPage.Controls)
                        {
                            if (panel.GetType() == typeof(Panel))
                            {
                                Panel oPanel = (Panel)panel;
                                foreach (Control oDGVcontrol in oPanel.Controls)
                                {
                                    if (oDGVcontrol.GetType() == typeof(DataGridView))
                                    {
                                        DataGridView grid = (DataGridView)oDGVcontrol;
                                        if (grid.Rows.Count > 0)
                                        {
                                            for (int i = 0; i < grid.Rows.Count; i++)
                                            {
                                                // Clone copies a row's cells but not their values,
                                                // so the needed values are copied by hand. Indices 2
                                                // and 3 are the first two columns after ID and
                                                // Feldname on the fixed field lists, and the grid
                                                // needs at least four columns once it has rows.
                                                DataGridViewRow gridroww = (DataGridViewRow)grid.Rows[i].Clone();
                                                gridroww.Cells[2].Value = grid.Rows[i].Cells[2].Value;
                                                gridroww.Cells[3].Value = grid.Rows[i].Cells[3].Value;
                                                Rows_Felder.Add(gridroww);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "Plugins":
                    {
                        RowsPlugins.Clear();

                        foreach (Control panel in e.TabPage.Controls)
                        {
                            if (panel.GetType() == typeof(Panel))
                            {
                                Panel oPanel = (Panel)panel;
                                foreach (Control oDGVcontrol in oPanel.Controls)
                                {
                                    if (oDGVcontrol.GetType() == typeof(DataGridView))
                                    {
                                        DataGridView grid = (DataGridView)oDGVcontrol;
                                        if (grid.Rows.Count > 0)
                                        {
                                            for (int i = 0; i < grid.Rows.Count; i++)
                                            {
                                                DataGridViewRow gridroww = (DataGridViewRow)grid.Rows[i].Clone();
                                                // Only Cells[2] is kept, so the Plugins grid needs
                                                // at least three columns when it has rows.
                                                gridroww.Cells[2].Value = grid.Rows[i].Cells[2].Value;
                                                RowsPlugins.Add(gridroww);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // refresh whole control
                        this.Refresh();
                    }
                    break;
                case "Funktionalitäten":
                    {
                        Rows_Funktionalitäten.Clear();

                        foreach (Control panel in e.TabPage.Controls)
                        {
                            if (panel.GetType() == typeof(Panel))
                            {
                                Panel oPanel = (Panel)panel;
                                foreach (Control oDGVcontrol in oPanel.Controls)
                                {
                                    if (oDGVcontrol.GetType() == typeof(DataGridView))
                                    {
                                        DataGridView grid = (DataGridView)oDGVcontrol;
                                        if (grid.Rows.Count > 0)
                                        {
                                            for (int i = 0; i < grid.Rows.Count; i++)
                                            {
                                                DataGridViewRow gridroww = (DataGridViewRow)grid.Rows[i].Clone();
                                                // Only Cells[3] is kept here, which requires at
                                                // least four columns.
                                                gridroww.Cells[3].Value = grid.Rows[i].Cells[3].Value;
                                                Rows_Funktionalitäten.Add(gridroww);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // refresh whole control
                        this.Refresh();
                    }
                    break;
                case "Nutzungsarten":
                    {
                        nodes_nutzungsarten.Clear();

                        foreach (Control panel in e.TabPage.Controls)
                        {
                            if (panel.GetType() == typeof(Panel))
                            {
                                Panel oPanel = (Panel)panel;
                                foreach (Control oTreeViewcontrol in oPanel.Controls)
                                {
                                    if (oTreeViewcontrol.GetType() == typeof(TreeView))
                                    {
                                        TreeView tv = (TreeView)oTreeViewcontrol;
                                        if (tv.Nodes.Count > 0)
                                        {
                                            for (int i = 0; i < tv.Nodes.Count; i++)
                                            {
                                                TreeNode node = new TreeNode();
                                                node.Checked = tv.Nodes[i].Checked;
                                                nodes_nutzungsarten.Add(node);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    break;

            }

            // Selected fires after the change, so this page is the SelectedTab and fillcheckBoxes
            // fills it. When RefreshBerechtigungen calls this for an unselected page, only the
            // snapshot is retaken.
            fillcheckBoxes(e.TabPage);
                     
        }

        /// <summary>
        /// Reloads the groups of the current account and their rights, after the groups changed.
        /// </summary>
        public virtual void getGroupsAndFillListView()
        {
            // Only reloads dtBerechtigungen. Pages show the new grants once they are filled again,
            // for example on their next selection.
            fillDataTablesRights();
        }

        /// <summary>
        /// Refreshes the pages for the current account.
        /// </summary>
        public void RefreshBerechtigungen()
        {
            // Repeats the refresh for the account ID already stored.
            RefreshBerechtigungen(strBenutzerID);
        }

        public void RefreshBerechtigungen(string sBenutzerID)
        {
            // The ID is stored first, since fillDataTablesRights reads it from the field.
            strBenutzerID = sBenutzerID;
            fillDataTablesRights();

            // For each page: reset its bars, refill it if selected, then run the Selected handler
            // as though the page had just been chosen.
            foreach (TabPage tp in this.tbCtrlRechte.TabPages)
            {
                ProgressBar oPrgBar = null;

                foreach (Control panel in tp.Controls)
                {
                    if (panel.GetType() == typeof(Panel))
                    {
                        Panel oPanel = (Panel)panel;
                        foreach (Control oDGVcontrol in oPanel.Controls)
                        {
                            if (oDGVcontrol.GetType() == typeof(ProgressBar))
                            {
                                oPrgBar = (ProgressBar)oDGVcontrol;
                                oPrgBar.Value = 0;
                            }
                        }
                    }
                }

                // For the selected page, both this call and the Selected handler below fill it, so
                // its queries run twice.
                fillcheckBoxes(tp);

                // The index argument is the TabControl's own TabIndex, not the page's index; the
                // handler reads only e.TabPage.
                tbCtrlRechte_Selected(this, new TabControlEventArgs(tp, this.tbCtrlRechte.TabIndex, TabControlAction.Selected));
            }

        }

        #endregion

    }    
}
