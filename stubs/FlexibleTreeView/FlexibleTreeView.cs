// Stands in for ARMSoft FlexibleTreeView (the control, its options and events). It is a list view in
// details mode: each column shows the fields that its node text boxes name; child nodes are indented.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ARMSoft.FlexibleTreeView.Column;
using ARMSoft.FlexibleTreeView.NodeControls;
using ARMSoft.FlexibleTreeView.Nodes;
using ARMSoft.FlexibleTreeView.Themes;

namespace ARMSoft.FlexibleTreeView
{
    public delegate void TreeEventHandler<T>(FlexibleTreeView pTreeView, T pArgs);

    public class SelectionChangedEventArgs : EventArgs { }

    public class FlexibleTreeView : ListView
    {
        private readonly TreeColumnCollection columns;
        private readonly List<NodeControl> nodeControls = new List<NodeControl>();
        private readonly TreeOptions options = new TreeOptions();
        private int updating;

        public FlexibleTreeView()
        {
            View = View.Details;
            FullRowSelect = true;
            columns = new TreeColumnCollection(this);
            Root = new Node();
            Root.Tree = this;
        }

        public new TreeColumnCollection Columns { get { return columns; } }
        public List<NodeControl> NodeControls { get { return nodeControls; } }
        public TreeOptions Options { get { return options; } }
        public int PreferredNodeHeight { get; set; }
        public eVisualTheme Theme { get; set; }

        /// <summary>The hidden top node; the nodes attached to it are the first level.</summary>
        public Node Root { get; private set; }
        public NodeCollection Nodes { get { return Root.Nodes; } }
        public Node SelectedNode { get { return SelectedItems.Count > 0 ? (Node)SelectedItems[0].Tag : null; } }

        public event TreeEventHandler<SelectionChangedEventArgs> SelectionChanged;

        public void Clear() { Root.Nodes.Clear(); }

        public new void BeginUpdate() { updating++; base.BeginUpdate(); }

        public new void EndUpdate()
        {
            if (updating > 0) updating--;
            Reload();
            base.EndUpdate();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs());
        }

        /// <summary>Builds the columns and one row per node, depth first.</summary>
        internal void Reload()
        {
            if (updating > 0) return;
            GridLines = options.Appearance.ShowHorzLines;
            MultiSelect = options.Selection.AllowMultiSelectByMouse;
            HideSelection = options.Selection.HideSelection;
            base.Columns.Clear();
            foreach (TreeColumn c in columns)
                base.Columns.Add(c.Text, c.Width, c.TextAlign.ToString().EndsWith("Right") ? HorizontalAlignment.Right
                    : c.TextAlign.ToString().EndsWith("Center") ? HorizontalAlignment.Center : HorizontalAlignment.Left).Name = c.Name;
            Items.Clear();
            AddRows(Root, 0);
            if (options.Column.AutoFitColumns && Items.Count > 0) AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        private void AddRows(Node parent, int level)
        {
            foreach (Node node in parent.Nodes)
            {
                ListViewItem item = new ListViewItem(CellText(node, 0)) { Tag = node, IndentCount = level };
                for (int i = 1; i < columns.Count; i++) item.SubItems.Add(CellText(node, i));
                Items.Add(item);
                AddRows(node, level + 1);
            }
        }

        /// <summary>The values of the fields or properties that the column's text boxes name.</summary>
        private string CellText(Node node, int column)
        {
            List<string> parts = new List<string>();
            foreach (NodeControl nc in nodeControls)
            {
                if (!(nc is NodeTextBox) || nc.ColumnId != columns[column].Id || string.IsNullOrEmpty(nc.DataFieldName)) continue;
                Type t = node.GetType();
                System.Reflection.FieldInfo f = t.GetField(nc.DataFieldName);
                System.Reflection.PropertyInfo p = t.GetProperty(nc.DataFieldName);
                object v = f != null ? f.GetValue(node) : p != null ? p.GetValue(node, null) : null;
                if (v != null) parts.Add(v.ToString());
            }
            return string.Join(" ", parts.ToArray());
        }
    }

    public class TreeOptions
    {
        public AppearanceOptions Appearance { get; } = new AppearanceOptions();
        public ColumnOptions Column { get; } = new ColumnOptions();
        public SelectionOptions Selection { get; } = new SelectionOptions();

        public class AppearanceOptions
        {
            public bool HighlightOddEvenRows { get; set; }
            public bool ShowHorzLines { get; set; }
            public bool ShowHorzScroll { get; set; }
            public bool ShowPlusMinus { get; set; }
            public bool ShowRootPlusMinus { get; set; }
        }

        public class ColumnOptions
        {
            public bool ShowContextMenu { get; set; }
            public bool AutoFitColumns { get; set; }
        }

        public class SelectionOptions
        {
            public bool AllowEmptySelection { get; set; }
            public bool AllowMultiSelectByMouse { get; set; }
            public bool HideSelection { get; set; }
        }
    }
}

namespace ARMSoft.FlexibleTreeView.Column
{
    public class TreeColumn
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; } = 100;
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public bool ShowInContextMenu { get; set; } = true;
        public System.Drawing.ContentAlignment TextAlign { get; set; } = System.Drawing.ContentAlignment.MiddleLeft;
    }

    public class TreeColumnCollection : System.Collections.ObjectModel.Collection<TreeColumn>
    {
        private readonly FlexibleTreeView tree;

        internal TreeColumnCollection(FlexibleTreeView tree) { this.tree = tree; }

        protected override void InsertItem(int index, TreeColumn item) { base.InsertItem(index, item); tree.Reload(); }
    }
}

namespace ARMSoft.FlexibleTreeView.NodeControls
{
    /// <summary>Shows a node's field (DataFieldName) in the column ColumnId.</summary>
    public abstract class NodeControl
    {
        public int ColumnId { get; set; }
        public string DataFieldName { get; set; }
    }

    public class NodeTextBox : NodeControl
    {
        public System.Drawing.ContentAlignment ContentAlign { get; set; }
        public bool FillFreeSpace { get; set; }
    }

    /// <summary>A list view row shows no images: the image controls take no room.</summary>
    public class NodeImage : NodeControl
    {
        public bool ExcludeFromSelection { get; set; }
    }
}

namespace ARMSoft.FlexibleTreeView.Nodes
{
    public class Node
    {
        private NodeCollection nodes;

        internal FlexibleTreeView Tree;

        public NodeStyle Style { get; } = new NodeStyle();
        public Node Parent { get; internal set; }
        public NodeCollection Nodes { get { return nodes ?? (nodes = new NodeCollection(this)); } }

        public void AttachTo(Node pParent) { pParent.Nodes.Add(this); }

        internal FlexibleTreeView FindTree() { return Tree ?? (Parent == null ? null : Parent.FindTree()); }
    }

    public class NodeCollection : System.Collections.ObjectModel.Collection<Node>
    {
        private readonly Node owner;

        internal NodeCollection(Node owner) { this.owner = owner; }

        protected override void InsertItem(int index, Node item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
            Changed();
        }

        protected override void ClearItems() { base.ClearItems(); Changed(); }

        private void Changed()
        {
            FlexibleTreeView tree = owner.FindTree();
            if (tree != null) tree.Reload();
        }
    }

    /// <summary>Row colours; a list view row keeps its own.</summary>
    public class NodeStyle
    {
        public ColorGradient BgndEnabledColor { get; set; }
        public ColorGradient BgndEnabledInactiveColor { get; set; }
        public bool FillEntireRow { get; set; }
    }
}

namespace ARMSoft.FlexibleTreeView.Themes
{
    public enum eVisualTheme { Default, Blue, Silver, Black }

    public class ColorGradient
    {
        public ColorGradient(System.Drawing.Color start, System.Drawing.Color end) { Start = start; End = end; }

        public System.Drawing.Color Start { get; private set; }
        public System.Drawing.Color End { get; private set; }
    }
}
