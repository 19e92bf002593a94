/*
 * A user control for managing locations. The left list holds one item per location definition: the
 * Stationaere entries first with image 0, then the Mobile entries with image 1. The SOTree shows
 * the locations of whichever definition is selected there. Selecting a definition sets
 * aktuelleStandortdefinition and reloads the tree through aktualisiereTreeView. The tree's
 * selection then decides which toolbar buttons and context-menu items are enabled, and the
 * definition's CodeFlag can switch editing off. Create, edit, activate and delete act on the
 * tree's selected locations through StandortBuilder and the shared GlobalData.Standorte
 * dictionary, and deletions are reported to the IContentManager service. Dragging one node onto
 * another merges the source location into the target. SetControl switches between a plain location
 * view and an attribute view that adds the attribute editor in the second split panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ZenraVo.BLL;
using ZenraVo.CTR;

using ElnoNoIvContent.Contract;

using System.Resources;
using System.Globalization;

using log4net;

using log4net.Repository;
using log4net.Repository.Hierarchy;

using GarbeRa;
using ZenraVo.DAL;

namespace ZenraVo.Forms.Verwaltung2.Standorte
{
    /// <summary>
    /// Ansicht gibt Überblick und Verwaltung der Standorte
    /// </summary>
    public partial class StandortVerwaltung : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Chooses the layout SetControl applies: Standorte shows only the location toolbar, and
        /// Attribute swaps in the attribute toolbar and opens the attribute editor beside the tree.
        /// </summary>
        public enum Status { Standorte, Attribute };

        #region Global Fields

        /// <summary>
        /// Both builders are created in the constructor from GlobalData.DB.DAL and perform the
        /// database writes this control triggers.
        /// </summary>
        private StandortDefinitionBuilder StandortDefinitionBuilder;
        private StandortBuilder StandortBuilder;
        /// <summary>
        /// Collects SQL errors that the DAL reports while a drag-and-drop merge runs; it is cleared
        /// before each merge and again after the errors are shown.
        /// </summary>
        private List<CustomSqlErrorEventArgs> _customSqlErrorEvents = new List<CustomSqlErrorEventArgs>();
        /// <summary>
        /// Set from GlobalData in the constructor and replaced only by getStandOrtdefinitionen; the
        /// list view itself is rebuilt from GlobalData.StandortDefinitionen.
        /// </summary>
        private StandortDefinitionCollection standortdefinitionen = null;
        /// <summary>
        /// The definition stored in the Tag of the selected list item. Several handlers read its
        /// CodeFlag directly, so a definition must be selected before the context menu opens or the
        /// tree selection changes. "S" allows editing; "M" disables the buttons that create
        /// locations.
        /// </summary>
        private StandortDefinition aktuelleStandortdefinition;
        /// <summary>
        /// Created on the first switch to Attribute mode and reused after that; while it is null,
        /// the attribute handlers do nothing.
        /// </summary>
        private StandorteVerwaltungAttribute ctrlStandorteAttribute;      
        private TreeNode selectedNode = null;
        /// <summary>
        /// Built in the constructor; image 0 is added first and image 1 second, and these are the
        /// indices that aktualComboBox assigns to the two groups of definitions.
        /// </summary>
        private ImageList imgList = null;
        /// <summary>
        /// The node last highlighted during a drag, kept so its background can be reset when the
        /// pointer moves to another node, off the nodes, or out of the tree.
        /// </summary>
        private TreeNode OldNode = null;

        /// <summary>
        /// Set only by SetControl; until then it holds the enum's first value, Standorte.
        /// </summary>
        Status status;

        #endregion Global Fields

        #region Initialization

        /// <summary>
        /// The event subscriptions made here are undone one by one in disposeEventHandler. Without
        /// that, the global objects would keep calling into a disposed control.
        /// </summary>
        public StandortVerwaltung()
        {
            // This caches the same collection object whose Changed event is subscribed on the next
            // line.
            standortdefinitionen = GlobalData.StandortDefinitionen;
            GlobalData.StandortDefinitionen.Changed += new StandortDefinitionCollection.ChangedDelegate(standortdefinitionen_Changed);
            GlobalData.StandorteRefreshed += new GlobalData.StandorteRefreshedDelegate(GlobalData_StandorteRefreshed);

            // Added and Removed copy every change of the global dictionary into the tree's own
            // dictionary through Standorte_Added and Standorte_Removed.
            GlobalData.Standorte.Added += new StandortDictionary.AddedDelegate(Standorte_Added);
            GlobalData.Standorte.Removed += new StandortDictionary.RemovedDelegate(Standorte_Removed);

            // Builders are created before InitializeComponent, and soTree1 may only be touched
            // after that call, because the designer creates it.
            StandortBuilder = new StandortBuilder(GlobalData.DB.DAL);
            StandortDefinitionBuilder = new StandortDefinitionBuilder(GlobalData.DB.DAL);

            InitializeComponent();

            // UserRights is always handed to the tree. Rights are enforced only when the user
            // holds the open right for the "VerwaltungStandorteImposeRights" function; otherwise
            // IgnoreRights stays true, as set in the designer.
            this.soTree1.UserRights = GlobalData.UserRights;

            if (GlobalData.UserRights.hasObjectRight("Function", "open", "VerwaltungStandorteImposeRights"))
            {
                this.soTree1.UserRights = GlobalData.UserRights;
                this.soTree1.IgnoreRights = false;
            }
            else
            {
                this.soTree1.IgnoreRights = true;
            }

            // The tree gets the DAL and the full global dictionary here; aktualisiereTreeView
            // later narrows the dictionary to the selected definition.
            this.soTree1.DAL = GlobalData.DB.DAL;
            this.soTree1.Standorte = GlobalData.Standorte;

            // Fills the list view from the cached definitions; this also clears all tree nodes.
            aktualComboBox(standortdefinitionen);

            // Selects the first definition so that one is active. The same selection is repeated
            // after the image list is attached and the tree is cleared below.
            if (lvStandortDefinitionen.Items.Count > 0) lvStandortDefinitionen.Items[0].Selected = true;

            // Symbole für die Liste setzen:
            imgList = new ImageList();
            // 16x16 images at 32-bit depth. The order of the two Add calls fixes image index 0 and
            // index 1.
            imgList.ImageSize = new System.Drawing.Size(16, 16);
            imgList.ColorDepth = ColorDepth.Depth32Bit;
            imgList.Images.Add(Properties.Resources.f_house);
            imgList.Images.Add(Properties.Resources.f_lorry);
            lvStandortDefinitionen.SmallImageList = imgList;

            if (soTree1 != null)
            {
                // Removes any nodes left from filling the list view; the tree is refilled once a
                // definition selection reaches aktualisiereTreeView.
                this.soTree1.Nodes.Clear();
            }

            // Field formatting runs before the language switch, so the translated texts are
            // applied last.
            GlobalData.Feldformat.Format(this);

            if (lvStandortDefinitionen.Items.Count > 0) lvStandortDefinitionen.Items[0].Selected = true;

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// The mode is stored first because the selection handlers check status later. Standorte
        /// mode collapses panel 2 only if the attribute editor exists, since the designer already
        /// starts it collapsed. Attribute mode creates the editor on first use, docks it in panel 2
        /// and expands the panel.
        /// </summary>
        public void SetControl(Status pStatus)
        {
            // Stored before the layout changes because lvStandortDefinitionen_SelectedIndexChanged
            // and soTree1_AfterSelect branch on it.
            status = pStatus;

            if (this.status == Status.Standorte)
            {
                toolStripStandorte.Visible = true;
                toolStripSTAttribute.Visible = false;

                if (ctrlStandorteAttribute != null)
                {
                    splitContainer1.Panel2Collapsed = true;
                }

                // The single-barcode context item is shown only in location mode and hidden in
                // Attribute mode.
                barcodeDruckToolStripMenuItem.Visible = true;

                // Filling the container and coming to the front makes the tree the visible control
                // in panel 1.
                soTree1.Dock = DockStyle.Fill;
                soTree1.BringToFront();
            }
            else if (this.status == Status.Attribute)
            {
                toolStripStandorte.Visible = false;
                toolStripSTAttribute.Visible = true;
                barcodeDruckToolStripMenuItem.Visible = false;
 
                if (ctrlStandorteAttribute == null)
                {
                    // The SelectionChanged handler is attached once, when the editor is created.
                    // Both attribute buttons start disabled until a location is selected.
                    ctrlStandorteAttribute = new StandorteVerwaltungAttribute();
                    ctrlStandorteAttribute.OnSelectionChanged += new StandorteVerwaltungAttribute.SelectionChanged(ctrlStandorteAttribute_OnSelectionChanged);
                    ctrlStandorteAttribute.Dock = DockStyle.Fill;
                    splitContainer1.Panel2.Controls.Add(ctrlStandorteAttribute);
                    splitContainer1.Panel2Collapsed = false;

                    tsbtn_AttributEntfernen.Enabled = false;
                    tsbtn_Attributhinzu.Enabled = false;
                }
                else
                {
                    splitContainer1.Panel2Collapsed = false;
                }     
                    
                    
                // If the tree already has a selected location when switching, its attributes load
                // at once and both buttons are enabled. The editor's own OnSelectionChanged event
                // then narrows them down.
                if (soTree1.SelectedNodes.Count > 0)
                {
                    if (soTree1.SelectedStandort != null)
                    {
                        ctrlStandorteAttribute.init_Attributes(soTree1.SelectedStandort);

                        tsbtn_AttributEntfernen.Enabled = true;
                        tsbtn_Attributhinzu.Enabled = true;
                    }
                }

                // Brings the editor in front of other controls in its container.
                ctrlStandorteAttribute.BringToFront();
            }
        }           
        #endregion Initialization

        #region control events

        /// <summary>
        /// Sets the two attribute buttons from the editor's selection: selectedItems is the number
        /// of selected entries, and value decides which action applies. For example, 2 entries with
        /// value true enable remove and disable add. With no entries or no tree selection, both
        /// buttons are off.
        /// </summary>
        private void ctrlStandorteAttribute_OnSelectionChanged(int selectedItems, bool value)
        {
            if (selectedItems > 0 && this.soTree1.SelectedNodes.Count > 0)
            {
                tsbtn_Attributhinzu.Enabled = !value;
                tsbtn_AttributEntfernen.Enabled = value;
            }
            else
            {
                tsbtn_Attributhinzu.Enabled = false;
                tsbtn_AttributEntfernen.Enabled = false;
            }
        }
        
        /// <summary>
        /// Keeps the tree's dictionary in step when a location leaves the global dictionary, for
        /// example after entferneStandort.
        /// </summary>
        private void Standorte_Removed(object sender, StandortDictionary.StandortEventArgs e)
        {
            this.soTree1.Standorte.Remove(e.Standort);
        }

        /// <summary>
        /// Adds the new location to the tree's dictionary under its ID, whatever definition the
        /// tree is showing.
        /// </summary>
        private void Standorte_Added(object sender, StandortDictionary.StandortEventArgs e)
        {
            this.soTree1.Standorte.Add(e.Standort.ID, e.Standort);
        }

        /// <summary>
        /// After a global reload, the tree is rebuilt for the selected definition with no node
        /// selected.
        /// </summary>
        private void GlobalData_StandorteRefreshed(object sender, EventArgs e)
        {
            aktualisiereTreeView(null);
        }

        /// <summary>
        /// Called first in Dispose. Each -= creates a new delegate, which still matches the
        /// subscribed one, because delegate equality compares the target object and the method.
        /// </summary>
        public void disposeEventHandler()
        {
            GlobalData.StandortDefinitionen.Changed -= new StandortDefinitionCollection.ChangedDelegate(standortdefinitionen_Changed);
            GlobalData.StandorteRefreshed -= new GlobalData.StandorteRefreshedDelegate(GlobalData_StandorteRefreshed);
            GlobalData.Standorte.Added -= new StandortDictionary.AddedDelegate(Standorte_Added);
            GlobalData.Standorte.Removed -= new StandortDictionary.RemovedDelegate(Standorte_Removed);
        }

        /// <summary>
        /// Rebuilds the list from the global collection. Clearing the items drops the current
        /// selection and also empties the tree.
        /// </summary>
        private void standortdefinitionen_Changed(object sender, EventArgs e)
        {
            aktualComboBox(GlobalData.StandortDefinitionen);
        }

        // Neuer Standort:
        private void neuerStandort(Standort pStandort, StandortDefinition pStandortDefinition)
        {
            // For a child location, a new level must exist below the parent's field. With 3
            // definition fields (indices 0 to 2), a parent at index 2 gives 3 > 2, so a message
            // appears and no dialog opens; a parent at index 1 gives 2 > 2, which is false, so the
            // dialog opens.
            if (pStandort != null)
            {
                int index = pStandort.Definition.StandortDefinitionenFelder.GetIndex(pStandort.Feld);
                int letzterIndex = pStandort.Definition.StandortDefinitionenFelder.Count - 1;

                if (index + 1 > letzterIndex)
                {
                    MessageBox.Show(ZenraVo.GlobalData.ResourceManager.GetString("Autogen495", ZenraVo.GlobalData.CultureInfo));
                }
                else
                {
                    // The dialog opens in Neu mode with the parent and the definition. Its result
                    // is not read, so this method does not refresh the tree.
                    StandortVerwalten frmVerwalteStandort = new StandortVerwalten(StandortVerwalten.Status.Neu, pStandort, pStandortDefinition);
                    frmVerwalteStandort.ShowDialog();
                }
            }
            else
            {
                // A null parent means a top-level location, which needs no level check.
                StandortVerwalten frmVerwalteStandort = new StandortVerwalten(StandortVerwalten.Status.Neu, pStandort, pStandortDefinition);
                frmVerwalteStandort.ShowDialog();
            }
        }

        // Standort ändern:
        private void aendereStandort()
        {
            // Edits only the tree's single selected location; with no selection nothing happens.
            Standort aktStandortTarget = this.soTree1.SelectedStandort;

            if (aktStandortTarget != null)
            {
                // The location's own definition is passed, not aktuelleStandortdefinition.
                StandortVerwalten frmVerwalteStandort = new StandortVerwalten(StandortVerwalten.Status.Aktualisieren, aktStandortTarget, aktStandortTarget.Definition);

                // Any result except Cancel reloads the tree and reselects the edited location.
                if (frmVerwalteStandort.ShowDialog() != DialogResult.Cancel) aktualisiereTreeView(aktStandortTarget);
            }
        }

        /// <summary>
        /// Flips Aktiv on the selected location and writes it at once, passing the current
        /// Bezeichnung and Code unchanged. With withChildren, the new value is assigned to all
        /// descendants rather than toggled, so a child that already has that value keeps it. For
        /// example, deactivating A with children B (active) and C (inactive) leaves A, B and C all
        /// inactive.
        /// </summary>
        private void aendereStatusStandort(bool withChildren)
        {
            Standort StandortTarget = this.soTree1.SelectedStandort;
            if (StandortTarget != null)
            {
                Standort aktStandortTarget = this.soTree1.SelectedStandort;
                if (aktStandortTarget.Aktiv == true)
                {
                    aktStandortTarget.Aktiv = false;
                    StandortBuilder.updateStandort(aktStandortTarget, aktStandortTarget.Bezeichnung, aktStandortTarget.Code, aktStandortTarget.Aktiv, GlobalData.CreateStandortToUpper);
                }
                else
                {
                    aktStandortTarget.Aktiv = true;
                    StandortBuilder.updateStandort(aktStandortTarget, aktStandortTarget.Bezeichnung, aktStandortTarget.Code, aktStandortTarget.Aktiv, GlobalData.CreateStandortToUpper);
                }
                // The flag read after the toggle becomes the target value for all descendants.
                bool status = aktStandortTarget.Aktiv;

                if (withChildren)
                {
                    if (aktStandortTarget.Childs.Count > 0)
                    {
                        alterStatusOnchildren(aktStandortTarget.Childs, status);
                    }
                }
                // Reloads the tree and keeps the changed location selected and visible.
                aktualisiereTreeView(aktStandortTarget);
            }
        }

        /// <summary>
        /// Attached only while soTree1_DragDrop runs, so only errors from the merge are collected.
        /// </summary>
        private void DAL_OnCustomSqlErrorThrown(object sender, CustomSqlErrorEventArgs cse)
        {
            _customSqlErrorEvents.Add(cse);
        }

        // Entfernt den ausgewählten Standort
        public void entferneStandort(List<Standort> pStandorte)
        {
            // An empty list does nothing. All locations are checked with Deletable first; a single
            // one that cannot be deleted cancels the whole batch with a message, so nothing is
            // deleted in that case.
            if (pStandorte.Count > 0)
            {
                bool standortNichtBelegt = true;

                foreach (Standort aStandort in pStandorte)
                {
                    if (!StandortBuilder.Deletable(aStandort))
                    {
                        standortNichtBelegt = false;
                        break;
                    }
                }

                if (standortNichtBelegt)
                {
                    // Object locations are unlinked before any deletion: the IstObjekt flag is
                    // cleared on the global instance, an open content window for the object is
                    // closed, and the object record is removed.
                    foreach (Standort aStandort in pStandorte)
                    {
                        if (aStandort.IstObjekt)
                        {
                            // aktStandortBaum.IstObjekt für die GUI-Anzeige
                            GlobalData.Standorte[aStandort.ID].IstObjekt = false;

                            // The object ID is looked up by location ID, and the content key is
                            // "O#" followed by that ID. The window is closed before removeObjekt
                            // runs.
                            int objektID = GlobalData.DB.getObjektIDByStandortID(aStandort.ID);
                            if (GlobalData.CheckForContent("O#" + objektID))
                            {
                                GlobalData.CloseContent("O#" + objektID);
                            }

                            StandortBuilder.removeObjekt(aStandort.ID);
                        }
                    }

                    // Wenn nur ein Element übergeben wurde, kann die Lösch-Routine optimiert werden:
                    if (pStandorte.Count == 1)
                    {
                        // The instance is taken from the global dictionary by ID, so the object
                        // that is removed and reported is the one the dictionary holds.
                        Standort deletedStandort = GlobalData.Standorte[pStandorte[0].ID];

                        // For each location the order is: database record, then all its rights
                        // entries (by ID and type name), then the dictionary entry. Removing the
                        // dictionary entry raises Removed, which also updates the tree.
                        StandortBuilder.removeStandort(deletedStandort);
                        GlobalData.RechteDB.DeleteBerechtigung_Complete(deletedStandort.ID, deletedStandort.GetType().ToString());
                        GlobalData.Standorte.Remove(deletedStandort);

                        // evtl. offene Standortdialoge müssen mitbekommen, daß ein Standort gelöscht wurde:
                        BusinessObjectChangedAusloesen(deletedStandort, "D");
                    }
                    else
                    {
                        // Deleted locations are collected so listeners receive one notification
                        // for the whole batch instead of one per location.
                        List<Standort> DeletedStandorte = new List<Standort>();

                        foreach (Standort aStandort in pStandorte)
                        {
                            Standort deletedStandort = GlobalData.Standorte[aStandort.ID];

                            StandortBuilder.removeStandort(deletedStandort);
                            GlobalData.RechteDB.DeleteBerechtigung_Complete(deletedStandort.ID, deletedStandort.GetType().ToString());
                            GlobalData.Standorte.Remove(deletedStandort);

                            DeletedStandorte.Add(deletedStandort);
                        }

                        // evtl. offene Standortdialoge müssen mitbekommen, daß der Standort gelöscht wurde:
                        BusinessObjectChangedAusloesen(DeletedStandorte, "D");
                    }
                }
                else
                {
                    // Shown when any location in the batch is not deletable.
                    MessageBox.Show(ZenraVo.GlobalData.ResourceManager.GetString("Autogen498", ZenraVo.GlobalData.CultureInfo), ZenraVo.GlobalData.ResourceManager.GetString("Autogen499", ZenraVo.GlobalData.CultureInfo), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
        }

        // BusinessObjectChangedAusloesen)
        private void BusinessObjectChangedAusloesen(Standort pDeletedStandort, string pAction)
        {
            // The content manager is looked up from the service container on each call. If it is
            // not registered, the notification is skipped. The action code "D" marks a deletion.
            IContentManager ConMgr = (IContentManager)GlobalData.ServiceContainer.GetService(typeof(IContentManager));
            if (ConMgr != null) ConMgr.BuinessObjectChanged(this, pDeletedStandort, pAction);
        }

        // BusinessObjectChangedAusloesen)
        private void BusinessObjectChangedAusloesen(List<Standort> pDeletedStandort, string pAction)
        {
            // List overload of the same notification, used for batches.
            IContentManager ConMgr = (IContentManager)GlobalData.ServiceContainer.GetService(typeof(IContentManager));
            if (ConMgr != null) ConMgr.BuinessObjectChanged(this, pDeletedStandort, pAction);
        }

        // Alle selektierten Standorte
        public StandortDictionary getSelectedStandorte()
        {
            // The tree's multi-selection, keyed by location ID.
            return soTree1.SelectedStandorte;
        }

        // Standortdefinitionen
        public StandortDefinitionCollection getStandOrtdefinitionen()
        {
            // Reloads the definitions through the builder and replaces the cached field. The list
            // view is not rebuilt here.
            standortdefinitionen = StandortDefinitionBuilder.GetStandortDefinitionen();
            return standortdefinitionen;
        }

        /// <summary>
        /// Aktualisiert die ListView, die alle Standortdefinitionen enthält, wenn dort eine Änderung vorgenommen wird.
        /// </summary>
        private void aktualComboBox(StandortDefinitionCollection pStandortDefs)
        {
            // Clearing the items loses the list selection, and the tree nodes are cleared with it,
            // so a definition has to be selected again before the tree shows anything.
            lvStandortDefinitionen.Items.Clear();
            this.soTree1.Nodes.Clear();

            foreach (StandortDefinition aStandortDef in pStandortDefs.Stationaere.Values)
            {
                // The Tag carries the definition; the selection handlers read it back into
                // aktuelleStandortdefinition.
                ZenraVo.CTR.ElnoNoListViewItem aListViewItem = new ZenraVo.CTR.ElnoNoListViewItem(aStandortDef.Bezeichnung);
                aListViewItem.Tag = aStandortDef;
                // Image 0 marks Stationaere definitions, matching the first image added in the
                // constructor.
                aListViewItem.ImageIndex = 0;
                aListViewItem.StateImageIndex = 0;
                lvStandortDefinitionen.Items.Add(aListViewItem);
            }

            foreach (StandortDefinition aStandortDef in pStandortDefs.Mobile.Values)
            {
                ZenraVo.CTR.ElnoNoListViewItem aListViewItem = new ZenraVo.CTR.ElnoNoListViewItem(aStandortDef.Bezeichnung);
                aListViewItem.Tag = aStandortDef;
                // Image 1 marks Mobile definitions; they are always listed after the Stationaere
                // ones.
                aListViewItem.ImageIndex = 1;
                aListViewItem.StateImageIndex = 1;
                lvStandortDefinitionen.Items.Add(aListViewItem);
            }
        }
        #endregion

        #region Standorte Contexteinträge
        /// <summary>
        /// Creates a top-level location of the selected definition; with no definition selected,
        /// nothing happens.
        /// </summary>
        private void neuerHauptstandortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (aktuelleStandortdefinition != null)
            {
                neuerStandort(null, aktuelleStandortdefinition);
            }
        }

        /// <summary>
        /// Creates a child of the selected tree location, or a top-level location when none is
        /// selected; neuerStandort applies the level check.
        /// </summary>
        private void neuerStandortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (aktuelleStandortdefinition != null)
            {
                Standort aktSelektStandort = this.soTree1.SelectedStandort;

                if (aktSelektStandort != null)
                {
                    neuerStandort(aktSelektStandort, aktuelleStandortdefinition);
                }
                else
                {
                    neuerStandort(null, aktuelleStandortdefinition);
                }
            }
        }

        /// <summary>
        /// Requires a selected definition; aendereStandort also requires a selected location.
        /// </summary>
        private void standortÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0) aendereStandort();
        }

        /// <summary>
        /// After deleting, the tree's selection properties are reset and AfterSelect is run
        /// directly, so the toolbar state is recomputed for an empty selection.
        /// </summary>
        private void tsbtnStandortLoeschen_Click(object sender, EventArgs e)
        {
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0)
            {
                prepareToDelete();
                this.soTree1.SelectedNodes = null;
                this.soTree1.SelectedNode = null;
                this.soTree1.SelectedStandort = null;
                this.soTree1_AfterSelect(this, new TreeViewEventArgs(null));
            }
        }

        /// <summary>
        /// Appends all descendants of So depth-first, parents before their children, and does not
        /// include So itself. For example, A with children B (which has child C) and D appends B,
        /// C, D. Each entry is the instance from the global dictionary. The list passed in is
        /// filled and returned.
        /// </summary>
        private List<Standort> addChildrenToList(Standort So, List<Standort> Liste)
        {
            if (So.Childs.Count > 0)
            {
                foreach (Standort aStandort in So.Childs.Values)
                {
                    Liste.Add(GlobalData.Standorte[aStandort.ID]); //Global Datenabgleich

                    if (aStandort.Childs.Count > 0)
                        addChildrenToList((GlobalData.Standorte[aStandort.ID]), Liste);
                }
            }
            return Liste;
        }

        private void prepareToDelete()
        {
            // Single selection: the list holds the descendants followed by the location itself, so
            // entferneStandort removes children before their parent. After confirmation, a
            // deletion of more than one location reloads the global cache.
            if (this.soTree1.SelectedNodes.Count == 1)
            {
                List<Standort> aStandortListe = new List<Standort>();
                aStandortListe.Clear();
                // The global instance is looked up by the selected location's ID, so the
                // descendants come from the dictionary's current state.
                Standort aktStandort = GlobalData.Standorte[this.soTree1.SelectedStandort.ID];
                if (aktStandort != null)
                {
                    aStandortListe = addChildrenToList(aktStandort, aStandortListe);
                    aStandortListe.Add(aktStandort);
                    if (MessageBox.Show(ZenraVo.GlobalData.ResourceManager.GetString("Autogen500", ZenraVo.GlobalData.CultureInfo) + aktStandort.BezeichnungKomplett + ZenraVo.GlobalData.ResourceManager.GetString("Autogen501", ZenraVo.GlobalData.CultureInfo), ZenraVo.GlobalData.ResourceManager.GetString("Autogen499", ZenraVo.GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        entferneStandort(aStandortListe);
                        if (aStandortListe.Count > 1)
                        {
                            GlobalData.refreshStandorte(true);
                        }
                    }
                }
            }
            else if (this.soTree1.SelectedNodes.Count > 1)
            {
                // Multi-selection uses one generic confirmation; each remaining selected root
                // contributes its descendants and then itself to one combined list.
                List<Standort> aStandortListe = new List<Standort>();
                List<Standort> SelektierteStandorte = new List<Standort>();

                if (MessageBox.Show(ZenraVo.GlobalData.ResourceManager.GetString("Autogen502", ZenraVo.GlobalData.CultureInfo), ZenraVo.GlobalData.ResourceManager.GetString("Autogen503", ZenraVo.GlobalData.CultureInfo), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {

                    // Selected locations whose ancestor is also selected are dropped here, because
                    // the ancestor's subtree already contains them. All descendants are checked,
                    // not only direct children.
                    foreach (Standort Stand in this.soTree1.SelectedStandorte.Values)
                    {
                        // The copy lets nested selections be removed without changing the
                        // dictionary that is being enumerated.
                        SelektierteStandorte.Add(Stand);
                    }
                    foreach (Standort Stand in this.soTree1.SelectedStandorte.Values)
                    {
                        if (Stand.Childs.Count > 0)
                        {
                            foreach (Standort childStand in Stand.ChildsRekursiv.Values)
                            {
                                if (this.soTree1.SelectedStandorte.Contains(childStand.ID))
                                {
                                    SelektierteStandorte.Remove(childStand);
                                }
                            }
                        }
                    }
                    // For example, selecting A and B where B lies below A leaves only A, so the
                    // list becomes A's descendants followed by A, and B is deleted only once.
                    foreach (Standort aktStandort in SelektierteStandorte)
                    {
                        aStandortListe = addChildrenToList(aktStandort, aStandortListe);
                        aStandortListe.Add(aktStandort);
                    }
                    entferneStandort(aStandortListe);
                    // With more than one remaining root, the cache is reloaded, the selection is
                    // cleared and the tree is rebuilt around the parent of the last list entry.
                    // That entry is the last root, since each root comes after its descendants; a
                    // null parent rebuilds the tree with nothing selected.
                    if (SelektierteStandorte.Count > 1)
                    {
                        GlobalData.refreshStandorte(true);
                        this.soTree1.SelectedStandorte.Clear();
                        aktualisiereTreeView(aStandortListe[aStandortListe.Count-1].Parent);
                    }
                }
            }
        }
        #endregion

        // Kontextmenü anpassen
        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            // With a location selected, the activate items are shown and their texts follow its
            // Aktiv flag. The new-child item is enabled only if a deeper field exists (the same
            // rule as in neuerStandort). A definition whose CodeFlag is not "S" then disables all
            // editing items.
            if (this.soTree1.SelectedStandort != null)
            {
                aktivKinderToolStripMenuItem.Visible = true;
                aktivToolStripMenuItem.Visible = true;

                barcodeDruckToolStripMenuItem.Visible = true;
                barcodeDruckToolStripMenuItem.Enabled = true;

                if (this.soTree1.SelectedStandort.Aktiv == true)
                {
                    aktivToolStripMenuItem.Text = ZenraVo.GlobalData.ResourceManager.GetString("Autogen504", ZenraVo.GlobalData.CultureInfo);
                    aktivKinderToolStripMenuItem.Text = ZenraVo.GlobalData.ResourceManager.GetString("Autogen506", ZenraVo.GlobalData.CultureInfo);
                }
                else
                {
                    aktivToolStripMenuItem.Text = ZenraVo.GlobalData.ResourceManager.GetString("Autogen505", ZenraVo.GlobalData.CultureInfo);
                    aktivKinderToolStripMenuItem.Text = ZenraVo.GlobalData.ResourceManager.GetString("Autogen507", ZenraVo.GlobalData.CultureInfo);
                }
                int index = this.soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.GetIndex(this.soTree1.SelectedStandort.Feld);
                int letzterIndex = this.soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.Count - 1;

                if (index + 1 > letzterIndex)
                {
                    this.cmStandorte.Items["neuerStandortToolStripMenuItem"].Enabled = false;
                }
                else
                {
                    this.cmStandorte.Items["neuerStandortToolStripMenuItem"].Enabled = true;
                }

                // This CodeFlag check runs after the level check, so for such definitions it
                // overrides the enabled state of the new-child item.
                if (!aktuelleStandortdefinition.CodeFlag.Equals("S"))
                {
                    neuerStandortToolStripMenuItem.Enabled = false;
                    standortÄndernToolStripMenuItem.Enabled = false;
                    standortLöschenToolStripMenuItem.Enabled = false;
                    aktivToolStripMenuItem.Enabled = false;
                    aktivKinderToolStripMenuItem.Enabled = false;
                }
                else
                {
                    neuerStandortToolStripMenuItem.Visible = true;
                    standortÄndernToolStripMenuItem.Enabled = true;
                    standortLöschenToolStripMenuItem.Enabled = true;
                    aktivToolStripMenuItem.Enabled = true;
                    aktivKinderToolStripMenuItem.Enabled = true;

                    standortAnlegenToolStripMenuItem.Visible = true;
                }
            }
            else
            {
                // With no location selected, only top-level creation can be enabled, and only for
                // "S" definitions; every item that needs a location, including barcode printing,
                // is disabled.
                if (aktuelleStandortdefinition.CodeFlag.Equals("S"))
                { 
                    standortAnlegenToolStripMenuItem.Enabled = true;
                }
                else
                {
                    standortAnlegenToolStripMenuItem.Enabled = false;
                }

                neuerStandortToolStripMenuItem.Enabled = false;
                standortÄndernToolStripMenuItem.Enabled = false;
                standortLöschenToolStripMenuItem.Enabled = false;
                aktivToolStripMenuItem.Enabled = false;
                aktivKinderToolStripMenuItem.Enabled = false;
                barcodeDruckToolStripMenuItem.Enabled = false;

            }
        }

        private void standortLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deleting from the context menu uses the same confirmation path as the toolbar but
            // does not reset the tree selection afterwards.
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0) prepareToDelete();
        }

        private void tvStandorte_DoubleClick(object sender, EventArgs e)
        {
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0 && aktuelleStandortdefinition.CodeFlag.Equals("S")) aendereStandort();
        }

        private void lvStandortDefinitionen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tree's single selection is dropped before the tree is rebuilt for the new
            // definition.
            this.soTree1.SelectedStandort = null;

            if (this.lvStandortDefinitionen.SelectedItems.Count > 0)
            {
                // The bulk-barcode button shows its "all" label until a single tree selection
                // changes it to "selected".
                this.tsbtnBarcodesDrucken.Text = "alle Barcodes drucken";
                aktuelleStandortdefinition = (StandortDefinition)this.lvStandortDefinitionen.SelectedItems[0].Tag;
                // Reloads the tree for the new definition with nothing selected. Buttons that need
                // a location are therefore disabled, and creating locations is allowed except for
                // "M" definitions.
                aktualisiereTreeView(null);
                this.tsbtnNeuerHauptStandort.Enabled = true;
                this.tsbtnNeuerStandort.Enabled = true;
                this.tsbtnStandortAendern.Enabled = false;
                this.tsbtnStandortLoeschen.Enabled = false;
                this.tsbtn_barcodeDruck.Enabled = false;
                this.tsbtnBarcodesDrucken.Enabled = true;
                if (aktuelleStandortdefinition.CodeFlag.Equals("M"))
                {
                    this.tsbtnNeuerHauptStandort.Enabled = false;
                    this.tsbtnNeuerStandort.Enabled = false;
                }
            }
            else
            {
                this.tsbtnNeuerHauptStandort.Enabled = false;
                this.tsbtnNeuerStandort.Enabled = false;
                this.tsbtnStandortAendern.Enabled = false;
                this.tsbtnStandortLoeschen.Enabled = false;
                this.tsbtn_barcodeDruck.Enabled = false;
                this.tsbtn_barcodeDruck.Enabled = false;
                this.tsbtnBarcodesDrucken.Enabled = false;
            }

            // In Attribute mode the editor is disabled along with both attribute buttons until a
            // location is selected again.
            if (status == Status.Attribute)
            {
                if (ctrlStandorteAttribute != null)
                {
                    ctrlStandorteAttribute.AlterControlsSate(false);

                    tsbtn_Attributhinzu.Enabled = false;
                    tsbtn_AttributEntfernen.Enabled = false;
                }
            }

            // Cleared last. If the box held text, the change raises tstxtSuchen_TextChanged, which
            // loads the full location set for the new definition.
            tstxtSuchen.Text = "";
        }

        private void aktivToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles only the selected location.
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0) aendereStatusStandort(false);
        }

        private void aktivKinderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the selected location and assigns the same value to every descendant.
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0) aendereStatusStandort(true);
        }

        //alle kinder nodes abarbeiten
        private void alterStatusOnchildren(StandortDictionary Kinder, bool status)
        {
            // All children at one level are written first, and recursion into grandchildren
            // follows, so each level is stored before the next one down. Every descendant is set
            // to status, whatever its value was before.
            foreach (Standort childStand in Kinder.Values)
            {
                childStand.Aktiv = status;
                StandortBuilder.updateStandort(childStand, childStand.Bezeichnung, childStand.Code, childStand.Aktiv, GlobalData.CreateStandortToUpper);
            }
            foreach (Standort childStand in Kinder.Values)
            {
                if (childStand.Childs.Count > 0)
                {
                    alterStatusOnchildren(childStand.Childs, status); //Rekursiver Aufruf für Unterstandorte.
                }
            }
        }

        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            // The box color shows the search state: ColorSelection_1 while a search runs,
            // ColorSelection_2 when the text contains an apostrophe (no search starts), and white
            // when the box is empty.
            bool textValid = false;
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                if (!tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1; // Suche läuft.
                    textValid = true;
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                    textValid = false;  //string enthält ungültiges Zeichen --> Suche nicht starten!
                }
            }
            else { tstxtSuchen.BackColor = Color.White; } // Suche abgebrochen / beendet

            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                if (textValid)
                {
                    // Filters the locations of the current definition by the trimmed text and
                    // keeps only the Stationaere part for the tree.
                    StandortDictionary aDictionary = GlobalData.Standorte.ValuesByDefinition(aktuelleStandortdefinition).Filter(tstxtSuchen.Text.Trim());

                    aDictionary = aDictionary.Stationaere;

                    // The tree's dictionary is replaced, and the tree filtered, only when the
                    // result differs from what the tree already shows, so typing that keeps the
                    // same result does not rebuild the tree.
                    if (!this.soTree1.Standorte.Stationaere.IstGleich(aDictionary))
                    {
                        this.soTree1.Standorte = aDictionary;
                        this.soTree1.Filter(tstxtSuchen.Text.Trim());
                    }
                }
            }
            else
            {
                // An empty box restores the full location set of the definition. Previous
                // selections are found again in the rebuilt tree by their node key, which is the
                // location ID as a string, searched at all levels.
                if (aktuelleStandortdefinition != null)
                {
                    this.soTree1.Standorte = GlobalData.Standorte.ValuesByDefinition(aktuelleStandortdefinition);

                    if (this.soTree1.SelectedNodes != null && this.soTree1.SelectedNodes.Count > 1)
                    {
                        // For a multi-selection, each previous node is matched by ID; the old list
                        // is cleared, and only the nodes found are selected again.
                        List<TreeNode> SelectNodes = new List<TreeNode>();

                        foreach (TreeNode selectNode in this.soTree1.SelectedNodes)
                        {
                            Standort templocationtree = (Standort)selectNode.Tag;

                            if (templocationtree != null)
                            {
                                TreeNode[] node = this.soTree1.Nodes.Find(templocationtree.ID.ToString(), true);

                                if (node.Length > 0)
                                {
                                    TreeNode aNode = node[0];
                                    SelectNodes.Add(aNode);
                                }
                            }
                        }
                        this.soTree1.SelectedNodes.Clear();
                        this.soTree1.SelectMultibleNodes(SelectNodes);
                    }
                    else if (this.soTree1.SelectedNode != null)
                    {
                        // For a single selection, the matching node is reselected; if no node is
                        // found, the selection is left as it is.
                        Standort templocationtree = (Standort)this.soTree1.SelectedNode.Tag;

                        if (templocationtree != null)
                        {
                            TreeNode[] node = this.soTree1.Nodes.Find(templocationtree.ID.ToString(), true);

                            if (node.Length > 0)
                            {
                                TreeNode aNode = node[0];
                                this.soTree1.SelectNode(aNode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Aktualisiert die Baumansicht mit den Standorten.
        /// </summary>
        /// <param name="pStandort_toSelect">Optional. Standort der im Baum nach der Aktuallisierung selektiert werden soll.</param>
        private void aktualisiereTreeView(Standort pStandort_toSelect)
        {
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0)
            {
                // The definition is read from the list view again, so aktuelleStandortdefinition
                // always matches the list selection after a reload.
                aktuelleStandortdefinition = (StandortDefinition)this.lvStandortDefinitionen.SelectedItems[0].Tag;

                // The Added and Removed handlers are detached around the dictionary swap and
                // reattached afterwards. Because each -= comes before its +=, exactly one
                // subscription of each remains.
                GlobalData.Standorte.Added -= new StandortDictionary.AddedDelegate(Standorte_Added);
                GlobalData.Standorte.Removed -= new StandortDictionary.RemovedDelegate(Standorte_Removed);

                this.soTree1.Standorte = GlobalData.Standorte.ValuesByDefinition(aktuelleStandortdefinition);

                GlobalData.Standorte.Added += new StandortDictionary.AddedDelegate(Standorte_Added);
                GlobalData.Standorte.Removed += new StandortDictionary.RemovedDelegate(Standorte_Removed);

                if (pStandort_toSelect != null)
                {

                    // Node keys are location IDs as strings, and the search covers all levels. The
                    // first match is selected, expanded and scrolled into view; if nothing is
                    // found, nothing is selected.
                    TreeNode[] nd = this.soTree1.Nodes.Find(pStandort_toSelect.ID.ToString(), true);
                    if (nd.Length > 0)
                    {
                        this.soTree1.SelectedNode = nd[0];
                        this.soTree1.SelectedNode.Expand();
                        this.soTree1.SelectedNode.EnsureVisible();
                    }
                }
            }
			else
			{
			    // With no definition selected, the tree is emptied.
			    if (this.soTree1 != null) this.soTree1.Nodes.Clear();
			}
		}

        private void soTree1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Both attribute buttons start disabled on every selection change; the attribute
            // editor's OnSelectionChanged event re-enables them.
            tsbtn_AttributEntfernen.Enabled = false;
            tsbtn_Attributhinzu.Enabled = false;

            if (this.soTree1.SelectedNodes.Count > 0)
            {
                // One location enables edit, delete and single-barcode printing. The new-child
                // button follows the level rule: if the location's field is the definition's last
                // field, it stays off.
                if (this.soTree1.SelectedNodes.Count == 1)
                {
                    this.tsbtnStandortAendern.Enabled = true;
                    this.tsbtnStandortLoeschen.Enabled = true;
                    int index = this.soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.GetIndex(this.soTree1.SelectedStandort.Feld);
                    int letzterIndex = this.soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.Count - 1;

                    if (index + 1 > letzterIndex)
                    {
                        this.tsbtnNeuerStandort.Enabled = false;
                    }
                    else
                    {
                        this.tsbtnNeuerStandort.Enabled = true;
                    }
                    this.tsbtn_barcodeDruck.Enabled = true;
                    this.tsbtnBarcodesDrucken.Enabled = true;
                    this.tsbtnBarcodesDrucken.Text = "selektierte Barcodes drucken";
                }
                else
                {
                    // With several locations, only delete stays enabled, because edit, create and
                    // barcode printing work on one location.
                    this.tsbtnStandortLoeschen.Enabled = true;
                    this.tsbtnNeuerStandort.Enabled = false;
                    this.tsbtnStandortAendern.Enabled = false;
                    this.tsbtn_barcodeDruck.Enabled = false;
                    this.tsbtnBarcodesDrucken.Enabled = false;
                }
            }
            else
            {
                this.tsbtnStandortLoeschen.Enabled = false;
                this.tsbtnNeuerStandort.Enabled = false;
                this.tsbtnStandortAendern.Enabled = false;
                this.tsbtn_barcodeDruck.Enabled = false;
                this.tsbtnBarcodesDrucken.Enabled = false;
            }

            // In Attribute mode the editor loads the attributes of the newly selected location.
            if (status == Status.Attribute)
            {
                if (ctrlStandorteAttribute != null)
                    if (this.soTree1.SelectedStandort != null)
                    {
                        ctrlStandorteAttribute.init_Attributes(this.soTree1.SelectedStandort);
                    }
             }

            // For definitions whose CodeFlag is not "S", this step runs last and overrides the
            // earlier enabling of edit, delete and create; barcode printing is not affected.
            if (!aktuelleStandortdefinition.CodeFlag.Equals("S"))
            {
                this.tsbtnStandortLoeschen.Enabled = false;
                this.tsbtnNeuerStandort.Enabled = false;
                this.tsbtnStandortAendern.Enabled = false;
            }
        }

        private void tsbtn_barcodeDruck_Click(object sender, EventArgs e)
        {
            // Prints only when exactly one node is selected, through a preview dialog that uses
            // the global printer name.
            if (this.soTree1.SelectedNodes.Count == 1)
            {
                Standort locTreeNode = this.soTree1.SelectedStandort;
                frmBarcodePreview rep = new frmBarcodePreview(GlobalData.PrinterName, locTreeNode);
                rep.ShowDialog();
            }
        }

        private void soTree1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A double-click edits the selected location, provided a definition is selected.
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0) aendereStandort();
        }

        private void tsbtn_Attributhinzu_Click(object sender, EventArgs e)
        {
            // The buttons are switched before the editor call: after adding, only removal is
            // possible, and the other way round in the next handler.
            this.tsbtn_Attributhinzu.Enabled = false;
            this.tsbtn_AttributEntfernen.Enabled = true;

            if (ctrlStandorteAttribute != null)
                if (this.soTree1.SelectedStandort != null)
                    ctrlStandorteAttribute.addAttributeToST();
        }

        private void tsbtn_AttributEntfernen_Click(object sender, EventArgs e)
        {
            // Mirrors the add handler: after removal only adding is enabled; the editor acts only
            // if it exists and a location is selected.
            this.tsbtn_Attributhinzu.Enabled = true;
            this.tsbtn_AttributEntfernen.Enabled = false;

            if (ctrlStandorteAttribute != null)
                if (this.soTree1.SelectedStandort != null)
                    ctrlStandorteAttribute.removeAttributeFromST();
        }

        #region Drag Drop
        private void soTree1_DragDrop(object sender, DragEventArgs e)
        {
            // Only a single source can be merged; with several locations selected, the drop is
            // refused before any state changes.
            if (this.soTree1.SelectedNodes.Count > 1)
            {
                MessageBox.Show("Das Zusammenführen von mehreren Standorten ist nicht möglich.", "Standorte zusammenführen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            // Errors from earlier merges are cleared, and the DAL error handler is attached only
            // for this drop; it is detached at the end.
            _customSqlErrorEvents.Clear();
            GlobalData.DB.DAL.OnCustomSqlErrorThrown += 
                new CustomSqlErrorEventArgs.CustomSqlErrorThrownDelegate(DAL_OnCustomSqlErrorThrown);

            TreeNode NewNode, TargetNode;
            bool valid = true;
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                // The drop coordinates are in screen space and are converted to tree client
                // coordinates to find the node under the pointer.
                Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                TargetNode = ((TreeView)sender).GetNodeAt(pt);
                NewNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                // Quellstandort mit seinen evtl. vorhandenen Kindstandorten:
                Standort pStandort = (Standort)NewNode.Tag;
                
                // Zielstandort
                Standort pTarget = (Standort)TargetNode.Tag;

                // Sind im Quellstandort oder in seinen Kindern Objekte enthalten?
                StandortDictionary aChilds = pStandort.ChildsRekursiv;
                // Merging is refused if the source or any of its descendants is an object; valid
                // is cleared, and the merge is skipped.
                foreach(Standort aStand in aChilds.Values)
                {
                    if(aStand.IstObjekt)
                    {
                        valid = false;
                        MessageBox.Show("Das Zusammenführen von Objekten oder Standorten welche Objekte enthalten ist nicht möglich.", "Standorte zusammenführen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
                if (pStandort.IstObjekt)
                {
                    valid = false;
                    MessageBox.Show("Das Zusammenführen von Objekten oder Standorten welche Objekte enthalten ist nicht möglich.", "Standorte zusammenführen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }

                // The target must not be a direct child of the source node, and it must not lie
                // below one of those children. Without this check the source could be merged into
                // its own subtree.
                foreach (TreeNode parentNode in NewNode.Nodes)
                {
                    if ((parentNode.Equals(TargetNode)) || (TreeNodes.IsDescendantOf(TargetNode, parentNode)))
                    {
                        valid = false;
                        break; //Ziel kann nicht ein Kindknoten sein.
                    }
                }
                // A location dropped onto itself is not merged.
                if (TargetNode.Equals(NewNode))
                {
                    valid = false;     //Quellknoten = Zielknoten --> Knoten kann nicht zusammengeführt werden.
                }

                if (valid)
                {
                    if (MessageBox.Show("Standorte zusammenführen? \n\nAm Quellstandort und dessen Unterstandorten liegendes Inventar wird umgezogen und der Quellstandort wird mit seinen Unterstandorten entfernt.", "Standorte zusammenführen", 
                        System.Windows.Forms.MessageBoxButtons.YesNo, 
                        System.Windows.Forms.MessageBoxIcon.Question) 
                        == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The wait form covers the merge; the finally block hides it whether the
                        // call succeeds or throws.
                        GlobalData.frmWait.setMessage("Standorte verschieben...");
                        GlobalData.frmWait.Show();
                        try
                        {
                            // Merges the source into the target and records the current user's ID.
                            // An exception only clears valid, so the source is not removed
                            // afterwards.
                            StandortBuilder.StandorteZusammenfuehren(pStandort, pTarget, GlobalData.CurrentUser.ID);
                        }
                        catch
                        {
                            valid = false;
                            GlobalData.frmWait.Hide();
                        }
                        finally
                        {
                            GlobalData.frmWait.Hide();
                        }

                        // The source location is removed only when the merge completed and raised no SQL error.
                        // If an error was collected, the source and its sub-locations stay in
                        // place and the user sees the collected errors instead.
                        if (_customSqlErrorEvents.Count > 0)
                        {
                            // Shows all SQL errors collected during the merge and then clears the
                            // list, so they are not shown again next time.
                            ctrRaisedError RaisedError = new ctrRaisedError(_customSqlErrorEvents);
                            RaisedError.ShowDialog();
                            _customSqlErrorEvents.Clear();
                        }
                        else if (valid)
                        {
                            // After a clean merge, the source is removed through the normal delete
                            // path, which checks Deletable, deletes rights and updates the
                            // dictionary.
                            List<Standort> lst = new List<Standort>();
                            lst.Add(pStandort);
                            entferneStandort(lst);
                        }
                    }
                }

                // Removes the highlight that DragOver placed on the target.
                TargetNode.BackColor = Color.White;
            }
            // Detached so DAL errors outside a merge are not collected.
            GlobalData.DB.DAL.OnCustomSqlErrorThrown -= new CustomSqlErrorEventArgs.CustomSqlErrorThrownDelegate(DAL_OnCustomSqlErrorThrown);

        }

        private void soTree1_DragOver(object sender, DragEventArgs e)
        {
            // Mousepointer During DragOver
            Point pt = ((SOTree)sender).PointToClient(new Point(e.X, e.Y));
            // Highlights the node under the pointer and allows Move. The previous node is reset to
            // the tree's background only if the pointer moved to a different node; over an empty
            // area the effect is None and the highlight is removed.
            TreeNode targetNode = ((SOTree)sender).GetNodeAt(pt);
            if (targetNode != null)
            {
                targetNode.BackColor = GlobalData.ColorSelection_1;
                e.Effect = DragDropEffects.Move;

                // Reset Color of Last Highlighted
                if (OldNode != null)
                {
                    if (OldNode != targetNode)
                    {
                        OldNode.BackColor = this.soTree1.BackColor;
                    }
                }
                // Remembered so the next DragOver or DragLeave can reset this node's color.
                OldNode = targetNode;
            }
            else
            {
                e.Effect = DragDropEffects.None;

                if (OldNode != null) OldNode.BackColor = this.soTree1.BackColor;
            }
        }

        private void soTree1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged TreeNode itself is the drag data, which is why soTree1_DragDrop looks
            // for the TreeNode format.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Move is allowed on entry; DragOver narrows this per node.
        /// </summary>
        private void soTree1_DragEnter(object sender, DragEventArgs e)
        {
            // Set Mouse Point to Group
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Leaving the tree clears the last highlight so no node stays colored.
        /// </summary>
        private void soTree1_DragLeave(object sender, EventArgs e)
        {

            // Reset Old Highlighted Item Color
            if (OldNode != null) OldNode.BackColor = this.soTree1.BackColor;
        }
        #endregion

        /// <summary>
        /// Cache wird von ausgewählter Standortdefinition neu aufgebaut.
        /// </summary>
        private void tsbtnAktualisieren_Click(object sender, EventArgs e)
        {
            // The global cache is reloaded first, then the tree is rebuilt for the selected
            // definition with no node selected.
            GlobalData.refreshStandorte(true);
            aktualisiereTreeView(null);
        }

        private void soTree1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click on a selected location opens the menu at the click position, given in
            // tree coordinates. The activate labels and the new-child rule repeat what the Opened
            // handler sets.
            if (e.Button.Equals(MouseButtons.Right))
            {
                if (this.soTree1.SelectedStandort != null)
                {
                    cmStandorte.Show(this.soTree1, e.Location);

                    aktivKinderToolStripMenuItem.Visible = true;
                    aktivToolStripMenuItem.Visible = true;

                    if (this.soTree1.SelectedStandort.Aktiv == true)
                    {
                        aktivToolStripMenuItem.Text = "Standort deaktivieren";
                        aktivKinderToolStripMenuItem.Text = "Standort / Unterstandorte deaktivieren";
                    }
                    else
                    {
                        aktivToolStripMenuItem.Text = "Standort aktivieren";
                        aktivKinderToolStripMenuItem.Text = "Standort / Unterstandorte aktivieren";
                    }
                    // Same level rule as elsewhere: if the selected location's field is the
                    // definition's last field, no child can be created.
                    int index = this.soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.GetIndex(this.soTree1.SelectedStandort.Feld);
                    int letzterIndex = this.soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.Count - 1;

                    if (index + 1 > letzterIndex)
                    {
                        this.cmStandorte.Items["neuerStandortToolStripMenuItem"].Enabled = false;
                    }
                    else
                    {
                        this.cmStandorte.Items["neuerStandortToolStripMenuItem"].Enabled = true;
                    }
                }
            }
        }

        private void tsbtnBarcodesDrucken_Click(object sender, EventArgs e)
        {
            // With a selection, the barcode list holds the selected location followed by all its
            // descendants. Without a selection, it holds every top-level location of the tree in
            // sorted order, each followed by its subtree.
            if (this.soTree1.SelectedStandort != null)
            {
                List<Standort> locTreeNode = new List<Standort>();

                // Collects the descendants first, then builds the print list with the selected
                // location at the front.
                locTreeNode = addChildrenToList(this.soTree1.SelectedStandort, locTreeNode);

                List<object> locListTreeNodes = new List<object>();
                locListTreeNodes.Add(this.soTree1.SelectedStandort);

                foreach (Standort locNode in locTreeNode)
                {
                    locListTreeNodes.Add(locNode);
                }

                if (locListTreeNodes.Count > 0)
                {
                    frmBarcodePreviewMulti rep = new frmBarcodePreviewMulti(GlobalData.PrinterName, locListTreeNodes);
                    rep.ShowDialog();
                }
            }
            else
            {
                List<Standort> locTreeNode = new List<Standort>();
                List<object> locListTreeNodes = new List<object>();

                // Iterates in sorted order and skips any location whose parent is also in the
                // tree's dictionary. Each root therefore starts a subtree and no location is added
                // twice. In a filtered set, a location whose parent was filtered out counts as a
                // root.
                foreach (Standort aStandort in this.soTree1.Standorte.ValuesSorted)
                {
                    if (aStandort.Parent != null && this.soTree1.Standorte.Contains(aStandort.Parent.ID)) continue;
                    locTreeNode.Add(aStandort);
                    locTreeNode = addChildrenToList(aStandort, locTreeNode);
                }

                foreach (Standort locNode in locTreeNode)
                {
                    locListTreeNodes.Add(locNode);
                }

                // An empty tree gives an empty list, and then no preview opens.
                if (locListTreeNodes.Count > 0)
                {
                    frmBarcodePreviewMulti rep = new frmBarcodePreviewMulti(GlobalData.PrinterName, locListTreeNodes);
                    rep.ShowDialog();
                }
            }
        }

        private void cmStandorte_Opening(object sender, CancelEventArgs e)
        {
            // Runs before the menu is shown and disables the editing items for definitions whose
            // CodeFlag is not "S"; the Opened handler applies the same rule again.
            if (!aktuelleStandortdefinition.CodeFlag.Equals("S"))
            {
                neuerStandortToolStripMenuItem.Enabled = false;
                standortÄndernToolStripMenuItem.Enabled = false;
                standortLöschenToolStripMenuItem.Enabled = false;
                aktivToolStripMenuItem.Enabled = false;
                aktivKinderToolStripMenuItem.Enabled = false;
            }
        }

        private void standortAnlegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creating a location from the context menu is the same as creating a top-level
            // location.
            neuerHauptstandortToolStripMenuItem_Click(sender, e);
        }
	}
}
