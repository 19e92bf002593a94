/*
 * A WinForms TreeView that mirrors a LehrgangDictionary as a node hierarchy and keeps itself in
 * step with it. Assigning Lehrgaenge subscribes to the dictionary's Added, Removed and Changed
 * events and rebuilds the nodes from the root entries downward. The handlers then patch single
 * nodes, which they locate by Nodes.Find on the entry ID stored as the node Name; the entry itself
 * sits in Tag. Check boxes feed the SelectedLehrgaenge dictionary through the AfterCheck handler,
 * and Filter paints the backgrounds of matching nodes. When MultiSelect is on, the built-in
 * selection is cancelled, and mouse, keyboard, focus and drag overrides keep their own list of
 * selected nodes, painted in system highlight colors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZenraVo.BLL;
using GarbeRa;


namespace ZenraVo.CTR.LehrgaengeTree
{
    /// <summary>
    /// Checked entries (SelectedLehrgaenge) and highlighted nodes (the multiselect list) are
    /// separate states. Ticking a box does not highlight the node, and highlighting a node does not
    /// tick it.
    /// </summary>
    public class LehrgaengeTree : System.Windows.Forms.TreeView
    {
        /// <summary>
        /// The delegate instances are stored so that the very same instances can be removed from
        /// the dictionary's events when the data source is replaced or the control is disposed.
        /// </summary>
        private LehrgangDictionary.AddedDelegate addedDelegate = null;
        private LehrgangDictionary.RemovedDelegate removedDelegate = null;
        private LehrgangDictionary.ChangedDelegate changedDelegate = null;

        /// <summary>
        /// Dispose disposes this only when it is non-null; InitializeComponent here does not assign
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Indexes into the image list built in the constructors. Both entries hold the same
        /// resource, and setNode always uses index 0, so the two values render identically.
        /// </summary>
        public enum NodeImages
        {
            Aktiv = 0,
            Inaktiv = 1
        }

        #region Variables

        /*
         * Auswahl der (ggf. mehreren) aktiv geschalteten Lehrgänge
         */
        private LehrgangDictionary selectedLehrgaenge = new LehrgangDictionary();

        /// <summary>
        /// The bound data source. Only the Lehrgaenge setter assigns it, and that setter also moves
        /// the event subscriptions from the old dictionary to the new one.
        /// </summary>
        private LehrgangDictionary lehrgaenge;
        
        /// <summary>
        /// Switches mouse, key, focus, drag and selection handling to the custom multi-selection.
        /// When false, each override forwards to the base TreeView, and the hiding SelectedNode
        /// only follows the built-in selection.
        /// </summary>
        private bool multiselect;

        /*
         * Anzeigefarbe eines gefilterten Lehrgangs
         */
        private Color colorSelection = Color.FromArgb(255, 255, 128);
        
        /*
         * gibt an, ob beim füllen der Nodes, die Rechte an den vorhandenen Lehrgängen berücksichtigt werden sollen
         * Die Lehrgänge sind alle im TreeView sichtbar,
         * allerdings kann man evt. nicht alles 'öffnen'
         */
        private bool ignorerights = false;
        /// <summary>
        /// Read by the rights checks in buildTreeView, buildTreeViewNodes and lehrgaenge_Added.
        /// Each of them throws when this is null and its rights branch is reached.
        /// </summary>
        private Rights userRights = null;

        #endregion
        #region Constructor u Destructor

        /// <summary>
        /// Builds the image list and sets up an empty custom selection. No rights object is
        /// supplied here, so UserRights has to be set before any path that performs a rights check.
        /// </summary>
        public LehrgaengeTree()
        {
            InitializeComponent();
            
            ImageList imageList = new ImageList();
            
            imageList.ImageSize = new System.Drawing.Size(16, 16);
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            
            // Index 0 and index 1 receive the same image, matching NodeImages.Aktiv and
            // NodeImages.Inaktiv.
            imageList.Images.Add(ZenraVo.CTR.Properties.Resources.Lehrgang);
            imageList.Images.Add(ZenraVo.CTR.Properties.Resources.Lehrgang);
            
            this.ImageList = imageList;

            // The multiselect overrides read this list, so it has to exist before the first mouse,
            // key or focus event.
            m_SelectedNodes = new List<TreeNode>();
            // base.SelectedNode addresses the TreeView's built-in selection, not the SelectedNode
            // property declared further down, which hides it.
            base.SelectedNode = null;
            this.multiselect = false;
        }
        
        /// <summary>
        /// Performs the same setup as the parameterless constructor, storing the rights object
        /// first. The built-in selection and the multiselect flag keep their defaults.
        /// </summary>
        public LehrgaengeTree(Rights pUserRights)
        {
            this.userRights = pUserRights;
            InitializeComponent();
            
            ImageList imageList = new ImageList();

            imageList.ImageSize = new System.Drawing.Size(16, 16);
            imageList.ColorDepth = ColorDepth.Depth32Bit;

            imageList.Images.Add(ZenraVo.CTR.Properties.Resources.Lehrgang);
            imageList.Images.Add(ZenraVo.CTR.Properties.Resources.Lehrgang);

            this.ImageList = imageList;

            m_SelectedNodes = new List<TreeNode>();
        }

        /// <summary>
        /// Detaches the three stored delegates so the dictionary no longer holds a reference to
        /// this control or calls into it.
        /// </summary>
        private void DisposeEventHandler()
        {
            if (lehrgaenge != null)
            {
                lehrgaenge.Added -= addedDelegate;
                lehrgaenge.Changed -= changedDelegate;
                lehrgaenge.Removed -= removedDelegate;
            }
        }

        /// <summary>
        /// Unhooks the dictionary events whatever the disposing flag is, then releases components
        /// and the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DisposeEventHandler();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks AfterCheck so that every change of a node's check state is mirrored into
        /// selectedLehrgaenge.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.LineColor = System.Drawing.Color.Black;
            this.Name = "QUATree";
            this.ShowNodeToolTips = true;
            this.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.QuaTree_AfterCheck);
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Farbe die bei der Anzeige von Elementen genommen wird, wenn diese z.Bsp. als Treffer markiert werden
        /// </summary>
        public Color ColorSelection
        {
            get { return colorSelection; }
            // Only markFilteredNodes reads this, when Filter runs. Changing it does not repaint
            // nodes that are already marked.
            set { colorSelection = value; }
        }

        /// <summary>
        /// Mehrfach-Auswahl von Nodes im Lehrgaenge-Tree
        /// </summary>
        public bool MultiSelect
        {
            get { return multiselect; }
            // Read on each mouse, key, focus, drag and select event, so it can be switched at run
            // time. Switching it off does not clear highlights already painted by ToggleNode.
            set { multiselect = value; }
        }

        /// <summary>
        /// gibt an, ob beim füllen der Nodes, die Rechte an den vorhandenen Lehrgängen berücksichtigt werden sollen
        /// Die Lehrgänge sind alle im TreeView sichtbar,
        /// allerdings kann man evt. nicht alles 'öffnen'
        /// </summary>
        public bool IgnoreRights
        {
            // buildTreeView and buildTreeViewNodes set the backing field to true before testing
            // it. After a build that reaches any root entry, this therefore reads true until it is
            // assigned again.
            get { return ignorerights; }
            set { ignorerights = value; }
        }

        public Rights UserRights
        {
            get { return userRights; }
            set { userRights = value; }
        }


        public LehrgangDictionary SelectedLehrgaenge
        {
            get { return selectedLehrgaenge; }
            // Replacing the dictionary leaves the check state of existing nodes unchanged.
            // AfterCheck writes into whichever dictionary is current, and the next rebuild ticks
            // the nodes whose ID it contains.
            set { selectedLehrgaenge = value; }
        }
        
        /// <summary>
        /// Empties the checked set. With pRefresh false, the node check boxes keep their state
        /// until the next rebuild; with pRefresh true, the tree is rebuilt and every box comes back
        /// unticked.
        /// </summary>
        public void ClearSelection(bool pRefresh )
        {
            selectedLehrgaenge.Clear();
            if (pRefresh == true)
                buildTreeView();
        }
#endregion

        #region spezielle Einstellungen für die Lehrgaenge Property
        /// <summary>
        /// markiert die im Set 'pLehrgaenge' identifizierten Lehrgänge als ausgewählt.
        /// WICHTIG: Die Einstellung der Lehrgaenge-Property muss VOR der Einstellung von diesem Property erfolgt sein!
        /// </summary>
        public LehrgangDictionary Lehrgaenge_notwendigForFunktionen
        {
            // Write-only. It walks every entry of the bound dictionary, and their Childs
            // recursively, and ticks the node of each entry whose ID is contained in value.
            // Ticking an unticked node raises AfterCheck, which adds the entry to
            // selectedLehrgaenge. Entries that are not in value are not unticked, and nothing
            // happens while Lehrgaenge is null.
            set
            {
                if (lehrgaenge != null)
                {
                    foreach (Lehrgang Lehrgang in lehrgaenge.Values)
                    {
                        if (value.Contains(Lehrgang.ID) == true)
                        {
                            // Find searches the whole tree by node Name, which setNode sets to the
                            // ID string. The first hit is taken as this entry's node.
                            TreeNode[] Lehrgaenge = this.Nodes.Find(Lehrgang.ID.ToString(), true);

                            TreeNode Lehrgang_Node = Lehrgaenge[0];
                            Lehrgang_Node.Checked = true;
                        }

                        // Children are visited whether or not the parent matched, so a matching
                        // grandchild under a non-matching parent is still ticked.
                        if (Lehrgang.Childs.Count > 0)
                        {
                            checkChildren_forFunktion(Lehrgang, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first recursion over Childs, applying the same containment test and ticking as the
        /// Lehrgaenge_notwendigForFunktionen setter at every level.
        /// </summary>
        private void checkChildren_forFunktion(Lehrgang Lehrgang, LehrgangDictionary lehrgaenge_notwendigForFunktionen)
        {
            if (Lehrgang.Childs.Count > 0)
            {
                foreach (Lehrgang Lehrgang_Child in Lehrgang.Childs.Values)
                {
                    if (lehrgaenge_notwendigForFunktionen.Contains(Lehrgang_Child.ID))
                    {
                        TreeNode[] lehrgaenge = this.Nodes.Find(Lehrgang_Child.ID.ToString(), true);

                        TreeNode Lehrgang_Child_Node = lehrgaenge[0];
                        Lehrgang_Child_Node.Checked = true;
                    }

                    if (Lehrgang_Child.Childs.Count > 0)
                    {
                        checkChildren_forFunktion(Lehrgang_Child, lehrgaenge_notwendigForFunktionen);
                    }
                }
            }
        }

        public LehrgangDictionary Lehrgaenge
        {
            get
            {
                return lehrgaenge;
            }
            set
            {
                // Assigning the same instance again does nothing: there is no resubscription and
                // no rebuild.
                if (lehrgaenge != value)
                {
                    // Unsubscribe from the previous dictionary first, so its later changes no
                    // longer reach this tree.
                    if (lehrgaenge != null)
                    {
                        lehrgaenge.Added -= addedDelegate;
                        lehrgaenge.Removed -= removedDelegate;
                        lehrgaenge.Changed -= changedDelegate;
                    }
                    lehrgaenge = value;
                    // Assigning null only unhooks. The nodes built from the previous dictionary
                    // stay in the tree, because buildTreeView is not called.
                    if (lehrgaenge != null)
                    {
                        // New delegate instances are kept in the fields so the same instances can
                        // be removed later, in this setter or in DisposeEventHandler.
                        addedDelegate = new LehrgangDictionary.AddedDelegate(lehrgaenge_Added);
                        lehrgaenge.Added += addedDelegate;

                        removedDelegate = new LehrgangDictionary.RemovedDelegate(lehrgaenge_Removed);
                        lehrgaenge.Removed += removedDelegate;

                        changedDelegate = new LehrgangDictionary.ChangedDelegate(lehrgaenge_Changed);
                        lehrgaenge.Changed += changedDelegate;

                        // The build runs after subscribing, so the nodes reflect the new
                        // dictionary and later changes arrive through the handlers.
                        buildTreeView();
                    }
                }
            }
        }

        /// <summary>
        /// Recursively paints pNode and every descendant. A leading % means a case-insensitive
        /// substring match on the rest of the filter; otherwise the match is a case-insensitive
        /// prefix match. Example: with nodes Hochbau and Bautechnik, %bau matches both (HOCHBAU
        /// contains BAU), while bau matches only Bautechnik. Matches get colorSelection.
        /// Non-matches, and all nodes under an empty filter, go back to the control's BackColor,
        /// which also overwrites any multiselect highlight.
        /// </summary>
        private void markFilteredNodes(TreeNode pNode, string pFilter)
        {
            if (pFilter.Length > 0)
            {
                if (pFilter.StartsWith("%"))
                {
                    // Remove(0, 1) strips the % marker before comparing; both texts are
                    // upper-cased so the case of letters does not matter.
                    if (pNode.Text.ToUpper().Contains(pFilter.Remove(0, 1).ToUpper()))
                    {
                        pNode.BackColor = colorSelection;
                        // EnsureVisible expands the ancestors of a match, so filtering can open
                        // collapsed branches, and they stay open after the filter is cleared.
                        pNode.EnsureVisible();
                    }
                    else
                    {
                        pNode.BackColor = this.BackColor;
                    }
                }
                else
                {
                    if (pNode.Text.ToUpper().StartsWith(pFilter.ToUpper()))
                    {
                        pNode.BackColor = colorSelection;
                        pNode.EnsureVisible();
                    }
                    else
                    {
                        pNode.BackColor = this.BackColor;
                    }
                }
                    
            }
            else
                pNode.BackColor = this.BackColor;

            // The recursion continues into children whether or not this node matched, so a match
            // deep inside a non-matching branch is still found.
            if (pNode.Nodes.Count > 0)
            {
                foreach (TreeNode lNode in pNode.Nodes)
                {
                    markFilteredNodes(lNode, pFilter);
                }
            }
        }

        /// <summary>
        /// Runs markFilteredNodes from each root and so reaches every node currently in the tree.
        /// pFilter must not be null, since its Length is read.
        /// </summary>
        public void Filter(string pFilter)
        {
            foreach (TreeNode lNode in this.Nodes)
            {
                markFilteredNodes(lNode, pFilter);
            }
        }


        /// <summary>
        /// Binds a node to its entry. Tag holds the Lehrgang for AfterCheck and the Changed
        /// handler, Name holds the ID string that every Nodes.Find lookup here uses as its key, and
        /// Text shows Bezeichnung. Image index 0 is set whatever the entry's state.
        /// </summary>
        private void setNode(TreeNode pNode, Lehrgang pLehrgang)
        {
            pNode.Tag = pLehrgang;

            pNode.Name = pLehrgang.ID.ToString();
            pNode.Text = pLehrgang.Bezeichnung;
            
            //Bilder aendern
            pNode.ImageIndex = 0;
            pNode.SelectedImageIndex = 0;
        }

        #endregion

        #region Methoden für Lehrgänge
        /// <summary>
        /// aktualisiert den Baum 'Lehrgänge' entsprechend der aktuellen Daten.
        /// </summary>
        private void buildTreeView()
        {
            // Discards every node, so the expansion state and colors of the old nodes are not
            // carried over. The checked state is restored from selectedLehrgaenge below.
            Nodes.Clear();
            // determine which root nodes to be built and call recursive method to build the rest of the nodes
            if (lehrgaenge != null)
            {
                // child nodes are built inside this method for all found root nodes
                foreach (Lehrgang Lehrgang in lehrgaenge.ValuesSorted)
                {
                    // Only entries without a Parent start a branch here; buildTreeViewNodes adds
                    // all other entries beneath them.
                    if (Lehrgang.Parent == null)
                    {
                        // The field is set to true right before IgnoreRights reads it. The check
                        // below therefore takes the else branch, and the field stays true after
                        // the build.
                        ignorerights = true;
                        
                        if (!IgnoreRights)
                        {
                            // In the rights branch, a missing rights object aborts the build with
                            // an exception.
                            if (userRights == null)
                                throw new Exception("Rechteobjekt wurde nicht uebergeben");

                            //Rechte beachten!
                            if (userRights.hasObjectRight("ZenraVo.BLL.Abteilung", "open", Lehrgang.ID.ToString()) == true)
                            {
                                // In the rights branch, an entry without the open right is left
                                // out together with its entire subtree.
                                TreeNode lNode = new TreeNode();
                                setNode(lNode, Lehrgang);
                                if (selectedLehrgaenge.Contains(Lehrgang.ID))
                                    lNode.Checked = true;

                                buildTreeViewNodes(lNode, Lehrgang); // called recursively to build nodes
                                Nodes.Add(lNode);
                                lNode.Expand();
                            }
                        }
                        else
                        {
                            // The box is ticked from selectedLehrgaenge, and the whole subtree is
                            // built, before the node is attached to Nodes.
                            TreeNode lNode = new TreeNode();
                            setNode(lNode, Lehrgang);
                            if (selectedLehrgaenge.Contains(Lehrgang.ID))
                                lNode.Checked = true;

                            buildTreeViewNodes(lNode, Lehrgang); // called recursively to build nodes
                            Nodes.Add(lNode);
                            // Only root nodes are expanded here; deeper levels start collapsed.
                            lNode.Expand();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An den Node pNode werden rekursiv die weiteren Child-Nodes gehängt
        /// </summary>
        /// <param name="pNode">aktueller Node</param>
        /// <param name="pLe">aktuelles Lehrgang-Objekt</param>
        private void buildTreeViewNodes(TreeNode pNode, Lehrgang pLe)
        {
            
            // Children are visited in ValuesSorted order, and each child's subtree is completed
            // before the child is appended, so siblings appear in the dictionary's sorted order.
            foreach (Lehrgang Lehrgang_Child in pLe.Childs.ValuesSorted)
            {
                // As in buildTreeView, the flag is forced to true before the check, so the branch
                // without a rights check is the one that runs.
                ignorerights = true;
                
                if (!IgnoreRights)
                {
                    if (userRights == null)
                        throw new Exception("Rechteobjekt wurde nicht uebergeben"  );

                    //Rechte beachten!
                    if (userRights.hasObjectRight("ZenraVo.BLL.Abteilung", "open", Lehrgang_Child.ID.ToString()) == true)
                    {
                        //baue die Childs
                        TreeNode lNode = new TreeNode();
                        setNode(lNode, Lehrgang_Child);
                        if (selectedLehrgaenge.Contains(Lehrgang_Child.ID))
                            lNode.Checked = true;

                        buildTreeViewNodes(lNode, Lehrgang_Child);
                        pNode.Nodes.Add(lNode);
                    }
                }
                else
                {
                    //baue die Childs ohne zu ueberpruefen, ob ein Recht da ist
                    TreeNode lNode = new TreeNode();
                    // A child's check box is restored from selectedLehrgaenge the same way as a
                    // root's.
                    setNode(lNode, Lehrgang_Child);
                    if (selectedLehrgaenge.Contains(Lehrgang_Child.ID))
                        lNode.Checked = true;

                    buildTreeViewNodes(lNode, Lehrgang_Child);
                    pNode.Nodes.Add(lNode);
                }
            }
        }

        #endregion

        #region Lehrgaenge Events

        /// <summary>
        /// handler for event when Lehrgaenge are changed
        /// </summary>
        private void lehrgaenge_Changed(object sender, LehrgangDictionary.LehrgangEventArgs e)
        {
            // Updates the node's Tag, Name and Text in place, then moves the node if the entry's
            // parent changed. Entries that have no node in the tree are ignored.
            TreeNode[] lehrgaenge = Nodes.Find(e.Lehrgang.ID.ToString(), true);
            if (lehrgaenge.Length > 0)
            {
                TreeNode lNode = lehrgaenge[0];
                setNode(lNode, e.Lehrgang);

                //if needed, move node:
                Lehrgang lParent = null;
                // The parent node's Tag is the Lehrgang object that setNode stored, so a reference
                // comparison with e.Lehrgang.Parent (null for a root) detects a real change of
                // parent.
                if (lNode.Parent != null) lParent = (Lehrgang)lNode.Parent.Tag;

                if (e.Lehrgang.Parent != lParent)
                {
                    // if parent has changed, then move node
                    if (e.Lehrgang.Parent == null)
                    {
                        // move node to TreeView
                        TreeNode lNewNode = (TreeNode)(lNode.Clone()); //clone the node because it will be cloned anyway if node is dragged, and after this operation some more actions must be performed with the moved node
                        // The clone carries the node's subtree to root level, and the original is
                        // removed so the entry appears once. Sort reorders the tree. Assigning the
                        // clone to SelectedNode goes through the custom property, which paints the
                        // highlight rather than moving the built-in selection.
                        Nodes.Add(lNewNode);
                        lNode.Remove();
                        Sort();
                        this.SelectedNode = lNewNode;
                    }
                    else
                    {
                        // The old parent is remembered before the clone is inserted, so the
                        // original is removed from the right collection.
                        TreeNode ltnOldParent = lNode.Parent;

                        // move node to new parent node
                        TreeNode[] gefundeneNodes = Nodes.Find(e.Lehrgang.Parent.ID.ToString(), true);

                        // If the new parent has no node in the tree, the node stays where it is,
                        // with its updated text.
                        if (gefundeneNodes.Length > 0)
                        {
                            // Unlike the root case, no Sort follows, so the moved node is appended
                            // after the new parent's existing children.
                            TreeNode ltnNewNode = (TreeNode)lNode.Clone();
                            TreeNode newParent = gefundeneNodes[0];
                            newParent.Nodes.Add(ltnNewNode);
                            if (ltnOldParent != null)
                                ltnOldParent.Nodes.Remove(lNode);
                            else
                                Nodes.Remove(lNode);

                            this.SelectedNode = ltnNewNode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// handler for event when Lehrgaenge are removed
        /// </summary>
        private void lehrgaenge_Removed(object sender, LehrgangDictionary.LehrgangEventArgs e)
        {
            // Removes the first node whose Name equals the entry's ID, and all of its descendant
            // nodes with it.
            TreeNode[] gefundeneNodes = Nodes.Find(e.Lehrgang.ID.ToString(), true);
            if (gefundeneNodes.Length > 0)
            {
                gefundeneNodes[0].Remove();
            }
        }

        /// <summary>
        /// handler for event when Lehrgaenge are added
        /// </summary>
        private void lehrgaenge_Added(object sender, LehrgangDictionary.LehrgangEventArgs e)
        {
            // Both branches create the node in the same way. This one runs only with IgnoreRights
            // false, and it adds the node only when the user holds the open right; otherwise the
            // event is dropped. A new node starts unticked even if its ID is already in
            // selectedLehrgaenge.
            if (!IgnoreRights)
            {
                if (userRights == null)
                    throw new Exception("Rechteobjekt wurde nicht uebergeben");

                //Rechte beachten!
                if (userRights.hasObjectRight("ZenraVo.BLL.Abteilung", "open", e.Lehrgang.ID.ToString()) == true)
                {
                    // The current custom selection is captured before the insertion so it can be
                    // reapplied after Sort.
                    TreeNode lOldSelection = this.SelectedNode;
                    TreeNode lNode = new TreeNode();
                    setNode(lNode, e.Lehrgang);

                    if (e.Lehrgang.Parent == null)
                    {
                        Nodes.Add(lNode);
                    }
                    else
                    {
                        // If the parent has no node in the tree, the new entry appears as a root
                        // instead.
                        TreeNode[] lehrgaenge = Nodes.Find(e.Lehrgang.Parent.ID.ToString(), true);

                        if (lehrgaenge.Length > 0)
                        {
                            TreeNode lParent = lehrgaenge[0];
                            lParent.Nodes.Add(lNode);
                        }
                        else
                            Nodes.Add(lNode);
                    }

                    // Sort reorders every level, so the new node lands at its sorted position
                    // rather than at the end.
                    this.Sort();
                    try
                    {
                        // Reselecting goes through the custom SelectedNode setter, which clears
                        // and repaints the highlight. Any exception there goes to the GarbeRa
                        // handler at Level1 instead of escaping the event.
                        if (lOldSelection != null)
                            SelectedNode = lOldSelection; //Alten Node wieder selektieren
                    }
                    catch (Exception ex)
                    {
                        GarbeRa.GarbeRa lException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                        GarbeRa.GarbeRaHandler lHandler = new GarbeRa.GarbeRaHandler();
                        lHandler.Handle(lException);
                    }

                    // Scrolls to the new node and expands its ancestors so that the addition is
                    // visible.
                    lNode.EnsureVisible();
                }
            }
            else
            {
                // The same steps as the branch above, without the rights check.
                TreeNode lOldSelection = this.SelectedNode;
                TreeNode lNode = new TreeNode();
                setNode(lNode, e.Lehrgang);

                if (e.Lehrgang.Parent == null)
                {
                    Nodes.Add(lNode);
                }
                else
                {
                    TreeNode[] gefundeneNodes = Nodes.Find(e.Lehrgang.Parent.ID.ToString(), true);

                    if (gefundeneNodes.Length > 0)
                    {
                        TreeNode parentNode = gefundeneNodes[0];
                        parentNode.Nodes.Add(lNode);
                    }
                    else
                        Nodes.Add(lNode);
                }

                this.Sort();
                try
                {
                    if (lOldSelection != null)
                        SelectedNode = lOldSelection; //Alten Node wieder selektieren
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa lException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                    GarbeRa.GarbeRaHandler lHandler = new GarbeRa.GarbeRaHandler();
                    lHandler.Handle(lException);
                }

                lNode.EnsureVisible();
            }
        }

#endregion

        #region Node Chk-Ereignisse
        /// <summary>
        /// Keeps selectedLehrgaenge equal to the set of ticked nodes. A tick adds the Tag's entry
        /// keyed by ID, and an untick removes it; the Contains checks make a repeated event for the
        /// same state change nothing. Every node's Tag must hold a Lehrgang, which setNode ensures.
        /// </summary>
        private void QuaTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            //Lehrgaenge checken
            Lehrgang lLe = (Lehrgang)e.Node.Tag;

            if (e.Node.Checked)
            {
                if (selectedLehrgaenge.Contains(lLe.ID) == false)
                {
                    selectedLehrgaenge.Add(lLe.ID, lLe);
                }
            }
            else
            {
                if (selectedLehrgaenge.Contains(lLe.ID) == true)
                {
                    // Removal passes the entry object, while Add and Contains use the ID.
                    selectedLehrgaenge.Remove(lLe);
                }
            }

        }
#endregion
        /// <summary>
        /// collection of selected nodes (used for multiselect)
        /// </summary>
        #region Multiselect

        private List<TreeNode> m_SelectedNodes = null;
        /// <summary>
        /// The anchor of the custom selection: the node most recently toggled on, the start point
        /// for shift ranges and the position for keyboard navigation. It is null when nothing is
        /// selected.
        /// </summary>
        private TreeNode m_SelectedNode;

        /// <summary>
        /// The getter returns the internal list itself. The setter clears the current highlights
        /// and highlights each given node, so the last node in the given list becomes the anchor.
        /// </summary>
        public List<TreeNode> SelectedNodes
        {
            get
            { 
                return this.m_SelectedNodes;
            }
                
            set 
            {
                this.ClearSelectedNodes();

                if (value != null)
                {
                    foreach (TreeNode node in value)
                    {
                        ToggleNode(node, true);
                    }
                }
            }
        }

        /// <summary>
        /// Hides TreeView.SelectedNode, so code typed against this class reads the anchor instead
        /// of the built-in selection. The setter clears the custom selection first; with the anchor
        /// null, SelectNode takes its toggle branch, so exactly this node ends up highlighted and
        /// AfterSelect is raised for it.
        /// </summary>
        public TreeNode SelectedNode
        {
            get 
            {
                return this.m_SelectedNode;
            }

            set
            {
                this.ClearSelectedNodes();

                if (value != null)
                {
                    SelectNode(value);
                }
            }
        }

        /// <summary>
        /// In multiselect mode, gaining focus with nothing selected highlights the top visible
        /// node, which gives keyboard navigation an anchor.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (multiselect == true)
            {
                try
                {
                    if (this.m_SelectedNode == null && this.TopNode != null)
                    {
                        ToggleNode(this.TopNode, true);
                    }

                    base.OnGotFocus(e);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa lException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                    GarbeRa.GarbeRaHandler lHandler = new GarbeRa.GarbeRaHandler();
                    lHandler.Handle(lException);
                }
            }
            else
                base.OnGotFocus(e);
        }

        /// <summary>
        /// Clearing the built-in selection first keeps the TreeView from drawing its own highlight
        /// over the custom colors.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (multiselect == true)
            {
                try
                {
                    //prevent marking with blue color
                    base.SelectedNode = null;

                    //determine node where mouse is
                    TreeNode node = GetNodeAt(e.Location);
                    if (node != null)
                    {
                        // note that in multi-select mode MouseDown events are still
                        //  received for "disabled" nodes, so we can act on them even
                        //  though they will appear unaffected in the control
                        int iLeft = node.Bounds.X;
                        int iRight = node.Bounds.Right + 10;

                        if (e.Location.X > iLeft && e.Location.X < iRight)
                        {
                            // if the user clicks a selected node without modifier keys, we wait
                            //  until MouseUp to change its selection state
                            if (!((Control.ModifierKeys == Keys.None) && m_SelectedNodes.Contains(node)))
                                SelectNode(node);
                        }
                    }

                    base.OnMouseDown(e);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa lException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                    GarbeRa.GarbeRaHandler lHandler = new GarbeRa.GarbeRaHandler();
                    lHandler.Handle(lException);
                }
            }
            else
                base.OnMouseDown(e);
        }

        /// <summary>
        /// Completes the deferred plain click. Within the same label area, SelectNode without
        /// modifiers takes its last branch and reduces the selection to this single node.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (multiselect == true)
            {
                try
                {
                    //determine node where mouse is
                    TreeNode node = GetNodeAt(e.Location);
                    if (node != null)
                    {
                        // if the user clicks a selected node without modifier keys, change its
                        //  selection state here at MouseUp
                        if ((Control.ModifierKeys == Keys.None) && m_SelectedNodes.Contains(node))
                        {
                            int iLeft = node.Bounds.X;
                            int iRight = node.Bounds.Right + 10;

                            if (e.Location.X > iLeft && e.Location.X < iRight)
                            {
                                SelectNode(node);
                            }
                        }
                    }

                    base.OnMouseUp(e);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa lException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                    GarbeRa.GarbeRaHandler lHandler = new GarbeRa.GarbeRaHandler();
                    lHandler.Handle(lException);
                }
            }
            else
                base.OnMouseUp(e);
        }

        /// <summary>
        /// Dragging a node that is not highlighted replaces the selection with that node, so the
        /// dragged node is highlighted before base.OnItemDrag raises ItemDrag. Dragging a
        /// highlighted node keeps the whole multi-selection.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            if (multiselect == true)
            {
                try
                {
                    TreeNode node = e.Item as TreeNode;

                    if (node != null)
                    {
                        // if user begins dragging an unselected node, select it
                        if (!m_SelectedNodes.Contains(node))
                        {
                            SelectSingleNode(node);
                            ToggleNode(node, true);
                        }
                    }

                    base.OnItemDrag(e);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa lException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                    GarbeRa.GarbeRaHandler lHandler = new GarbeRa.GarbeRaHandler();
                    lHandler.Handle(lException);
                }
            }
            else
                base.OnItemDrag(e);
        }

        /// <summary>
        /// In multiselect mode, every built-in selection attempt is cancelled, and subscribers to
        /// BeforeSelect already see Cancel set. In single mode, the node about to be selected is
        /// recorded as the anchor, even if a handler cancels the selection.
        /// </summary>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if (multiselect == true)
            {
                try
                {
                    //clear the builtin selection
                    base.SelectedNode = null;

                    //cancel the .NET selection
                    e.Cancel = true;

                    base.OnBeforeSelect(e);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa lException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                    GarbeRa.GarbeRaHandler lHandler = new GarbeRa.GarbeRaHandler();
                    lHandler.Handle(lException);
                }
            }
            else
            {
                base.OnBeforeSelect(e);
                m_SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// In multiselect mode, AfterSelect subscribers are notified first and then the built-in
        /// selection is cleared again; SelectNode uses this same path to announce custom
        /// selections. In single mode, the anchor follows the built-in selection.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (multiselect == true)
            {
                try
                {
                    //we ignore that the control has already marked a selected node as blue,
                    //  and handle our own blue marking; so here we clear the builtin marking
                    base.OnAfterSelect(e);

                    base.SelectedNode = null;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa lException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                    GarbeRa.GarbeRaHandler lHandler = new GarbeRa.GarbeRaHandler();
                    lHandler.Handle(lException);
                }
            }
            else
            {
                base.OnAfterSelect(e);
                m_SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Subscribers see the key before the custom navigation runs, and the Shift key pressed on
        /// its own moves nothing.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (multiselect == true)
            {
                base.OnKeyDown(e);

                //avoid jump scrolling because of VK_SHIFT
                if (e.KeyCode == Keys.ShiftKey)
                    return;

                // Only Shift alone counts; Shift together with Control leaves this false.
                bool bShiftPressed = Control.ModifierKeys == Keys.Shift;

                try
                {
                    // As in OnGotFocus, a key press with nothing selected first anchors on the top
                    // visible node. If the tree is empty, the handler returns, and the finally
                    // block still runs.
                    if (this.m_SelectedNode == null && this.TopNode != null)
                    {
                        ToggleNode(this.TopNode, true);
                    }

                    if (this.m_SelectedNode == null)
                        return;

                    //determine key that user pressed and act on it
                    if (e.KeyCode == Keys.Left)
                    {
                        //collapse and go to parent OR go to parent
                        if (m_SelectedNode.IsExpanded && m_SelectedNode.Nodes.Count > 0)
                        {
                            // Left on an expanded node that has children only collapses it. On a
                            // collapsed node or a leaf, it selects the parent alone; on a
                            // collapsed root, nothing happens.
                            m_SelectedNode.Collapse();
                        }
                        else if (m_SelectedNode.Parent != null)
                        {
                            SelectSingleNode(m_SelectedNode.Parent);
                        }
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        //expand and go to first child OR go to first child
                        if (!m_SelectedNode.IsExpanded)
                        {
                            // Right on a collapsed node expands it, and on an expanded node it
                            // selects the first child alone. When FirstNode is null,
                            // SelectSingleNode returns without a change.
                            m_SelectedNode.Expand();
                        }
                        else
                        {
                            SelectSingleNode(m_SelectedNode.FirstNode);
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        //go to previous node
                        if (m_SelectedNode.PrevVisibleNode != null)
                        {
                            // Up and Down go through SelectNode. With Shift the range grows from
                            // the anchor, with Control the neighbour is toggled, and without
                            // modifiers the selection moves to the neighbour alone.
                            SelectNode(m_SelectedNode.PrevVisibleNode);
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        //go to next node
                        if (m_SelectedNode.NextVisibleNode != null)
                        {
                            SelectNode(m_SelectedNode.NextVisibleNode);
                        }
                    }
                    else if (e.KeyCode == Keys.Home)
                    {
                        //go to first node
                        if (bShiftPressed)
                        {
                            // Shift+Home highlights from the anchor to its first sibling, or to
                            // the first root when the anchor is a root. Plain Home selects the
                            // first root alone.
                            if (m_SelectedNode.Parent == null)
                            {
                                if (this.Nodes.Count > 0)
                                {
                                    SelectNode(this.Nodes[0]);
                                }
                            }
                            else
                            {
                                SelectNode(m_SelectedNode.Parent.FirstNode);
                            }
                        }
                        else
                        {
                            if (this.Nodes.Count > 0)
                            {
                                SelectSingleNode(this.Nodes[0]);
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.End)
                    {
                        //go to last node
                        if (bShiftPressed)
                        {
                            // Shift+End mirrors Shift+Home toward the last sibling, or toward the
                            // last root.
                            if (m_SelectedNode.Parent == null)
                            {
                                if (this.Nodes.Count > 0)
                                {
                                    SelectNode(this.Nodes[this.Nodes.Count - 1]);
                                }
                            }
                            else
                            {
                                SelectNode(m_SelectedNode.Parent.LastNode);
                            }
                        }
                        else
                        {
                            if (this.Nodes.Count > 0)
                            {
                                //get last root node
                                TreeNode node = this.Nodes[this.Nodes.Count - 1];

                                //follow the expanded nodes down to the last visible sub node
                                while (node.IsExpanded && node.LastNode != null)
                                {
                                    node = node.LastNode;
                                }

                                SelectSingleNode(node);
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.PageUp)
                    {
                        //page-up by one visible screen full of nodes
                        int nVisibleNodes = this.VisibleCount;
                        // Steps back by up to VisibleCount visible nodes and stops early at the
                        // top. Example: with 20 visible rows and the anchor 5 rows below the first
                        // node, it stops after 5 steps, on the first node.
                        TreeNode node = m_SelectedNode;

                        while (nVisibleNodes > 0 && node.PrevVisibleNode != null)
                        {
                            node = node.PrevVisibleNode;
                            nVisibleNodes--;
                        }

                        SelectSingleNode(node);
                    }
                    else if (e.KeyCode == Keys.PageDown)
                    {
                        //page-down by one visible screen full of nodes
                        int nVisibleNodes = this.VisibleCount;
                        // The same stepping as PageUp, downward, stopping early at the last
                        // visible node.
                        TreeNode node = m_SelectedNode;

                        while (nVisibleNodes > 0 && node.NextVisibleNode != null)
                        {
                            node = node.NextVisibleNode;
                            nVisibleNodes--;
                        }

                        SelectSingleNode(node);
                    }
                    else
                    {
                        //type-to-search
                        string strMatch = ((char)e.KeyValue).ToString();

                        // The key's KeyValue is turned into a character; letter keys yield
                        // upper-case characters. The search runs forward over the visible nodes
                        // after the anchor and compares case-sensitively with StartsWith. It does
                        // not wrap around, so a match above the anchor is not found.
                        TreeNode node = m_SelectedNode;
                        while (node.NextVisibleNode != null)
                        {
                            node = node.NextVisibleNode;
                            if (node.Text.StartsWith(strMatch))
                            {
                                SelectSingleNode(node);
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa lException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Level1, ex);
                    GarbeRa.GarbeRaHandler lHandler = new GarbeRa.GarbeRaHandler();
                    lHandler.Handle(lException);
                }
                finally
                {
                    EndUpdate();
                }
            }
            else
                base.OnKeyDown(e);
        }

        /// <summary>
        /// The central selection step for mouse, keys and the SelectedNode setter. With no anchor,
        /// or with Control held, the node's highlight is toggled. With Shift, every visible node
        /// between the anchor and the node is highlighted and nothing is un-highlighted. Otherwise
        /// the node alone is selected. Redrawing is suspended meanwhile, and AfterSelect is then
        /// raised for the anchor.
        /// </summary>
        private void SelectNode(TreeNode node)
        {
            try
            {
                BeginUpdate();

                //this method is called in all contexts (mouse, key, and node), because I don't know how to customize the builtin selection
                if (m_SelectedNode == null || Control.ModifierKeys == Keys.Control)
                {
                    // select a node by itself, or ctrl-select based on current state of node
                    bool bNodeSelected = m_SelectedNodes.Contains(node);
                    // Example: Ctrl-clicking a highlighted node removes it from the list and
                    // restores the default colors. Ctrl-clicking an unhighlighted node adds it and
                    // makes it the anchor.
                    ToggleNode(node, !bNodeSelected);
                }
                else if (Control.ModifierKeys == Keys.Shift)
                {
                    //we know that m_SelectedNode is not null because otherwise first case would fire
                    TreeNode start = m_SelectedNode;
                    TreeNode end = node;

                    // For siblings, the walk steps over visible nodes from the anchor toward the
                    // target and highlights each one, the target included. If a node in between is
                    // expanded, the walk passes through its visible children and highlights them
                    // as well.
                    if (start.Parent == end.Parent)
                    {
                        // siblings: forwards or backwards
                        if (start.Index < end.Index)
                        {
                            while (start != end)
                            {
                                start = start.NextVisibleNode;
                                if (start == null)
                                {
                                    //something went wrong: last node is not sibling
                                    break;
                                }

                                ToggleNode(start, true);
                            }
                        }
                        else if (start.Index == end.Index)
                        {	// strange! control should have fired instead
                        }
                        else
                        {
                            while (start != end)
                            {
                                start = start.PrevVisibleNode;
                                if (start == null)
                                {
                                    //something went wrong: first node is not sibling
                                    break;
                                }

                                ToggleNode(start, true);
                            }
                        }
                    }
                    else
                    {
                        // shift-selecting nodes in entirely different places in the tree:
                        //	bring the lower node up to the level of the higher node

                        TreeNode parent_start = start;
                        // For nodes with different parents, the deeper of the two is lifted to the
                        // shallower level, and both then climb until they share a parent. The
                        // indexes of those two ancestors decide the direction of the walk.
                        TreeNode parent_end = end;

                        // Example: anchor A/x/y (level 2), target B/z (level 1). min_level is 1,
                        // so the anchor side climbs to A/x. Its parent A differs from B, so both
                        // climb once more, to the roots A and B, whose parents are both null.
                        // Since A.Index 0 < B.Index 1, the walk goes forward from y to z.
                        int min_level = Math.Min(parent_start.Level, parent_end.Level);

                        while (parent_start.Level > min_level)
                            parent_start = parent_start.Parent;
                        while (parent_end.Level > min_level)
                            parent_end = parent_end.Parent;

                        // now let's march up until both share the same parent
                        for (; parent_start.Parent != parent_end.Parent; parent_start = parent_start.Parent, parent_end = parent_end.Parent) ;

                        if (parent_start.Index < parent_end.Index)
                        {
                            while (start != end)
                            {
                                start = start.NextVisibleNode;
                                if (start == null)
                                {
                                    //something went wrong: last node is not a descendant
                                    break;
                                }

                                ToggleNode(start, true);
                            }
                        }
                        else if (parent_start.Index == parent_end.Index)
                        {
                            // Equal indexes mean one node lies inside the other's branch. When the
                            // anchor is the shallower one, the target is below it and the walk
                            // goes forward; otherwise it goes backward.
                            if (start.Level < end.Level)
                            {
                                while (start != end)
                                {
                                    start = start.NextVisibleNode;
                                    if (start == null)
                                    {
                                        //something went wrong: last node is not sibling
                                        break;
                                    }

                                    ToggleNode(start, true);
                                }
                            }
                            else
                            {
                                while (start != end)
                                {
                                    start = start.PrevVisibleNode;
                                    if (start == null)
                                    {
                                        //something went wrong: last node is not a descendant
                                        break;
                                    }

                                    ToggleNode(start, true);
                                }
                            }
                        }
                        else
                        {
                            // The anchor's branch comes after the target's, so the walk goes
                            // backward.
                            while (start != end)
                            {
                                start = start.PrevVisibleNode;
                                if (start == null)
                                {
                                    //something went wrong: last node is not sibling
                                    break;
                                }

                                ToggleNode(start, true);
                            }

                        }
                    }
                }
                else
                {
                    SelectSingleNode(node);
                }

                //this line fires the event handler for whoever asked for it
                OnAfterSelect(new TreeViewEventArgs(m_SelectedNode));

            }
            finally
            {
                EndUpdate();
            }
            
        }

        /// <summary>
        /// Restores the default colors on every highlighted node, then empties the list and drops
        /// the anchor. Being in finally, the emptying also happens if repainting a node throws.
        /// </summary>
        private void ClearSelectedNodes()
        {
            try
            {
                foreach (TreeNode node in m_SelectedNodes)
                {
                    node.BackColor = this.BackColor;
                    node.ForeColor = this.ForeColor;
                }
            }
            finally {
                m_SelectedNodes.Clear();
                m_SelectedNode = null;
            }
        }

        /// <summary>
        /// Replaces the whole selection with one node and scrolls it into view. A null node is
        /// ignored, so callers can pass FirstNode or Parent without checking.
        /// </summary>
        private void SelectSingleNode(TreeNode node)
        {
            if (node == null)
                return;

            ClearSelectedNodes();
            ToggleNode(node, true);
            node.EnsureVisible();
        }

        /// <summary>
        /// Selecting adds the node to the list at most once, paints the system highlight colors and
        /// moves the anchor to it. Deselecting removes the node and restores the default colors,
        /// but leaves the anchor unchanged, even when the anchor was this node.
        /// </summary>
        private void ToggleNode(TreeNode node, bool bSelectNode)
        {
            //change selection status and color of a single node

            if (bSelectNode)
            {
                m_SelectedNode = node;

                if (!m_SelectedNodes.Contains(node))
                    m_SelectedNodes.Add(node);

                node.BackColor = System.Drawing.SystemColors.Highlight;
                node.ForeColor = System.Drawing.SystemColors.HighlightText;
            }
            else
            {
                m_SelectedNodes.Remove(node);

                node.BackColor = this.BackColor;
                node.ForeColor = this.ForeColor;
            }
        }

        private void HandleException(Exception ex)
        {
            // Shows only the exception message in a message box.
            System.Windows.Forms.MessageBox.Show(ex.Message);
        }
#endregion
    }
}
