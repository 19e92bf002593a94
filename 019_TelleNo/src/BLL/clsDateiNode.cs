/*
 * A tree node that carries a file's details as public fields plus two images. Each image is scaled
 * to 24 by 16 pixels through Resize on every read of the Image or AblageImage property.
 */
using ARMSoft.FlexibleTreeView.Nodes;
using System.Drawing;

namespace TelleNo.BLL
{
    public class clsDateiNode : Node
    {
        #region Variables
        private Image img_image;
        private Image ablage_image;
        public string DateiID;
        public string CompleteID;
        public string Dateiname;
        public string Ablageort;
        public string Ablageobjekt;
        public string Beschreibung;
        public string Groesse;
        public string DateiTyp;
        #endregion
        #region Properties
        public Image Image
        {
            get
            {
                return Resize(img_image);
            }

            set
            {
                img_image = value;
            }
        }
        public Image AblageImage
        {
            get
            {
                return Resize(ablage_image);
            }

            set
            {
                ablage_image = value;
            }
        }
        #endregion
        #region Methoden
        /// <summary>
        /// Draws the whole source onto a new 24x16 bitmap without keeping its proportions, so a
        /// 32x32 icon comes out at three quarters of its width and half of its height. A null image
        /// throws at img.Width. Each call returns a fresh bitmap that the caller owns.
        /// </summary>
        public Image Resize(Image img)
        {
            int w = img.Width;
            int h = img.Height;
            Bitmap bitmap = new Bitmap(24, 16);
            Graphics g = Graphics.FromImage(bitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(img, 0, 0,24, 16);
            g.Dispose();
            return bitmap;
        }
        #endregion
    }
}
