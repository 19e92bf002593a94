/*
 * Supplies three controls: a custom-painted button whose right strip opens a menu when a
 * ContextMenuStrip is set, a Button subclass that adds nothing, and a double-buffered
 * FlowLayoutPanel. In the button, aufPfeil is the single test that OnMouseUp, OnClick and OnPaint
 * share for whether the arrow zone exists and was hit.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Knopf mit einem Farbverlauf von ColorStart nach ColorEnd. Hat er ein ContextMenuStrip, öffnet
    /// ein Klick auf den Pfeil am rechten Rand dieses Menü unter dem Knopf statt Click auszulösen.
    /// </summary>
    public class HudSplitButton : Button
    {
        private const int PfeilBreite = 16;

        public Color ColorStart { get; set; }
        public Color ColorEnd { get; set; }

        public HudSplitButton()
        {
            ColorStart = Color.White;
            ColorEnd = Color.Gainsboro;
        }

        private bool aufPfeil(Point p)
        {
            // Example: with a width of 100 the arrow zone covers X from 84 to 99. Without a
            // ContextMenuStrip, no point counts as the arrow.
            return ContextMenuStrip != null && p.X >= Width - PfeilBreite;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && aufPfeil(e.Location))
                ContextMenuStrip.Show(this, new Point(0, Height));
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // EventArgs carries no position, so the cursor's current screen position is converted
            // to client coordinates to decide whether Click is withheld.
            if (!aufPfeil(PointToClient(Cursor.Position)))
                base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint is not called, so the standard button face is never drawn. Text starts
            // 4 pixels in, or 4 pixels after the image: a 16-pixel image puts it at x = 24, and
            // the text box ends where the arrow zone begins.
            Rectangle r = ClientRectangle;
            using (LinearGradientBrush b = new LinearGradientBrush(r, ColorStart, ColorEnd, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(b, r);
            ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            int rechts = ContextMenuStrip != null ? Width - PfeilBreite : Width;
            int x = 4;
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, x, (Height - Image.Height) / 2, Image.Width, Image.Height);
                x += Image.Width + 4;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(x, 0, rechts - x, Height), Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (ContextMenuStrip != null)
            {
                // The triangle is centred in the arrow zone: width 100 and height 24 give mx = 92
                // and my = 12, with the points (89,11), (96,11) and (92,15), an arrow pointing
                // down.
                int mx = Width - PfeilBreite / 2, my = Height / 2;
                e.Graphics.FillPolygon(Brushes.Black, new[] { new Point(mx - 3, my - 1), new Point(mx + 4, my - 1), new Point(mx, my + 3) });
            }
        }
    }

    /// <summary>
    /// Knopf der Anwendung.
    /// </summary>
    public class ElnonoButtonExt : Button
    {
    }

    /// <summary>
    /// FlowLayoutPanel der Datenfelder, doppelt gepuffert gegen Flackern beim Aufbau.
    /// </summary>
    public class b2FlowLayoutPanel : FlowLayoutPanel
    {
        public b2FlowLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }
}
