/*
 * Toolbar button that draws itself. It paints only the parent renderer's button background and
 * then, if one is set, its image scaled to 30 by 30 pixels at offset 5,5. Setting the subtext
 * requests a repaint.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ZenraVo.CTR
{
    public class HuDToolStripButton : ToolStripButton
    {
        private string subtext = null;

        public string SubText
        {
            get { return this.subtext; }
            set 
            { 
                this.subtext = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            ToolStripItemRenderEventArgs eea = new ToolStripItemRenderEventArgs(pe.Graphics, this);

            // Draw background
            this.Parent.Renderer.DrawButtonBackground(eea);

            if (this.Image != null)
                pe.Graphics.DrawImage(this.Image ,5,5, 30, 30);
        }
    }
}
