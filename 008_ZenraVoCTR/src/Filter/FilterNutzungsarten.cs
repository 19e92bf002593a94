/*
 * A filter control that lists usage types (Nutzungsart) as a flat, checkable tree, keeps the
 * checked ones in a dictionary and raises NutzungsartSelected whenever that set changes.
 * bindNutzungsarten supplies the data and the rights and subscribes to the dictionary's change
 * events, which rebuild the tree. fillTreeView is the one place nodes are created: it applies the
 * "open" right per ID and restores each check mark from selectedNutzungsarten, so the checked set
 * survives every rebuild. Text typed into txtFilter narrows the visible nodes by name prefix. Rows
 * dropped onto a node are reassigned to that node's usage type, after which
 * Nutzungsart_ObjektChanged is raised.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZenraVo.DAL;
using ZenraVo.BLL;

namespace ZenraVo.CTR.Filter
{
    public partial class FilterNutzungsarten : UserControl
    {
        #region Private Felder
        
        /// <summary>
        /// Node currently highlighted during a drag, so its colour can be restored when the cursor
        /// moves on, leaves the tree or drops.
        /// </summary>
        private System.Windows.Forms.TreeNode OldNode;
        /// <summary>
        /// Highlight colour for the node under the cursor while dragging; exposed through
        /// ColorSelection_1.
        /// </summary>
        private System.Drawing.Color m_ColorSelection_1 = Color.Red;
        private ImageList imgList = new ImageList();
        /// <summary>
        /// Usage types the user has checked, keyed by ID; unlike m_Nutzungsarten it is not replaced
        /// by text filtering, which is why check marks reappear after every rebuild.
        /// </summary>
        private NutzungsartDictionary selectedNutzungsarten;
        /// <summary>
        /// Full bound dictionary; every rebuild that is not driven by text filtering starts from
        /// it.
        /// </summary>
        private NutzungsartDictionary m_Nutzungsarten;
        private StandortDictionary m_Standorte;
        private Rights m_UserRights;
        private Benutzer m_Benutzer;
        private DataAccessSQLClient m_DAL;

        #endregion Private Felder

        // Der Designer benötigt diesen Konstruktor ;-)
        public FilterNutzungsarten()
		{
			// Erforderlich für die Windows Form-Designerunterstützung
			InitializeComponent();
            // Imagelist erstellen von Symbolen
            imgList.ImageSize = new System.Drawing.Size( 16, 16 );
            // Index 0 (green) marks active usage types and index 1 (red) inactive ones;
            // fillTreeView relies on this order.
            imgList.ColorDepth = ColorDepth.Depth32Bit;
            imgList.Images.Add(Properties.Resources.GlobalGreenBullet);
            imgList.Images.Add(Properties.Resources.GlobalRedBullet);
            treeView1.ImageList = imgList;
            // Initialisierung Auswahl (Filter)
            selectedNutzungsarten = new NutzungsartDictionary();
            // Tooltip definieren
            ToolTip tip = new ToolTip();
            tip.ToolTipTitle = "Hinweis:";
            tip.SetToolTip(btnClearSelection, "Hier klicken, um die gesetzten Filter aufzuheben.");
            MyProviderRef.ContentManager.SetFeldFormat(this);
		}

        /// <summary>
        /// Detaches the three handlers added in bindNutzungsarten; returns at once if no dictionary
        /// was ever bound.
        /// </summary>
        private void disposeEventHandler()
        {
            if (m_Nutzungsarten == null) return;
            // Each new delegate has the same target and method as the one added, so -= removes
            // that subscription.
            m_Nutzungsarten.Added -= new NutzungsartDictionary.AddedDelegate(Nutzungsarten_Added);
            m_Nutzungsarten.Removed -= new NutzungsartDictionary.RemovedDelegate(Nutzungsarten_Removed);
            m_Nutzungsarten.Changed -= new NutzungsartDictionary.ChangedDelegate(Nutzungsarten_Changed);
        }
        #region Public Methods

        /// <summary>
        /// Binds only when all five arguments are non-null; otherwise the call is ignored and no
        /// earlier binding is changed.
        /// </summary>
        public void bindNutzungsarten(DataAccessSQLClient pDAL, NutzungsartDictionary pNutzungsarten, Rights pUserRights, Benutzer pBenutzer, StandortDictionary pStandorte)
        {
            if (pDAL != null && pNutzungsarten != null && pUserRights != null && 
                pBenutzer != null && pStandorte != null)
            {
                m_DAL = pDAL;
                m_Nutzungsarten = pNutzungsarten;
                m_Standorte = pStandorte;
                m_UserRights = pUserRights;
                m_Benutzer = pBenutzer;
                // The tree is filled before the handlers are attached, and both depend on
                // m_UserRights already being set.
                fillTreeView(m_Nutzungsarten);
                m_Nutzungsarten.Added += new NutzungsartDictionary.AddedDelegate(Nutzungsarten_Added);
                m_Nutzungsarten.Removed += new NutzungsartDictionary.RemovedDelegate(Nutzungsarten_Removed);
                m_Nutzungsarten.Changed += new NutzungsartDictionary.ChangedDelegate(Nutzungsarten_Changed);
            }
        }
                
        /// <summary>
        /// Gibt die HashTable mit den Nutzungsartenen, nach denen gefiltert wurde, zurück
        /// </summary>
        public NutzungsartDictionary SelectedNutzungsarten
        {
            // Returns the live field itself, so the caller sees later check changes without
            // calling again.
            get { return selectedNutzungsarten; }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Sucht in der TreeView nach den ausgewählten Nutzungsartenen. Dabei wird der Tag der TreeNodes ausgelesen.
        /// </summary>
        /// <returns>Filter_Nutzungsarten-Auswahl</returns>
        private NutzungsartDictionary getSelectedNutzungsarten()
        {
            // Builds a fresh dictionary from the checked top-level nodes; fillTreeView only ever
            // adds top-level nodes.
            NutzungsartDictionary nI = new NutzungsartDictionary();
            foreach (TreeNode objChild in treeView1.Nodes)
            {
                if (objChild.Checked == true)
                {
                    Nutzungsart nutzungsart = (Nutzungsart)objChild.Tag;
                    nI.Add(nutzungsart.ID, nutzungsart);
                }
            }
            return nI;
        }

        /// <summary>
        /// Füllt die TreeView mit den Nutzungsartenen
        /// </summary>
        /// <param name="pNutzungsarten"></param>
        private void fillTreeView(NutzungsartDictionary pNutzungsarten)
        {
            // Nodes are recreated rather than updated, so the current selection and highlight are
            // lost with each rebuild.
            this.treeView1.Nodes.Clear();
            foreach (Nutzungsart n in pNutzungsarten.ValuesSorted)
            {
                // A usage type without the "open" right for its ID gets no node, but an entry
                // already in selectedNutzungsarten for it stays there.
                bool hasAccess = m_UserRights.hasObjectRight("ZenraVo.BLL.Nutzungsart","open",n.ID.ToString());
                if (hasAccess == true)
                {
                    System.Windows.Forms.TreeNode newNode = new System.Windows.Forms.TreeNode();
                    newNode.Tag = n;
                    newNode.Text = n.Bezeichnung;
                    // Active usage types get the green bullet (0), inactive ones the red bullet
                    // (1), both for the normal and the selected state.
                    if (n.Aktiv)
                    {
                        newNode.ImageIndex = 0;
                        newNode.SelectedImageIndex = 0;
                    }
                    else
                    {
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = 1;

                    }
                    // Check marks come from selectedNutzungsarten, not from the nodes that were
                    // there before, so a filtered-out item that is shown again comes back checked.
                    if (this.selectedNutzungsarten.Contains(n.ID)) newNode.Checked = true; else newNode.Checked = false;
                    // Tooltip-Informationen für die Nutzungsartenauswahl mitgeben
                    newNode.ToolTipText = "(" + n.ID + ")";
                    this.treeView1.Nodes.Add(newNode);
                }
            }
        }

        /// <summary>
        /// Resets both the checked set and the text filter; when nothing is checked it only empties
        /// the text box.
        /// </summary>
        public void entferneFilter()
        {
            if (selectedNutzungsarten.Count > 0)
            {
                // AfterSelect and TextChanged are detached so that clearing the text does not run
                // the prefix filter and resetting the selection does not toggle a check;
                // AfterCheck stays attached, so each uncheck below still removes that item and
                // raises NutzungsartSelected.
                this.treeView1.AfterSelect -= new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
                this.txtFilter.TextChanged -= new System.EventHandler(this.txtFilter_TextChanged);
                foreach (System.Windows.Forms.TreeNode objChild in treeView1.Nodes)
                {
                    if (objChild.Checked == true) objChild.Checked = false;
                }
                // Also drops checked items that were hidden by the text filter and therefore had
                // no node to uncheck.
                selectedNutzungsarten.Clear();
                this.txtFilter.Text = "";
                this.txtFilter.BackColor = Color.White;
                // With the text empty and the selection cleared, the tree is rebuilt from the full
                // dictionary with no check marks.
                fillTreeView(m_Nutzungsarten);
                this.treeView1.SelectedNode = null;
                this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
                this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
                // One final notification after the reset, including the case where no checked node
                // was visible.
                if (NutzungsartSelected != null) NutzungsartSelected(this, new System.EventArgs());
            }
            else
                if (this.txtFilter.Text.Length > 0)
                {
                    // TextChanged is still attached here, so emptying the text rebuilds the tree
                    // with every usage type the user may open.
                    this.txtFilter.Text = "";
                    this.txtFilter.BackColor = Color.White;
                }
        }

        #endregion Private Methods

        #region EventHandler

        private void btnClearSelection_Click(object sender, EventArgs e)
        {
            // The dictionary is refreshed before the reset, so the rebuild in entferneFilter works
            // on current data.
            m_Nutzungsarten.Refresh(false);
            entferneFilter();
        }

        /// <summary>
        /// A click on a node toggles its check box, so rows can be checked by clicking their text;
        /// clicking the node that is already selected raises no AfterSelect and toggles nothing.
        /// </summary>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Toogle Kontrollkästchen beim Klick
            e.Node.Checked = !e.Node.Checked;
        }

        /// <summary>
        /// Keeps selectedNutzungsarten in step with every check change, whether it comes from the
        /// check box, from AfterSelect or from entferneFilter.
        /// </summary>
        private void treeView1_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                Nutzungsart nutzungsart = (Nutzungsart)e.Node.Tag;
                selectedNutzungsarten.Add(nutzungsart.ID, nutzungsart);
            }
            else
            {
                Nutzungsart nutzungsart = (Nutzungsart)e.Node.Tag;
                // The lookup is by ID while the removal is called with the Nutzungsart object.
                if (this.selectedNutzungsarten.Contains(nutzungsart.ID)) selectedNutzungsarten.Remove(nutzungsart);
            }
            // Event abfeuern zur Behandlung der Filterung
            if (NutzungsartSelected != null) NutzungsartSelected(this, new EventArgs());
        }

        /// <summary>
        /// Shows only usage types whose name starts with the trimmed text, ignoring case; e.g. " b
        /// " becomes "B" and matches "Büro" and "Bad" but not "Lager".
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            string search = this.txtFilter.Text.Trim();
            // A yellow background signals an active text filter; an empty or blank text turns it
            // white again.
            if (search.Length > 0) this.txtFilter.BackColor = Color.FromArgb(255, 255, 128); else this.txtFilter.BackColor = Color.White;
            // This local dictionary hides the field of the same name; it holds only the names to
            // display, while the field keeps the checked set.
            NutzungsartDictionary selectedNutzungsarten = new NutzungsartDictionary();
            // Filterung (Anzeige) in TreeView nach Bezeichnungsbestandteilen
            this.m_Nutzungsarten.Refresh(false);
            foreach (Nutzungsart n in this.m_Nutzungsarten.ValuesSorted)
            {
                // An empty search string matches every name, which is how clearing the text
                // restores the full list.
                if (n.Bezeichnung.ToUpper().StartsWith(search.ToUpper()))
                {
                    // Nur in der Oberfläche anzuzeigende Nutzungsarten selektieren
                    if (this.m_UserRights.hasObjectRight("ZenraVo.BLL.Nutzungsart", "open", n.ID.ToString()))
                    {
                        selectedNutzungsarten.Add(n.ID, n);
                    }
                }
            }
            // The rebuild repeats the rights check and restores check marks from the field.
            fillTreeView(selectedNutzungsarten);
        }
        #endregion EventHandler

        #region Abfangen Markieren
        /// <summary>
        /// Selections with the action Unknown, such as those the tree makes on its own, are
        /// cancelled, so only user actions reach AfterSelect and toggle a check.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown) e.Cancel = true;
        }
        #endregion Abfangen Markieren

        #region Nutzungsarten-Bindung Events

        /// <summary>
        /// Each change to the bound dictionary rebuilds from the full list, so the tree then shows
        /// every permitted item even while txtFilter still holds text.
        /// </summary>
        private void Nutzungsarten_Added(object sender, NutzungsartDictionary.NutzungsartEventArgs e)
        {
            fillTreeView(m_Nutzungsarten);
        }

        private void Nutzungsarten_Removed(object sender, NutzungsartDictionary.NutzungsartEventArgs e)
        {
            fillTreeView(m_Nutzungsarten);
        }

        private void Nutzungsarten_Changed(object sender, NutzungsartDictionary.NutzungsartEventArgs e)
        {
            fillTreeView(m_Nutzungsarten);
        }
        #endregion

        #region TreeView Drag and Drop

        /// <summary>
        /// Drop coordinates are screen-based and are converted to client coordinates to find the
        /// target node.
        /// </summary>
        private void treeView1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // aktuelle Position holen
            System.Drawing.Point pt =((System.Windows.Forms.TreeView) sender).PointToClient(new Point(e.X, e.Y));
            // Knoten an dieser Position holen
            System.Windows.Forms.TreeNode target = ( ( System.Windows.Forms.TreeView) sender).GetNodeAt( pt );
            // Wird auf einen Knoten gedroppt?
            if( target != null )
            {
                // Ziehvorgang vom Inventargrid
                // Benutzerfrage
                try
                {               
                // Nothing is written unless the user answers Yes.
                if (MessageBox.Show(
                    "Soll das Objekt auf die neue Nutzungsart verschoben werden?", "Frage",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Nutzungsart nutzungsart = (Nutzungsart)target.Tag;
                    // The payload is expected to be an ArrayList of DataRows with an "ID" column;
                    // only a single row is reassigned and lists with several rows are ignored.
                    ArrayList al = (ArrayList)e.Data.GetData(typeof(ArrayList));
                    // Bewegung von einzelnen Objekten
                    if (al.Count == 1)
                    {
                        DataRow dr = (DataRow)al[0];
                        Int32 objektID = Convert.ToInt32(dr["ID"]);
                        // The object is loaded by its ID with the bound sites, then given the
                        // target usage type on behalf of the bound user.
                        ObjektDB objektDB = new ObjektDB(m_DAL);
                        Objekt objekt = objektDB.GetObjekt(objektID, m_Standorte);
                        objektDB.assignNutzungsart(objekt, nutzungsart, m_Benutzer);
                        // Event abfeuern bei Änderung "Nutzungsart von Objekt"
                        if (Nutzungsart_ObjektChanged != null) Nutzungsart_ObjektChanged(this, new System.EventArgs());
                    }
                }
                }
                catch (Exception ex)
                {
                  // Any failure, including a payload without an ArrayList, is passed to the
                  // GarbeRa handler at Debug level with the sender attached; it is not rethrown.
                  GarbeRa.GarbeRa hi = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Debug, ex);
                    // Exceptiondaten hinzufügen
                  if (sender != null) hi.Data.Add("sender", sender);
                  GarbeRa.GarbeRaHandler ehn = new GarbeRa.GarbeRaHandler();
                  ehn.Handle(hi);
                }
            }

            // The drag highlight is removed whether the drop succeeded, was declined or failed.
            if (OldNode != null) { OldNode.BackColor = this.treeView1.BackColor; }
        }

        /// <summary>
        /// Every drag entering the tree is accepted as Copy; DragOver then narrows this to
        /// positions that are over a node.
        /// </summary>
        private void treeView1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Verschieben ist erlaubt
            e.Effect = DragDropEffects.Copy;
        }

        private void treeView1_DragLeave(object sender, System.EventArgs e)
        {
            if (OldNode != null)
            {
                OldNode.BackColor = this.treeView1.BackColor;
            }
        }

        /// <summary>
        /// Runs continuously while dragging: it highlights the node under the cursor and restores
        /// the previously highlighted one.
        /// </summary>
        private void treeView1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // aktuelle Position holen
            System.Drawing.Point pt = ((System.Windows.Forms.TreeView)sender).PointToClient(new Point(e.X, e.Y));
            // Knoten an dieser Position holen
            System.Windows.Forms.TreeNode NewNode = ((System.Windows.Forms.TreeView)sender).GetNodeAt(pt);
            // Wird auf einen Knoten gedroppt?
            if (NewNode != null)
            {
                e.Effect = DragDropEffects.Copy;
                NewNode.BackColor = m_ColorSelection_1;
                // The old node is restored only when the cursor has moved to a different node, so
                // the current one does not flicker.
                if (OldNode != null && OldNode != NewNode)
                {
                    OldNode.BackColor = this.treeView1.BackColor;
                }
                OldNode = NewNode;
            }
            else
            {
                // Verschieben ist nicht erlaubt
                e.Effect = DragDropEffects.None;
                // Over empty space the drop is refused and the last highlight is cleared, but
                // OldNode keeps its reference.
                if (OldNode != null)
                {
                    OldNode.BackColor = this.treeView1.BackColor;
                }
            }
        }
        #endregion

        #region Event Filterung

        /// <summary>
        /// Event wenn der Filter aktiv wird !
        /// </summary>
        public event NutzungsartSelectedEventHandler NutzungsartSelected;

        /// <summary>
        /// Delegate für Eventhandler
        /// </summary>
        public delegate void NutzungsartSelectedEventHandler(object sender, EventArgs e);

        #endregion Event

        #region Event Objekt / Nutzungsart zugeordnet wurde

        /// <summary>
        /// Event, wenn Nutzungsart zu einem Objekt per Drag & Drop zugeordnet wurde !
        /// </summary>
        public event Nutzungsart_ObjektEventHandler Nutzungsart_ObjektChanged;

        /// <summary>
        /// Delegate für Eventhandler
        /// </summary>
        public delegate void Nutzungsart_ObjektEventHandler(object sender, EventArgs e);

        #endregion Event

        /// <summary>
        /// Farbe der Markierung
        /// </summary>
        public System.Drawing.Color ColorSelection_1
        {
            // A change during a drag takes effect at the next DragOver.
            get
            {
                return m_ColorSelection_1;
            }
            set
            {
                m_ColorSelection_1 = value;
            }
        }

        /// <summary>
        /// Rechte neu bestimmen
        /// </summary>
        public void Rights_wereRefreshed()
        {
            // Rebuilds the tree so that the new "open" rights decide which usage types appear; the
            // checked set itself is not pruned.
            fillTreeView(m_Nutzungsarten);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs before the disposing check, so the bound dictionary, which may outlive the
            // control, drops its references to this control even on finalization.
            disposeEventHandler();
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
