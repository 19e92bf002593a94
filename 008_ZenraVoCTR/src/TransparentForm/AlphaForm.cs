using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR.TransparentForm
{
    /// <summary>
    /// Rahmenloses Fenster, dessen Hintergrund das Bild BlendedBackground ist (Grundform des
    /// Startbildes). Die Farbe TransparencyKey des Bildes bleibt durchsichtig.
    /// </summary>
    public class AlphaForm : Form
    {
        private Bitmap blendedBackground;

        public AlphaForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        public Bitmap BlendedBackground
        {
            get { return blendedBackground; }
            set { blendedBackground = value; UpdateLayeredBackground(); }
        }

        /// <summary>
        /// Ob die Steuerelemente auf dem Hintergrundbild gezeichnet werden.
        /// </summary>
        public bool DrawControlBackgrounds { get; set; }

        /// <summary>
        /// Zeichnet den Hintergrund neu aus BlendedBackground.
        /// </summary>
        public void UpdateLayeredBackground()
        {
            BackgroundImage = blendedBackground;
            Invalidate();
        }
    }
}
