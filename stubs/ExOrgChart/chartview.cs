// Stands in for exontrol ExOrgChart (chartview, Node, Nodes): draws the nodes below ExploreFromNode
// top down, each as a box with its image and caption, linked to its parent.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace exontrol.EXORGCHARTLib
{
    public enum AppearanceEnum { None, Flat, Sunken, Raised }
    public enum PictureDisplayEnum { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum ExpandButtonEnum { exNoButton, exPlus, exArrow }
    public enum PenTypeEnum { exSolidLink, exDotLink, exStrightLink }
    public enum ImageAlignmentEnum { exTopImageAlignment, exLeftImageAlignment, exRightImageAlignment, exBottomImageAlignment }

    public class Node
    {
        internal readonly List<Node> Childs = new List<Node>();
        internal Rectangle Bounds;

        internal Node(string caption, string key) { Caption = caption; Key = key; }

        public string Caption { get; set; }
        public string Key { get; private set; }
        /// <summary>Index into the list given to chartview.Images; -1 for none.</summary>
        public int Image { get; set; } = -1;
        public int Width { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public string ToolTipTitle { get; set; }
        public string ToolTip { get; set; }
        /// <summary>An OLE picture (IPictureDisp); the chart does not draw it.</summary>
        public object Picture { get; set; }
        public ImageAlignmentEnum PictureAlignment { get; set; }
    }

    public class Nodes
    {
        private readonly chartview chart;
        private readonly Dictionary<string, Node> byKey = new Dictionary<string, Node>();

        internal Nodes(chartview chart) { this.chart = chart; }

        /// <summary>A new node under parent (the root when null), found later by key.</summary>
        public Node Add(string caption, object parent, object key)
        {
            Node node = new Node(caption, key == null ? null : key.ToString());
            ((parent as Node) ?? chart.Root).Childs.Add(node);
            if (node.Key != null) byKey[node.Key] = node;
            chart.Changed();
            return node;
        }

        /// <summary>The node with that key, or null.</summary>
        public Node this[object key]
        {
            get { Node n; return key != null && byKey.TryGetValue(key.ToString(), out n) ? n : null; }
        }
    }

    public class chartview : ScrollableControl
    {
        private const int Gap = 20, Pad = 4;
        private readonly Nodes nodes;
        private readonly ToolTip tip = new ToolTip();
        private Node explore;
        private ImageList images;
        private int updating;

        public static string RuntimeKey { get; set; }

        public chartview()
        {
            Root = new Node("", null);
            nodes = new Nodes(this);
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        internal Node Root { get; private set; }
        public Nodes Nodes { get { return nodes; } }
        /// <summary>The node the chart starts from; the root until set.</summary>
        public Node ExploreFromNode { get { return explore ?? Root; } set { explore = value; Changed(); } }

        public AppearanceEnum Appearance { get; set; }
        public PictureDisplayEnum ButtonsAlign { get; set; }
        public ExpandButtonEnum HasButtons { get; set; }
        public PenTypeEnum PenLink { get; set; }
        public Color BackColorNode { get; set; } = Color.White;
        public Color ForeColorNode { get; set; } = Color.Black;
        public Color LinkColor { get; set; } = Color.Black;
        public Color LinkAssistantColor { get; set; }
        public Color SelColor { get; set; }
        public bool DrawRoundNode { get; set; }
        public double ZoomWidth { get; set; } = 1;
        public double ZoomHeight { get; set; } = 1;

        public void Images(ImageList imageList) { images = imageList; Changed(); }
        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (updating > 0) updating--; Changed(); }

        internal void Changed()
        {
            if (updating > 0) return;
            Size size = Place(ExploreFromNode, Gap, Gap);
            AutoScrollMinSize = new Size(size.Width + 2 * Gap, size.Height + 2 * Gap);
            Invalidate();
        }

        /// <summary>The caption without its markup; &lt;br&gt; breaks the line.</summary>
        private static string Plain(string caption)
        {
            return Regex.Replace(Regex.Replace(caption ?? "", "<br>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "");
        }

        private Size BoxSize(Node n)
        {
            Size text = TextRenderer.MeasureText(Plain(n.Caption), Font);
            int imgH = n.Image >= 0 && images != null && n.Image < images.Images.Count ? images.ImageSize.Height + Pad : 0;
            return new Size(Math.Max(n.Width > 0 ? n.Width : 100, text.Width + 2 * Pad), text.Height + imgH + 2 * Pad);
        }

        /// <summary>Places n and its subtree with the top left at (x, y); returns the subtree's size.</summary>
        private Size Place(Node n, int x, int y)
        {
            Size box = BoxSize(n);
            int childX = x, childH = 0;
            foreach (Node c in n.Childs)
            {
                Size s = Place(c, childX, y + box.Height + Gap);
                childX += s.Width + Gap;
                childH = Math.Max(childH, s.Height + Gap);
            }
            int width = Math.Max(box.Width, childX - x - (n.Childs.Count > 0 ? Gap : 0));
            n.Bounds = new Rectangle(x + (width - box.Width) / 2, y, box.Width, box.Height);
            return new Size(width, box.Height + childH);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            Draw(e.Graphics, ExploreFromNode);
        }

        private void Draw(Graphics g, Node n)
        {
            Rectangle b = n.Bounds;
            using (Pen link = new Pen(LinkColor))
                foreach (Node c in n.Childs)
                {
                    int midY = b.Bottom + Gap / 2, cx = c.Bounds.Left + c.Bounds.Width / 2;
                    g.DrawLines(link, new[] { new Point(b.Left + b.Width / 2, b.Bottom), new Point(b.Left + b.Width / 2, midY), new Point(cx, midY), new Point(cx, c.Bounds.Top) });
                    Draw(g, c);
                }
            if (n == Root) return;
            using (Brush back = new SolidBrush(n.BackColor.IsEmpty ? BackColorNode : n.BackColor)) g.FillRectangle(back, b);
            g.DrawRectangle(Pens.Gray, b);
            int top = b.Top + Pad;
            if (n.Image >= 0 && images != null && n.Image < images.Images.Count)
            {
                g.DrawImage(images.Images[n.Image], b.Left + (b.Width - images.ImageSize.Width) / 2, top);
                top += images.ImageSize.Height + Pad;
            }
            TextRenderer.DrawText(g, Plain(n.Caption), Font, new Rectangle(b.Left, top, b.Width, b.Bottom - top), ForeColorNode, TextFormatFlags.HorizontalCenter);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Node n = Hit(ExploreFromNode, new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y));
            string text = n == null || n.ToolTip == null ? null : (n.ToolTipTitle == null ? "" : n.ToolTipTitle + "\n") + n.ToolTip;
            if (tip.GetToolTip(this) != (text ?? "")) tip.SetToolTip(this, text);
        }

        private Node Hit(Node n, Point p)
        {
            if (n != Root && n.Bounds.Contains(p)) return n;
            foreach (Node c in n.Childs)
            {
                Node h = Hit(c, p);
                if (h != null) return h;
            }
            return null;
        }
    }
}
