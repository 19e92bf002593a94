/*
 * Shows departments (Abteilung objects) as a checkable Windows Forms tree. The tree is built from
 * an AbteilungCollection and, unless IgnoreRights is set, limited to departments the user holds
 * the "open" right for. Assigning Abteilungen subscribes to the collection's Added, Changed and
 * Removed events and rebuilds the tree. The handlers then patch single nodes, found by their Name,
 * which holds the department ID as text. Checked nodes are mirrored into SelectedAbteilungen,
 * which also restores the check marks on every rebuild. When MultiSelect is true, the mouse, key
 * and drag overrides replace the native selection with a node list and an anchor node, painted in
 * highlight colors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using ZenraVo.BLL;

namespace ZenraVo.CTR.ABTree
{
    public class ABTree : TreeView
    {
        /// <summary>
        /// Image indexes for the node icons. The values 0 and 1 follow the order in which both
        /// constructors add the folder and folder-delete images to the ImageList, so reordering
        /// either side changes which icon setNode shows.
        /// </summary>
        public enum NodeImages
        {
            Aktiv,
            Inaktiv
        }

        /// <summary>
        /// Collection the tree is built from and whose events it listens to. It is changed only
        /// through the Abteilungen setter, so the event subscriptions stay paired with the
        /// collection they were added to.
        /// </summary>
        private AbteilungCollection abteilungen = null;

        /// <summary>
        /// Checked departments keyed by ID. ABTree_AfterCheck keeps it in step, and the build
        /// methods read it to set Checked on new nodes. Because it outlives rebuilds, check marks
        /// survive them.
        /// </summary>
        private AbteilungCollection selectedAbteilungen =
            new AbteilungCollection();

        /// <summary>
        /// Switches the mouse, keyboard and selection overrides between the native single selection
        /// and the custom list in m_SelectedNodes. Changing it through MultiSelect neither clears
        /// nor repaints either selection.
        /// </summary>
        private bool multiselect = false;
        /// <summary>
        /// Read-only; the filter highlight color can only be changed in the field initializer.
        /// </summary>
        public Color ColorSelection
        {
            get { return colorSelection; }
        }

        public bool MultiSelect
        {
            get { return multiselect; }
            set { multiselect = value; }
        }


        /// <summary>
        /// Background given by markFilteredNodes to nodes whose text matches the filter string.
        /// </summary>
        private Color colorSelection = Color.FromArgb(255, 255, 128);
        private bool ignorerights = false;
        /// <summary>
        /// When true, every department is shown and the Rights object is never consulted. When
        /// false, UserRights must be set before the tree is built or a department is added.
        /// </summary>
        public bool IgnoreRights
        {
            get { return ignorerights; }
            set { ignorerights = value; }
        }

        private Rights userRights = null;
        public Rights UserRights
        {
            get { return userRights; }
            set { userRights = value; }
        }

        private string sRightCodeKey = null;
        /// <summary>
        /// Object type key passed to the rights lookups. Null or an empty string falls back to the
        /// fixed default, so setting "" behaves like never setting it.
        /// </summary>
        public string RightCodeKey
        {
            get
            {
                if (sRightCodeKey != null && sRightCodeKey.Length > 0) return sRightCodeKey;
                else return "ZenraVo.BLL.Abteilung";
            }
            set { sRightCodeKey = value; }
        }

        /// <summary>
        /// Replacing the collection from outside does not touch the Checked state of existing
        /// nodes. Only the next rebuild applies it.
        /// </summary>
        public AbteilungCollection SelectedAbteilungen
        {
            get { return selectedAbteilungen; }
            set { selectedAbteilungen = value; }
        }

        /// <summary>
        /// Empties the checked set. With pRefresh true the tree is rebuilt, which removes the
        /// visible check marks. With false the nodes keep showing their old Checked state until the
        /// next rebuild.
        /// </summary>
        public void ClearSelection(bool pRefresh)
        {
            selectedAbteilungen.Clear();
            if (pRefresh) buildTreeView();
        }

        /// <summary>
        /// The exact delegate instances added to the current collection are stored so the
        /// Abteilungen setter can remove those same instances when the collection is replaced.
        /// </summary>
        private AbteilungCollection.AddedDelegate addedDelegate = null;
        private AbteilungCollection.RemovedDelegate removedDelegate = null;
        private AbteilungCollection.ChangedDelegate changedDelegate = null;

        /// <summary>
        /// Designer-usable constructor. It sets no Rights object, so UserRights must be assigned,
        /// or IgnoreRights set, before Abteilungen is assigned.
        /// </summary>
        public ABTree()
        {
            InitializeComponent();
            ImageList il = new ImageList();
            il.ImageSize = new Size(16, 16);
            il.ColorDepth = ColorDepth.Depth32Bit;
            il.Images.Add(Properties.Resources.f_folder);
            il.Images.Add(Properties.Resources.f_folder_delete);
            ImageList = il;


            m_SelectedNodes = new List<TreeNode>();
            // The native selection starts empty. The custom selection list is created just above,
            // so the overrides never see a null list.
            base.SelectedNode = null;
            multiselect = false;
        }

        /// <summary>
        /// Stores the rights before InitializeComponent, then builds the same two-image list as the
        /// default constructor.
        /// </summary>
        public ABTree(Rights pUserRights)
        {
            userRights = pUserRights;
            InitializeComponent();
            ImageList il = new ImageList();
            il.ImageSize = new Size(16, 16);
            il.ColorDepth = ColorDepth.Depth32Bit;
            il.Images.Add(Properties.Resources.f_folder);
            il.Images.Add(Properties.Resources.f_folder_delete);
            ImageList = il;
            m_SelectedNodes = new List<TreeNode>();
        }

        /// <summary>
        /// Removes the handlers from the collection during Dispose, so events raised later no
        /// longer call into this control. The newly created delegates target the same methods and
        /// instance, so they compare equal to the stored ones and remove them.
        /// </summary>
        private void DisposeEventHandler()
        {
            if (abteilungen != null)
            {
                abteilungen.Added -= new AbteilungCollection.AddedDelegate(abteilungen_Added);
                abteilungen.Changed -= new AbteilungCollection.ChangedDelegate(abteilungen_Changed);
                abteilungen.Removed -= new AbteilungCollection.RemovedDelegate(abteilungen_Removed);
            }
        }

        public AbteilungCollection Abteilungen
        {
            get { return abteilungen; }
            // Assigning the same reference does nothing and does not rebuild. Assigning null only
            // detaches the handlers and does not call buildTreeView, so the nodes already shown
            // stay.
            set
            {
                if (abteilungen != value)
                {
                    if (abteilungen != null)
                    {
                        abteilungen.Added -= addedDelegate;
                        abteilungen.Removed -= removedDelegate;
                        abteilungen.Changed -= changedDelegate;
                    }

                    abteilungen = value;

                    if (abteilungen != null)
                    {
                        addedDelegate = new AbteilungCollection.AddedDelegate(abteilungen_Added);
                        abteilungen.Added += addedDelegate;

                        removedDelegate = new AbteilungCollection.RemovedDelegate(abteilungen_Removed);
                        abteilungen.Removed += removedDelegate;

                        changedDelegate = new AbteilungCollection.ChangedDelegate(abteilungen_Changed);
                        abteilungen.Changed += changedDelegate;

                        buildTreeView();
                    }
                }
            }
        }

        /// <summary>
        /// Recursively paints pNode and all its descendants. A case-insensitive substring match
        /// gets colorSelection and is scrolled into view with its ancestors expanded: for example,
        /// filter "ein" matches "Einkauf" because "EIN" is found in "EINKAUF". A non-match, or any
        /// node when the filter is empty, gets the tree's BackColor.
        /// </summary>
        private void markFilteredNodes(TreeNode pNode, string pFilter)
        {
            if (pFilter.Length > 0)
            {
                if (pNode.Text.ToUpper().Contains(pFilter.ToUpper()))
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

                foreach (TreeNode node1 in pNode.Nodes)
                {
                    markFilteredNodes(node1, pFilter);
                }
            }
        }

        /// <summary>
        /// Applies the filter to every root and, through the recursion, to the whole tree;
        /// Filter("") clears all highlights.
        /// </summary>
        public void Filter(string pFilter)
        {
            foreach (TreeNode node in Nodes)
            {
                markFilteredNodes(node, pFilter);
            }
        }

        /// <summary>
        /// Copies a department into a node. Tag keeps the object for ABTree_AfterCheck and
        /// abteilungen_Changed. Name holds the ID as text and is the key every Nodes.Find call
        /// searches. The icon follows the Aktiv flag for both the normal and the selected state.
        /// </summary>
        private void setNode(TreeNode pNode, Abteilung pAbteilung)
        {
            pNode.Tag = pAbteilung;
            pNode.Name = pAbteilung.ID.ToString();
            pNode.Text = pAbteilung.Bezeichnung;
            if (pAbteilung.Aktiv)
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
        /// Rebuilds the whole tree from the collection. Only departments without a Parent start a
        /// branch, and buildTreeViewNodes adds their children. BeginUpdate and EndUpdate suppress
        /// repainting while the nodes are added.
        /// </summary>
        private void buildTreeView()
        {
            this.Nodes.Clear();

            if (abteilungen != null)
            {
                this.BeginUpdate();

                // IDs the user may open for RightCodeKey, fetched once per rebuild and passed down
                // the recursion. It stays null when IgnoreRights is set and is then never read.
                List<int> lstUserOpenRights = null;
                if (!IgnoreRights)
                {
                    lstUserOpenRights = userRights.getObjectIDsAsInt(RightCodeKey, "open");
                }

                foreach (Abteilung ab in abteilungen.ValuesSorted)
                {
                    // A root without the open right is skipped together with its whole branch,
                    // including descendants the user could open.
                    if (ab.Parent == null)
                    {
                        if (!IgnoreRights)
                        {
                            if (userRights == null)
                                throw new Exception("Rechteobjekt wurde nicht uebergeben");
                            if (lstUserOpenRights.Contains(ab.ID))
                            {
                                TreeNode t = new TreeNode();
                                setNode(t, ab);
                                // The check mark is restored from selectedAbteilungen before
                                // children are added, so a rebuild shows the same checks as
                                // before.
                                if (selectedAbteilungen.Contains(ab.ID))
                                    t.Checked = true;
                                buildTreeViewNodes(t, ab, lstUserOpenRights);
                                Nodes.Add(t);
                                // Only root nodes are expanded; deeper levels start collapsed.
                                t.Expand();
                            }
                        }
                        else
                        {
                            TreeNode t = new TreeNode();
                            setNode(t, ab);
                            if (selectedAbteilungen.Contains(ab.ID))
                                t.Checked = true;
                            buildTreeViewNodes(t, ab, lstUserOpenRights);
                            Nodes.Add(t);
                            t.Expand();
                        }
                    }
                }

                this.EndUpdate();
            }
        }

        /// <summary>
        /// Recursively adds pAB's children in sorted order under pNode. It applies the same
        /// open-right test and restores Checked from selectedAbteilungen. A child that fails the
        /// test is skipped together with its subtree.
        /// </summary>
        private void buildTreeViewNodes(TreeNode pNode, Abteilung pAB, List<int> lstUserOpenRights)
        {
            foreach (Abteilung ab in pAB.Childs.ValuesSorted)
            {
                if (!IgnoreRights)
                {
                    if (userRights == null)
                        throw new Exception("Rechteobjekt wurde nicht uebergeben");
                    if (lstUserOpenRights.Contains(ab.ID))
                    {
                        TreeNode t = new TreeNode();
                        setNode(t, ab);
                        if (selectedAbteilungen.Contains(ab.ID))
                            t.Checked = true;
                        buildTreeViewNodes(t, ab, lstUserOpenRights);
                        pNode.Nodes.Add(t);
                    }
                }
                else
                {
                    TreeNode t = new TreeNode();
                    setNode(t, ab);
                    if (selectedAbteilungen.Contains(ab.ID))
                        t.Checked = true;
                    buildTreeViewNodes(t, ab, lstUserOpenRights);
                    pNode.Nodes.Add(t);
                }
            }
        }

        /// <summary>
        /// Handles an edited department. It refreshes the node's text and icon, then moves the node
        /// if the department's Parent no longer matches the Abteilung stored in the node's current
        /// parent. Only the first node found by ID is handled; if none is found, nothing happens.
        /// </summary>
        private void abteilungen_Changed(object sender, AbteilungCollection.AbteilungenEventArgs e)
        {
            // The search covers all levels, matching on the Name set by setNode.
            TreeNode[] gefundeneNodes = this.Nodes.Find(e.Abteilung.ID.ToString(), true);

            if (gefundeneNodes.Length != 0)
            {
                setNode(gefundeneNodes[0], e.Abteilung);

                Abteilung parentAB = null;
                if (gefundeneNodes[0].Parent != null)
                    parentAB = (Abteilung)gefundeneNodes[0].Parent.Tag;
                // Parents are compared by reference. A root node yields parentAB null, so a
                // department that is still a root causes no move.
                if (e.Abteilung.Parent != parentAB)
                {
                    if (e.Abteilung.Parent == null)
                    {
                        // Clone copies the node with its subtree, so the moved branch keeps its
                        // children. The original is removed afterwards, and the tree is re-sorted
                        // before the clone is selected.
                        TreeNode newNode = (TreeNode)gefundeneNodes[0].Clone();
                        this.Nodes.Add(newNode);
                        gefundeneNodes[0].Remove();
                        this.Sort();
                        SelectedNode = newNode;
                    }
                    else
                    {
                        TreeNode parentNode = gefundeneNodes[0].Parent;
                        TreeNode[] pn = this.Nodes.Find(e.Abteilung.Parent.ID.ToString(), true);
                        // If the new parent has no node, for example because the user may not open
                        // it, the node stays where it is.
                        if (pn.Length != 0)
                        {
                            TreeNode newNode = (TreeNode)gefundeneNodes[0].Clone();
                            TreeNode targetNode = pn[0];
                            targetNode.Nodes.Add(newNode);

                            if (parentNode != null)
                                parentNode.Nodes.Remove(gefundeneNodes[0]);
                            else
                                Nodes.Remove(gefundeneNodes[0]);
                            SelectedNode = newNode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removing the first node with the department's ID also removes all its child nodes. An ID
        /// not shown in the tree is ignored.
        /// </summary>
        private void abteilungen_Removed(object sender, AbteilungCollection.AbteilungenEventArgs e)
        {
            TreeNode[] gefundeneNodes = this.Nodes.Find(e.Abteilung.ID.ToString(), true);

            if (gefundeneNodes.Length != 0)
            {
                gefundeneNodes[0].Remove();
            }
        }

        /// <summary>
        /// Adds a node for a new department if the user may open it or rights are ignored. If
        /// rights are checked but no Rights object is set, the event is only logged as fatal and no
        /// node is added.
        /// </summary>
        private void abteilungen_Added(object sender, AbteilungCollection.AbteilungenEventArgs e)
        {

            if (!IgnoreRights)
            {
                if (userRights == null)
                    MyProviderRef.LogService.Write(ElnoNoIvLOG.Contract.LogLevel.Fatal,
                        "Rechteobjekt wurde nicht uebergeben" , this);
                else if (userRights.hasObjectRight(RightCodeKey, "open",
                            e.Abteilung.ID.ToString()))
                {
                    // The current selection is saved before Sort and put back afterwards.
                    TreeNode selnode = SelectedNode;
                    TreeNode newNode = new TreeNode();
                    setNode(newNode, e.Abteilung);
                    if (e.Abteilung.Parent == null)
                    {
                        Nodes.Add(newNode);
                    }
                    else
                    {
                        // If the parent's node is not in the tree, for example because it was
                        // hidden by rights, the new node is placed at root level instead.
                        TreeNode[] pn = this.Nodes.Find(e.Abteilung.Parent.ID.ToString(), true);
                        if (pn.Length != 0)
                        {
                            TreeNode targetNode = pn[0];
                            targetNode.Nodes.Add(newNode);
                        }
                        else
                            this.Nodes.Add(newNode);
                    }
                    this.Sort();
                    if (selnode != null)
                        SelectedNode = selnode;
                    // EnsureVisible expands the new node's ancestors and scrolls the tree so the
                    // new department is shown.
                    newNode.EnsureVisible();
                }
            }
            else
            {
                // Same insertion as the rights branch above, without any rights test.
                TreeNode selnode = SelectedNode;
                TreeNode newNode = new TreeNode();
                setNode(newNode, e.Abteilung);
                if (e.Abteilung.Parent == null)
                {
                    Nodes.Add(newNode);
                }
                else
                {
                    TreeNode[] pn = this.Nodes.Find(e.Abteilung.Parent.ID.ToString(), true);
                    if (pn.Length != 0)
                    {
                        TreeNode targetNode = pn[0];
                        targetNode.Nodes.Add(newNode);
                    }
                    else
                        this.Nodes.Add(newNode);
                }
                this.Sort();
                if (selnode != null)
                    SelectedNode = selnode;
                newNode.EnsureVisible();
            }
        }

        /// <summary>
        /// Keeps selectedAbteilungen equal to the set of checked nodes, reading each department
        /// from the node's Tag. The Contains tests make a repeated check or uncheck a no-op rather
        /// than a duplicate add or a failed remove.
        /// </summary>
        private void ABTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            Abteilung ab = (Abteilung)e.Node.Tag;
            if (e.Node.Checked)
            {
                if (!selectedAbteilungen.Contains(ab.ID))
                {
                    selectedAbteilungen.Add(ab.ID, ab);
                }
            }
            else
            {
                if (selectedAbteilungen.Contains(ab.ID))
                {
                    selectedAbteilungen.Remove(ab.ID);
                }
            }
        }

        #region Multiselect
        /// <summary>
        /// Nodes selected in multi-select mode. ToggleNode paints them with highlight colors, and
        /// ClearSelectedNodes repaints and empties them.
        /// </summary>
        private List<TreeNode> m_SelectedNodes = null;

        /// <summary>
        /// Assigning a list replaces the selection: the current one is cleared and each node is
        /// selected in order, so the last one becomes the anchor m_SelectedNode. A null list just
        /// clears. No AfterSelect is raised.
        /// </summary>
        public List<TreeNode> SelectedNodes
        {
            get
            {
                return m_SelectedNodes;
            }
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
        /// Most recently selected node. It is the anchor for Shift ranges and the starting point
        /// for keyboard navigation. Deselecting a node through ToggleNode leaves it unchanged.
        /// </summary>
        private TreeNode m_SelectedNode = null;

        /// <summary>
        /// Hides the base property. The getter returns m_SelectedNode in both modes; single mode
        /// keeps it in step through OnAfterSelect. In multi mode the setter clears first, which
        /// leaves m_SelectedNode null, so SelectNode always takes its toggle path and selects the
        /// value alone.
        /// </summary>
        public new TreeNode SelectedNode
        {
            set
            {
                if (multiselect)
                {
                    ClearSelectedNodes();
                    if (value != null)
                    {
                        SelectNode(value);
                    }
                }
                else
                {
                    base.SelectedNode = value;
                }
            }
            get
            {
                return this.m_SelectedNode;
            }
        }

        /// <summary>
        /// In multi mode, gaining focus with nothing selected selects the top visible node, so the
        /// keys have an anchor. Exceptions in these overrides are passed to GarbeRaHandler instead
        /// of propagating out of the event.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    if (m_SelectedNode == null && this.TopNode != null)
                    {
                        ToggleNode(this.TopNode, true);
                    }
                    base.OnGotFocus(e);
                }
                catch (Exception exc)
                {
                    GarbeRa.GarbeRa hException = new GarbeRa.GarbeRa(
                        exc.Message, GarbeRa.GarbeRaLevel.Error, exc);
                    new GarbeRa.GarbeRaHandler().Handle(hException);
                }
            }
            else
            {
                base.OnGotFocus(e);
            }
        }

        /// <summary>
        /// Clears the native selection, then selects the node under the pointer only when the click
        /// lies between the node's left bound and 10 pixels past its right bound. With bounds X=40
        /// and Right=100, x from 41 to 109 counts. Clicks on the expand glyph, checkbox or icon to
        /// the left of the label leave the selection alone.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    base.SelectedNode = null;
                    TreeNode node = this.GetNodeAt(e.Location);
                    if (node != null)
                    {
                        int nodeLeft = node.Bounds.X;
                        int nodeRight = node.Bounds.Right + 10;
                        if (e.Location.X > nodeLeft && e.Location.X < nodeRight)
                        {
                            if (Control.ModifierKeys == Keys.None && m_SelectedNodes.Contains(node))
                            {
                                // Potential drag operation, allow mouse up to occur before selecting a single node
                                // Required for drag and drop.
                            }
                            else
                            {
                                SelectNode(node);
                            }
                        }
                    }
                    base.OnMouseDown(e);
                }
                catch (Exception exc)
                {
                    GarbeRa.GarbeRa hException = new GarbeRa.GarbeRa(
                        exc.Message, GarbeRa.GarbeRaLevel.Error, exc);
                    new GarbeRa.GarbeRaHandler().Handle(hException);
                }
            }
            else
            {
                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    TreeNode node = this.GetNodeAt(e.Location);

                    if (node != null)
                    {
                        // Completes the case OnMouseDown deferred. An unmodified click released on
                        // an already selected node, inside the same horizontal band, now reduces
                        // the selection to that node, because SelectNode takes its single-node
                        // path when an anchor exists and no modifier is held.
                        if (Control.ModifierKeys == Keys.None && m_SelectedNodes.Contains(node))
                        {
                            int nodeLeft = node.Bounds.X;
                            int nodeRight = node.Bounds.Right + 10;
                            if (e.Location.X > nodeLeft && e.Location.X < nodeRight)
                            {
                                SelectNode(node);

                            }
                        }
                    }
                    base.OnMouseUp(e);
                }
                catch (Exception exc)
                {
                    GarbeRa.GarbeRa hException = new GarbeRa.GarbeRa(
                        exc.Message, GarbeRa.GarbeRaLevel.Error, exc);
                    new GarbeRa.GarbeRaHandler().Handle(hException);
                }
            }
            else
            {
                base.OnMouseUp(e);
            }
        }

        /// <summary>
        /// Before a drag starts from a node outside the selection, that node becomes the only
        /// selected one, so the selection matches the dragged item. Dragging an already selected
        /// node keeps the whole selection.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    TreeNode node = e.Item as TreeNode;
                    if (node != null)
                    {
                        if (!m_SelectedNodes.Contains(node))
                        {
                            SelectSingleNode(node);
                            ToggleNode(node, true);
                        }
                    }
                    base.OnItemDrag(e);
                }
                catch (Exception exc)
                {
                    GarbeRa.GarbeRa hException = new GarbeRa.GarbeRa(
                        exc.Message, GarbeRa.GarbeRaLevel.Error, exc);
                    new GarbeRa.GarbeRaHandler().Handle(hException);
                }
            }
            else
            {
                base.OnItemDrag(e);
            }
        }

        /// <summary>
        /// In multi mode every native selection is cancelled, so only the custom colors mark
        /// selected nodes. BeforeSelect handlers still run, but they see Cancel already set to
        /// true.
        /// </summary>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    base.SelectedNode = null;
                    e.Cancel = true;
                    base.OnBeforeSelect(e);
                }
                catch (Exception exc)
                {
                    GarbeRa.GarbeRa hException = new GarbeRa.GarbeRa(
                        exc.Message, GarbeRa.GarbeRaLevel.Error, exc);
                    new GarbeRa.GarbeRaHandler().Handle(hException);
                }
            }
            else
            {
                base.OnBeforeSelect(e);
            }
        }

        /// <summary>
        /// Multi mode raises AfterSelect for the handlers, then clears the native selection again.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    base.OnAfterSelect(e);
                    base.SelectedNode = null;
                }
                catch (Exception exc)
                {
                    GarbeRa.GarbeRa hException = new GarbeRa.GarbeRa(
                        exc.Message, GarbeRa.GarbeRaLevel.Error, exc);
                    new GarbeRa.GarbeRaHandler().Handle(hException);
                }
            }
            else
            {
                // Single mode mirrors the native selection into m_SelectedNode; the native
                // selection shows the node.
                SelectSingleNode(e.Node);
                base.OnAfterSelect(e);
            }
        }

        /// <summary>
        /// Multi-mode keyboard navigation runs after the base handling. Up and Down go through
        /// SelectNode, so Shift extends the range and Ctrl toggles. Left, Right, PageUp, PageDown
        /// and letter keys reset to a single node. Home and End do the same unless Shift is held.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (multiselect)
            {
                base.OnKeyDown(e);

                // A lone Shift press returns early, so the anchor stays unchanged for a following
                // Shift+arrow.
                if (e.KeyCode == Keys.ShiftKey)
                    return;

                bool bShiftPressed = (Control.ModifierKeys == Keys.Shift);

                try
                {
                    // Nothing is selected, select the top node
                    if (m_SelectedNode == null && this.TopNode != null)
                    {
                        ToggleNode(this.TopNode, true);
                    }

                    // Still null only when the tree has no visible top node, so there is nothing
                    // to navigate.
                    if (m_SelectedNode == null)
                        return;

                    switch (e.KeyCode)
                    {
                        case Keys.Left:
                            {
                                // Collapses an expanded node that has children. Otherwise it moves
                                // to the parent, and at root level it does nothing.
                                if (m_SelectedNode.IsExpanded && m_SelectedNode.Nodes.Count > 0)
                                {
                                    m_SelectedNode.Collapse();
                                }
                                else if (m_SelectedNode.Parent != null)
                                {
                                    SelectSingleNode(m_SelectedNode.Parent);
                                }

                                break;
                            }
                        case Keys.Right:
                            {
                                // Expands a collapsed node, or moves to the first child of an
                                // expanded one. An expanded node without children yields a null
                                // FirstNode, which SelectSingleNode ignores.
                                if (!m_SelectedNode.IsExpanded)
                                {
                                    m_SelectedNode.Expand();
                                }
                                else
                                {
                                    SelectSingleNode(m_SelectedNode.FirstNode);
                                }
                                break;
                            }
                        case Keys.Up:
                            {
                                if (m_SelectedNode.PrevVisibleNode != null)
                                {
                                    SelectNode(m_SelectedNode.PrevVisibleNode);
                                }
                                break;
                            }
                        case Keys.Down:
                            {
                                if (m_SelectedNode.NextVisibleNode != null)
                                {
                                    SelectNode(m_SelectedNode.NextVisibleNode);
                                }
                                break;
                            }
                        case Keys.Home:
                            {
                                // With Shift, the range runs to the first sibling, or to the first
                                // root for a root node. Without Shift, the first root becomes the
                                // only selection.
                                if (bShiftPressed)
                                {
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
                                break;
                            }
                        case Keys.End:
                            {
                                if (bShiftPressed)
                                {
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
                                    // Without Shift, the target is the last visible node: start at
                                    // the last root and descend through LastNode while each node
                                    // is expanded.
                                    if (this.Nodes.Count > 0)
                                    {
                                        TreeNode node = this.Nodes[this.Nodes.Count - 1];
                                        while (node.IsExpanded && node.LastNode != null)
                                        {
                                            node = node.LastNode;
                                        }
                                        SelectSingleNode(node);
                                    }
                                }
                                break;
                            }
                        case Keys.PageUp:
                            {
                                // Moves up by at most VisibleCount visible nodes and stops at the
                                // first one. If the anchor is the fourth visible node and
                                // VisibleCount is 10, it lands on the top node after three steps.
                                int iVisibleNodes = this.VisibleCount;
                                TreeNode node = m_SelectedNode;
                                while (iVisibleNodes > 0 && node.PrevVisibleNode != null)
                                {
                                    node = node.PrevVisibleNode;
                                    iVisibleNodes--;
                                }
                                SelectSingleNode(node);
                                break;
                            }
                        case Keys.PageDown:
                            {
                                // Mirror of PageUp, moving down and stopping at the last visible
                                // node.
                                int iVisibleNodes = this.VisibleCount;
                                TreeNode node = m_SelectedNode;
                                while (iVisibleNodes > 0 && node.NextVisibleNode != null)
                                {
                                    node = node.NextVisibleNode;
                                    iVisibleNodes--;
                                }
                                SelectSingleNode(node);
                                break;
                            }
                        default:
                            {
                                // Other keys jump to the next visible node after the anchor whose
                                // text starts with the key's character. KeyValue is cast directly,
                                // so the E key (69) gives "E". StartsWith is case-sensitive here,
                                // and the search does not wrap around to the top.
                                string sKey = ((char)e.KeyValue).ToString();
                                TreeNode node = m_SelectedNode;

                                while (node.NextVisibleNode != null)
                                {
                                    node = node.NextVisibleNode;
                                    if (node.Text.StartsWith(sKey))
                                    {
                                        SelectSingleNode(node);
                                        break;
                                    }
                                }
                                break;
                            }
                    }
                }
                catch (Exception exc)
                {
                    GarbeRa.GarbeRa hException = new GarbeRa.GarbeRa(
                        exc.Message, GarbeRa.GarbeRaLevel.Error, exc);
                    new GarbeRa.GarbeRaHandler().Handle(hException);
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

            return;
        }

        /// <summary>
        /// Applies a click or key to the multi selection. With no anchor, or with Ctrl held, it
        /// toggles the node. With Shift it selects each visible node walked from the anchor to the
        /// node, and each ToggleNode moves the anchor along. Otherwise it selects the node alone.
        /// It then raises AfterSelect for the resulting anchor.
        /// </summary>
        private void SelectNode(TreeNode node)
        {
            try
            {
                BeginUpdate();

                if (m_SelectedNode == null || Control.ModifierKeys == Keys.Control)
                {
                    // No node selected OR control pressed - toggle selected state of node
                    bool selected = m_SelectedNodes.Contains(node);
                    ToggleNode(node, !selected);
                }
                else if (Control.ModifierKeys == Keys.Shift)
                {
                    // Find last node that was selected on same level as this node
                    TreeNode startNode = m_SelectedNode;
                    TreeNode endNode = node;
                    // For siblings the walk follows visible order, so expanded children lying
                    // between them are selected too. With the anchor at index 1 and the target at
                    // index 3, the walk selects any visible children of 1, node 2, any visible
                    // children of 2, and node 3; the anchor stays selected. Equal nodes select
                    // nothing more.
                    if (startNode.Parent == endNode.Parent)
                    {
                        // Same parent, easy to find nodes
                        if (startNode.Index < endNode.Index)
                        {
                            // Count down from startNode to endNode
                            while (startNode != endNode)
                            {
                                startNode = startNode.NextVisibleNode;
                                if (startNode == null)
                                {
                                    break;
                                }
                                ToggleNode(startNode, true);
                            }
                        }
                        else if (startNode.Index > endNode.Index)
                        {
                            // Count up from startNode to endNode
                            while (startNode != endNode)
                            {
                                startNode = startNode.PrevVisibleNode;
                                if (startNode == null)
                                {
                                    break;
                                }
                                ToggleNode(startNode, true);
                            }
                        }
                    }
                    else
                    {
                        // Different parents
                        // Find common parent (but not the tree itself!)
                        TreeNode startLookNode = startNode;
                        TreeNode endLookNode = endNode;

                        // Both nodes are first lifted to the shallower level, then raised together
                        // until they are siblings. Comparing those ancestors' indexes tells
                        // whether the target lies below or above the anchor in display order.
                        // Example: anchor at level 2 under root A (index 0), target root B (index
                        // 1). The anchor climbs to A, A and B share a null parent, and 0 < 1, so
                        // the walk goes down.
                        int iStartLevel = Math.Min(startLookNode.Level, endLookNode.Level);
                        while (startLookNode.Level > iStartLevel)
                            startLookNode = startLookNode.Parent;
                        while (endLookNode.Level > iStartLevel)
                            endLookNode = endLookNode.Parent;

                        while (startLookNode.Parent != endLookNode.Parent)
                        {
                            startLookNode = startLookNode.Parent;
                            endLookNode = endLookNode.Parent;
                        }

                        if (startLookNode.Index < endLookNode.Index)
                        {
                            while (startNode != endNode)
                            {
                                startNode = startNode.NextVisibleNode;
                                if (startNode == null)
                                {
                                    break;
                                }
                                ToggleNode(startNode, true);
                            }
                        }
                        else if (startLookNode.Index == endLookNode.Index)
                        {
                            // Selected item is a subparent of the last selected item
                            // go down the tree
                            if (startNode.Level < endNode.Level)
                            {
                                while (startNode != endNode)
                                {
                                    startNode = startNode.NextVisibleNode;
                                    if (startNode == null)
                                    {
                                        break;
                                    }

                                    ToggleNode(startNode, true);
                                }
                            }
                            else
                            {
                                // Selected item is the parent of the last selected item
                                // Go UP the tree
                                while (startNode != endNode)
                                {
                                    startNode = startNode.PrevVisibleNode;
                                    if (startNode == null)
                                    {
                                        break;
                                    }
                                    ToggleNode(startNode, true);
                                }
                            }
                        }
                        else
                        {
                            // Count up from startNode to endNode
                            while (startNode != endNode)
                            {
                                startNode = startNode.PrevVisibleNode;
                                if (startNode == null)
                                {
                                    break;
                                }

                                ToggleNode(startNode, true);
                            }
                        }
                    }
                }
                else
                {
                    SelectSingleNode(node);
                }

                // Raised in every path, including toggling a node off, in which case the argument
                // is the unchanged anchor.
                OnAfterSelect(new TreeViewEventArgs(m_SelectedNode));
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Resets the colors of every selected node, then empties the list and the anchor in
        /// finally, even if resetting a color throws.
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
            finally
            {
                m_SelectedNodes.Clear();
                m_SelectedNode = null;
            }
        }

        /// <summary>
        /// Replaces the selection with one node and scrolls it into view. A null node leaves the
        /// selection untouched.
        /// </summary>
        private void SelectSingleNode(TreeNode node)
        {
            if (node == null)
            {
                return;
            }

            ClearSelectedNodes();
            ToggleNode(node, true);

            // Move the scroll bar to show the newly selected node
            node.EnsureVisible();
        }

        private void ToggleNode(TreeNode node, bool bSelectNode)
        {
            if (bSelectNode)
            {
                // Selecting makes the node the anchor even if it was already in the list, which is
                // added to only once.
                m_SelectedNode = node;

                if (!m_SelectedNodes.Contains(node))
                {
                    m_SelectedNodes.Add(node);
                }

                // Set the colors to the default highlight colors. Not in single mode: there the
                // node is natively selected, and Mono paints a selected node on the tree's own
                // BackColor once the tree has lost the focus (its caption would be white on white).
                if (multiselect)
                {
                    node.BackColor = SystemColors.Highlight;
                    node.ForeColor = SystemColors.HighlightText;
                }
            }
            else
            {
                // Removing a node that is not in the list just resets its colors.
                m_SelectedNodes.Remove(node);

                // Set the colors to their defaults
                node.BackColor = this.BackColor;
                node.ForeColor = this.ForeColor;
            }
        }
        #endregion


        #region Service IRights
        /// <summary>
        /// Rebuilds the tree so changed open rights take effect; check marks come back from
        /// SelectedAbteilungen.
        /// </summary>
        public void Rights_wereRefreshed()
        {
            buildTreeView();
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Detaches from the collection's events before the components and the base control are
            // disposed.
            DisposeEventHandler();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ABTree
            // 
            this.LineColor = System.Drawing.Color.Black;
            this.Name = "ABTree";
            this.ShowNodeToolTips = true;
            this.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.ABTree_AfterCheck);
            this.ResumeLayout(false);

        }

        #endregion




    }




}
