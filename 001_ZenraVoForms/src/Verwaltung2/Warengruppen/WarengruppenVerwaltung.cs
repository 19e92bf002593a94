/*
 * Hosts a WGTree of Warengruppe objects and switches the area beside it between group editing,
 * masks, attributes, dynamic lists and personnel groups. SetControl picks the visible toolbar,
 * docks the tree and creates each detail control once inside pnlPlatzhalter.
 * tvWarengruppen_AfterSelect then rebuilds selectedWarengruppen from the tree and pushes the first
 * selected group into whichever detail control matches status. Toolbar and context-menu handlers
 * read that list, open modal dialogs or call WarengruppeDB, while the tree is rebound to
 * GlobalData.Warengruppen whenever GlobalData.WarengruppenRefreshed fires. Drag and drop
 * re-parents groups, the search box swaps a filtered dictionary into the tree, and deletion
 * gathers SQL errors raised by the DAL and shows them at the end.
 */
namespace ZenraVo.Forms.Verwaltung2.Warengruppen {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Resources;
    using ZenraVo.CTR;
    using ZenraVo.Forms;
    using ZenraVo.BLL;
    using ZenraVo.DAL;
    using ZenraVo.CTR.Sprache;
    using HuDIvRessourceManager.Contract;
    using ZenraVo.CTR;
    using ZenraVo.Forms.Verwaltung2.Warengruppen.Attribute;
    using ZenraVo.BLL;
    using ZenraVo.BLL;
    using GarbeRa;
    using ZenraVo.CTR;

    /// <summary>
    /// The shared state is mainly status and selectedWarengruppen. The list is changed only by the
    /// constructors, AfterSelect, the context menu's Opening handler and the delete handler, and
    /// the action handlers read from it.
    /// </summary>
    public class WarengruppenVerwaltung:UserControl {

        /// <summary>
        /// Each value selects one layout in SetControl. Pruefungen has no branch there, so passing
        /// it only stores the value and leaves toolbars and docking as they were.
        /// </summary>
        public enum Status { Warengruppen, Masken, Pruefungen, Attribute, Dynlisten, Personalgruppen};

        /// <summary>
        /// Current mode, checked by the selection and button handlers so that only the detail
        /// control on screen is updated.
        /// </summary>
        private Status status;

        /// <summary>
        /// Set only by the constructor that takes a dictionary. Status changes, re-parenting and
        /// deletion all go through it.
        /// </summary>
        private WarengruppeDB warengruppenDB;

        /// <summary>
        /// Created lazily by SetControl on the first switch to Masken and then kept in
        /// pnlPlatzhalter. The attribute, dynamic-list and personnel-group controls below follow
        /// the same pattern.
        /// </summary>
        private WarengruppenVerwaltungMasken ctrlWarengruppenMasken = null;

        private WarengruppenVerwaltungAttribute ctrlWarengruppenAttribute = null;

        private ctrDynamischeListen ctrlDynamischeListen=null;

        private ZenraVo.Forms.Verwaltung2.Warengruppen.Personalgruppen.ctrlWGPersonalgruppen ctrlWGPersonalgruppen=null;

        /// <summary>
        /// Collects the SQL errors the DAL reports while a deletion runs.
        /// DAL_OnCustomSqlErrorThrown fills it, and it is emptied after the errors are shown.
        /// </summary>
        private List<CustomSqlErrorEventArgs> _customSqlErrorEvents = new List<CustomSqlErrorEventArgs> ();

        /// <summary>
        /// The groups the handlers act on. AfterSelect fills it by ID from GlobalData.Warengruppen,
        /// while the context menu fills it with the raw Tag of the node under the cursor.
        /// </summary>
        private List<Warengruppe> selectedWarengruppen;

        /// <summary>
        /// Created in the dictionary constructor after InitializeComponent and appended to
        /// cmWarengruppe. Its Text also serves as the key WGStatusaendern_Click uses to tell it
        /// apart from the children variant.
        /// </summary>
        private ToolStripMenuItem WGStatusToolStripMenuItem;

        private ToolStripMenuItem WGStatusKinderToolStripMenuItem;

        /// <summary>
        /// Moves the selected group to the top level. The context menu shows it only when that
        /// group has a parent.
        /// </summary>
        private ToolStripMenuItem WGLevelUpToolStripMenuItem;

        /// <summary>
        /// Node last highlighted during a drag. It is remembered across DragOver events so its
        /// background can be reset when the cursor moves on or leaves the tree.
        /// </summary>
        TreeNode OldNode;

        List<TreeNode> SelectedNodes;

        /// <summary>
        /// Kept so the exact delegate added to the masks control can be removed again in
        /// DisposeEventHandler.
        /// </summary>
        private WarengruppenVerwaltungMasken.OnMaskeSelectedChangedDelegate MaskeChangedDelegate;

        private ctrDynamischeListen.OnDynListenSelectedChangedDelegate DynListenChangedDelegate;

        private ContextMenuStrip cmWarengruppe;
        private ToolStripMenuItem neueWarengruppeToolStripMenuItem;
        private ToolStripMenuItem warengruppeÄndernToolStripMenuItem;
        private ToolStripMenuItem warengruppelöschenToolStripMenuItem;
        private ImageList imageList1;
        private ToolStrip toolStripWarengruppen;
        private ToolStripButton tsbtnNeueWarengruppe;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnWarengruppeAendern;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnWarengruppeLoeschen;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel tslblWarengruppeSuchen;
        private ToolStripTextBox tstxtSuchen;
        private ToolStrip toolStripWGMasken;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbtnMaskeLoeschen;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStrip toolStripWGPruefungen;
        private ToolStripButton tsbtnPruefungLoeschen;
        private System.Windows.Forms.Splitter splitter1;
        private Panel pnlPlatzhalter;
        private ToolStripButton tsbtnBestehendeMaskeHinzufuegen;
        private ToolStripButton tsbtnVorhandedePruefungHinzufuegen;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton tsbtnNeueHauptWarengruppe;
        private WGTree tvWarengruppen;
        private ToolStripButton tsbtn_Attributhinzu;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbtn_AttributEntfernen;
        private ToolStrip toolStripWGAttribute;
        private ToolStrip toolstripDynListen;
        private ToolStripButton tsbtnDynListenHinzufuegen;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsbtnDynListenLoeschen;
        private ToolStrip tsWGPersonalgruppen;
        private ToolStripButton tsbtnAddPG;
        private ToolStripButton tsbtnEditPG;
        private ToolStripButton tsbtnDeletePG;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This constructor leaves warengruppenDB, the three extra context-menu items and the
        /// tree's data unset; the dictionary constructor fills those in. Formatting and language
        /// are applied after InitializeComponent, so the child controls reached through this
        /// already exist.
        /// </summary>
        public WarengruppenVerwaltung() {
            InitializeComponent();
            this.selectedWarengruppen = new List<Warengruppe>();
            GlobalData.Feldformat.Format(this);
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Removes the tree, context-menu and global refresh subscriptions made in the constructors
        /// and InitializeComponent, plus the masks handler added in SetControl. The global event
        /// matters most, because GlobalData would otherwise keep a delegate targeting this control.
        /// Removing with a new delegate works because delegates compare equal by target and method.
        /// </summary>
        private void DisposeEventHandler() {
            this.tvWarengruppen.DragDrop        -= new DragEventHandler(tvWarengruppen_DragDrop);
            this.tvWarengruppen.DragOver        -= new DragEventHandler(tvWarengruppen_DragOver);
            this.tvWarengruppen.DoubleClick     -= new EventHandler(tvWarengruppen_DoubleClick);
            this.tvWarengruppen                 .AfterSelect    -= new TreeViewEventHandler(tvWarengruppen_AfterSelect);
            this.tvWarengruppen                 .DragEnter      -= new DragEventHandler(tvWarengruppen_DragEnter);
            this.tvWarengruppen                 . ItemDrag      -= new ItemDragEventHandler(tvWarengruppen_ItemDrag);

            this.WGStatusToolStripMenuItem          .Click      -= new EventHandler(WGStatusaendern_Click);
            this.WGStatusKinderToolStripMenuItem    .Click      -= new EventHandler(WGStatusaendern_Click);
            this.WGLevelUpToolStripMenuItem         .Click      -= new EventHandler(zuHauptknoten);
            this.warengruppelöschenToolStripMenuItem.Click      -= new EventHandler(warengruppelöschenToolStripMenuItem_Click);
            this.neueWarengruppeToolStripMenuItem   .Click      -= new EventHandler(neueWarengruppeToolStripMenuItem_Click);
            this.warengruppeÄndernToolStripMenuItem .Click      -= new EventHandler(warengruppeÄndernToolStripMenuItem_Click);

            GlobalData.WarengruppenRefreshed -= new GlobalData.WarengruppenRefreshedDelegate(GlobalData_WarengruppenRefreshed);

            // The masks control exists only after a switch to Masken, so the removal is guarded.
            if (this.ctrlWarengruppenMasken != null) {
                this.ctrlWarengruppenMasken.OnMaskeSelectedChanged_Event -= this.MaskeChangedDelegate;
            }
        }


        /// <summary>
        /// Schaltet die Ansicht auf den angegebenen Bearbeitungsmodus um.
        /// </summary>
        /// <param name="pStatus">der anzuzeigende Bearbeitungsmodus</param>
        public void SetControl(WarengruppenVerwaltung.Status pStatus) {
            // Every branch sets the visibility of all six toolbars so that only the one for the
            // new mode shows. Outside Warengruppen mode, the tree docks left with the splitter and
            // pnlPlatzhalter beside it. Detail controls are docked Fill inside the same panel, so
            // BringToFront decides which one is visible. Example: switching to Masken and then to
            // Attribute leaves both controls in the panel, with the attribute control on top.
            this.status = pStatus;

            if (this.status == WarengruppenVerwaltung.Status.Warengruppen) {
                this.toolStripWarengruppen.Visible = true;
                this.toolStripWGMasken.Visible = false;
                this.toolStripWGPruefungen.Visible = false;
                this.toolStripWGAttribute.Visible = false;
                this.tsWGPersonalgruppen.Visible = false;

                // The tree takes the whole control, and the splitter and panel are hidden because
                // this mode uses no detail control.
                this.tvWarengruppen.Dock = DockStyle.Fill;
                this.splitter1.Visible = false;
                this.pnlPlatzhalter.Visible = false;
                this.toolstripDynListen.Visible = false;
            } else if (this.status == WarengruppenVerwaltung.Status.Masken) {
                this.toolStripWarengruppen.Visible = false;
                this.toolStripWGMasken.Visible = true;
                this.toolStripWGPruefungen.Visible = false;
                this.toolStripWGAttribute.Visible = false;
                this.tsWGPersonalgruppen.Visible = false;

                this.tvWarengruppen.Dock = DockStyle.Left;
                this.toolstripDynListen.Visible = false;
                this.splitter1.Visible = true;

                // The mask selection handler is wired only when the control is created, so
                // repeated switches to Masken add no second subscription.
                if (this.ctrlWarengruppenMasken == null) {
                    this.ctrlWarengruppenMasken = new WarengruppenVerwaltungMasken();
                    this.ctrlWarengruppenMasken.Dock = DockStyle.Fill;

                    this.MaskeChangedDelegate = new WarengruppenVerwaltungMasken.OnMaskeSelectedChangedDelegate(OnMaskeSelectedchanged);
                    this.ctrlWarengruppenMasken.OnMaskeSelectedChanged_Event += this.MaskeChangedDelegate;
                    this.pnlPlatzhalter.Controls.Add(this.ctrlWarengruppenMasken);
                }

                // Masks are placed only when exactly one non-null group is selected.
                if (this.selectedWarengruppen.Count == 1)
                    if (this.selectedWarengruppen[0] != null)
                        this.ctrlWarengruppenMasken.placeMasken(this.selectedWarengruppen[0].ID, this.selectedWarengruppen[0]);

                this.ctrlWarengruppenMasken.clearAllItems();
                this.ctrlWarengruppenMasken.BringToFront();
                this.pnlPlatzhalter.Visible = true;

                
            } else if (this.status == WarengruppenVerwaltung.Status.Attribute) {
                // Both attribute buttons start disabled.
                // ctrlWarengruppenAttribute_OnSelectionChanged enables one of them once the detail
                // control reports a selection.
                this.toolStripWarengruppen.Visible = false;
                this.toolStripWGMasken.Visible = false;
                this.toolStripWGAttribute.Visible = true;
                this.toolStripWGPruefungen.Visible = false;
                this.tsWGPersonalgruppen.Visible = false;

                this.tvWarengruppen.Dock = DockStyle.Left;
                this.toolstripDynListen.Visible = false;
                this.splitter1.Visible = true;
                this.tsbtn_AttributEntfernen.Enabled = false;
                this.tsbtn_Attributhinzu.Enabled = false;

                if (this.ctrlWarengruppenAttribute == null) {
                    this.ctrlWarengruppenAttribute = new WarengruppenVerwaltungAttribute();
                    this.ctrlWarengruppenAttribute.Dock = DockStyle.Fill;
                    this.pnlPlatzhalter.Controls.Add(this.ctrlWarengruppenAttribute);
                }

                // Unlike the Masken branch, this branch and the two below use the first group even
                // when several are selected.
                if (this.selectedWarengruppen.Count > 0) {
                    if (this.selectedWarengruppen[0] != null) {
                        this.ctrlWarengruppenAttribute.init_Attributes(this.selectedWarengruppen[0]);
                    }
                }
                this.ctrlWarengruppenAttribute.BringToFront();
                this.ctrlWarengruppenAttribute.OnSelectionChanged += new WarengruppenVerwaltungAttribute.SelectionChanged(ctrlWarengruppenAttribute_OnSelectionChanged);
                this.pnlPlatzhalter.Visible = true;
                
                
            } else if (this.status == WarengruppenVerwaltung.Status.Dynlisten) {

                this.toolStripWarengruppen.Visible = false;
                this.toolStripWGMasken.Visible = false;
                this.toolStripWGAttribute.Visible = false;
                this.toolstripDynListen.Visible = true;
                this.toolStripWGPruefungen.Visible = false;
                this.tsWGPersonalgruppen.Visible = false;

                this.tvWarengruppen.Dock = DockStyle.Left;
                this.splitter1.Visible = true;
                this.tsbtn_AttributEntfernen.Enabled = false;
                this.tsbtn_Attributhinzu.Enabled = false;

                if (this.ctrlDynamischeListen == null) {
                    this.ctrlDynamischeListen = new ctrDynamischeListen();
                    this.ctrlDynamischeListen.Dock = DockStyle.Fill;
                    this.pnlPlatzhalter.Controls.Add(this.ctrlDynamischeListen);
                }

                if (this.selectedWarengruppen.Count > 0) {
                    if (this.selectedWarengruppen[0] != null) {
                        this.ctrlDynamischeListen.placeMasken(this.selectedWarengruppen[0]);
                    }
                }
                this.ctrlDynamischeListen.BringToFront();
                
                //Es wird OnDynListenSelectedChanged abonniert und
                //analog zu den Masken bearbeitet.
                this.DynListenChangedDelegate = new ctrDynamischeListen.OnDynListenSelectedChangedDelegate(ctrlDynamischeListen_OnDynListenSelectedChanged);
                this.ctrlDynamischeListen.OnDynListenSelectedChanged += this.DynListenChangedDelegate;
                this.pnlPlatzhalter.Visible = true;


            } else if (this.status == WarengruppenVerwaltung.Status.Personalgruppen) {
                // Personnel groups for the first selected group are loaded by getPersonalgruppen.
                // The edit and delete buttons are then driven by
                // CtrlWGPersonalgruppen_OnSelectionChanged.
                this.toolStripWarengruppen.Visible = false;
                this.toolStripWGMasken.Visible = false;
                this.toolStripWGAttribute.Visible = false;
                this.toolstripDynListen.Visible = false;
                this.toolStripWGPruefungen.Visible = false;
                this.tsWGPersonalgruppen.Visible = true;

                this.tvWarengruppen.Dock = DockStyle.Left;
                this.splitter1.Visible = true;
                this.tsbtn_AttributEntfernen.Enabled = false;
                this.tsbtn_Attributhinzu.Enabled = false;

                if (this.ctrlWGPersonalgruppen == null)
                {
                    this.ctrlWGPersonalgruppen = new ZenraVo.Forms.Verwaltung2.Warengruppen.Personalgruppen.ctrlWGPersonalgruppen();
                    this.ctrlWGPersonalgruppen.Dock = DockStyle.Fill;
                    this.pnlPlatzhalter.Controls.Add(this.ctrlWGPersonalgruppen);
                }

                if (this.selectedWarengruppen.Count > 0)
                {
                    if (this.selectedWarengruppen[0] != null)
                    {
                        this.ctrlWGPersonalgruppen.getPersonalgruppen(this.selectedWarengruppen[0]);
                    }
                }
                this.ctrlWGPersonalgruppen.BringToFront();
                this.ctrlWGPersonalgruppen.OnSelectionChanged += new Personalgruppen.ctrlWGPersonalgruppen.SelectionChanged(CtrlWGPersonalgruppen_OnSelectionChanged);
                this.pnlPlatzhalter.Visible = true;
            }
        }

        /// <summary>
        /// Edit and delete are enabled only for exactly one selected personnel group, because both
        /// act on its single selectedID. With zero or several selected, only Add is enabled.
        /// Nothing changes unless a tree group is selected and Personalgruppen mode is active.
        /// </summary>
        private void CtrlWGPersonalgruppen_OnSelectionChanged(object sender, EventArgs e)
        {
            if (this.ctrlWGPersonalgruppen != null && this.tvWarengruppen.SelectedNodes.Count > 0)
            {
                if (this.status == WarengruppenVerwaltung.Status.Personalgruppen)
                {
                    if (this.ctrlWGPersonalgruppen.selectedCount == 1)
                    {
                        this.tsbtnEditPG.Enabled = true;
                        this.tsbtnDeletePG.Enabled = true;
                    }
                    else
                    {
                        this.tsbtnEditPG.Enabled = false;
                        this.tsbtnDeletePG.Enabled = false;
                        this.tsbtnAddPG.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the dynamic-list control's DynListenSelected flag onto the delete button.
        /// </summary>
        private void ctrlDynamischeListen_OnDynListenSelectedChanged(object sender, EventArgs e) {
            if (this.ctrlDynamischeListen.DynListenSelected) tsbtnDynListenLoeschen.Enabled = true;
            else tsbtnDynListenLoeschen.Enabled = false;
        }

        
        /// <summary>
        /// Sets the two attribute buttons as opposites from aktivValue: true enables
        /// tsbtn_AttributEntfernen and disables tsbtn_Attributhinzu, false does the reverse. The
        /// event is ignored unless a tree group is selected and Attribute mode is active.
        /// </summary>
        private void ctrlWarengruppenAttribute_OnSelectionChanged(object sender, bool aktivValue)
        {
            if (this.ctrlWarengruppenAttribute != null && this.tvWarengruppen.SelectedNodes.Count > 0)
            {
                if (this.status == WarengruppenVerwaltung.Status.Attribute)
                {
                    tsbtn_AttributEntfernen.Enabled = aktivValue;
                    tsbtn_Attributhinzu.Enabled = !aktivValue;
                }
            }
        }

        /// <summary>
        /// warengruppenDB and selectedWarengruppen are created before InitializeComponent. The
        /// three extra menu items come after it, because cmWarengruppe exists only once
        /// InitializeComponent has run. The tree is bound to GlobalData.Warengruppen, and the
        /// refresh subscription rebinds it on later reloads.
        /// </summary>
        public WarengruppenVerwaltung(WarengruppeDictionary pWarengruppen){
            this.warengruppenDB = new WarengruppeDB(GlobalData.DB.DAL);
            this.selectedWarengruppen = new List<Warengruppe>();
            InitializeComponent();
            this.WGStatusToolStripMenuItem = new ToolStripMenuItem();
            this.WGStatusKinderToolStripMenuItem = new ToolStripMenuItem();
            this.cmWarengruppe.Items.Add(this.WGStatusToolStripMenuItem);
            this.cmWarengruppe.Items.Add(this.WGStatusKinderToolStripMenuItem);
            // This item takes its text from the resource manager once. The two status items get
            // their text each time the context menu opens.
            this.WGLevelUpToolStripMenuItem = new ToolStripMenuItem(GlobalData.ResourceManager.GetString("Autogen519", GlobalData.CultureInfo));
            this.cmWarengruppe.Items.Add(this.WGLevelUpToolStripMenuItem);

            this.WGStatusToolStripMenuItem.Click        += new EventHandler(WGStatusaendern_Click);
            this.WGStatusKinderToolStripMenuItem.Click  += new EventHandler(WGStatusaendern_Click);
            this.WGLevelUpToolStripMenuItem.Click       += new EventHandler(zuHauptknoten);

            // Stays hidden until cmWarengruppe_Opening finds a parent on the clicked group.
            this.WGLevelUpToolStripMenuItem.Visible = false;
            // With the VerwaltungWarengruppenImposeRights function right, the tree receives the
            // user's rights and applies them; without that right the tree ignores rights.
            if (GlobalData.UserRights.hasObjectRight("Function", "open", "VerwaltungWarengruppenImposeRights")) {
                this.tvWarengruppen.UserRights = GlobalData.UserRights;
                this.tvWarengruppen.IgnoreRights = false;
            }else{
                this.tvWarengruppen.IgnoreRights = true;
            }


            this.tvWarengruppen.Warengruppen = GlobalData.Warengruppen;
            GlobalData.WarengruppenRefreshed += new GlobalData.WarengruppenRefreshedDelegate(GlobalData_WarengruppenRefreshed);
        }

        /// <summary>
        /// Rebinds the tree to the reloaded global dictionary. The Disposing check skips this while
        /// the tree is being torn down.
        /// </summary>
        void GlobalData_WarengruppenRefreshed(object sender, EventArgs e) {
            if (!this.tvWarengruppen.Disposing) this.tvWarengruppen.Warengruppen = GlobalData.Warengruppen;
        }
        

        /// <summary>
        /// Rebuilds selectedWarengruppen from every selected tree node, then refreshes only the
        /// detail control matching status, followed by the toolbar buttons. If the tree reports no
        /// selected nodes, the list keeps its previous contents and only the two attribute buttons
        /// change.
        /// </summary>
        private void tvWarengruppen_AfterSelect(Object sender, TreeViewEventArgs e){
            if( this.tvWarengruppen.SelectedNodes.Count > 0) {
                this.selectedWarengruppen.Clear();

                // Masks can be shown for one group only, so a multi-selection clears them first.
                if( this.tvWarengruppen.SelectedNodes.Count > 1 && this.ctrlWarengruppenMasken != null) this.ctrlWarengruppenMasken.ClearMasken();
                foreach(TreeNode n in this.tvWarengruppen.SelectedNodes) {
                    try {
                        // The lookup swaps the tag object for the instance held in
                        // GlobalData.Warengruppen under the same ID. Any exception while reading
                        // the tag or looking it up is reported through GarbeRaHandler and that
                        // node is skipped, so the list can end up shorter than the tree's
                        // selection.
                        Warengruppe wgNode = (Warengruppe) n.Tag;

                        //Lade die aktuelle Warengruppe aus dem globalen Bestand
                        this.selectedWarengruppen.Add (GlobalData.Warengruppen[wgNode.ID]);
                    }catch (Exception){
                        GarbeRa hdive = new GarbeRa ("TreeNode.Tag fehlerhaft!", GarbeRaLevel.Error);
                        GarbeRaHandler exHandler = new GarbeRaHandler ();
                        exHandler.Handle (hdive);
                    }
                }

                if (this.ctrlWarengruppenMasken != null){
                    //Nur wenn Masken aktiv sind, die entsprechenden Aktionen durchführen.
                    if (this.status == WarengruppenVerwaltung.Status.Masken) {
                        if(this.selectedWarengruppen .Count == 1 && this.selectedWarengruppen[0] != null ) this.ctrlWarengruppenMasken.placeMasken(this.selectedWarengruppen[0].ID, this.selectedWarengruppen[0]);
                    }
                }

                // Attributes, dynamic lists and personnel groups each clear their control when
                // zero or several groups are selected. Masks rely on the earlier ClearMasken call
                // instead.
                if (this.ctrlWarengruppenAttribute != null) {
                    //Nur wenn Attribute aktiv sind, die entsprechende Aktion durchführen.
                    if (this.status == WarengruppenVerwaltung.Status.Attribute) {
                        if (this.selectedWarengruppen.Count == 1 && this.selectedWarengruppen[0] != null) this.ctrlWarengruppenAttribute.init_Attributes(this.selectedWarengruppen[0]);
                        else this.ctrlWarengruppenAttribute.ClearAttributes();
                    }
                }

                if (this.ctrlDynamischeListen != null) {
                    //Nur wenn Dynamische Listen aktiv sind, ausführen
                    if (this.status == WarengruppenVerwaltung.Status.Dynlisten) {
                        if (this.selectedWarengruppen.Count == 1 && this.selectedWarengruppen[0] != null) this.ctrlDynamischeListen.placeMasken(this.selectedWarengruppen[0]);
                        else this.ctrlDynamischeListen.ClearMasken();
                    }
                }

                if (this.ctrlWGPersonalgruppen != null)
                {
                    if (this.status == WarengruppenVerwaltung.Status.Personalgruppen)
                    {
                        if (this.selectedWarengruppen.Count == 1 && this.selectedWarengruppen[0] != null)
                        {
                            // ChildIDs is handed to the personnel-group control before
                            // getPersonalgruppen runs.
                            this.ctrlWGPersonalgruppen.sActWGChildIDs = this.selectedWarengruppen[0].ChildIDs;
                            this.ctrlWGPersonalgruppen.getPersonalgruppen(this.selectedWarengruppen[0]);
                        }
                        else
                        {
                            this.ctrlWGPersonalgruppen.clearPersonalgruppen();
                        }
                    }
                }

                //Buttons aktivieren
                if (this.selectedWarengruppen.Count > 0 && selectedWarengruppen[0] != null){
                    // Delete and add-existing-mask work for any number of groups. Edit, new
                    // subgroup, dynamic-list add and personnel-group add need exactly one.
                    // Personnel-group edit and delete always start disabled here; the
                    // personnel-group selection handler enables them.
                    tsbtnWarengruppeLoeschen              .Enabled  = true;
                    tsbtnBestehendeMaskeHinzufuegen   .Enabled  = true;
                    if (this.selectedWarengruppen.Count == 1){
                        tsbtnWarengruppeAendern           .Enabled  = true;
                        tsbtnNeueWarengruppe              .Enabled  = true;
                        tsbtnDynListenHinzufuegen       . Enabled   = true;
                        
                        this.tsbtnAddPG.Enabled = true;
                        this.tsbtnDeletePG.Enabled = false;
                        this.tsbtnEditPG.Enabled = false;

                    }
                    else{
                        tsbtnWarengruppeAendern           .Enabled  = false;
                        tsbtnNeueWarengruppe              .Enabled  =false;
                        // Mask removal is switched off for a multi-selection. For a single group
                        // it is left to OnMaskeSelectedchanged.
                        tsbtnMaskeLoeschen                .Enabled  = false;
                        tsbtnDynListenHinzufuegen       . Enabled   = false;
                        this.tsbtnAddPG .Enabled = false;
                        this.tsbtnDeletePG.Enabled = false;
                        this.tsbtnEditPG.Enabled = false;

                    }
                }else{
                    tsbtnWarengruppeAendern           .Enabled  = false;
                    tsbtnNeueWarengruppe              .Enabled  = false;
                    tsbtnBestehendeMaskeHinzufuegen   .Enabled  = false;
                    tsbtnDynListenHinzufuegen       . Enabled   = false;
                    tsbtnMaskeLoeschen                .Enabled  = false;
                    tsbtnWarengruppeLoeschen          .Enabled  = false;
                    this.tsbtnAddPG.Enabled = false;
                    this.tsbtnDeletePG.Enabled = false;
                    this.tsbtnEditPG.Enabled = false;
                }
            }
            // Runs on every AfterSelect. The attribute control's selection event re-enables the
            // matching button afterwards.
            tsbtn_Attributhinzu.Enabled = false;
            tsbtn_AttributEntfernen.Enabled = false;
        }

        /// <summary>
        /// Checks the tree's single SelectedNode, not the multi-selection list, so its answer can
        /// differ from selectedWarengruppen.Count.
        /// </summary>
        public bool isWarenGruppeSelected(){
            if (this.tvWarengruppen.SelectedNode != null){
                return true;
            }else{
                return false;
            }
        }

        public TreeNode getSelectedNode(){
            return this.tvWarengruppen.SelectedNode;
        }

        /// <summary>
        /// A right-click replaces the selection with the one node under the cursor and stores its
        /// Tag directly, without the global lookup AfterSelect uses. The menu is cancelled when no
        /// node is there or the node has no group.
        /// </summary>
        private void cmWarengruppe_Opening(Object sender, System.ComponentModel.CancelEventArgs e){
            this.selectedWarengruppen.Clear();

            // Cursor.Position is in screen coordinates, so it is converted to tree client
            // coordinates before hit-testing.
            Point mousePoint = this.tvWarengruppen.PointToClient(
                new Point(Cursor.Position.X, 
                Cursor.Position.Y));

            TreeNode node = this.tvWarengruppen.GetNodeAt(mousePoint);
            this.tvWarengruppen.SelectedNode=node;
            if (node != null) selectedWarengruppen.Add((Warengruppe) node.Tag);
            
            if (this.tvWarengruppen.SelectedNode!=null){
                if (this.selectedWarengruppen[0]==null){
                    e.Cancel=true;
                }else{
                    if (this.selectedWarengruppen[0].Parent!=null){
                            this.WGLevelUpToolStripMenuItem.Visible=true;
                    }else{
                        this.WGLevelUpToolStripMenuItem.Visible=false;
                    }

                    // The status item texts depend on the group's current Aktiv flag.
                    // WGStatusaendern_Click compares against exactly these texts, so each pair of
                    // resource strings must give the two items different texts.
                    if(this.selectedWarengruppen[0].Aktiv) {
                        this.WGStatusToolStripMenuItem.Text=GlobalData.ResourceManager.GetString("Autogen520", GlobalData.CultureInfo);
                        this.WGStatusKinderToolStripMenuItem.Text=GlobalData.ResourceManager.GetString("Autogen521", GlobalData.CultureInfo);
                    }else{
                        this.WGStatusToolStripMenuItem.Text=GlobalData.ResourceManager.GetString("Autogen522", GlobalData.CultureInfo);
                        this.WGStatusKinderToolStripMenuItem.Text=GlobalData.ResourceManager.GetString("Autogen523", GlobalData.CultureInfo);
                    }


                }
            }else{
                e.Cancel=true;
            }
        }

        /// <summary>
        /// Opens the editor in Neu mode as a modal dialog. A null parent creates a top-level group,
        /// as tsbtnNeueHauptWarengruppe_Click does.
        /// </summary>
        public void WarengruppeNeu(Warengruppe pWarengruppeParent){
            WarengruppeVerwalten properties = new WarengruppeVerwalten(WarengruppeVerwalten.Status.Neu, pWarengruppeParent);
            properties.ShowDialog();
        }

        /// <summary>
        /// Null is ignored; otherwise the same editor opens in Aktualisieren mode for the given
        /// group.
        /// </summary>
        public void WarengruppeAendern(Warengruppe pWarengruppe){
            if (pWarengruppe!=null) {
                WarengruppeVerwalten properties = new WarengruppeVerwalten(WarengruppeVerwalten.Status.Aktualisieren, pWarengruppe);
                properties.ShowDialog();
            }
        }

        /// <summary>
        /// Toggles the group's Aktiv flag in the database. With with_Children set, every descendant
        /// is then forced to cStatus rather than toggled, so children that differed from the parent
        /// end up aligned. cStatus is read after updateAktivStatus returns, so it holds the new
        /// state only if that call writes the flag back to the object.
        /// </summary>
        public void WarengruppenStatusAendern(Warengruppe pWarengruppe, bool with_Children){
            if(pWarengruppe != null){
                this.warengruppenDB.updateAktivStatus(pWarengruppe, !pWarengruppe.Aktiv);
                

                bool cStatus = pWarengruppe.Aktiv;
                if (pWarengruppe.Childs.Count>0) {
                    if (with_Children) {
                        foreach(Warengruppe child in pWarengruppe.Childs.Values){
                            updateStatusOnChildren(child, cStatus);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Depth-first walk that writes cStatus for Child and then for all its descendants; a leaf
        /// makes one database call and stops. Example: a child with two grandchildren causes three
        /// updateAktivStatus calls.
        /// </summary>
        public void updateStatusOnChildren(Warengruppe Child, bool cStatus) {
            this.warengruppenDB.updateAktivStatus(Child, cStatus);
            if (Child.Childs.Count > 0) {
                foreach (Warengruppe child in Child.Childs.Values) {
                    updateStatusOnChildren(child, cStatus);
                }
            }
        }

        /// <summary>
        /// Tints the node under the cursor and restores the previous node's background, so at most
        /// one node is tinted during a drag. Over empty space the drop is refused with
        /// DragDropEffects.None.
        /// </summary>
        private void tvWarengruppen_DragOver(object sender, System.Windows.Forms.DragEventArgs e){
            Point p1 = ((WGTree)sender).PointToClient (new Point (e.X, e.Y));
            TreeNode NewNode = ((WGTree)sender).GetNodeAt (p1);

            if (NewNode != null){
                NewNode.BackColor = GlobalData.ColorSelection_1;
                e.Effect = System.Windows.Forms.DragDropEffects.Move;

                if (OldNode != null && OldNode != NewNode){
                    OldNode.BackColor = this.tvWarengruppen.BackColor;
                }
                OldNode= NewNode;
            }else{
                e.Effect=System.Windows.Forms.DragDropEffects.None;
                // OldNode stays set, so a later DragOver or DragLeave resets the same node again.
                if (OldNode != null) OldNode.BackColor = this.tvWarengruppen.BackColor;
            }
        }

        /// <summary>
        /// Starts the drag with the TreeNode itself as data. A plain TreeNode is stored under its
        /// type's full name, which is the format DragDrop checks for.
        /// </summary>
        private void tvWarengruppen_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e){
            WGTree treeView = (WGTree)sender;
            this.DoDragDrop (e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Accepts every entering drag as a move; DragOver then narrows the effect node by node.
        /// </summary>
        private void tvWarengruppen_DragEnter(object sender, System.Windows.Forms.DragEventArgs e){
            e.Effect = System.Windows.Forms.DragDropEffects.Move;
        }

        /// <summary>
        /// Clears the highlight when a drag leaves the tree without dropping.
        /// </summary>
        private void tvWarengruppen_DragLeave(Object sender, EventArgs e){
            if (OldNode != null) OldNode.BackColor = this.tvWarengruppen.BackColor;
            
        }

        /// <summary>
        /// Re-parents the dragged group onto the group under the drop point after three checks. The
        /// drop is refused onto the group itself, onto its current parent (which would change
        /// nothing) and onto any node below it (which would make a group its own ancestor). Only
        /// WarengruppeDB.assignParent is called here; the tree is not rebuilt in this method.
        /// </summary>
        private void tvWarengruppen_DragDrop(object sender, System.Windows.Forms.DragEventArgs e){
            TreeNode NewNode, node1;
            bool Abfrage = true;
            // Data from other sources lacks this format and is ignored.
            if (e.Data.GetDataPresent ("System.Windows.Forms.TreeNode", false)){
                Point p1 = ((TreeView)sender).PointToClient (new Point (e.X, e.Y));
                NewNode = ((TreeView)sender).GetNodeAt (p1);
                node1 = (TreeNode)e.Data.GetData ("System.Windows.Forms.TreeNode");
                // The loop stops at the first direct child of the dragged node that is the target
                // itself, or that has the target below it.
                foreach (TreeNode _tn in node1.Nodes){
                    if (_tn.Equals (NewNode) || ZenraVo.CTR.TreeNodes.IsDescendantOf (NewNode, _tn)){
                        Abfrage = false;
                        break;
                    }
                }
                if (NewNode.Equals (node1)){
                    Abfrage = false;
                }
                if (node1.Parent == NewNode){
                    Abfrage = false;
                }
                // Example: dragging a group onto a sibling's node passes all checks and makes the
                // sibling its new parent.
                if (Abfrage){
                    Warengruppe wg1 = (Warengruppe)node1.Tag;
                    Warengruppe wg2 = (Warengruppe)NewNode.Tag;
                    this.warengruppenDB.assignParent (wg1, wg2);
                }
                NewNode.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Colours the box and filters the tree. Non-empty text without an apostrophe is tinted
        /// ColorSelection_1 and applied. Text with an apostrophe is tinted ColorSelection_2 and not
        /// applied, so the tree keeps its previous state. Empty or whitespace-only text restores
        /// the full global set. Example: "ab" filters, "a'b" changes nothing in the tree, "  "
        /// resets it.
        /// </summary>
        private void tstxtSuchen_TextChanged(Object sender, EventArgs e){
            bool doFilter = false;
            if (tstxtSuchen.Text.Trim().Length > 0){
                if (! tstxtSuchen.Text.Contains ("'")){
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    doFilter = true;
                }else{
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                    doFilter = false;
                }
               
            }else{
                tstxtSuchen.BackColor = System.Drawing.Color.White;
            }
            if (tstxtSuchen.Text.Trim().Length > 0){
                if (doFilter==true) {
                    WarengruppeDictionary filteredWarengruppen = GlobalData.Warengruppen.Filter (tstxtSuchen.Text.Trim());

                    //schau, ob die aktuelle Warengruppendictionary, der WGT anzeigt, die gleiche ist
                    //wie die gefilterte.
                    //wenn die nicht gleich sind, dann: setzte die gefilterte als neue im WGT und 
                    //filtere nach dem angegebenen Suchstring.
                    if( !this.tvWarengruppen.Warengruppen.IstGleich(filteredWarengruppen)) {
                        this.tvWarengruppen.Warengruppen = filteredWarengruppen;
                        this.tvWarengruppen.Filter (tstxtSuchen.Text.Trim());
                    }
                }
            }else{
                //setzte die gefilterten Warengruppen aus dem WGT wieder zurück, die
                //gleichzeitig im Hausspeicher vorhanden sind
                if (!(this.tvWarengruppen.Warengruppen == GlobalData.Warengruppen)){
                    this.tvWarengruppen.Warengruppen = GlobalData.Warengruppen;
                    this.tvWarengruppen.Filter (tstxtSuchen.Text.Trim());
                }
            }
        }

        /// <summary>
        /// Used by the multi-select delete. It removes the group through WarengruppeDB together
        /// with the global dictionary, then drops every rights entry stored for the group's ID
        /// under the given type name string.
        /// </summary>
        private void deleteWarengruppe(Warengruppe pWarengruppe){
            this.warengruppenDB.deleteWarengruppe(GlobalData.Warengruppen, pWarengruppe);
            GlobalData.RechteDB.DeleteBerechtigung_Complete (pWarengruppe.ID, "ZenraVo.BLL.Warengruppe");
        }

        /// <summary>
        /// Only collects the error; the dialog is shown once the whole delete run has finished.
        /// </summary>
        private void DAL_OnCustomSqlErrorThrown(object sender, CustomSqlErrorEventArgs cse) {
            _customSqlErrorEvents.Add(cse);
        }

        private void warengruppelöschenToolStripMenuItem_Click(System.Object sender, System.EventArgs e){
            //Es wird geprüft, ob die ausgewählte(n) Warengruppen gelöscht werden kann(n)
            //Handelt es sich um mehr als eine ausgewählte Warengruppe dann handelt es sich um ein MultiselektLöschung
            GlobalData.DB.DAL.OnCustomSqlErrorThrown += new CustomSqlErrorEventArgs.CustomSqlErrorThrownDelegate(DAL_OnCustomSqlErrorThrown);
            // The error handler added just above stays active for the whole method, so errors from
            // Deletable and from each delete are gathered and shown together at the end.
            // deleteChilds has two meanings. For one group it holds deleteWarengruppe's result;
            // for several groups it stays true only if every group was deletable.
            bool deleteChilds=false;
            if(selectedWarengruppen.Count>0){
                // Single delete: the group must pass Deletable, and the confirmation text places
                // the group's Bezeichnung between two resource strings.
                if (selectedWarengruppen.Count == 1 && this.selectedWarengruppen[0] != null) {
                    if (this.warengruppenDB.Deletable(this.selectedWarengruppen[0])){
                        if(MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen524", GlobalData.CultureInfo) + this.selectedWarengruppen[0].Bezeichnung +GlobalData.ResourceManager.GetString("Autogen525", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen516", GlobalData.CultureInfo), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)==System.Windows.Forms.DialogResult.Yes){
                            deleteChilds=this.warengruppenDB.deleteWarengruppe(GlobalData.Warengruppen, this.selectedWarengruppen[0]);
                            GlobalData.RechteDB.DeleteBerechtigung_Complete (this.selectedWarengruppen[0].ID, "ZenraVo.BLL.Warengruppe");
                            // While a search is active the tree shows the dictionary produced by
                            // the search, so the group is also removed from that dictionary.
                            if (this.tstxtSuchen.Text.Length > 0) {
                                this.tvWarengruppen.Warengruppen.Remove(this.selectedWarengruppen[0]);
                            }
                            if (this.ctrlWarengruppenAttribute != null) {
                                if (this.status == WarengruppenVerwaltung.Status.Attribute) {
                                    this.tsbtn_AttributEntfernen.Enabled = false;
                                    this.tsbtn_Attributhinzu.Enabled = false;
                                    // The attribute control is emptied and detached only when
                                    // deleteWarengruppe returned true.
                                    if(deleteChilds){
                                        if(this.selectedWarengruppen.Count > 0 && this.selectedWarengruppen[0] != null) this.ctrlWarengruppenAttribute.RemoveAllAttributenFromWG();
                                        this.ctrlWarengruppenAttribute.Warengruppe = null;
                                    }
                                }
                            }

                            // Clearing the list and hiding the tree's selection stop the handlers
                            // that check the list from acting on the deleted group.
                            this.selectedWarengruppen.Clear();
                            if (this.tvWarengruppen.SelectedNodes.Count > 0)
                                this.tvWarengruppen.HideSelection = true;
                        }

                    }else{
                        MessageBox.Show( GlobalData.ResourceManager.GetString("Autogen517", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen516", GlobalData.CultureInfo), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }

                // Several groups: one confirmation covers them all. Deletable groups are removed
                // even when others are not, and a single message reports that some were skipped.
                // Example: three selected groups with one not deletable give two deletions,
                // deleteChilds false and the message.
                if (selectedWarengruppen.Count > 1) {
                    //Mehrere Warengruppen als Komplettknoten löschen
                    if(MessageBox.Show( GlobalData.ResourceManager.GetString("Autogen526", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen516", GlobalData.CultureInfo), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)==System.Windows.Forms.DialogResult.Yes){

                        deleteChilds=true;
                        //Zählt die Warengruppen einschließlich aller Kindknoten
                        WarengruppeDictionary MultiDelWarengruppe = new WarengruppeDictionary();
                        foreach(Warengruppe wg in this.selectedWarengruppen){
                            MultiDelWarengruppe.Add(wg.ID, wg);
                        }

                        int itemCount = getCountOnWarengruppen_withChilds(0, MultiDelWarengruppe);

                        foreach (Warengruppe wg in this.selectedWarengruppen) {
                            if (this.warengruppenDB.Deletable(wg)) {
                                this.deleteWarengruppe(wg);
                            }else{
                                deleteChilds=false;
                            }
                        }
                        this.selectedWarengruppen.Clear();
                        if (!deleteChilds) {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen527", GlobalData.CultureInfo));
                        }
                    }
                }
                
                // Runs whenever the list was non-empty on entry, whether or not the user
                // confirmed. It leaves the group buttons disabled until the next AfterSelect.
                this.tsbtnNeueWarengruppe.     Enabled=false;
                this.tsbtnWarengruppeAendern   .Enabled=false;
                this.tsbtnWarengruppeLoeschen  .Enabled=false;
                this.tsbtnBestehendeMaskeHinzufuegen.Enabled=false;
                this.tsbtnMaskeLoeschen        .Enabled=false;
                this.tsbtn_Attributhinzu       .Enabled=false;
                this.tsbtn_AttributEntfernen   .Enabled=false;
                if(this.ctrlWarengruppenMasken != null) this.ctrlWarengruppenMasken.ClearMasken();
            }
            //**********************************************************
            //Es sind nach dem Löschvorgang Fehler aufgetreten:
            if (this._customSqlErrorEvents.Count > 0) {
                // The error dialog receives the collected list, which is emptied after the modal
                // dialog closes so the next run starts fresh.
                ctrRaisedError ctrlRaisedError = new ctrRaisedError(_customSqlErrorEvents);
                ctrlRaisedError.ShowDialog();
                this._customSqlErrorEvents.Clear();
            }
            //**********************************************************
            GlobalData.DB.DAL.OnCustomSqlErrorThrown -= new CustomSqlErrorEventArgs.CustomSqlErrorThrownDelegate(DAL_OnCustomSqlErrorThrown);
        }

        /// <summary>
        /// Zählt die Warengruppen einschließlich aller nachfolgenden Kindknoten.
        /// </summary>
        /// <param name="counter">hier startet die zählung</param>
        /// <param name="Warengruppen">die zu zählenden Warengruppen</param>
        /// <returns>Gibt den Zählerstand nach Zählung aller Warengruppen und ihrer Kinder zurück</returns>
        private int getCountOnWarengruppen_withChilds(int counter, WarengruppeDictionary Warengruppen) {
            // Adds one per group, recurses into its Childs and returns the running total. Example
            // with a start of 0: groups A and E, where A has children B and C, and C has child D.
            // A gives 1, B gives 2, C gives 3, D gives 4 and E gives 5, so 5 is returned.
            foreach (Warengruppe Warengruppe in Warengruppen.Values) {
                counter++;
                if (Warengruppe.Childs.Count > 0) {
                    counter=getCountOnWarengruppen_withChilds(counter, Warengruppe.Childs);
                }
            }
            return counter;
        }

        /// <summary>
        /// Moves the first selected group that has a parent to the top level by assigning a null
        /// parent, then stops. Groups without a parent are passed over.
        /// </summary>
        private void zuHauptknoten(Object sender, EventArgs e){
            if(this.selectedWarengruppen.Count > 0) {
                foreach(Warengruppe wg in this.selectedWarengruppen){
                    if (wg.Parent!=null){
                        this.warengruppenDB.assignParent(wg, null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Both status items share this handler. It tells them apart by comparing the sender's text
        /// (a ToolStripItem's ToString gives its Text) with the two texts set in
        /// cmWarengruppe_Opening. The first item toggles each selected group alone; the second also
        /// aligns the group's descendants.
        /// </summary>
        private void WGStatusaendern_Click(Object sender, EventArgs e){
            if (this.selectedWarengruppen.Count>0){
                if (sender.ToString()==WGStatusToolStripMenuItem.Text) {
                    foreach(Warengruppe node in this.selectedWarengruppen){
                        WarengruppenStatusAendern(node, false);
                    }
                } else if (sender.ToString()==WGStatusKinderToolStripMenuItem.Text) {
                    foreach(Warengruppe node in this.selectedWarengruppen){
                        if (this.selectedWarengruppen.Count>0) WarengruppenStatusAendern(node, true);
                    }
                }
            }
        }

        /// <summary>
        /// Edits only the first selected group, even when several are selected; the double-click
        /// handler below behaves the same way.
        /// </summary>
        private void warengruppeÄndernToolStripMenuItem_Click(Object sender, EventArgs e){
            if (this.selectedWarengruppen.Count>0 && this.selectedWarengruppen[0] != null) WarengruppeAendern(this.selectedWarengruppen[0]);
        }

        private void tvWarengruppen_DoubleClick(Object sender, EventArgs e){
            if (this.selectedWarengruppen.Count>0 && this.selectedWarengruppen[0] != null) WarengruppeAendern(this.selectedWarengruppen[0]);
        }

        private void tsbtnNeueHauptWarengruppe_Click(System.Object sender, System.EventArgs e) {
            WarengruppeNeu(null);
        }

        /// <summary>
        /// Shared by the context menu item and tsbtnNeueWarengruppe. The first selected group
        /// becomes the parent, and with no selection a top-level group is created.
        /// </summary>
        private void neueWarengruppeToolStripMenuItem_Click(object sender, System.EventArgs e){
            if (this.selectedWarengruppen.Count>0 && this.selectedWarengruppen[0] != null){
                WarengruppeNeu(this.selectedWarengruppen[0]);
            }else{
                WarengruppeNeu(null);
            }
        }
		
        /// <summary>
        /// Delegates to the masks control, which exists once SetControl has switched to Masken. The
        /// button sits on the masks toolbar, which only that mode shows.
        /// </summary>
        private void tsbtnMaskeLoeschen_Click(System.Object sender, System.EventArgs e) {
            this.ctrlWarengruppenMasken.MaskeLoeschen();
        }

        /// <summary>
        /// The whole selection list is handed over. It can hold several groups, because AfterSelect
        /// enables this button for any non-empty selection.
        /// </summary>
        private void tsbtnBestehendeMaskeHinzufuegen_Click(System.Object sender, System.EventArgs e) {
            this.ctrlWarengruppenMasken.SelectedWarengruppen = this.selectedWarengruppen;
            this.ctrlWarengruppenMasken.MaskeHinzufuegen();
        }

        /// <summary>
        /// Enables mask removal only while the masks control reports a selected mask.
        /// </summary>
        private void OnMaskeSelectedchanged(Object sender, EventArgs e){
            if (this.ctrlWarengruppenMasken.MaskeSelected){
                this.tsbtnMaskeLoeschen.Enabled=true;
            }else{
                this.tsbtnMaskeLoeschen.Enabled=false;
            }
        }

        /// <summary>
        /// After an add, the buttons swap as in ctrlWarengruppenAttribute_OnSelectionChanged, and
        /// the removal handler below swaps them back.
        /// </summary>
        private void tsbtn_Attributhinzu_Click(object sender, EventArgs e) {
            this.ctrlWarengruppenAttribute.addAttributeToWG();
            tsbtn_Attributhinzu.Enabled = false;
            tsbtn_AttributEntfernen.Enabled = true;
        }

        private void tsbtn_AttributEntfernen_Click(object sender, EventArgs e) {
            this.ctrlWarengruppenAttribute.removeAttributeFromWG();
            tsbtn_Attributhinzu.Enabled = true;
            tsbtn_AttributEntfernen.Enabled = false;
        }

        /// <summary>
        /// Acts only in Dynlisten mode with a tree node selected; the rest is done by
        /// DynListenHinzufuegen.
        /// </summary>
        private void tsbtnDynListenHinzufuegen_Click(Object sender, EventArgs e) {
            if(this.ctrlDynamischeListen != null && this.status == WarengruppenVerwaltung.Status.Dynlisten && this.tvWarengruppen.SelectedNode != null){
                this.ctrlDynamischeListen.DynListenHinzufuegen();
            }
        }

        /// <summary>
        /// Delete is disabled right after the call. The dynamic-list control re-enables it through
        /// its selection event.
        /// </summary>
        private void tsbtnDynListenLoeschen_Click(Object sender, EventArgs e) {
            if (this.ctrlDynamischeListen != null && this.status == WarengruppenVerwaltung.Status.Dynlisten) {
                this.ctrlDynamischeListen.DyListenLoeschen();
                this.tsbtnDynListenLoeschen.Enabled = false;
            }
        }

        /// <summary>
        /// Adds a personnel group to the first selected group. The dialog gets -1 as its ID,
        /// whereas tsbtnEditPG_Click passes the existing assignment's positive ID. The list is
        /// reloaded after the modal dialog closes, whatever the dialog returned.
        /// </summary>
        private void tsbtnAddPG_Click(object sender, EventArgs e)
        {
            if (this.tvWarengruppen.SelectedNodes.Count < 1)
            {
                MessageBox.Show("Bitte Warengruppe auswählen", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (this.ctrlWGPersonalgruppen != null && this.tvWarengruppen.SelectedNodes.Count > 0)
            {
                if (this.status == WarengruppenVerwaltung.Status.Personalgruppen)
                {
                    if (this.selectedWarengruppen.Count > 0)
                    {
                        Warengruppe p = this.selectedWarengruppen[0];
                        Personalgruppen.PersonalgruppeHinzufuegen fWGPersonalgruppeHinzufuegen = new Personalgruppen.PersonalgruppeHinzufuegen (p, -1);
                        fWGPersonalgruppeHinzufuegen.ShowDialog();
                        this.ctrlWGPersonalgruppen.getPersonalgruppen(p);
                    }
                }
            }
        }

        /// <summary>
        /// Edits the one selected assignment. The dialog opens only when the personnel-group
        /// control reports exactly one selection with an ID above zero. The two hint messages are
        /// shown before the main checks and do not end the method.
        /// </summary>
        private void tsbtnEditPG_Click(object sender, EventArgs e)
        {
            if (this.tvWarengruppen.SelectedNodes.Count < 1)
            {
                MessageBox.Show("Bitte Warengruppe auswählen", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (this.ctrlWGPersonalgruppen.selectedCount < 1)
            {
                MessageBox.Show("Bitte Personalgruppe auswählen", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (this.ctrlWGPersonalgruppen != null && this.tvWarengruppen.SelectedNodes.Count > 0)
            {
                if (this.status == WarengruppenVerwaltung.Status.Personalgruppen)
                {
                    if (this.selectedWarengruppen.Count > 0)
                    {
                        Warengruppe p = this.selectedWarengruppen[0];

                        if (this.ctrlWGPersonalgruppen.selectedCount == 1)
                        {
                            int selectedWGPersonalgruppenID = this.ctrlWGPersonalgruppen.selectedID;
                            if (selectedWGPersonalgruppenID > 0)
                            {
                                Personalgruppen.PersonalgruppeHinzufuegen fWGPersonalgruppeHinzufuegen = new Personalgruppen.PersonalgruppeHinzufuegen (p, selectedWGPersonalgruppenID);
                                fWGPersonalgruppeHinzufuegen.ShowDialog();
                                this.ctrlWGPersonalgruppen.getPersonalgruppen(p);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Bitte erst eine Personalgruppe auswählen", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected assignment by its selectedID. If the group has subgroups, a second
        /// question offers to remove the same personnel group from all of them, identified by
        /// selectedPersonalgruppenID rather than the assignment ID. The list reloads after either
        /// path.
        /// </summary>
        private void tsbtnDeletePG_Click(object sender, EventArgs e)
        {
            if (this.ctrlWGPersonalgruppen != null && this.tvWarengruppen.SelectedNodes.Count > 0)
            {
                if (this.status == WarengruppenVerwaltung.Status.Personalgruppen)
                {
                    if (this.ctrlWGPersonalgruppen.selectedCount == 1)
                    {
                        int selectedWGPersonalgruppenID = this.ctrlWGPersonalgruppen.selectedID;
                        if (selectedWGPersonalgruppenID > 0)
                        {
                            if (MessageBox.Show("Möchten Sie die Zuordnung von der Personalgruppe zur Warengruppe wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                GlobalData.DB.deletePersonalgruppeFromWarenGruppen_Personalgruppen(selectedWGPersonalgruppenID);

                                // An empty or null ChildIDs skips the second question.
                                string childIDs = this.selectedWarengruppen[0].ChildIDs;
                                if (!string.IsNullOrEmpty(childIDs))
                                {
                                    if (MessageBox.Show("Möchten Sie die Zuordnung von der Personalgruppe auch bei allen Unterwarengruppen löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        GlobalData.DB.deletePersonalgruppeFromUnterwarengruppen(childIDs, this.ctrlWGPersonalgruppen.selectedPersonalgruppenID);
                                    }
                                }
                                Warengruppe p = this.selectedWarengruppen[0];
                                this.ctrlWGPersonalgruppen.getPersonalgruppen(p);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Bitte erst eine Personalgruppe auswählen", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// DisposeEventHandler runs first, whatever the value of disposing, before the designer
        /// components are released.
        /// </summary>
        protected override void Dispose(bool disposing) {
            DisposeEventHandler();
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates all controls, applies sizes and texts from this type's
        /// resources and wires the designer event handlers; the tree's SelectedNodes list is also
        /// loaded from those resources. The order of the Controls.Add calls at the end matters,
        /// because WinForms docks controls in reverse of that order, so moving a call changes the
        /// layout.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarengruppenVerwaltung));
            this.cmWarengruppe = new ContextMenuStrip(this.components);
            this.neueWarengruppeToolStripMenuItem = new ToolStripMenuItem();
            this.warengruppeÄndernToolStripMenuItem = new ToolStripMenuItem();
            this.warengruppelöschenToolStripMenuItem = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.toolStripWarengruppen = new ToolStrip();
            this.tsbtnNeueHauptWarengruppe = new ToolStripButton();
            this.tsbtnNeueWarengruppe = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbtnWarengruppeAendern = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsbtnWarengruppeLoeschen = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tslblWarengruppeSuchen = new ToolStripLabel();
            this.tstxtSuchen = new ToolStripTextBox();
            this.toolStripWGMasken = new ToolStrip();
            this.tsbtnBestehendeMaskeHinzufuegen = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsbtnMaskeLoeschen = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripWGPruefungen = new ToolStrip();
            this.tsbtnVorhandedePruefungHinzufuegen = new ToolStripButton();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.tsbtnPruefungLoeschen = new ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlPlatzhalter = new Panel();
            this.tvWarengruppen = new WGTree();
            this.tsbtn_Attributhinzu = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tsbtn_AttributEntfernen = new ToolStripButton();
            this.toolStripWGAttribute = new ToolStrip();
            this.toolstripDynListen = new ToolStrip();
            this.tsbtnDynListenHinzufuegen = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.tsbtnDynListenLoeschen = new ToolStripButton();
            this.tsWGPersonalgruppen = new ToolStrip();
            this.tsbtnAddPG = new ToolStripButton();
            this.tsbtnEditPG = new ToolStripButton();
            this.tsbtnDeletePG = new ToolStripButton();
            this.cmWarengruppe.SuspendLayout();
            this.toolStripWarengruppen.SuspendLayout();
            this.toolStripWGMasken.SuspendLayout();
            this.toolStripWGPruefungen.SuspendLayout();
            this.toolStripWGAttribute.SuspendLayout();
            this.toolstripDynListen.SuspendLayout();
            this.tsWGPersonalgruppen.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmWarengruppe
            // 
            this.cmWarengruppe.Items.AddRange(new ToolStripItem[] {
                this.neueWarengruppeToolStripMenuItem,
                this.warengruppeÄndernToolStripMenuItem,
                this.warengruppelöschenToolStripMenuItem});
            this.cmWarengruppe.Name = "cmWarengruppe";
            resources.ApplyResources(this.cmWarengruppe, "cmWarengruppe");
            this.cmWarengruppe.Opening += new CancelEventHandler(this.cmWarengruppe_Opening);
            // 
            // neueWarengruppeToolStripMenuItem
            // 
            this.neueWarengruppeToolStripMenuItem.Name = "neueWarengruppeToolStripMenuItem";
            resources.ApplyResources(this.neueWarengruppeToolStripMenuItem, "neueWarengruppeToolStripMenuItem");
            this.neueWarengruppeToolStripMenuItem.Click += new EventHandler(this.neueWarengruppeToolStripMenuItem_Click);
            // 
            // warengruppeÄndernToolStripMenuItem
            // 
            this.warengruppeÄndernToolStripMenuItem.Name = "warengruppeÄndernToolStripMenuItem";
            resources.ApplyResources(this.warengruppeÄndernToolStripMenuItem, "warengruppeÄndernToolStripMenuItem");
            this.warengruppeÄndernToolStripMenuItem.Click += new EventHandler(this.warengruppeÄndernToolStripMenuItem_Click);
            // 
            // warengruppelöschenToolStripMenuItem
            // 
            this.warengruppelöschenToolStripMenuItem.Name = "warengruppelöschenToolStripMenuItem";
            resources.ApplyResources(this.warengruppelöschenToolStripMenuItem, "warengruppelöschenToolStripMenuItem");
            this.warengruppelöschenToolStripMenuItem.Click += new EventHandler(this.warengruppelöschenToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // toolStripWarengruppen
            // 
            this.toolStripWarengruppen.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripWarengruppen.Items.AddRange(new ToolStripItem[] {
                this.tsbtnNeueHauptWarengruppe,
                this.tsbtnNeueWarengruppe,
                this.toolStripSeparator1,
                this.tsbtnWarengruppeAendern,
                this.toolStripSeparator2,
                this.tsbtnWarengruppeLoeschen,
                this.toolStripSeparator3,
                this.tslblWarengruppeSuchen,
                this.tstxtSuchen});
            resources.ApplyResources(this.toolStripWarengruppen, "toolStripWarengruppen");
            this.toolStripWarengruppen.Name = "toolStripWarengruppen";
            // 
            // tsbtnNeueHauptWarengruppe
            // 
            this.tsbtnNeueHauptWarengruppe.Image = ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeueHauptWarengruppe, "tsbtnNeueHauptWarengruppe");
            this.tsbtnNeueHauptWarengruppe.Name = "tsbtnNeueHauptWarengruppe";
            this.tsbtnNeueHauptWarengruppe.Click += new EventHandler(this.tsbtnNeueHauptWarengruppe_Click);
            // 
            // tsbtnNeueWarengruppe
            // 
            resources.ApplyResources(this.tsbtnNeueWarengruppe, "tsbtnNeueWarengruppe");
            this.tsbtnNeueWarengruppe.Image = ZenraVo.Properties.Resources.add;
            this.tsbtnNeueWarengruppe.Name = "tsbtnNeueWarengruppe";
            this.tsbtnNeueWarengruppe.Click += new EventHandler(this.neueWarengruppeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnWarengruppeAendern
            // 
            resources.ApplyResources(this.tsbtnWarengruppeAendern, "tsbtnWarengruppeAendern");
            this.tsbtnWarengruppeAendern.Image = ZenraVo.Properties.Resources.edit;
            this.tsbtnWarengruppeAendern.Name = "tsbtnWarengruppeAendern";
            this.tsbtnWarengruppeAendern.Click += new EventHandler(this.warengruppeÄndernToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnWarengruppeLoeschen
            // 
            resources.ApplyResources(this.tsbtnWarengruppeLoeschen, "tsbtnWarengruppeLoeschen");
            this.tsbtnWarengruppeLoeschen.Image = ZenraVo.Properties.Resources.delete;
            this.tsbtnWarengruppeLoeschen.Name = "tsbtnWarengruppeLoeschen";
            this.tsbtnWarengruppeLoeschen.Click += new EventHandler(this.warengruppelöschenToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tslblWarengruppeSuchen
            // 
            this.tslblWarengruppeSuchen.Name = "tslblWarengruppeSuchen";
            resources.ApplyResources(this.tslblWarengruppeSuchen, "tslblWarengruppeSuchen");
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.Name = "tstxtSuchen";
            resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
            this.tstxtSuchen.TextChanged += new EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // toolStripWGMasken
            // 
            this.toolStripWGMasken.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripWGMasken.Items.AddRange(new ToolStripItem[] {
                this.tsbtnBestehendeMaskeHinzufuegen,
                this.toolStripSeparator5,
                this.tsbtnMaskeLoeschen,
                this.toolStripSeparator6});
            resources.ApplyResources(this.toolStripWGMasken, "toolStripWGMasken");
            this.toolStripWGMasken.Name = "toolStripWGMasken";
            // 
            // tsbtnBestehendeMaskeHinzufuegen
            // 
            this.tsbtnBestehendeMaskeHinzufuegen.Image = ZenraVo.Properties.Resources.maskezuweisung_neu;
            resources.ApplyResources(this.tsbtnBestehendeMaskeHinzufuegen, "tsbtnBestehendeMaskeHinzufuegen");
            this.tsbtnBestehendeMaskeHinzufuegen.Name = "tsbtnBestehendeMaskeHinzufuegen";
            this.tsbtnBestehendeMaskeHinzufuegen.Click += new EventHandler(this.tsbtnBestehendeMaskeHinzufuegen_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsbtnMaskeLoeschen
            // 
            resources.ApplyResources(this.tsbtnMaskeLoeschen, "tsbtnMaskeLoeschen");
            this.tsbtnMaskeLoeschen.Image = ZenraVo.Properties.Resources.maskezuweisung_aufheben;
            this.tsbtnMaskeLoeschen.Name = "tsbtnMaskeLoeschen";
            this.tsbtnMaskeLoeschen.Click += new EventHandler(this.tsbtnMaskeLoeschen_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripWGPruefungen
            // 
            this.toolStripWGPruefungen.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripWGPruefungen.Items.AddRange(new ToolStripItem[] {
                this.tsbtnVorhandedePruefungHinzufuegen,
                this.toolStripSeparator11,
                this.tsbtnPruefungLoeschen});
            resources.ApplyResources(this.toolStripWGPruefungen, "toolStripWGPruefungen");
            this.toolStripWGPruefungen.Name = "toolStripWGPruefungen";
            // 
            // tsbtnVorhandedePruefungHinzufuegen
            // 
            this.tsbtnVorhandedePruefungHinzufuegen.Name = "tsbtnVorhandedePruefungHinzufuegen";
            resources.ApplyResources(this.tsbtnVorhandedePruefungHinzufuegen, "tsbtnVorhandedePruefungHinzufuegen");
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // tsbtnPruefungLoeschen
            // 
            this.tsbtnPruefungLoeschen.Name = "tsbtnPruefungLoeschen";
            resources.ApplyResources(this.tsbtnPruefungLoeschen, "tsbtnPruefungLoeschen");
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // pnlPlatzhalter
            // 
            resources.ApplyResources(this.pnlPlatzhalter, "pnlPlatzhalter");
            this.pnlPlatzhalter.Name = "pnlPlatzhalter";
            // 
            // tvWarengruppen
            // 
            this.tvWarengruppen.AllowDrop = true;
            this.tvWarengruppen.ContextMenuStrip = this.cmWarengruppe;
            resources.ApplyResources(this.tvWarengruppen, "tvWarengruppen");
            this.tvWarengruppen.HideSelection = false;
            this.tvWarengruppen.IgnoreRights = false;
            this.tvWarengruppen.MultiSelect = true;
            this.tvWarengruppen.Name = "tvWarengruppen";
            this.tvWarengruppen.SelectedNodes = ((List<TreeNode>)(resources.GetObject("tvWarengruppen.SelectedNodes")));
            this.tvWarengruppen.ShowNodeToolTips = true;
            this.tvWarengruppen.UserRights = null;
            this.tvWarengruppen.Warengruppen = null;
            this.tvWarengruppen.ItemDrag += new ItemDragEventHandler(this.tvWarengruppen_ItemDrag);
            this.tvWarengruppen.AfterSelect += new TreeViewEventHandler(this.tvWarengruppen_AfterSelect);
            this.tvWarengruppen.DragDrop += new DragEventHandler(this.tvWarengruppen_DragDrop);
            this.tvWarengruppen.DragEnter += new DragEventHandler(this.tvWarengruppen_DragEnter);
            this.tvWarengruppen.DragOver += new DragEventHandler(this.tvWarengruppen_DragOver);
            this.tvWarengruppen.DragLeave += new EventHandler(this.tvWarengruppen_DragLeave);
            this.tvWarengruppen.DoubleClick += new EventHandler(this.tvWarengruppen_DoubleClick);
            // 
            // tsbtn_Attributhinzu
            // 
            this.tsbtn_Attributhinzu.Image = ZenraVo.Properties.Resources.attributzuweisung_neu;
            resources.ApplyResources(this.tsbtn_Attributhinzu, "tsbtn_Attributhinzu");
            this.tsbtn_Attributhinzu.Name = "tsbtn_Attributhinzu";
            this.tsbtn_Attributhinzu.Click += new EventHandler(this.tsbtn_Attributhinzu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbtn_AttributEntfernen
            // 
            this.tsbtn_AttributEntfernen.Image = ZenraVo.Properties.Resources.attributzuweisung_aufheben;
            resources.ApplyResources(this.tsbtn_AttributEntfernen, "tsbtn_AttributEntfernen");
            this.tsbtn_AttributEntfernen.Name = "tsbtn_AttributEntfernen";
            this.tsbtn_AttributEntfernen.Click += new EventHandler(this.tsbtn_AttributEntfernen_Click);
            // 
            // toolStripWGAttribute
            // 
            this.toolStripWGAttribute.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripWGAttribute.Items.AddRange(new ToolStripItem[] {
                this.tsbtn_Attributhinzu,
                this.toolStripSeparator4,
                this.tsbtn_AttributEntfernen});
            resources.ApplyResources(this.toolStripWGAttribute, "toolStripWGAttribute");
            this.toolStripWGAttribute.Name = "toolStripWGAttribute";
            // 
            // toolstripDynListen
            // 
            this.toolstripDynListen.GripStyle = ToolStripGripStyle.Hidden;
            this.toolstripDynListen.Items.AddRange(new ToolStripItem[] {
                this.tsbtnDynListenHinzufuegen,
                this.toolStripSeparator7,
                this.tsbtnDynListenLoeschen});
            resources.ApplyResources(this.toolstripDynListen, "toolstripDynListen");
            this.toolstripDynListen.Name = "toolstripDynListen";
            // 
            // tsbtnDynListenHinzufuegen
            // 
            resources.ApplyResources(this.tsbtnDynListenHinzufuegen, "tsbtnDynListenHinzufuegen");
            this.tsbtnDynListenHinzufuegen.Image = ZenraVo.Properties.Resources.dynlistezuweisung_neu;
            this.tsbtnDynListenHinzufuegen.Name = "tsbtnDynListenHinzufuegen";
            this.tsbtnDynListenHinzufuegen.Click += new EventHandler(this.tsbtnDynListenHinzufuegen_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsbtnDynListenLoeschen
            // 
            resources.ApplyResources(this.tsbtnDynListenLoeschen, "tsbtnDynListenLoeschen");
            this.tsbtnDynListenLoeschen.Image = ZenraVo.Properties.Resources.dynlistezuweisung_aufheben;
            this.tsbtnDynListenLoeschen.Name = "tsbtnDynListenLoeschen";
            this.tsbtnDynListenLoeschen.Click += new EventHandler(this.tsbtnDynListenLoeschen_Click);
            // 
            // tsWGPersonalgruppen
            // 
            this.tsWGPersonalgruppen.GripStyle = ToolStripGripStyle.Hidden;
            this.tsWGPersonalgruppen.Items.AddRange(new ToolStripItem[] {
                this.tsbtnAddPG,
                this.tsbtnEditPG,
                this.tsbtnDeletePG});
            resources.ApplyResources(this.tsWGPersonalgruppen, "tsWGPersonalgruppen");
            this.tsWGPersonalgruppen.Name = "tsWGPersonalgruppen";
            // 
            // tsbtnAddPG
            // 
            this.tsbtnAddPG.Image = ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnAddPG, "tsbtnAddPG");
            this.tsbtnAddPG.Name = "tsbtnAddPG";
            this.tsbtnAddPG.Click += new EventHandler(this.tsbtnAddPG_Click);
            // 
            // tsbtnEditPG
            // 
            this.tsbtnEditPG.Image = ZenraVo.Properties.Resources.edit;
            resources.ApplyResources(this.tsbtnEditPG, "tsbtnEditPG");
            this.tsbtnEditPG.Name = "tsbtnEditPG";
            this.tsbtnEditPG.Click += new EventHandler(this.tsbtnEditPG_Click);
            // 
            // tsbtnDeletePG
            // 
            this.tsbtnDeletePG.Image = ZenraVo.Properties.Resources.delete;
            resources.ApplyResources(this.tsbtnDeletePG, "tsbtnDeletePG");
            this.tsbtnDeletePG.Name = "tsbtnDeletePG";
            this.tsbtnDeletePG.Click += new EventHandler(this.tsbtnDeletePG_Click);
            // 
            // WarengruppenVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlPlatzhalter);
            this.Controls.Add(this.tvWarengruppen);
            this.Controls.Add(this.toolstripDynListen);
            this.Controls.Add(this.toolStripWGAttribute);
            this.Controls.Add(this.toolStripWGPruefungen);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolStripWGMasken);
            this.Controls.Add(this.toolStripWarengruppen);
            this.Controls.Add(this.tsWGPersonalgruppen);
            this.Name = "WarengruppenVerwaltung";
            this.cmWarengruppe.ResumeLayout(false);
            this.toolStripWarengruppen.ResumeLayout(false);
            this.toolStripWarengruppen.PerformLayout();
            this.toolStripWGMasken.ResumeLayout(false);
            this.toolStripWGMasken.PerformLayout();
            this.toolStripWGPruefungen.ResumeLayout(false);
            this.toolStripWGPruefungen.PerformLayout();
            this.toolStripWGAttribute.ResumeLayout(false);
            this.toolStripWGAttribute.PerformLayout();
            this.toolstripDynListen.ResumeLayout(false);
            this.toolstripDynListen.PerformLayout();
            this.tsWGPersonalgruppen.ResumeLayout(false);
            this.tsWGPersonalgruppen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
