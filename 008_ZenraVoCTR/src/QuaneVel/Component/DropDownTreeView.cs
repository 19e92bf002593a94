/*
 * A ComboBox whose own list is replaced by a ToolStripDropDown holding a search TextBox above a
 * TreeView. Opening the combo shows that drop-down under the control: on .NET through the
 * reflected CBN_DROPDOWN in WndProc, on Mono through OnDropDown. Picking a node makes its Tag the
 * combo's only item, raises OnSelektionChanged and closes the drop-down. The expand flag is shared
 * by the open, expand, collapse, click and select handlers so that a click on a +/- sign or the
 * opening click does not count as a selection. Assigning TreeView wires every handler; the tree
 * made by the constructor has none.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.ICO;

namespace QuaneVel.Component
{
    public class DropDownTreeView : ComboBox
    {
        ToolStripControlHost textBoxHost;
        TextBox tbsearch;
	ToolStripControlHost treeViewHost;
        ToolStripDropDown dropDown;
        TreeView treeView;
        /// <summary>
        /// Read only by tbsearch_TextChanged, and only when the tree is exactly a WGTree; in that
        /// case the cast requires it to be a WarengruppeDictionary.
        /// </summary>
        public System.Collections.DictionaryBase Dictionary;

        private const int WM_USER = 1024;
        /// <summary>
        /// Added to WM_COMMAND in WndProc: the combo's own notification comes back reflected as
        /// message 8192 + 273 = 8465.
        /// </summary>
        private const int WM_REFLECT = 8192;
        private const int WM_COMMAND = 273;
        private const int CBN_DROPDOWN = 7;

        /// <summary>
        /// While true, treeView_AfterSelect ignores selections. Opening, expanding or collapsing
        /// sets it. A node click off the +/- sign, a click on the tree host and the end of the
        /// OnDropDown callback clear it.
        /// </summary>
        bool expand = false;

        Color colorSelection = Color.FromArgb(255, 255, 128);
        /// <summary>
        /// The hosts added here have default sizes; the TreeView setter clears them and adds fresh
        /// hosts.
        /// </summary>
        public DropDownTreeView()
        {
            InitializeComponent();
            tbsearch = new TextBox();
            textBoxHost = new ToolStripControlHost(tbsearch);

            treeView = new TreeView();
            treeViewHost = new ToolStripControlHost(treeView);
            dropDown = new ToolStripDropDown();

            dropDown.Items.Add(textBoxHost);
            dropDown.Items.Add(treeViewHost);

        }

        public System.Windows.Forms.TreeView TreeView
        {
            get { return this.treeView; }
            set
            {
                this.treeView = value;

                // AfterSelect is the only path by which a chosen node reaches the combo's items
                // and the event.
                this.treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);

                this.treeViewHost = new ToolStripControlHost(treeView);
                treeViewHost.Margin = Padding.Empty;
                treeViewHost.Padding = Padding.Empty;
                treeViewHost.AutoSize = false;
                // The search box host and the drop-down take this same size, so the search box is
                // as wide as the tree.
                treeViewHost.Size = this.treeView.Size;

                tbsearch.Dock = DockStyle.Top;
                tbsearch.BorderStyle = BorderStyle.FixedSingle;
                tbsearch.TextChanged += new EventHandler(tbsearch_TextChanged);

                textBoxHost = new ToolStripControlHost(tbsearch);
                textBoxHost.Dock = DockStyle.Top;
                textBoxHost.Margin = Padding.Empty;
                textBoxHost.Padding = Padding.Empty;
                textBoxHost.AutoSize = false;
                textBoxHost.Size = this.treeView.Size;

                // Clearing drops the constructor's hosts, so the drop-down holds just the search
                // box followed by the tree.
                this.dropDown.Items.Clear();
                this.dropDown.Items.Add(textBoxHost);
                this.dropDown.Items.Add(this.treeViewHost);
                this.dropDown.Size = this.treeViewHost.Size;

                textBoxHost.Click += new EventHandler(textBoxHost_Click);
                treeViewHost.Click += new EventHandler(treeViewHost_Click);

                treeView.AfterExpand += new TreeViewEventHandler(treeView_AfterExpand);
                treeView.AfterCollapse += new TreeViewEventHandler(treeView_AfterCollapse);
                treeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeView_NodeMouseClick);

                dropDown.Opened += new EventHandler(dropDown_Opened);

                MouseClick += new MouseEventHandler(DropDownTreeView_MouseClick);
            }
        }

        void dropDown_Opened(object sender, EventArgs e)
        {
            this.expand = true;
        }

        void treeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            expand = true;
        }

        void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            this.expand = true;
        }

        /// <summary>
        /// Mono raises no Click on the host when its tree is clicked, so a click on a node off its +/- sign clears
        /// expand here, before the tree selects the node; the node already selected raises no AfterSelect and is taken here.
        /// </summary>
        void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A click on +/- leaves expand as set by AfterExpand or AfterCollapse, so the node
            // under it is not chosen.
            if (this.treeView.HitTest(e.Location).Location == TreeViewHitTestLocations.PlusMinus) return;
            this.expand = false;
            if (e.Node == this.treeView.SelectedNode) this.treeView_AfterSelect(sender, new TreeViewEventArgs(e.Node));
        }

        void DropDownTreeView_MouseClick(object sender, MouseEventArgs e)
        {
            this.SelectedValue = treeView;
            this.treeView.Focus();
        }

        void treeViewHost_GotFocus(object sender, EventArgs e)
        {
            this.SelectedValue = treeView;
            this.treeView.Focus();
        }

        void textBoxHost_Click(object sender, EventArgs e)
        {
            this.SelectedValue = tbsearch;
            this.tbsearch.Focus();
        }

        /// <summary>
        /// If nothing opened, expanded or collapsed since the last click, this selects the node
        /// under the cursor, which raises AfterSelect with expand false. For example, a click on a
        /// + raises AfterExpand (expand true); this handler then skips the selection and resets the
        /// flag so the next click counts.
        /// </summary>
        void treeViewHost_Click(object sender, EventArgs e)
        {
            if (this.expand == false)
            {
                this.SelectedValue = treeView;
                this.treeView.Focus();

                // Click gives no position, so the screen cursor is mapped into tree coordinates.
                Point p = this.treeView.PointToClient(Cursor.Position);

                TreeNode nd = this.treeView.GetNodeAt(p);

                if (nd != null)
                {
                    treeView.SelectedNode = nd;
                }
            }
            this.expand = false;
        }

        void tbsearch_TextChanged(object sender, EventArgs e)
        {
            // The trim affects only the colouring; filtering uses the untrimmed text.
            if (this.tbsearch.Text.Trim().Length > 0)
            {
                this.tbsearch.BackColor = this.colorSelection;
            }
            else
            {
                this.tbsearch.BackColor = Color.White;
            }
            // The exact type comparison means a subclass of WGTree is not reloaded from
            // Dictionary.
            if (this.treeView.GetType() == typeof(ZenraVo.CTR.WGTree) && this.Dictionary != null)
            {
                ZenraVo.CTR.WGTree wgTree = ((ZenraVo.CTR.WGTree)this.treeView);
                ZenraVo.BLL.WarengruppeDictionary wgDictionary = (ZenraVo.BLL.WarengruppeDictionary)this.Dictionary;
                wgTree.Warengruppen = wgDictionary.Filter(this.tbsearch.Text);
            }
            // Marking runs after any reload, so it colours the filtered groups.
            this.Filter(this.tbsearch.Text);
        }

        /// <summary>
        /// Case-insensitive prefix match through ToUpper. Matching nodes are coloured and brought
        /// into view; the rest get the control's BackColor. An empty filter resets every node. The
        /// walk is recursive over the whole subtree. For example, the filter "ab" marks "Abc" but
        /// not "Cab".
        /// </summary>
        private void markFilteredNodes(TreeNode pNode, string pFilter)
        {
            if (pFilter.Length > 0)
            {
                if (pNode.Text.ToUpper().StartsWith(pFilter.ToUpper()))
                {
                    pNode.BackColor = this.colorSelection;
                    pNode.EnsureVisible();
                }
                else
                {
                    pNode.BackColor = this.BackColor;
                }
            }
            else
                pNode.BackColor = this.BackColor;
                

            if (pNode.Nodes.Count > 0)
            {
                foreach (TreeNode childNode in pNode.Nodes)
                {
                    this.markFilteredNodes(childNode, pFilter);
                }
            }
        }

        /// <summary>
        /// Public, so it can mark nodes without going through the search box; it starts the
        /// recursion at each root node.
        /// </summary>
        public void Filter(string pFilter)
        {
            foreach (TreeNode node in this.treeView.Nodes)
            {
                this.markFilteredNodes(node, pFilter);
            }
        }

        /// <summary>
        /// Raised with the chosen node and its Tag, the same object placed in the combo's items.
        /// </summary>
        public delegate void SelektionChanged(TreeNode SelectedNode, object SelectedValue);
        public event SelektionChanged OnSelektionChanged;

        void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.expand == false)
            {
                if (e.Node != null)
                {
                    // The combo holds only the chosen node's Tag, and index 0 makes it the
                    // displayed value.
                    this.Items.Clear();
                    this.Items.Add(e.Node.Tag);
                    this.SelectedIndex = 0;
                    if (this.OnSelektionChanged != null) this.OnSelektionChanged(e.Node, e.Node.Tag);
                }
                else
                {
                    this.SelectedIndex = -1;
                }
                // Mono's Hide leaves the drop-down its keyboard capture, which its message loop reads on the next click, even once disposed; its own close path (Dismiss) lets go of it.
                if (Type.GetType("Mono.Runtime") != null) typeof(ToolStripDropDown).GetMethod("Dismiss", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { typeof(ToolStripDropDownCloseReason) }, null).Invoke(this.dropDown, new object[] { ToolStripDropDownCloseReason.ItemClicked });
                else this.dropDown.Hide();
            }
        }


        private void ShowDropDown()
        {
            if (this.dropDown != null)
            {
                // Coordinates are relative to this control, so the drop-down appears at its
                // bottom-left edge.
                this.dropDown.Show(this, 0, this.Height);
            }

        }

        /// <summary>
        /// Upper 16 bits of the value; for example, 0x00070000 gives 7. WM_COMMAND carries the
        /// notification code in the high word of wParam.
        /// </summary>
        public static int HIWORD(int n)
        {
            return (n >> 16) & 0xffff;
        }

        protected override void WndProc(ref Message m)
        {
            // Returning without calling base keeps the native list from opening; only the tree
            // drop-down shows.
            if (m.Msg == (WM_REFLECT + WM_COMMAND))
            {
                if (HIWORD((int)m.WParam) == CBN_DROPDOWN)
                {
                    this.ShowDropDown();
                    return;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Mono's ComboBox sends no CBN_DROPDOWN: it shows its own list and raises DropDown. Its list is
        /// closed and the tree drop-down opened instead, once. (.NET raises DropDown only from the
        /// CBN_DROPDOWN that WndProc takes first.)
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // Deferred so that setting DroppedDown to false runs after Mono has finished opening
            // its own list.
            this.BeginInvoke((MethodInvoker)delegate
            {
                this.DroppedDown = false;
                if (this.dropDown.Visible) return;
                // The opening click ends on the combo box, not on a host, so nothing would clear the flag
                // Opened sets; it is held while the tree shows (its first handle selects its node).
                this.expand = true;
                this.ShowDropDown();
                this.expand = false;
            });
        }

        /// <summary>
        /// The drop-down is not a child control, so it is disposed here; setting it to null makes
        /// ShowDropDown skip any later call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.dropDown != null)
                {
                    this.dropDown.Dispose();
                    this.dropDown = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and resumed with nothing in between, so this sets no properties.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
