using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR.ImageViewer
{
    /// <summary>Zeigt ein Bild in einem Fenster, auf die Fenstergröße eingepasst; null zeigt ein leeres Fenster.</summary>
    public class ImageViewer : Form
    {
        public ImageViewer(Image pImage)
        {
            Text = "Bild";
            ShowInTaskbar = false;
            ClientSize = pImage == null ? new Size(300, 200) : new Size(System.Math.Min(pImage.Width, 1024), System.Math.Min(pImage.Height, 768));
            Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = pImage, SizeMode = PictureBoxSizeMode.Zoom });
        }
    }
}
