/*
 * Shows a WarengruppeDictionary as a tree of Warengruppe objects with check boxes, and keeps a
 * dictionary of the checked groups; an optional multi-select mode sits on top of the standard
 * TreeView selection. A second class splits a minute count into months, days and minutes.
 * Assigning Warengruppen subscribes to the dictionary's Added, Removed and Changed events and
 * rebuilds the tree. After that, those handlers patch single nodes, which they find with
 * Nodes.Find on the node Name that setNode sets to the group ID. Checked state flows from nodes
 * into SelectedWarengruppen through the AfterCheck handler, and back into nodes on every rebuild.
 * In multi-select mode the mouse, key, focus and select overrides cancel the native selection,
 * keep their own list of nodes and an anchor node, and paint selected nodes in system highlight
 * colours.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZenraVo.BLL;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using GarbeRa;
using ZenraVo.CTR.Properties;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Node keys are group IDs as strings, and every lookup takes the first match of Nodes.Find. If
    /// two nodes carry the same ID, only the first one found is updated, moved or removed.
    /// </summary>
    public class WGTree : TreeView
    {


        /// <summary>
        /// Checked groups keyed by ID. Rebuilds read it to re-check nodes, and WGTree_AfterCheck
        /// writes to it.
        /// </summary>
        private WarengruppeDictionary selectedWarengruppen = new WarengruppeDictionary();
        /// <summary>
        /// Background colour given to nodes that Filter matches. Outside code can only read it,
        /// through ColorSelection.
        /// </summary>
        private Color colorSelection = Color.FromArgb(255, 255, 128);
        /// <summary>
        /// Gibt die ausgewaehlte Farbe wieder.
        /// </summary>
        public Color ColorSelection
        {
            get { return colorSelection; }
        }

        /// <summary>
        /// When true, buildTreeView and warengruppen_Added show every group and never consult
        /// userRights.
        /// </summary>
        private bool ignorerights = false;
        /// <summary>
        /// Switches the selection overrides between the standard TreeView behaviour and the custom
        /// selection of several nodes.
        /// </summary>
        private bool multiselect;

        /// <summary>
        /// Mehrfachauswahl der Nodes
        /// </summary>
        public bool MultiSelect
        {
            get { return multiselect; }
            set { multiselect = value; }
        }

        /// <summary>
        /// Zeigt auch die Knoten an an denen der Anwender keine Rechte hat
        /// </summary>
        public bool IgnoreRights
        {
            get { return ignorerights; }
            set { ignorerights = value; }
        }


        /// <summary>
        /// Source of the rights. With IgnoreRights false it has to be set before a rebuild or an
        /// Added event, because both query it for the "open" right on ZenraVo.BLL.Warengruppe
        /// objects.
        /// </summary>
        private Rights userRights = null;
        /// <summary>
        /// (Ersatz) für den Login
        /// </summary>
        public Rights UserRights
        {
            get { return userRights; }
            set { userRights = value; }
        }

        /// <summary>
        /// Checks the node whose key equals wgid and scrolls it into view, which expands any
        /// collapsed ancestors. The check raises AfterCheck, and that handler adds the group to
        /// selectedWarengruppen. Nothing happens if the group is not in the tree (for example, when
        /// the user lacks the open right) or if it is already checked.
        /// </summary>
        public void SelectWarenGruppe(int wgid)
        {
            TreeNode[] tnw = Nodes.Find(wgid.ToString(), true);
            if (tnw != null && tnw.Length > 0)
            {
                TreeNode tn = tnw[0];
                if (tn != null)
                {
                    if (!tn.Checked)
                    {
                        tn.Checked = true;
                        tn.EnsureVisible();
                    }
                }
            }
        }

        /// <summary>
        /// The setter stores the caller's instance, so later check changes and ClearSelection act
        /// on that same object. Existing check marks are not updated until the next rebuild; that
        /// rebuild checks every shown node whose ID is in the new dictionary.
        /// </summary>
        public WarengruppeDictionary SelectedWarengruppen
        {
            get { return selectedWarengruppen; }
            set
            {
                selectedWarengruppen = value;
            }
        }
        /// <summary>
        /// Löscht die Auswahl
        /// </summary>
        /// <param name="pRefresh">soll die Anzeige aktualisiert werden</param>
        public void ClearSelection(bool pRefresh)
        {
            // With pRefresh false the check marks stay as they are, so the check boxes and the
            // dictionary can disagree until the next rebuild. With pRefresh true the tree is
            // rebuilt with no node checked.
            selectedWarengruppen.Clear();
            if (pRefresh) buildTreeView();
        }

        /// <summary>
        /// The rebuild re-reads the open rights, so groups gained or lost since the last build
        /// appear or vanish. Check marks are restored from selectedWarengruppen.
        /// </summary>
        public void Rights_wereChanged()
        {
            buildTreeView();
        }

        /// <summary>
        /// Index 0 and 1 of the ImageList must stay in the order of NodeImages.Aktiv and
        /// NodeImages.Inaktiv. This constructor leaves userRights null, so unless IgnoreRights is
        /// true, UserRights must be assigned before Warengruppen.
        /// </summary>
        public WGTree()
        {
            InitializeComponent();
            //setzen der icons
            ImageList imgList = new System.Windows.Forms.ImageList();
            imgList.ImageSize = new System.Drawing.Size(16, 16);
            imgList.ColorDepth = ColorDepth.Depth32Bit;
            imgList.Images.Add(Resources.f_chart_organisation);
            imgList.Images.Add(Resources.f_chart_organisation_delete); ;
            this.ImageList = imgList;

            m_SelectedNodes = new List<TreeNode>();
            base.SelectedNode = null;

            multiselect = false;
        }

        /// <summary>
        /// Same icon setup as the parameterless constructor. Here the rights object is stored
        /// before InitializeComponent runs, and neither the native selection nor multiselect is
        /// reset explicitly; multiselect keeps its field default of false.
        /// </summary>
        public WGTree(ZenraVo.BLL.Rights pUserRights)
        {
            userRights = pUserRights;

            InitializeComponent();
            //setzen der icons
            ImageList imgList = new System.Windows.Forms.ImageList();
            imgList.ImageSize = new System.Drawing.Size(16, 16);
            imgList.ColorDepth = ColorDepth.Depth32Bit;
            imgList.Images.Add(Resources.f_chart_organisation);
            imgList.Images.Add(Resources.f_chart_organisation_delete); ;
            this.ImageList = imgList;

            m_SelectedNodes = new List<TreeNode>();
        }

        /// <summary>
        /// Detaches the three stored delegates from the current dictionary, so it no longer calls
        /// into this control, and empties the icon list. Dispose calls it before the base class is
        /// disposed.
        /// </summary>
        private void DisposeEventHandler()
        {
            if (warengruppen != null)
            {
                warengruppen.Added -= addedDelegate;
                warengruppen.Removed -= removedDelegate;
                warengruppen.Changed -= changedDelegate;
            }

            if (ImageList != null)
            {
                ImageList.Images.Clear();
            }
        }

        /// <summary>
        /// Kept so that the Warengruppen setter and DisposeEventHandler can unsubscribe from the
        /// dictionary these delegates were attached to.
        /// </summary>
        private WarengruppeDictionary.AddedDelegate addedDelegate = null;
        private WarengruppeDictionary.RemovedDelegate removedDelegate = null;
        private WarengruppeDictionary.ChangedDelegate changedDelegate = null;

        /// <summary>
        /// Source of all groups. Its ValuesSorted order decides the order of the roots in a
        /// rebuild.
        /// </summary>
        private WarengruppeDictionary warengruppen;

        /// <summary>
        /// Assigning the same instance again is ignored and does not rebuild. A new non-null
        /// dictionary is subscribed before the rebuild, so later Added, Removed and Changed events
        /// patch the tree built here. Assigning null unsubscribes from the old dictionary but
        /// neither clears nor rebuilds, so the old nodes stay on screen.
        /// </summary>
        public WarengruppeDictionary Warengruppen
        {
            get { return warengruppen; }
            set
            {
                if (warengruppen != value)
                {
                    if (warengruppen != null)
                    {
                        warengruppen.Added -= addedDelegate;
                        warengruppen.Removed -= removedDelegate;
                        warengruppen.Changed -= changedDelegate;
                    }

                    warengruppen = value;

                    if (warengruppen != null)
                    {
                        addedDelegate = new WarengruppeDictionary.AddedDelegate(warengruppen_Added);
                        warengruppen.Added += addedDelegate;

                        removedDelegate = new WarengruppeDictionary.RemovedDelegate(warengruppen_Removed);
                        warengruppen.Removed += removedDelegate;

                        changedDelegate = new WarengruppeDictionary.ChangedDelegate(warengruppen_Changed);
                        warengruppen.Changed += changedDelegate;

                        buildTreeView();
                    }
                }
            }
        }

        /// <summary>
        /// Recursively colours pNode and its whole subtree. A node whose Text contains pFilter
        /// (both sides upper-cased first) gets colorSelection and is scrolled into view with its
        /// ancestors expanded. Every other node, and every node when pFilter is empty, gets the
        /// tree's BackColor. Example: filter "ob" matches both "Obst (OB)" and "Kobalt", because
        /// this is a substring test, not a prefix test.
        /// </summary>
        private void markFilteredNodes(TreeNode pNode, string pFilter)
        {
            if (pFilter.Length > 0)
            {
                if (pNode.Text.ToUpper().IndexOf(pFilter.ToUpper()) > -1)
                {
                    pNode.BackColor = colorSelection;
                    pNode.EnsureVisible();
                }
                else
                {
                    pNode.BackColor = this.BackColor;
                }
            }
            else pNode.BackColor = this.BackColor;
            if (pNode.Nodes.Count > 0)
            {
                foreach (TreeNode tn in pNode.Nodes)
                {
                    markFilteredNodes(tn, pFilter);
                }
            }

        }

        /// <summary>
        /// Only marks nodes and never removes any, so groups that do not match stay visible. Filter
        /// and the multi-select highlighting both write node BackColor, so whichever runs last
        /// decides a node's background.
        /// </summary>
        public void Filter(string pFilter)
        {
            foreach (TreeNode tn in this.Nodes)
            {
                markFilteredNodes(tn, pFilter);
            }
        }

        /// <summary>
        /// Name is set to the ID so that Nodes.Find(id, true) in the event handlers and in
        /// SelectWarenGruppe can locate the node. Tag holds the Warengruppe for AfterCheck and for
        /// the parent comparison in warengruppen_Changed. Example: Bezeichnung "Obst" with Code
        /// "OB" gives "Obst (OB)"; with an empty or null Code it gives just "Obst". Active groups
        /// get image 0 and inactive groups image 1, for both the normal and the selected state.
        /// </summary>
        private void setNode(TreeNode pNode, Warengruppe pWarengruppe)
        {
            pNode.Tag = pWarengruppe;
            pNode.Name = pWarengruppe.ID.ToString();
            if (string.IsNullOrEmpty(pWarengruppe.Code))
            {
                pNode.Text = pWarengruppe.Bezeichnung;
            }
            else
            {
                pNode.Text = pWarengruppe.Bezeichnung + " (" + pWarengruppe.Code + ")";
            }

            if (pWarengruppe.Aktiv)
            {
                pNode.ImageIndex = (int)NodeImages.Aktiv;
                pNode.SelectedImageIndex = (int)NodeImages.Aktiv;
            }
            else
            {
                pNode.ImageIndex = (int)NodeImages.Inaktiv;
                pNode.SelectedImageIndex = (int)NodeImages.Inaktiv;
            }

        }


        /// <summary>
        /// Clears all nodes first, so with no dictionary the tree ends up empty. The open rights
        /// are fetched once as a list of IDs and passed down the recursion. Only groups without a
        /// Parent become roots, taken in ValuesSorted order. Each root is checked if its ID is in
        /// selectedWarengruppen, and its children are built before it is added to the tree.
        /// </summary>
        private void buildTreeView()
        {
            Nodes.Clear();
            if (warengruppen != null)
            {

                // Suspends redrawing while many nodes are added; EndUpdate after the loop resumes
                // it.
                BeginUpdate();

                // benutzerrechte objekte holen
                List<int> lstUserOpenRights = null;
                if (!IgnoreRights)
                {
                    lstUserOpenRights = userRights.getObjectIDsAsInt("ZenraVo.BLL.Warengruppe", "open");
                }

                // A root without the open right is skipped together with its whole subtree,
                // because children are only built under a shown node. Example: root 5 has child 7
                // and the rights list is [7]; neither 5 nor 7 appears.
                foreach (Warengruppe wg in warengruppen.ValuesSorted)
                {
                    if (wg.Parent == null)
                    {
                        if (!IgnoreRights)
                        {
                            if (userRights == null) throw new Exception("Rechteobjekt wurde nicht uebergeben");
                            if (lstUserOpenRights.Contains(wg.ID))
                            {
                                TreeNode root = new TreeNode();
                                setNode(root, wg);
                                if (selectedWarengruppen.Contains(wg.ID)) root.Checked = true;

                                buildTreeViewNodes(root, wg, lstUserOpenRights);

                                Nodes.Add(root);
                            }
                        }
                        else
                        {
                            TreeNode root = new TreeNode();
                            setNode(root, wg);
                            if (selectedWarengruppen.Contains(wg.ID)) root.Checked = true;
                            buildTreeViewNodes(root, wg, lstUserOpenRights);

                            Nodes.Add(root);
                        }
                    }
                }
                EndUpdate();
            }
        }

        /// <summary>
        /// Adds pWG's children to pNode in Childs.ValuesSorted order, recursing depth-first under
        /// the same rule as the roots. With rights checking on, a child missing from
        /// lstUserOpenRights is dropped along with all its descendants, even ones the user could
        /// open. Each created node is checked when its ID is in selectedWarengruppen.
        /// </summary>
        private void buildTreeViewNodes(TreeNode pNode, Warengruppe pWG,
            List<int> lstUserOpenRights)
        {

            foreach (Warengruppe wg in pWG.Childs.ValuesSorted)
            {
                if (!IgnoreRights)
                {
                    if (userRights == null) throw new Exception("Rechteobjekt wurde nicht uebergeben");
                    if (lstUserOpenRights.Contains(wg.ID))
                    {
                        TreeNode tn = new TreeNode();

                        setNode(tn, wg);

                        if (selectedWarengruppen.Contains(wg.ID)) tn.Checked = true;

                        buildTreeViewNodes(tn, wg, lstUserOpenRights);

                        pNode.Nodes.Add(tn);
                    }
                }
                else
                {
                    TreeNode tn = new TreeNode();
                    setNode(tn, wg);

                    if (selectedWarengruppen.Contains(wg.ID)) tn.Checked = true;

                    buildTreeViewNodes(tn, wg, lstUserOpenRights);

                    pNode.Nodes.Add(tn);
                }
            }
        }


        /// <summary>
        /// Reacts to an edited group. It updates the text and icon of the first node with the
        /// group's ID, then compares the group's Parent with the Warengruppe in the node parent's
        /// Tag (null for a root) to detect a move. Nothing happens if the group is not in the tree.
        /// </summary>
        private void warengruppen_Changed(object sender, WarengruppeDictionary.WarengruppeEventArgs e)
        {
            TreeNode[] tnw = Nodes.Find(e.Warengruppe.ID.ToString(), true);
            if (tnw.Length > 0)
            {
                TreeNode tn = tnw[0];
                setNode(tnw[0], e.Warengruppe);
                Warengruppe tnparentwg = null;
                if (tnw[0].Parent != null) tnparentwg = (Warengruppe)tnw[0].Parent.Tag;
                // On a move, the node is cloned together with its subtree, the clone is placed
                // under the new parent, and only then is the old node removed; a TreeNode already
                // in a tree cannot be added to a second collection. A group whose new parent is
                // not in the tree (for example, for lack of rights) keeps its old position.
                if (e.Warengruppe.Parent != tnparentwg)
                {
                    if (e.Warengruppe.Parent == null)
                    {
                        // Moved to the top level. Only this branch re-sorts the tree, and the new
                        // selection goes through this class's SelectedNode setter.
                        TreeNode ntn = (TreeNode)tn.Clone();
                        Nodes.Add(ntn);
                        tn.Remove();
                        Sort();
                        SelectedNode = ntn;
                    }
                    else
                    {
                        TreeNode ltn = tn.Parent;
                        TreeNode[] tnpw = Nodes.Find(e.Warengruppe.Parent.ID.ToString(), true);
                        if (tnpw.Length > 0)
                        {
                            TreeNode ntn = (TreeNode)tn.Clone();
                            TreeNode newParentNode = tnpw[0];
                            newParentNode.Nodes.Add(ntn);
                            if (ltn != null) ltn.Nodes.Remove(tn);
                            else Nodes.Remove(tn);
                            SelectedNode = ntn;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the first node carrying the group's ID, together with all nodes below it. A
        /// group that is not in the tree is ignored.
        /// </summary>
        private void warengruppen_Removed(object sender, WarengruppeDictionary.WarengruppeEventArgs e)
        {
            TreeNode[] tnw = Nodes.Find(e.Warengruppe.ID.ToString(), true);
            if (tnw.Length > 0)
            {
                tnw[0].Remove();
            }
        }

        /// <summary>
        /// Adds one node for a new group instead of rebuilding. With rights checking on, the open
        /// right is queried for this ID alone through hasObjectRight. The node goes under the first
        /// node whose key is the parent's ID, or to the top level if the group has no parent or the
        /// parent node is not shown. The new node is never checked here, even if its ID is already
        /// in selectedWarengruppen.
        /// </summary>
        private void warengruppen_Added(object sender, WarengruppeDictionary.WarengruppeEventArgs e)
        {
            if (!IgnoreRights)
            {
                if (userRights == null) throw new Exception("Rechteobjekt wurde nicht uebergeben");
                if (userRights.hasObjectRight("ZenraVo.BLL.Warengruppe", "open", e.Warengruppe.ID.ToString()))
                {
                    // The current selection is saved before Sort and written back through the
                    // SelectedNode setter, which clears it and selects it again. An exception in
                    // that step goes to GarbeRaHandler, and the new node is still scrolled into
                    // view.
                    TreeNode selNode = SelectedNode;
                    TreeNode newNode = new TreeNode();
                    setNode(newNode, e.Warengruppe);
                    if (e.Warengruppe.Parent == null)
                    {
                        Nodes.Add(newNode);
                    }
                    else
                    {
                        TreeNode[] tnw = Nodes.Find(e.Warengruppe.Parent.ID.ToString(), true);
                        if (tnw.Length > 0)
                        {
                            TreeNode ptn = tnw[0];
                            ptn.Nodes.Add(newNode);
                        }
                        else Nodes.Add(newNode);
                    }
                    Sort();
                    try
                    {
                        if (selNode != null) SelectedNode = selNode;
                    }
                    catch (Exception exp)
                    {
                        GarbeRa.GarbeRa hudiex = new GarbeRa.GarbeRa(exp.Message, GarbeRaLevel.Error, exp);
                        GarbeRaHandler exphandler = new GarbeRaHandler();
                        exphandler.Handle(hudiex);
                    }
                    newNode.EnsureVisible();
                }
            }
            else
            {
                // Same steps as the branch with rights checking, without the rights query.
                TreeNode selNode = SelectedNode;
                TreeNode newNode = new TreeNode();
                setNode(newNode, e.Warengruppe);
                if (e.Warengruppe.Parent == null)
                {
                    Nodes.Add(newNode);
                }
                else
                {
                    TreeNode[] tnw = Nodes.Find(e.Warengruppe.Parent.ID.ToString(), true);
                    if (tnw.Length > 0)
                    {
                        TreeNode ptn = tnw[0];
                        ptn.Nodes.Add(newNode);
                    }
                    else Nodes.Add(newNode);
                }
                Sort();
                try
                {
                    if (selNode != null) SelectedNode = selNode;
                }
                catch (Exception exp)
                {
                    GarbeRa.GarbeRa hudiex = new GarbeRa.GarbeRa(exp.Message, GarbeRaLevel.Error, exp);
                    GarbeRaHandler exphandler = new GarbeRaHandler();
                    exphandler.Handle(hudiex);
                }
                newNode.EnsureVisible();
            }

        }

        /// <summary>
        /// Keeps selectedWarengruppen in step with the check marks: checking adds the group under
        /// its ID unless it is already there, and unchecking removes it. It runs for user clicks
        /// and for Checked changes on nodes already in the tree, such as those made by
        /// SelectWarenGruppe. InitializeComponent attaches it.
        /// </summary>
        private void WGTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            Warengruppe wg = (Warengruppe)e.Node.Tag;
            if (e.Node.Checked)
            {
                if (!selectedWarengruppen.Contains(wg.ID))
                {
                    selectedWarengruppen.Add(wg.ID, wg);
                }
            }
            else
            {
                if (selectedWarengruppen.Contains(wg.ID))
                {
                    selectedWarengruppen.Remove(wg);
                }
            }
        }

        /// <summary>
        /// The list holds every selected node. m_SelectedNode holds the node selected last, which
        /// is the anchor for Shift ranges and the starting point for keyboard moves. With
        /// multiselect off, m_SelectedNode mirrors the node the user clicked.
        /// </summary>
        private List<TreeNode> m_SelectedNodes = null;
        private TreeNode m_SelectedNode;

        /// <summary>
        /// Setting replaces the selection. The old nodes get their colours back, then each given
        /// node is selected in list order, so the last one becomes m_SelectedNode. A null value
        /// only clears the selection. No AfterSelect event is raised here.
        /// </summary>
        public List<TreeNode> SelectedNodes
        {
            get { return m_SelectedNodes; }
            set
            {
                ClearSelectedNodes();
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
        /// Hides TreeView.SelectedNode: the getter returns m_SelectedNode, not the native
        /// selection, but code holding a TreeView reference still reaches the base property.
        /// Setting a node clears the selection first, so SelectNode finds no anchor and selects
        /// just that node whatever modifier keys are down, then raises AfterSelect. Setting null
        /// clears the list and the native selection.
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return m_SelectedNode; }
            set
            {
                ClearSelectedNodes();
                if (value != null) SelectNode(value);
                else base.SelectedNode = value;
            }
        }


        /// <summary>
        /// With multiselect on and nothing selected yet, gaining focus selects TopNode (the node at
        /// the top of the visible area), so the keyboard handler has a node to start from.
        /// Exceptions are passed to GarbeRaHandler.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    if ((m_SelectedNode == null) && (TopNode != null)) ToggleNode(TopNode, true);
                    base.OnGotFocus(e);
                }
                catch (Exception exp)
                {
                    GarbeRa.GarbeRa hudiex = new GarbeRa.GarbeRa(exp.Message, GarbeRaLevel.Error, exp);
                    GarbeRaHandler exphandler = new GarbeRaHandler();
                    exphandler.Handle(hudiex);
                }
            }
            else
            {
                base.OnGotFocus(e);
            }
        }

        /// <summary>
        /// Handles selection when the button is pressed. The native selection is dropped first. A
        /// click counts only when its X lies strictly between the node's left bound and 10 pixels
        /// past its right bound. Example: bounds 40 to 120 accept X from 41 to 129, so clicks on
        /// the expand glyph or the indentation select nothing. A plain click on an already selected
        /// node is deferred to OnMouseUp so that a group can be dragged; any other click goes to
        /// SelectNode.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    //	Ignore clicks that are not on TreeNodes
                    base.SelectedNode = null;
                    TreeNode selectedNode = this.GetNodeAt(e.Location);
                    if (selectedNode != null)
                    {
                        int nLeft = selectedNode.Bounds.X;
                        int nRight = selectedNode.Bounds.Right + 10;

                        if (e.Location.X > nLeft && e.Location.X < nRight)
                        {
                            //	Check to see if a modifier key (Control, Shift, or Alt) is not being pressed
                            //	and that the user is selecting an already selected node.
                            if (ModifierKeys == Keys.None && m_SelectedNodes.Contains(selectedNode))
                            {
                                //Cancel the selection in case the mouse is being clicked and
                                //wait until the user either lifts the mouse (OnMouseUp) or tries to
                                //drag the nodes (OnItemDrag).	
                            }
                            else
                            {
                                SelectNode(selectedNode);
                            }
                        }
                    }

                    base.OnMouseDown(e);
                }
                catch (Exception exp)
                {
                    GarbeRa.GarbeRa hudiex = new GarbeRa.GarbeRa(exp.Message, GarbeRaLevel.Error, exp);
                    GarbeRaHandler exphandler = new GarbeRaHandler();
                    exphandler.Handle(hudiex);
                }
            }
            else
            {
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Completes the deferred plain click. Releasing over an already selected node, inside the
        /// same horizontal band as in OnMouseDown, calls SelectNode. With no modifier and an anchor
        /// set, SelectNode reduces the selection to that node. Clicks with a modifier, or on nodes
        /// not yet selected, were already handled when the button was pressed.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    TreeNode selectedNode = this.GetNodeAt(e.Location);
                    if (selectedNode != null)
                    {
                        // We are supposed to wait to deselect the other selected nodes
                        //   when the user releases the mouse button in case the user is trying to
                        //	drag the group of nodes.
                        if ((ModifierKeys == Keys.None && m_SelectedNodes.Contains(selectedNode)))
                        {
                            int nLeft = selectedNode.Bounds.X;
                            int nRight = selectedNode.Bounds.Right + 10;

                            if (e.Location.X > nLeft && e.Location.X < nRight)
                            {
                                SelectNode(selectedNode);
                            }
                        }
                    }

                    base.OnMouseUp(e);
                }
                catch (Exception exp)
                {
                    GarbeRa.GarbeRa hudiex = new GarbeRa.GarbeRa(exp.Message, GarbeRaLevel.Error, exp);
                    GarbeRaHandler exphandler = new GarbeRaHandler();
                    exphandler.Handle(hudiex);
                }
            }
            else
            {
                base.OnMouseUp(e);
            }
        }

        /// <summary>
        /// Before the drag starts, a dragged node outside the selection becomes the only selected
        /// node, so drag handlers can read SelectedNodes; dragging a node that is already selected
        /// keeps the whole group. The ToggleNode after SelectSingleNode finds the node already
        /// listed and only sets the anchor and colours again.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    //	Check that the node being dragged is a TreeNode.
                    TreeNode dragNode = e.Item as TreeNode;
                    if (dragNode != null)
                    {
                        //	Ensure that the node being dragged is selected.
                        if (!m_SelectedNodes.Contains(dragNode))
                        {
                            SelectSingleNode(dragNode);
                            ToggleNode(dragNode, true);
                        }
                    }

                    base.OnItemDrag(e);
                }
                catch (Exception exp)
                {
                    GarbeRa.GarbeRa hudiex = new GarbeRa.GarbeRa(exp.Message, GarbeRaLevel.Error, exp);
                    GarbeRaHandler exphandler = new GarbeRaHandler();
                    exphandler.Handle(hudiex);
                }
            }
            else
            {
                base.OnItemDrag(e);
            }
        }

        /// <summary>
        /// In multi-select mode every native selection change is cancelled before the BeforeSelect
        /// event is raised, so subscribers see Cancel already set to true. Only the mouse and key
        /// overrides change the selection.
        /// </summary>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    //Between the MouseDown event and this method, the TreeView.SelectedNode was set, but
                    //no other TreeNodes are highlighted.  So un-select the TreeView.SelectedNode (by setting it
                    //to null) and allow the MouseDown event to deal with highlighting nodes.
                    base.SelectedNode = null;
                    e.Cancel = true;

                    base.OnBeforeSelect(e);
                }
                catch (Exception exp)
                {
                    GarbeRa.GarbeRa hudiex = new GarbeRa.GarbeRa(exp.Message, GarbeRaLevel.Error, exp);
                    GarbeRaHandler exphandler = new GarbeRaHandler();
                    exphandler.Handle(hudiex);
                }
            }
            else
            {
                base.OnBeforeSelect(e);
            }
        }

        /// <summary>
        /// In multi-select mode the AfterSelect event is still raised, including for the calls
        /// SelectNode makes with m_SelectedNode. The native selection is cleared afterwards so the
        /// control's own highlight never competes with the painted colours.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    //lets ignore it ...
                    base.OnAfterSelect(e);
                    base.SelectedNode = null; //ignore
                }
                catch (Exception exp)
                {
                    GarbeRa.GarbeRa hudiex = new GarbeRa.GarbeRa(exp.Message, GarbeRaLevel.Error, exp);
                    GarbeRaHandler exphandler = new GarbeRaHandler();
                    exphandler.Handle(hudiex);
                }
            }
            else
            {
                // With multi-select off this copies the native selection into m_SelectedNode, so
                // the SelectedNode getter matches what the user clicked; the native selection shows
                // the node.
                SelectSingleNode(e.Node);
                base.OnAfterSelect(e);
            }
        }

        /// <summary>
        /// Custom keyboard navigation for multi-select mode. The base handler runs first and raises
        /// KeyDown, and pressing Shift on its own changes nothing. Only Shift with no other
        /// modifier counts as bShiftPressed. If nothing is selected, TopNode is selected first; an
        /// empty tree returns. Up and Down go through SelectNode and so honour Shift ranges and
        /// Control toggles, and Shift+Home or Shift+End extends to the first or last sibling. The
        /// other keys replace the selection with a single node.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (multiselect)
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.ShiftKey) return;

                bool bShiftPressed = (Control.ModifierKeys == Keys.Shift);

                try
                {
                    if ((m_SelectedNode == null) && (TopNode != null)) ToggleNode(TopNode, true);
                    if (m_SelectedNode == null) return;

                    // Left collapses an expanded node that has children; otherwise it moves to the
                    // parent. On a collapsed root it does nothing.
                    if (e.KeyCode == Keys.Left)
                    {
                        if (m_SelectedNode.IsExpanded && m_SelectedNode.Nodes.Count > 0)
                        {
                            m_SelectedNode.Collapse();
                        }
                        else if (m_SelectedNode.Parent != null)
                        {
                            SelectSingleNode(m_SelectedNode.Parent);
                        }
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        // Right expands a collapsed node; on an expanded node it moves to the
                        // first child. SelectSingleNode ignores a null FirstNode.
                        if (!m_SelectedNode.IsExpanded)
                        {
                            m_SelectedNode.Expand();
                        }
                        else
                        {
                            SelectSingleNode(m_SelectedNode.FirstNode);
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        if (m_SelectedNode.PrevVisibleNode != null) SelectNode(m_SelectedNode.PrevVisibleNode);
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        if (m_SelectedNode.NextVisibleNode != null) SelectNode(m_SelectedNode.NextVisibleNode);
                    }
                    else if (e.KeyCode == Keys.Home)
                    {
                        if (bShiftPressed)
                        {
                            if (m_SelectedNode.Parent == null)
                            {
                                if (Nodes.Count > 0) SelectNode(Nodes[0]);
                            }
                            else
                            {
                                SelectNode(m_SelectedNode.Parent.FirstNode);
                            }
                        }
                        else
                        {
                            if (Nodes.Count > 0) SelectSingleNode(Nodes[0]);
                        }
                    }
                    else if (e.KeyCode == Keys.End)
                    {
                        if (bShiftPressed)
                        {
                            if (m_SelectedNode.Parent == null)
                            {
                                if (Nodes.Count > 0) SelectNode(Nodes[Nodes.Count - 1]);
                            }
                            else
                            {
                                SelectNode(m_SelectedNode.Parent.LastNode);
                            }
                        }
                        else
                        {
                            // End without Shift walks from the last root down through expanded
                            // last children to the lowest visible node. Example: if the last root
                            // R is expanded and its last child C is collapsed, C is selected.
                            if (Nodes.Count > 0)
                            {
                                TreeNode lastNode = Nodes[Nodes.Count - 1];
                                while (lastNode.IsExpanded && lastNode.LastNode != null)
                                {
                                    lastNode = lastNode.LastNode;
                                }
                                SelectSingleNode(lastNode);
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.PageUp)
                    {
                        // PageUp and PageDown step at most VisibleCount visible nodes and stop at
                        // the first or last visible node. Example: with VisibleCount 10 and only 4
                        // nodes above, the top node is selected.
                        int nPageSize = VisibleCount;
                        TreeNode prevNode = m_SelectedNode;
                        while (nPageSize > 0 && prevNode.PrevVisibleNode != null)
                        {
                            prevNode = prevNode.PrevVisibleNode;
                            nPageSize--;
                        }
                        SelectSingleNode(prevNode);
                    }
                    else if (e.KeyCode == Keys.PageDown)
                    {
                        int nPageSize = VisibleCount;
                        TreeNode nextNode = m_SelectedNode;
                        while (nPageSize > 0 && nextNode.NextVisibleNode != null)
                        {
                            nextNode = nextNode.NextVisibleNode;
                            nPageSize--;
                        }
                        SelectSingleNode(nextNode);
                    }
                    else
                    {
                        //	The user has typed in a character, so we have to search through the
                        //	nodes and find the next occurrence of an node that starts with that prefix.
                        string prefix = ((char)e.KeyValue).ToString();
                        // Any other key searches forward from the current node, through visible
                        // nodes only and without wrapping, for the first Text that starts with the
                        // key's character. The KeyValue of a letter key is its virtual-key code,
                        // which equals the upper-case letter, and StartsWith here is
                        // case-sensitive. So pressing A matches "Apfel" but not "apfel".
                        TreeNode nextNode = m_SelectedNode;

                        while (nextNode.NextVisibleNode != null)
                        {
                            nextNode = nextNode.NextVisibleNode;

                            if (nextNode.Text.StartsWith(prefix))
                            {
                                SelectSingleNode(nextNode);
                                break;
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    GarbeRa.GarbeRa hudiex = new GarbeRa.GarbeRa(exp.Message, GarbeRaLevel.Error, exp);
                    GarbeRaHandler exphandler = new GarbeRaHandler();
                    exphandler.Handle(hudiex);
                }
                finally
                {
                    EndUpdate();
                }
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        ///  Perform the work of selecting a set of nodes for the control.
        /// </summary>
        /// <param name="node">Node being selected.</param>
        private void SelectNode(TreeNode node)
        {
            try
            {
                // Applies a click or key move to the selection while redrawing is suspended, then
                // raises AfterSelect for m_SelectedNode. The modifier tests are exact: Control
                // alone toggles, Shift alone builds a range, and any other combination, including
                // Control+Shift, replaces the selection with the node. With no anchor, the node is
                // toggled whatever keys are down.
                BeginUpdate();

                //	There are three possible situations that have to be handled:
                //		1.	No node has previously been selected.  In this case we can simple
                //			select the current node and be done.
                //		2.	Shift is pressed, in which case we want to select the range of nodes
                //			from the SelectedNode to the specified node.
                //		3.	Control is pressed, in which case we want to add the specified node to
                //			the list of selected nodes (or remove it from the list if it already
                //			was selected).
                if (m_SelectedNode == null || ModifierKeys == Keys.Control)
                {
                    //Control is pressed, so we want to add the specified node to the list of selected nodes (or remove it from the list if it already was selected).
                    bool bIsNodeSelected = m_SelectedNodes.Contains(node);

                    //	Perform the semantics necessary to extend the selection.
                    ToggleNode(node, !bIsNodeSelected);
                }
                else if (ModifierKeys == Keys.Shift)
                {
                    //	Take into account how the user has positioned the selected node and
                    //	the node they are currently selecting.
                    TreeNode firstNode = m_SelectedNode;
                    // For a Shift range the code walks from the anchor toward node in visible
                    // order and selects each node it steps on. Each toggle moves the anchor, so
                    // m_SelectedNode ends on node. The anchor itself is not toggled, and nodes
                    // already selected outside the range stay selected. A walk stops early at the
                    // end of the visible list if node cannot be reached through visible nodes.
                    TreeNode lastNode = node;
                    if (firstNode.Parent == lastNode.Parent)
                    {
                        if (firstNode.Index < lastNode.Index)
                        {
                            while (firstNode != lastNode)
                            {
                                firstNode = firstNode.NextVisibleNode;
                                if (firstNode == null) break;
                                ToggleNode(firstNode, true);
                            }
                        }
                        else if (firstNode.Index > lastNode.Index)
                        {
                            while (firstNode != lastNode)
                            {
                                firstNode = firstNode.PrevVisibleNode;
                                if (firstNode == null) break;
                                ToggleNode(firstNode, true);
                            }
                        }
                    }
                    else
                    {
                        // For nodes with different parents, both nodes are lifted to the shallower
                        // level, then climbed together until they are siblings; comparing those
                        // siblings' indexes gives the direction. Example: the anchor is a child of
                        // root A at index 0 and node is root B at index 2. x becomes A, y stays B,
                        // and 0 < 2, so the walk goes down.
                        TreeNode xNode = firstNode;
                        TreeNode yNode = lastNode;
                        int nLevel = Math.Min(xNode.Level, yNode.Level);

                        while (xNode.Level > nLevel) xNode = xNode.Parent;
                        while (yNode.Level > nLevel) yNode = yNode.Parent;
                        while (xNode.Parent != yNode.Parent)
                        {
                            xNode = xNode.Parent;
                            yNode = yNode.Parent;
                        }

                        if (xNode.Index < yNode.Index)
                        {
                            while (firstNode != lastNode)
                            {
                                firstNode = firstNode.NextVisibleNode;
                                if (firstNode == null) break;
                                ToggleNode(firstNode, true);
                            }
                        }
                        else if (xNode.Index == yNode.Index)
                        {
                            // Equal indexes mean both climbed to the same node, so one of the two
                            // is an ancestor of the other. If the anchor is shallower, node lies
                            // below it and the walk goes down; otherwise it goes up.
                            if (firstNode.Level < lastNode.Level)
                            {
                                while (firstNode != lastNode)
                                {
                                    firstNode = firstNode.NextVisibleNode;
                                    if (firstNode == null) break;
                                    ToggleNode(firstNode, true);
                                }
                            }
                            else
                            {
                                while (firstNode != lastNode)
                                {
                                    firstNode = firstNode.PrevVisibleNode;
                                    if (firstNode == null) break;
                                    ToggleNode(firstNode, true);
                                }
                            }
                        }
                        else
                        {
                            while (firstNode != lastNode)
                            {
                                firstNode = firstNode.PrevVisibleNode;
                                if (firstNode == null) break;
                                ToggleNode(firstNode, true);
                            }
                        }
                    }
                }
                else
                {
                    SelectSingleNode(node);
                }

                //	Simulate the regular events now.
                OnAfterSelect(new TreeViewEventArgs(m_SelectedNode));
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        ///  Clear the selection of all currently selected nodes
        /// </summary>
        private void ClearSelectedNodes()
        {
            // Gives every listed node the tree's colours back, then empties the list and drops the
            // anchor. The finally block empties the list even if recolouring throws.
            try
            {
                foreach (TreeNode selectedNode in m_SelectedNodes)
                {
                    selectedNode.BackColor = this.BackColor;
                    selectedNode.ForeColor = this.ForeColor;
                }
            }
            finally
            {
                m_SelectedNodes.Clear();
                m_SelectedNode = null;
            }
        }

        /// <summary>
        /// Select a single node
        /// </summary>
        private void SelectSingleNode(TreeNode node)
        {
            // Replaces the whole selection with node and scrolls it into view. A null node, such
            // as the FirstNode of a node without children, leaves the selection unchanged.
            if (node == null) return;
            ClearSelectedNodes();
            //	Add the new node after the selection has been cleared
            ToggleNode(node, true);
            node.EnsureVisible();
        }

        /// <summary>
        ///	Determines whether a node is or is not selected by controlling its color
        ///	and whether or not it is in the selected nodes collection.
        /// </summary>
        private void ToggleNode(TreeNode node, bool bSelectNode)
        {
            // Selecting makes node the anchor and adds it to the list at most once. Deselecting
            // removes it and resets its colours but leaves m_SelectedNode untouched, so a node
            // removed by Control-click still anchors the next Shift range.
            if (bSelectNode)
            {
                m_SelectedNode = node;
                if (!m_SelectedNodes.Contains(node)) m_SelectedNodes.Add(node);
                // Not with multi-select off: there the node is natively selected, and Mono paints a
                // selected node on the tree's own BackColor once the tree has lost the focus (its
                // caption would be white on white).
                if (multiselect)
                {
                    node.BackColor = SystemColors.Highlight;
                    node.ForeColor = SystemColors.HighlightText;
                }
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
            MessageBox.Show(ex.Message);
        }



        /// <summary>
        /// The values are ImageList indexes and must follow the order in which the constructors add
        /// the two icons.
        /// </summary>
        public enum NodeImages
        {
            Aktiv = 0,
            Inaktiv = 1
        }

        /// <summary>
        /// Same full rebuild as Rights_wereChanged, reading the open rights again.
        /// </summary>
        public void Rights_wereRefreshed()
        {
            buildTreeView();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Event handlers are detached and icons cleared on every call, whether or not
            // disposing is true, before the designer components and the base TreeView are
            // disposed.
            DisposeEventHandler();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode muss nicht mit dem Code-Editor bearbeitet werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WGTree
            // 
            this.LineColor = System.Drawing.Color.Black;
            this.Name = "WGTree";
            this.ShowNodeToolTips = true;
            this.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.WGTree_AfterCheck);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
    /// <summary>
    /// Diese Klasse stellt einen Zeitraum mit Monaten, Tage bzw. Minuten dar.
    /// </summary>
    public class Zeitraum
    {

        /// <summary>
        /// Builds German text from the split parts, naming each non-zero unit in the singular or
        /// plural and separating units with ", ". Hours are not a unit of their own, so they appear
        /// inside the minutes. Example: 90000 minutes gives "2 Monate, 2 Tage, 720 Minuten". A
        /// total of zero or less gives "0 Monate".
        /// </summary>
        public override string ToString()
        {
            if (minutenTotal > 0)
            {
                StringBuilder zr = new StringBuilder();
                if (monate > 0)
                {
                    if (monate == 1) zr.Append(monate.ToString() + " Monat, ");
                    else zr.Append(monate.ToString() + " Monate, ");
                }
                if (tage > 0)
                {
                    if (tage == 1) zr.Append(tage.ToString() + " Tag, ");
                    else zr.Append(tage.ToString() + " Tage, ");
                }
                if (minuten > 0)
                {
                    if (minuten == 1) zr.Append(minuten.ToString() + " Minute"); 
                    else zr.Append(minuten.ToString() + " Minuten");
                }
                string txt = zr.ToString();
                if (txt.Length > 0)
                {
                    // A trailing separator remains when the last non-zero unit is months or days.
                    // Example: 1440 minutes gives "1 Tag, " before trimming and "1 Tag" after.
                    if (txt.EndsWith(", ")) txt = txt.Substring(0, txt.Length - 2);
                }
                return txt;
            }
            else
            {
                return "0 Monate";
            }
        }

        private int minutenTotal;
        private int monate;
        private int tage;
        private int minuten;

        /// <summary>
        /// Erzeugt einen neuen Zeitraum aus der angegebenen Menge an Minuten.
        /// Ein Monat hat 30 Tage, ein Tag hat 24 Stunden sprich 1440 Minuten.
        /// </summary>
        /// <param name="pMinutenTotal"></param>
        public Zeitraum(int pMinutenTotal)
        {
            // Splits the total using fixed lengths of 30 days per month and 1440 minutes per day.
            // Example: 90000 minutes is 62 days and 12 hours. 62 / 30 gives 2 months, which leaves
            // 2 days and 12 hours; the 2 days are taken out and the 12 hours remain as 720
            // minuten. For a zero or negative total the day count is never positive, so monate and
            // tage stay 0 and minuten takes the whole value.
            minutenTotal = pMinutenTotal;
            TimeSpan ts = new TimeSpan(0, minutenTotal, 0);
            if (ts.Days >= 30)
            {
                // Integer division, so the month count rounds down; 59 days give 1 month and 29
                // days.
                monate = Convert.ToInt32(ts.Days / 30);
                ts = ts.Subtract(new TimeSpan(monate * 30, 0, 0, 0));
            }
            if (ts.Days > 0)
            {
                tage = ts.Days;
                ts = ts.Subtract(new TimeSpan(ts.Days, 0, 0, 0));
            }
            // TotalMinutes is below 1440 here and a whole number, since the input was whole
            // minutes, so the conversion loses nothing.
            minuten = Convert.ToInt32(ts.TotalMinutes);
        }

        /// <summary>
        /// Gibt die Zeitmenge in Minuten wieder
        /// </summary>
        public int MinutenTotal
        {
            get { return minutenTotal; }
        }

        /// <summary>
        /// Gibt die Anzahl Monate im Zeitraum wieder
        /// </summary>
        public int Monate
        {
            get { return monate; }
        }

        /// <summary>
        /// Gibt die anzahl Tage im Zeitraum wieder
        /// </summary>
        public int Tage
        {

            get { return tage; }
        }
        /// <summary>
        /// Gibt die Anzahl Minuten im Zeitraum wieder
        /// </summary>
        public int Minuten
        {
            get { return minuten; }
        }
    }
}
