/*
 * A TreeView shows a hierarchy of Personalgruppe objects taken from a PersonalgruppeDictionary and
 * keeps it in step with that dictionary through its Added, Removed and Changed events. Checked
 * nodes are mirrored into selectedPersonalgruppen by the AfterCheck handler, and buildTreeView
 * restores the check marks from that dictionary on every rebuild. Node icons depend on
 * gruppen_Of_Personal, and Filter paints matching node texts with ColorSelection. When MultiSelect
 * is on, the native selection is suppressed: mouse, focus, drag and key overrides route through
 * SelectNode, SelectSingleNode and ToggleNode, which keep m_SelectedNodes and the anchor
 * m_SelectedNode and paint selected nodes in system highlight colors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR {
    public partial class PGTree : System.Windows.Forms.TreeView {

        /// <summary>
        /// Source of all nodes; it stays null until Personalgruppen is set, and buildTreeView then
        /// only clears the tree.
        /// </summary>
        private BLL.PersonalgruppeDictionary personalgruppen = null;
        /// <summary>
        /// IDs of checked groups. PGTree_AfterCheck adds and removes entries, and buildTreeView
        /// reads them to set Checked on the new nodes.
        /// </summary>
        private BLL.PersonalgruppeDictionary selectedPersonalgruppen = new ZenraVo.BLL.PersonalgruppeDictionary();
        private bool multiselect = false;
        /// <summary>
        /// Background for nodes whose text matches the Filter string. The multiselect highlight
        /// does not use it; it uses SystemColors.Highlight.
        /// </summary>
        private Color colorSelection = Color.FromArgb( 255 , 255 , 128 );
        /// <summary>
        /// Controls the icons in setNode. Null leaves every node on image 0. An empty dictionary
        /// puts every node on image 2, and otherwise only contained IDs get 2 and all others get 3.
        /// </summary>
        private BLL.PersonalgruppeDictionary gruppen_Of_Personal = null;

        /// <summary>
        /// Only personalgruppen_Added reads this flag. While it is false, groups added later are
        /// shown only if userRights grants "open" on them.
        /// </summary>
        private bool ignorerights = false;
        private BLL.Rights userRights = null;

        public Color ColorSelection {
            get { return this.colorSelection; }
            set { this.colorSelection = value; }
        }
        public bool MultiSelect {
            get { return this.multiselect; }
            set { this.multiselect = value; }
        }
        public bool IgnoreRights {
            get { return this.ignorerights; }
            set { this.ignorerights = value; }
        }
        public BLL.Rights UserRights {
            get { return this.userRights; }
            set { this.userRights = value; }
        }

        /// <summary>
        /// The setter only swaps the reference. Check marks in the tree change only on the next
        /// buildTreeView, for example through ClearSelection(true) or by setting Personalgruppen
        /// again.
        /// </summary>
        public BLL.PersonalgruppeDictionary SelectedPersonalgruppen {
            get { return this.selectedPersonalgruppen; }
            set { this.selectedPersonalgruppen = value; }
        }
        /// <summary>
        /// Without pRefresh the dictionary is emptied but the nodes stay checked. Unchecking one of
        /// them then hits the Contains guard in PGTree_AfterCheck and does nothing.
        /// </summary>
        public void ClearSelection( bool pRefresh ) {
            this.selectedPersonalgruppen.Clear();
            if( pRefresh ) this.buildTreeView();
        }

        /// <summary>
        /// The handler instances are kept so the same delegates can be unsubscribed from the old
        /// dictionary in the Personalgruppen setter and in DisposeEventHandler.
        /// </summary>
        private BLL.PersonalgruppeDictionary.AddedDelegate addedDelegate = null;
        private BLL.PersonalgruppeDictionary.RemovedDelegate removedDelegate = null;
        private BLL.PersonalgruppeDictionary.ChangedDelegate changedDelegate = null;

        /// <summary>
        /// The order matches the ImageList built in the constructors: index 0 and 2 hold the same
        /// organisation image, and 1 and 3 hold its delete variant. setNode assigns indexes by
        /// number, so reordering either side changes the icons.
        /// </summary>
        public enum NodeImages {
            Aktiv ,
            Inaktiv ,
            Personal_Hat_die_gruppe ,
            Personal_Hat_die_gruppe_NICHT
        }
        /// <summary>
        /// m_SelectedNodes must be created here because ClearSelectedNodes, ToggleNode and the
        /// mouse overrides use it without a null check. NodeSorter makes every Sort call order
        /// sibling nodes by their Text.
        /// </summary>
        public PGTree() {
            InitializeComponent();

            ImageList L = new ImageList();
            L.ImageSize = new Size( 16 , 16 );
            L.ColorDepth = ColorDepth.Depth32Bit;
            L.Images.Add( Properties.Resources.f_chart_organisation );
            L.Images.Add( Properties.Resources.f_chart_organisation_delete );
            L.Images.Add( Properties.Resources.f_chart_organisation );
            L.Images.Add( Properties.Resources.f_chart_organisation_delete );

            this.ImageList = L;

            this.m_SelectedNodes = new List<TreeNode>();

            // Clears the native selection; the multiselect state itself starts empty.
            base.SelectedNode = null;
            this.multiselect = false;

            this.TreeViewNodeSorter = new NodeSorter();
        }
        /// <summary>
        /// Sets the same ImageList, selection list and sorter as the parameterless constructor, and
        /// also stores the rights object that personalgruppen_Added requires while IgnoreRights is
        /// false.
        /// </summary>
        public PGTree( BLL.Rights pUserRights ) {
            this.userRights = pUserRights;

            InitializeComponent();
            ImageList L = new ImageList();
            L.ImageSize = new Size( 16 , 16 );
            L.ColorDepth = ColorDepth.Depth32Bit;
            L.Images.Add( Properties.Resources.f_chart_organisation );
            L.Images.Add( Properties.Resources.f_chart_organisation_delete );
            L.Images.Add( Properties.Resources.f_chart_organisation );
            L.Images.Add( Properties.Resources.f_chart_organisation_delete );

            this.ImageList = L;

            this.m_SelectedNodes = new List<TreeNode>();

            this.TreeViewNodeSorter = new NodeSorter();
        }

        /// <summary>
        /// Called from Dispose before the base disposal, so the dictionary no longer holds
        /// delegates that point to this control after it is disposed.
        /// </summary>
        private void DisposeEventHandler() {
            if( personalgruppen != null ) {
                this.personalgruppen.Added -= this.addedDelegate;
                this.personalgruppen.Removed -= this.removedDelegate;
                this.personalgruppen.Changed -= this.changedDelegate;
            }
        }

        /// <summary>
        /// A null value is replaced by an empty dictionary, which makes setNode give every node
        /// image 2. The rebuild runs only when groups are already loaded; otherwise the icons apply
        /// on the next build.
        /// </summary>
        public BLL.PersonalgruppeDictionary Gruppen_Of_Personal {
            set {
                this.gruppen_Of_Personal = value;
                if( this.gruppen_Of_Personal == null ) this.gruppen_Of_Personal = new BLL.PersonalgruppeDictionary();
                if( this.personalgruppen != null && this.personalgruppen.Values.Count > 0 ) {
                    this.buildTreeView();
                }
            }
            get { return this.gruppen_Of_Personal; }
        }

        public BLL.PersonalgruppeDictionary Personalgruppen {
            get { return this.personalgruppen; }
            set {
                // Assigning the same instance again does nothing, so it neither re-subscribes nor
                // rebuilds.
                if( personalgruppen != value ) {
                    if( personalgruppen != null ) {
                        this.personalgruppen.Added -= this.addedDelegate;
                        this.personalgruppen.Removed -= this.removedDelegate;
                        this.personalgruppen.Changed -= this.changedDelegate;
                    }
                    this.personalgruppen = value;
                    // Setting null unsubscribes from the old dictionary but does not rebuild, so
                    // the nodes already in the tree stay shown.
                    if( this.personalgruppen != null ) {
                        this.addedDelegate = new ZenraVo.BLL.PersonalgruppeDictionary.AddedDelegate( this.personalgruppen_Added );
                        this.personalgruppen.Added += this.addedDelegate;
                        this.removedDelegate = new ZenraVo.BLL.PersonalgruppeDictionary.RemovedDelegate( this.personalgruppen_Removed );
                        this.personalgruppen.Removed += this.removedDelegate;
                        this.changedDelegate = new ZenraVo.BLL.PersonalgruppeDictionary.ChangedDelegate( this.personalgruppen_Changed );
                        this.personalgruppen.Changed += this.changedDelegate;
                        this.buildTreeView();
                    }
                }
            }
        }

        /// <summary>
        /// Compares upper-cased texts, so the match ignores case: the filter "ver" matches a node
        /// "Verwaltung" because "VERWALTUNG" contains "VER". pFilter must not be null, since its
        /// Length is read.
        /// </summary>
        private void markFilteredNodes( TreeNode pNode , string pFilter ) {
            if( pFilter.Length > 0 ) {
                if( pNode.Text.ToUpper().Contains( pFilter.ToUpper() ) ) {
                    pNode.BackColor = this.colorSelection;
                    // EnsureVisible expands the ancestors of every match, so the matches of a
                    // filter stay expanded after the filter is cleared.
                    pNode.EnsureVisible();
                } else {
                    // Non-matching nodes and all nodes under an empty filter go back to the
                    // control background. This also removes any multiselect highlight, and
                    // ToggleNode or ClearSelectedNodes likewise overwrite filter colors.
                    pNode.BackColor = this.BackColor;
                }
            } else pNode.BackColor = this.BackColor;
            if( pNode.Nodes.Count > 0 ) {
                foreach( TreeNode n in pNode.Nodes ) {
                    this.markFilteredNodes( n , pFilter );
                }
            }

        }

        /// <summary>
        /// Walks every root and, through markFilteredNodes, every descendant, collapsed or not.
        /// </summary>
        public void Filter( string pFilter ) {
            foreach( TreeNode n in this.Nodes ) {
                this.markFilteredNodes( n , pFilter );
            }
        }

        /// <summary>
        /// The Tag holds the group for PGTree_AfterCheck and personalgruppen_Changed, and the Name
        /// (the ID as text) is the key that Nodes.Find uses in all three dictionary event handlers.
        /// </summary>
        private void setNode( TreeNode pNode , BLL.Personalgruppe pPersonalgruppe ) {
            pNode.Tag = pPersonalgruppe;
            pNode.Name = pPersonalgruppe.ID.ToString();
            pNode.Text = pPersonalgruppe.Bezeichnung;
            pNode.ImageIndex = 0;
            pNode.SelectedImageIndex = 0;
            if( gruppen_Of_Personal != null ) {
                // The non-short-circuit | evaluates both sides, which gives the same result here.
                // Example: if gruppen_Of_Personal holds only ID 5, the node for 5 gets image 2 and
                // the node for 7 gets image 3.
                if( gruppen_Of_Personal.Contains( pPersonalgruppe.ID ) | gruppen_Of_Personal.Count == 0 ) {
                    pNode.ImageIndex = 2;
                    pNode.SelectedImageIndex = 2;
                } else {
                    pNode.ImageIndex = 3;
                    pNode.SelectedImageIndex = 3;
                }
            }
        }

        /// <summary>
        /// Rebuilds everything from scratch. Roots are the groups whose Parent is null, taken in
        /// ValuesSorted order, and each is filled recursively by buildTreeViewNodes before it is
        /// added. Only roots are expanded.
        /// </summary>
        private void buildTreeView() {
            this.Nodes.Clear();
            if( this.personalgruppen != null ) {
                this.BeginUpdate();
                foreach( BLL.Personalgruppe p in this.personalgruppen.ValuesSorted ) {
                    if( p.Parent == null ) {
                        TreeNode NewNode = new TreeNode();
                        setNode( NewNode , p );
                        // Check marks are restored from selectedPersonalgruppen, so they survive a
                        // rebuild.
                        if( selectedPersonalgruppen.Contains( p.ID ) ) NewNode.Checked = true;
                        buildTreeViewNodes( NewNode , p );
                        this.Nodes.Add( NewNode );
                        NewNode.Expand();
                    }
                }
                // Sort applies NodeSorter, so the displayed order is alphabetical by Text,
                // whatever ValuesSorted returned.
                this.Sort();
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Depth first: every child node gets its whole subtree before it is attached to pNode.
        /// Children come from the group's own Childs collection, not from the dictionary.
        /// </summary>
        private void buildTreeViewNodes( TreeNode pNode , BLL.Personalgruppe pWG ) {
            foreach( BLL.Personalgruppe p in pWG.Childs.Values ) {
                TreeNode newNode = new TreeNode();
                setNode( newNode , p );
                if( selectedPersonalgruppen.Contains( p.ID ) ) newNode.Checked = true;
                buildTreeViewNodes( newNode , p );
                pNode.Nodes.Add( newNode );
            }
            this.Sort();
        }

        /// <summary>
        /// Finds the first node anywhere in the tree whose Name equals the ID, then refreshes its
        /// text and icon. If the group's Parent no longer matches the group stored in the tree
        /// parent's Tag, the node is moved. Nothing happens if the group is not in the tree.
        /// </summary>
        private void personalgruppen_Changed( object sender , BLL.PersonalgruppeDictionary.PersonalGruppeEventArgs e ) {
            TreeNode[] Fund = this.Nodes.Find( e.PersonalGruppe.ID.ToString() , true );
            if( Fund.Length > 0 ) {
                this.setNode( Fund[ 0 ] , e.PersonalGruppe );
                BLL.Personalgruppe ParentPG = null;
                if( Fund[ 0 ].Parent != null ) ParentPG = ( BLL.Personalgruppe )Fund[ 0 ].Parent.Tag;
                if( e.PersonalGruppe.Parent != ParentPG ) {
                    if( e.PersonalGruppe.Parent == null ) {
                        // The node is moved by cloning it, so the clone carries the subtree and
                        // its Tag, and the original is then removed.
                        TreeNode NewNode = ( TreeNode )Fund[ 0 ].Clone();
                        this.Nodes.Add( NewNode );
                        Fund[ 0 ].Remove();
                        this.Sort();
                        // This is the hidden SelectedNode property of this class. It replaces the
                        // custom selection with the moved node but does not touch the native
                        // TreeView selection.
                        this.SelectedNode = NewNode;
                    } else {
                        TreeNode oldParent = Fund[ 0 ].Parent;
                        TreeNode[] ParentFund = this.Nodes.Find( e.PersonalGruppe.Parent.ID.ToString() , true );
                        // If the new parent has no node in the tree, the group keeps its old
                        // position even though its text and icon were updated.
                        if( ParentFund.Length > 0 ) {
                            TreeNode newNode = ( TreeNode )Fund[ 0 ].Clone();
                            TreeNode newParent = ParentFund[ 0 ];
                            newParent.Nodes.Add( newNode );
                            if( oldParent != null ) {
                                oldParent.Nodes.Remove( Fund[ 0 ] );
                            } else {
                                this.Nodes.Remove( Fund[ 0 ] );
                            }
                            this.SelectedNode = newNode;
                        }
                    }
                }
                this.Sort();
            }
        }

        /// <summary>
        /// Removing the node also drops its subtree from the tree. Only the group's own ID is taken
        /// out of selectedPersonalgruppen.
        /// </summary>
        private void personalgruppen_Removed( object sender , BLL.PersonalgruppeDictionary.PersonalGruppeEventArgs e ) {
            TreeNode[] Fund = this.Nodes.Find( e.PersonalGruppe.ID.ToString() , true );
            if( Fund.Length > 0 ) {
                Fund[ 0 ].Remove();
                this.Sort();
            }
            if( this.selectedPersonalgruppen.Contains( e.PersonalGruppe.ID ) ) {
                this.selectedPersonalgruppen.Remove( e.PersonalGruppe.ID );
            }
        }

        /// <summary>
        /// New groups go under the node of their parent, or become roots when they have no parent
        /// or the parent node cannot be found. The two branches do the same work; the first runs
        /// only after the rights check passes.
        /// </summary>
        private void personalgruppen_Added( object sender , ZenraVo.BLL.PersonalgruppeDictionary.PersonalGruppeEventArgs e ) {
            if( !IgnoreRights ) {
                // With rights checking active, a missing Rights object raises an exception back to
                // whoever raised the Added event.
                if( this.userRights == null ) throw new Exception( "Rechteobjekt wurde nicht uebergeben" );
                // Without the "open" right on this group's ID the addition is silently skipped, so
                // the tree and the dictionary differ from then on.
                if( this.userRights.hasObjectRight( "ZenraVo.BLL.Personalgruppe" , "open" , e.PersonalGruppe.ID.ToString() ) ) {
                    // The previous selection is captured so it can be reapplied after the insert
                    // and sort. Assigning it goes through this class's SelectedNode setter, which
                    // clears and reselects.
                    TreeNode previousSelectedNode = this.SelectedNode;
                    TreeNode newNode = new TreeNode();
                    this.setNode( newNode , e.PersonalGruppe );
                    if( e.PersonalGruppe.Parent == null ) {
                        this.Nodes.Add( newNode );
                    } else {
                        TreeNode[] TreeFund = this.Nodes.Find( e.PersonalGruppe.Parent.ID.ToString() , true );
                        if( TreeFund.Length > 0 ) {
                            TreeNode treeParent = TreeFund[ 0 ];
                            treeParent.Nodes.Add( newNode );
                        } else this.Nodes.Add( newNode );
                    }
                    this.Sort();
                    try {
                        if( previousSelectedNode != null ) this.SelectedNode = previousSelectedNode;
                    } catch( Exception ex ) {
                        // A failure while restoring the selection is reported as a programming
                        // error, with the event sender attached when present, and the new node is
                        // still scrolled into view.
                        GarbeRa.GarbeRa GarbeRa = new GarbeRa.GarbeRa( ex.Message , global::GarbeRa.GarbeRaLevel.ProgrammingError , ex );
                        if( sender != null ) GarbeRa.Data.Add( "sender" , sender );
                        new GarbeRa.GarbeRaHandler().Handle( GarbeRa );
                    }
                    newNode.EnsureVisible();
                }
            } else {
                // Same insertion as above, but without any rights check.
                TreeNode previousSelectedNode = this.SelectedNode;
                TreeNode newNode = new TreeNode();
                this.setNode( newNode , e.PersonalGruppe );
                if( e.PersonalGruppe.Parent == null ) {
                    this.Nodes.Add( newNode );
                } else {
                    TreeNode[] TreeFund = this.Nodes.Find( e.PersonalGruppe.Parent.ID.ToString() , true );
                    if( TreeFund.Length > 0 ) {
                        TreeNode treeParent = TreeFund[ 0 ];
                        treeParent.Nodes.Add( newNode );
                    } else this.Nodes.Add( newNode );
                }
                this.Sort();
                try {
                    if( previousSelectedNode != null ) this.SelectedNode = previousSelectedNode;
                } catch( Exception ex ) {
                    GarbeRa.GarbeRa GarbeRa = new GarbeRa.GarbeRa( ex.Message , global::GarbeRa.GarbeRaLevel.ProgrammingError , ex );
                    if( sender != null ) GarbeRa.Data.Add( "sender" , sender );
                    new GarbeRa.GarbeRaHandler().Handle( GarbeRa );
                }
                newNode.EnsureVisible();
            }

            this.Sort();
        }

        /// <summary>
        /// Mirrors the check state of a node into selectedPersonalgruppen. The Contains guards
        /// avoid adding the same key twice and removing a key that is absent. Every node needs a
        /// Personalgruppe in its Tag, which setNode provides.
        /// </summary>
        private void PGTree_AfterCheck( object sender , TreeViewEventArgs e ) {
            BLL.Personalgruppe pg = ( BLL.Personalgruppe )e.Node.Tag;
            if( e.Node.Checked ) {
                if( !this.selectedPersonalgruppen.Contains( pg.ID ) ) {
                    this.selectedPersonalgruppen.Add( pg.ID , pg );
                }
            } else {
                if( this.selectedPersonalgruppen.Contains( pg.ID ) ) {
                    this.selectedPersonalgruppen.Remove( pg.ID );
                }
            }
        }
        /// <summary>
        /// Used as TreeViewNodeSorter, so it only compares sibling TreeNodes. String.Compare
        /// without options is culture-sensitive and case-sensitive.
        /// </summary>
        public class NodeSorter : System.Collections.IComparer {
            public int Compare( object x , object y ) {
                TreeNode tx = x as TreeNode;
                TreeNode ty = y as TreeNode;
                return String.Compare( tx.Text , ty.Text );
            }
        }

        #region Multiselect

        /// <summary>
        /// The nodes currently painted as selected in multiselect mode. m_SelectedNode is the
        /// anchor: the last node toggled on, the start of Shift ranges and the starting point of
        /// keyboard navigation.
        /// </summary>
        private List<TreeNode> m_SelectedNodes = null;
        private TreeNode m_SelectedNode;

        /// <summary>
        /// A list of selected nodes
        /// </summary>
        public List<TreeNode> SelectedNodes {
            // Returns the live list, so changes a caller makes bypass the coloring in ToggleNode.
            get { return m_SelectedNodes; }

            // Each node in the value is toggled on in order, so the last one becomes the anchor. A
            // null value just clears.
            set {
                this.ClearSelectedNodes();
                if( value != null ) {
                    foreach( TreeNode node in value ) {
                        ToggleNode( node , true );
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Selected Node.
        /// </summary>
        /// <value>
        /// Selects only the passed in Node
        /// </value>
        public new TreeNode SelectedNode {
            // Hides the base property. Code that uses this class's type gets the custom anchor,
            // while base.SelectedNode is the native selection.
            get { return m_SelectedNode; }

            // After ClearSelectedNodes the anchor is null, so SelectNode takes its toggle branch
            // and the value ends up as the only highlighted node. This applies even when
            // MultiSelect is off.
            set {
                this.ClearSelectedNodes();
                if( value != null ) {
                    SelectNode( value );
                }
            }
        }

        /// <summary>
        /// Overrides the ontreeview got focus.
        /// </summary>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected override void OnGotFocus( EventArgs e ) {
            if( multiselect ) {
                try {
                    // Gaining focus with nothing selected selects the node shown at the top, so
                    // keyboard navigation has an anchor.
                    if( m_SelectedNode == null && this.TopNode != null ) {
                        ToggleNode( this.TopNode , true );
                    }

                    base.OnGotFocus( e );
                } catch( Exception ex ) {
                    GarbeRa.GarbeRa GarbeRa = new GarbeRa.GarbeRa( ex.Message , global::GarbeRa.GarbeRaLevel.FatalError , ex );
                    new GarbeRa.GarbeRaHandler().Handle( GarbeRa );
                }
            } else {
                base.OnGotFocus( e );
            }
        }

        /// <summary>
        /// Overrides the onmousedown
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown( MouseEventArgs e ) {
            if( multiselect ) {
                try {
                    // the underlying treeview must not keep track of its selected node
                    base.SelectedNode = null;

                    TreeNode node = GetNodeAt( e.Location );
                    if( node != null ) {
                        int nodeX = node.Bounds.X;
                        // The hit zone is strictly inside the node's X bounds plus 10 pixels. For
                        // Bounds.X = 40 and Right = 120, clicks at x from 41 to 129 count.
                        int nodeRight = node.Bounds.Right + 10; // Allow extra space for images
                        // Only change node selection if the click is within
                        // the nodes bounds.  If the click is anywhere else
                        // on the same row then we can ignore it.
                        if( e.Location.X > nodeX && e.Location.X < nodeRight ) {
                            // Without modifier keys on an already selected node
                            // the OnMouseUp event handles it, as the user may be
                            // trying to drag multiple nodes
                            if( ModifierKeys != Keys.None || !m_SelectedNodes.Contains( node ) ) {
                                SelectNode( node );
                            }
                        }
                    }

                    base.OnMouseDown( e );
                } catch( Exception ex ) {
                    GarbeRa.GarbeRa GarbeRa = new GarbeRa.GarbeRa( ex.Message , global::GarbeRa.GarbeRaLevel.FatalError , ex );
                    new GarbeRa.GarbeRaHandler().Handle( GarbeRa );
                }
            } else {
                base.OnMouseDown( e );
            }
        }

        /// <summary>
        /// Overrides the onmouseup
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp( MouseEventArgs e ) {
            if( multiselect ) {
                try {
                    // This logic is for multiselecting with no modifier keys.  It preserves the existing selected
                    // set if the user clicks on a node that is already selected, this is the expected
                    // behavior for dragging multiple selected nodes with the mouse.

                    // If they clicked on a node without dragging it, then MouseDown will not
                    // re-do the single selection so we need to do this here
                    TreeNode node = GetNodeAt( e.Location );
                    if( node != null ) {
                        // Completes the deferred case from OnMouseDown: a plain click on an
                        // already selected node that did not turn into a drag. SelectNode then
                        // sees an anchor and no modifier, and narrows the selection to this node.
                        if( ModifierKeys == Keys.None && m_SelectedNodes.Contains( node ) ) {

                            int nodeX = node.Bounds.X;
                            int nodeRight = node.Bounds.Right + 10; // Allow extra space for images
                            // Only change node selection if the click is within
                            // the nodes bounds.  If the click is anywhere else
                            // on the same row then we can ignore it.
                            if( e.Location.X > nodeX && e.Location.X < nodeRight ) {
                                SelectNode( node );
                            }

                        }
                    }
                    base.OnMouseUp( e );
                } catch( Exception ex ) {
                    GarbeRa.GarbeRa GarbeRa = new GarbeRa.GarbeRa( ex.Message , global::GarbeRa.GarbeRaLevel.FatalError , ex );
                    new GarbeRa.GarbeRaHandler().Handle( GarbeRa );
                }
            } else {
                base.OnMouseUp( e );
            }
        }

        /// <summary>
        /// Dragging a node outside the selection first makes it the only selected node, so the drag
        /// carries it. The extra ToggleNode only repeats the same state, because ToggleNode skips
        /// duplicates.
        /// </summary>
        protected override void OnItemDrag( ItemDragEventArgs e ) {
            if( multiselect ) {
                try {
                    TreeNode node = e.Item as TreeNode;

                    if( node != null ) {
                        if( !m_SelectedNodes.Contains( node ) ) {
                            SelectSingleNode( node );
                            ToggleNode( node , true );
                        }
                    }

                    base.OnItemDrag( e );
                } catch( Exception ex ) {
                    GarbeRa.GarbeRa GarbeRa = new GarbeRa.GarbeRa( ex.Message , global::GarbeRa.GarbeRaLevel.FatalError , ex );
                    new GarbeRa.GarbeRaHandler().Handle( GarbeRa );
                }
            } else {
                base.OnItemDrag( e );
            }
        }

        /// <summary>
        /// Overrides the onnodeselected event
        /// to disable the treeview internal node selection
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeforeSelect( TreeViewCancelEventArgs e ) {
            // In multiselect mode every native selection is cancelled before the BeforeSelect
            // event is raised, so subscribers see Cancel already set. In single mode the anchor is
            // recorded before the selection completes.
            if( multiselect ) {
                try {
                    // No thanks, I'll do my own selection
                    // this should clear it
                    base.SelectedNode = null;

                    e.Cancel = true;
                    base.OnBeforeSelect( e );

                } catch( Exception ex ) {
                    GarbeRa.GarbeRa GarbeRa = new GarbeRa.GarbeRa( ex.Message , global::GarbeRa.GarbeRaLevel.FatalError , ex );
                    new GarbeRa.GarbeRaHandler().Handle( GarbeRa );
                }
            } else {
                base.OnBeforeSelect( e );
                this.m_SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// In single mode the native selection is mirrored into the custom selection through the
        /// SelectedNode setter, which also paints the node with the highlight colors.
        /// </summary>
        protected override void OnAfterSelect( TreeViewEventArgs e ) {
            if( multiselect ) {
                try {
                    base.OnAfterSelect( e );

                    // No thanks, I'll do my own selection
                    // this should clear it
                    base.SelectedNode = null;

                } catch( Exception ex ) {
                    GarbeRa.GarbeRa GarbeRa = new GarbeRa.GarbeRa( ex.Message , global::GarbeRa.GarbeRaLevel.FatalError , ex );
                    new GarbeRa.GarbeRaHandler().Handle( GarbeRa );
                }
            } else {
                base.OnAfterSelect( e );
                this.SelectedNode = e.Node;
            }

        }

        /// <summary>
        /// Overrides the keydown event, allowing for some additional keyboard
        /// selection features such as the shift key being used to extend a node selection
        /// or control key being used to toggle the selection state of a single node.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown( KeyEventArgs e ) {
            // The base handler runs first. A lone Shift press is ignored so it does not count as a
            // quick-selection character, and useShiftKey is true only when Shift is the sole
            // modifier.
            if( multiselect ) {
                base.OnKeyDown( e );

                // ignore key down events for shift key 
                if( e.KeyCode == Keys.ShiftKey ) return;

                bool useShiftKey = ( ModifierKeys == Keys.Shift );

                try {
                    if( m_SelectedNode == null && this.TopNode != null ) {
                        this.ToggleNode( this.TopNode , true );
                    }

                    // Without any node to start from, for example in an empty tree, no key has
                    // anything to act on.
                    if( m_SelectedNode == null ) return;

                    // Left collapses an expanded node that has children, otherwise moves to the
                    // parent. Right expands a collapsed node, otherwise moves to its first child;
                    // a null FirstNode is ignored by SelectSingleNode.
                    if( e.KeyCode == Keys.Left ) {
                        if( m_SelectedNode.IsExpanded && m_SelectedNode.Nodes.Count > 0 ) {
                            m_SelectedNode.Collapse();
                        } else if( m_SelectedNode.Parent != null ) {
                            SelectSingleNode( m_SelectedNode.Parent );
                        }
                    } else if( e.KeyCode == Keys.Right ) {
                        if( !m_SelectedNode.IsExpanded ) {
                            m_SelectedNode.Expand();
                        } else {
                            SelectSingleNode( m_SelectedNode.FirstNode );
                        }
                    } else if( e.KeyCode == Keys.Up ) {
                        if( m_SelectedNode.PrevVisibleNode != null ) {
                            SelectNode( m_SelectedNode.PrevVisibleNode );
                        }
                    } else if( e.KeyCode == Keys.Down ) {
                        if( m_SelectedNode.NextVisibleNode != null ) {
                            SelectNode( m_SelectedNode.NextVisibleNode );
                        }
                    } else if( e.KeyCode == Keys.Home ) {
                        if( useShiftKey ) {
                            if( m_SelectedNode.Parent == null ) {
                                if( this.Nodes.Count > 0 ) {
                                    SelectNode( this.Nodes[ 0 ] );
                                }
                            } else {
                                SelectNode( m_SelectedNode.Parent.FirstNode );
                            }
                        } else {
                            if( this.Nodes.Count > 0 ) {
                                SelectSingleNode( this.Nodes[ 0 ] );
                            }
                        }
                    } else if( e.KeyCode == Keys.End ) {
                        if( useShiftKey ) {
                            if( m_SelectedNode.Parent == null ) {
                                if( this.Nodes.Count > 0 ) {
                                    SelectNode( this.Nodes[ this.Nodes.Count - 1 ] );
                                }
                            } else {
                                SelectNode( m_SelectedNode.Parent.LastNode );
                            }
                        } else {
                            if( this.Nodes.Count > 0 ) {
                                // Starts at the last root and descends through expanded last
                                // children to the lowest visible entry of that branch.
                                TreeNode node = Nodes[ Nodes.Count - 1 ];
                                while( node.IsExpanded && node.LastNode != null ) {
                                    node = node.LastNode;
                                }
                                SelectSingleNode( node );
                            }
                        }
                    } else if( e.KeyCode == Keys.PageUp ) {
                        // Moves up to VisibleCount visible nodes and stops early at the first one.
                        // With VisibleCount 10 and the anchor fourth from the top, it stops on the
                        // top node after three steps.
                        int count = this.VisibleCount;
                        TreeNode node = m_SelectedNode;
                        while( count > 0 && node.PrevVisibleNode != null ) {
                            node = node.PrevVisibleNode;
                            count--;
                        }

                        SelectSingleNode( node );
                    } else if( e.KeyCode == Keys.PageDown ) {
                        int count = this.VisibleCount;
                        TreeNode node = m_SelectedNode;
                        while( count > 0 && node.NextVisibleNode != null ) {
                            node = node.NextVisibleNode;
                            count--;
                        }

                        SelectSingleNode( node );
                    } else {
                        // Quick Selection feature: selects the next visible node
                        // whose text starts with the typed character
                        string letter = ( ( char )e.KeyValue ).ToString();

                        TreeNode node = m_SelectedNode;
                        while( node.NextVisibleNode != null ) {
                            node = node.NextVisibleNode;
                            if( node.Text.StartsWith( letter ) ) {
                                SelectSingleNode( node );
                                break;
                            }
                        }
                    }
                } catch( Exception ex ) {
                    GarbeRa.GarbeRa GarbeRa = new GarbeRa.GarbeRa( ex.Message , global::GarbeRa.GarbeRaLevel.FatalError , ex );
                    new GarbeRa.GarbeRaHandler().Handle( GarbeRa );
                } finally {
                    this.EndUpdate();
                }
            } else {
                base.OnKeyDown( e );
            }
        }

        /// <summary>
        /// The mode depends on the exact modifier state. No anchor or Control alone toggles the
        /// node. Shift alone selects the range from the anchor, and every other state, including
        /// Ctrl+Shift, replaces the selection with this node. Updates are batched between
        /// BeginUpdate and EndUpdate.
        /// </summary>
        private void SelectNode( TreeNode node ) {
            try {
                this.BeginUpdate();

                if( m_SelectedNode == null || ModifierKeys == Keys.Control ) {
                    bool selected = m_SelectedNodes.Contains( node );

                    // toggles the selection state of the node
                    ToggleNode( node , !selected );
                } else if( ModifierKeys == Keys.Shift ) {
                    TreeNode node1 = m_SelectedNode;
                    TreeNode node2 = node;

                    // Shift selection is a little more complex when we allow for
                    // multilevel selection, all items between the first and last
                    // need to be selected. 

                    // Are nodes on the same tree depth?
                    if( node1.Parent == node2.Parent ) {

                        // Selecting down
                        if( node1.Index < node2.Index ) {
                            // Walks the visible order from the anchor and toggles each node on, up
                            // to and including the target; the anchor itself is already selected.
                            // ToggleNode moves the anchor along, so it ends on the target. The
                            // null check stops the walk at the end of the tree when the target is
                            // not visible.
                            while( node1 != node2 ) {
                                node1 = node1.NextVisibleNode;

                                if( node1 == null ) break;

                                ToggleNode( node1 , true );
                            }
                        }

                        // selecting up
                        else if( node1.Index > node2.Index ) {
                            while( node1 != node2 ) {
                                node1 = node1.PrevVisibleNode;

                                if( node1 == null ) break;

                                ToggleNode( node1 , true );
                            }
                        }
                    }

                    // Not on the same depth, have to figure out where the first
                    // common node is that both nodes stem from and then select the
                    // first node and each node after it until we reach the other node
                    else {
                        TreeNode node1Copy = node1;
                        TreeNode node2Copy = node2;

                        // up both nodes until they are on the same depth
                        int level = Math.Min( node1Copy.Level , node2Copy.Level );
                        while( node1Copy.Level > level )
                            node1Copy = node1Copy.Parent;

                        while( node2Copy.Level > level )
                            node2Copy = node2Copy.Parent;

                        // get nodes on the same tree depth that have the same parent
                        while( node1Copy.Parent != node2Copy.Parent ) {
                            node1Copy = node1Copy.Parent;
                            node2Copy = node2Copy.Parent;
                        }

                        // Select items between node1 and node2
                        // Selecting down
                        if( node1Copy.Index < node2Copy.Index ) {
                            while( node1 != node2 ) {
                                node1 = node1.NextVisibleNode;

                                if( node1 == null ) break;

                                ToggleNode( node1 , true );
                            }
                        }
                        // Same branch, the direction depends on the level
                        else if( node1Copy.Index == node2Copy.Index ) {
                            if( node1.Level < node2.Level ) {
                                while( node1 != node2 ) {
                                    node1 = node1.NextVisibleNode;

                                    if( node1 == null ) break;

                                    ToggleNode( node1 , true );
                                }
                            } else {
                                while( node1 != node2 ) {
                                    node1 = node1.PrevVisibleNode;

                                    if( node1 == null ) break;

                                    ToggleNode( node1 , true );
                                }
                            }

                        } else {
                            while( node1 != node2 ) {
                                node1 = node1.PrevVisibleNode;

                                if( node1 == null ) break;

                                ToggleNode( node1 , true );
                            }
                        }
                    }
                } else {
                    SelectSingleNode( node );
                }
            } finally {
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Colors are reset to the control colors, which also removes any Filter highlight. The
        /// finally block empties the list and anchor even if recoloring throws.
        /// </summary>
        private void ClearSelectedNodes() {
            try {
                foreach( TreeNode node in m_SelectedNodes ) {
                    node.BackColor = this.BackColor;
                    node.ForeColor = this.ForeColor;
                }
            } finally {
                m_SelectedNodes.Clear();
                m_SelectedNode = null;
            }
        }

        /// <summary>
        /// Replaces the whole selection with one node and scrolls it into view. A null node, such
        /// as a missing first child, leaves the selection unchanged.
        /// </summary>
        private void SelectSingleNode( TreeNode node ) {
            if( node == null ) return;

            ClearSelectedNodes();
            ToggleNode( node , true );
            node.EnsureVisible();
        }

        /// <summary>
        /// Selecting makes the node the anchor and adds it only once. Deselecting removes and
        /// uncolors it but leaves m_SelectedNode as it was, so the anchor can be an unselected
        /// node.
        /// </summary>
        private void ToggleNode( TreeNode node , bool bSelectNode ) {
            if( bSelectNode ) {
                m_SelectedNode = node;
                if( !m_SelectedNodes.Contains( node ) ) {
                    m_SelectedNodes.Add( node );
                }

                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
            } else {
                m_SelectedNodes.Remove( node );

                node.BackColor = this.BackColor;
                node.ForeColor = this.ForeColor;
            }
        }

        /// <summary>
        /// Handles the exception.
        /// </summary>
        /// <param name="ex">The <see cref="System.Exception"/> instance containing the exception data.</param>
        private void HandleException( Exception ex ) {
            // Shows only the exception message in a modal box, without the stack trace.
            MessageBox.Show( ex.Message );
        }

        #endregion
    }
}
