/*
 * Draws list rows itself (the draw overrides run only when OwnerDraw is set) and toggles yes/no
 * cells on double-click. A cell is treated as yes/no only when its column is an
 * ElnoNoBoolColumnHeader and the subitem is an ElnoNoBoolListViewSubItem; the header supplies the
 * images and the Editable flag, while the subitem holds the value and mirrors it into Text. Every
 * other cell is drawn as text using its column's alignment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
    /// <summary>
    /// ListView, die Ja/Nein-Zellen (ElnoNoBoolListViewSubItem unter einer ElnoNoBoolColumnHeader)
    /// als Bild zeichnet. In einer editierbaren Ja/Nein-Spalte kehrt ein Doppelklick den Wert der Zelle um,
    /// bevor die MouseDoubleClick-Handler der Form ihn lesen. Gewählte Zeilen werden mit MyHighlightBrush, die
    /// Sortierspalte eines ListViewColumnSorter mit MySortBrush hinterlegt.
    /// </summary>
    public class ElnoNoListView : ListView
    {
        /// <summary>
        /// A near-white shade that sets the sort column apart from the normal background.
        /// </summary>
        private Brush mySortBrush = new SolidBrush(Color.FromArgb(247, 247, 247));
        private Brush myHighlightBrush = SystemBrushes.Highlight;

        public Brush MySortBrush { get { return mySortBrush; } set { mySortBrush = value; } }
        public Brush MyHighlightBrush { get { return myHighlightBrush; } set { myHighlightBrush = value; } }

        public ElnoNoListView()
        {
            // Each cell repaint fills a background and then draws; double buffering keeps this
            // from flickering.
            this.DoubleBuffered = true;
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            // Headers are left to the system to draw.
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // Außerhalb der Detailansicht gibt es keine Zellen: dort zeichnet die ListView selbst.
            e.DrawDefault = this.View != View.Details;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            // Null when the sorter is some other IComparer; then no column is shaded.
            ListViewColumnSorter sorter = this.ListViewItemSorter as ListViewColumnSorter;
            // Selection takes priority over sort shading, and sort shading over the default
            // background.
            if (e.Item.Selected)
                e.Graphics.FillRectangle(myHighlightBrush, e.Bounds);
            else if (sorter != null && sorter.Order != SortOrder.None && sorter.SortColumn == e.ColumnIndex)
                e.Graphics.FillRectangle(mySortBrush, e.Bounds);
            else
                e.DrawBackground();

            // Both casts must succeed; a plain subitem under a yes/no column is drawn as text.
            ElnoNoBoolColumnHeader boolHeader = this.Columns[e.ColumnIndex] as ElnoNoBoolColumnHeader;
            ElnoNoBoolListViewSubItem boolItem = e.SubItem as ElnoNoBoolListViewSubItem;
            if (boolHeader != null && boolItem != null)
            {
                Image image = boolItem.BoolValue ? boolHeader.TrueImage : boolHeader.FalseImage;
                // Centred in the cell: with bounds X=100, width 60 and a 16-pixel image, it is
                // drawn at x=100+22=122.
                if (image != null)
                    e.Graphics.DrawImage(image, e.Bounds.X + (e.Bounds.Width - image.Width) / 2, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
                else
                    e.Graphics.DrawString(boolItem.BoolValue ? "x" : "", this.Font, Brushes.Black, e.Bounds);
            }
            else
            {
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                // Left alignment needs no flag because it is the default.
                if (this.Columns[e.ColumnIndex].TextAlign == HorizontalAlignment.Right) flags |= TextFormatFlags.Right;
                else if (this.Columns[e.ColumnIndex].TextAlign == HorizontalAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
                // Selected text uses HighlightText so it stays readable on the highlight brush.
                Color color = e.Item.Selected ? SystemColors.HighlightText : e.SubItem.ForeColor;
                TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, e.Bounds, color, flags);
            }
            base.OnDrawSubItem(e);
        }

        /// <summary>
        /// Ein Doppelklick in eine editierbare Ja/Nein-Spalte kehrt den Wert der Zelle einmal um.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            ListViewHitTestInfo hit = this.HitTest(e.Location);
            if (hit.Item != null && hit.SubItem != null)
            {
                // The column comes from the subitem's position; the bounds check covers items with
                // more subitems than columns.
                int index = hit.Item.SubItems.IndexOf(hit.SubItem);
                ElnoNoBoolColumnHeader boolHeader = index >= 0 && index < this.Columns.Count ? this.Columns[index] as ElnoNoBoolColumnHeader : null;
                ElnoNoBoolListViewSubItem boolItem = hit.SubItem as ElnoNoBoolListViewSubItem;
                if (boolHeader != null && boolHeader.Editable && boolItem != null)
                {
                    boolItem.BoolValue = !boolItem.BoolValue;
                    // Only the cell is repainted, not the whole list.
                    this.Invalidate(hit.SubItem.Bounds);
                }
            }
            // The base call raises MouseDoubleClick after the toggle, so handlers read the new
            // value.
            base.OnMouseDoubleClick(e);
        }
    }

    /// <summary>
    /// Eine Zeile der ElnoNoListView.
    /// </summary>
    public class ElnoNoListViewItem : ListViewItem
    {
        public ElnoNoListViewItem(string text) : base(text) { }
    }

    /// <summary>
    /// Eine Spalte der ElnoNoListView.
    /// </summary>
    public class ElnoNoColumnHeader : ColumnHeader
    {
        public ElnoNoColumnHeader(string text)
        {
            this.Text = text;
        }

        public ElnoNoColumnHeader(string text, int width)
        {
            this.Text = text;
            this.Width = width;
        }
    }

    /// <summary>
    /// Eine Ja/Nein-Spalte: ihre Zellen zeigen TrueImage oder FalseImage; ist sie Editable, kehrt
    /// ein Klick den Wert um.
    /// </summary>
    public class ElnoNoBoolColumnHeader : ElnoNoColumnHeader
    {
        public Image TrueImage { get; set; }
        public Image FalseImage { get; set; }
        public bool Editable { get; set; }

        /// <summary>
        /// Default width is 60 pixels.
        /// </summary>
        public ElnoNoBoolColumnHeader(string text) : this(text, 60) { }

        public ElnoNoBoolColumnHeader(string text, int width) : base(text, width)
        {
            // Centring the header text matches the centred cell image.
            this.TextAlign = HorizontalAlignment.Center;
        }
    }

    /// <summary>
    /// Eine Ja/Nein-Zelle.
    /// </summary>
    public class ElnoNoBoolListViewSubItem : ListViewItem.ListViewSubItem
    {
        private bool boolValue;

        public bool BoolValue
        {
            get { return boolValue; }
            // Text follows the value as "True" or "False", so anything reading or sorting by Text
            // sees the current value.
            set { boolValue = value; this.Text = value.ToString(); }
        }

        public ElnoNoBoolListViewSubItem(bool value)
        {
            // Set through the property so Text is filled in from the start.
            this.BoolValue = value;
        }
    }

    /// <summary>
    /// DataGridView der Anwendung.
    /// </summary>
    public class ElnoNoDataGridView : DataGridView
    {
    }
}
