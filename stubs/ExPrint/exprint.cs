// Stands in for exontrol ExPrint (exprint): previews the control in PrintExt as it shows on screen,
// scaled to fit one page.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace exontrol.EXPRINTLib
{
    public class exprint
    {
        /// <summary>The control to print.</summary>
        public object PrintExt { get; set; }

        public void Preview()
        {
            Control control = (Control)PrintExt;
            using (Bitmap shot = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height)))
            using (PrintDocument doc = new PrintDocument())
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                control.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                doc.PrintPage += (s, e) =>
                {
                    Rectangle m = e.MarginBounds;
                    float scale = Math.Min(1f, Math.Min((float)m.Width / shot.Width, (float)m.Height / shot.Height));
                    e.Graphics.DrawImage(shot, m.Left, m.Top, shot.Width * scale, shot.Height * scale);
                };
                dlg.Document = doc;
                dlg.ShowDialog();
            }
        }
    }
}
