// Stands in for Infralution VirtualTree (Infralution.Controls: Style, StyleDelta, ImageDrawMode, DrawingUtilities).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infralution.Controls
{
    public enum ImageDrawMode { Normal, Stretch, Center, Tile, Fit, Centre = Center, Scale = Fit, Squeeze = Fit, StandardExtend = Normal, CenterOnWatermark = Center }

    /// <summary>A set of style values; unset values come from the parent style.</summary>
    public class StyleDelta
    {
        internal Color? backColor, foreColor, borderColor;
        internal Font font;
        internal int? alphaBlend, borderWidth;
        internal StringAlignment? horz, vert;
        internal Border3DStyle? borderStyle;
        internal int? borderRadius;

        public Color BackColor { get => backColor ?? Inherit(s => s.BackColor, Color.Empty); set => backColor = value; }
        public Color ForeColor { get => foreColor ?? Inherit(s => s.ForeColor, SystemColors.ControlText); set => foreColor = value; }
        public Color BorderColor { get => borderColor ?? Inherit(s => s.BorderColor, Color.Empty); set => borderColor = value; }
        public Font Font { get => font ?? Inherit(s => s.Font, Control.DefaultFont); set => font = value; }
        public int AlphaBlend { get => alphaBlend ?? Inherit(s => s.AlphaBlend, 255); set => alphaBlend = value; }
        public int BorderWidth { get => borderWidth ?? Inherit(s => s.BorderWidth, 0); set => borderWidth = value; }
        public StringAlignment HorzAlignment { get => horz ?? Inherit(s => s.HorzAlignment, StringAlignment.Near); set => horz = value; }
        public StringAlignment VertAlignment { get => vert ?? Inherit(s => s.VertAlignment, StringAlignment.Center); set => vert = value; }
        public Border3DStyle BorderStyle { get => borderStyle ?? Inherit(s => s.BorderStyle, Border3DStyle.Flat); set => borderStyle = value; }
        public int BorderRadius { get => borderRadius ?? Inherit(s => s.BorderRadius, 0); set => borderRadius = value; }

        protected virtual T Inherit<T>(Func<StyleDelta, T> get, T fallback) => fallback;

        internal void CopyFrom(StyleDelta d)
        {
            if (d == null) return;
            backColor = d.backColor ?? backColor; foreColor = d.foreColor ?? foreColor; borderColor = d.borderColor ?? borderColor;
            font = d.font ?? font; alphaBlend = d.alphaBlend ?? alphaBlend; borderWidth = d.borderWidth ?? borderWidth;
            horz = d.horz ?? horz; vert = d.vert ?? vert; borderStyle = d.borderStyle ?? borderStyle; borderRadius = d.borderRadius ?? borderRadius;
        }
    }

    /// <summary>Drawing style: colours, font, alignment and border; unset values come from the parent.</summary>
    public class Style : StyleDelta
    {
        public Style() { }
        public Style(Style parent) { Parent = parent; }
        public Style(Style parent, StyleDelta delta) { Parent = parent; CopyFrom(delta); }

        internal Style Parent { get; set; }

        protected override T Inherit<T>(Func<StyleDelta, T> get, T fallback) => Parent != null ? get(Parent) : fallback;

        internal StringFormat StringFormat => new StringFormat(StringFormatFlags.NoWrap)
        { Alignment = HorzAlignment, LineAlignment = VertAlignment, Trimming = StringTrimming.EllipsisCharacter };

        internal void DrawBackground(Graphics graphics, Rectangle bounds)
        {
            Color c = BackColor;
            if (c.A == 0 || c.IsEmpty) return;
            using (var b = new SolidBrush(c)) graphics.FillRectangle(b, bounds);
        }

        internal void DrawBorder(Graphics graphics, Rectangle bounds)
        {
            if (BorderWidth <= 0 || BorderColor.IsEmpty) return;
            using (var p = new Pen(BorderColor, BorderWidth))
                graphics.DrawLine(p, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
        }

        public void DrawString(Graphics graphics, string text, Rectangle bounds)
        {
            if (string.IsNullOrEmpty(text)) return;
            using (var b = new SolidBrush(ForeColor))
            using (var f = StringFormat)
                graphics.DrawString(text, Font, b, bounds, f);
        }
    }

    public static class DrawingUtilities
    {
        public static void DrawImage(Graphics graphics, Image image, Rectangle bounds, ImageDrawMode mode)
        {
            if (image == null) return;
            switch (mode)
            {
                case ImageDrawMode.Stretch:
                    graphics.DrawImage(image, bounds); break;
                case ImageDrawMode.Fit:
                    float k = Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
                    int w = (int)(image.Width * k), h = (int)(image.Height * k);
                    graphics.DrawImage(image, bounds.X + (bounds.Width - w) / 2, bounds.Y + (bounds.Height - h) / 2, w, h); break;
                case ImageDrawMode.Center:
                    graphics.DrawImageUnscaled(image, bounds.X + (bounds.Width - image.Width) / 2, bounds.Y + (bounds.Height - image.Height) / 2); break;
                case ImageDrawMode.Tile:
                    using (var b = new TextureBrush(image)) graphics.FillRectangle(b, bounds); break;
                default:
                    graphics.DrawImageUnscaled(image, bounds.Location); break;
            }
        }
    }
}
