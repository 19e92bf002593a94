/*
 * Draws an overlay image over a copy of a photo and returns the copy. The photo is first drawn
 * into a new 32-bit bitmap of its own size, and that bitmap is copied. The overlay is then drawn
 * onto the copy at the top-left corner, at its own pixel size. Pure opaque green in the overlay
 * comes out fully transparent, so the photo shows through there.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace ZenraVo.ICO
{
    public static class Overlay
    {
      
        
        
        
       
        /// <summary>
        /// The result always has the photo's pixel size, so any part of the overlay past the right
        /// or bottom edge is clipped.
        /// </summary>
        public static System.Drawing.Image getOverlayedImage(System.Drawing.Image imgPhoto, System.Drawing.Image pImgOverlay)
        {
            int lWidth = imgPhoto.Width;
            int lHeight = imgPhoto.Height;
            Color lc = new Color();
            lc = Color.Black;
            Bitmap bmp = new Bitmap(lWidth, lHeight,
                System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            bmp.MakeTransparent(lc);

            var grfx = System.Drawing.Graphics.FromImage(bmp);

            Image imgOverlay = pImgOverlay;
            int TBWidth = imgOverlay.Width;
            int TBHeight = imgOverlay.Height;

            grfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            grfx.DrawImage(imgPhoto, new Rectangle(0, 0, lWidth, lHeight),
            0, 0, lWidth, lHeight, System.Drawing.GraphicsUnit.Pixel);

            Bitmap pic = new System.Drawing.Bitmap(bmp);
            // This sets only the DPI metadata of the copy; its pixel dimensions stay the same.
            pic.SetResolution(32, 32);
            Graphics g = Graphics.FromImage(pic);

            ImageAttributes att = new ImageAttributes();
            ColorMap cm = new ColorMap();
            // This remap entry treats opaque pure green as a key colour: those overlay pixels turn
            // fully transparent instead of covering the photo.
            cm.OldColor = Color.FromArgb(255, 0, 255, 0);
            cm.NewColor = Color.FromArgb(0, 0, 0, 0);
            ColorMap[] cmp = { cm };
            att.SetRemapTable(cmp, ColorAdjustType.Bitmap);
            ColorMatrix cmx = new ColorMatrix();
            // Ones on the diagonal give the identity matrix, so colours and alpha pass through
            // unchanged and only the remap table alters the overlay.
            cmx.Matrix00 = cmx.Matrix11 = cmx.Matrix22 = cmx.Matrix33 = cmx.Matrix44 = 1;
            att.SetColorMatrix(cmx, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            int x = 0;
            int y = 0;
            // Example: a 16x16 overlay on a 32x32 photo covers only the top-left 16x16 pixels.
            g.DrawImage(imgOverlay, new Rectangle(x, y, TBWidth, TBHeight),
            0, 0, TBWidth, TBHeight, GraphicsUnit.Pixel, att);
            imgPhoto = pic;
            grfx.Dispose();
            g.Dispose();
            return imgPhoto;
        }
    }
}
