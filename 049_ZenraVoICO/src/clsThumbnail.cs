/*
 * Makes thumbnails with Image.GetThumbnailImage. The file overload loads the image. The bPortrait
 * overload turns one pixel size into a width and height that keep the aspect ratio. The last
 * overload does the scaling, with an abort callback that always returns false.
 */
using System;
using System.Security.Cryptography;
using System.Drawing;

namespace ZenraVo.ICO
{
  public class clsThumbnail
  {
      public bool AbortThumbnailGeneration()
      {
          return false;
      }



      public System.Drawing.Image GetThumbnail(string strFilename, int nPixelSize, bool bPortrait)
      {
           System.Drawing.Image s =System.Drawing.Image.FromFile(strFilename);
           System.Drawing.Image imgThumbnail = GetThumbnail(s, nPixelSize, bPortrait);
           // The loaded image can be disposed here because GetThumbnailImage returned a separate
           // image.
           s.Dispose();
           return imgThumbnail;
      }

      public System.Drawing.Image GetThumbnail(System.Drawing.Image imgFullSize, int nPixelSize, bool bPortrait)
      {
          // Hight holds the source width and Width the source height, and the final call passes
          // Hight as the width.
          int Hight = imgFullSize.Width;
          int Width = imgFullSize.Height;
          int nPercentage = 0;
          if (bPortrait == true)
          {
              // Example: a 400x300 image at 100 pixels gives 25 percent, so the result is 100x75.
              // The scale is kept as a fraction, so only the final size rounds down.
              nPercentage = (int)(nPixelSize * 100.0 / Width);
              // The source height becomes nPixelSize and the width is scaled by the same factor:
              // 400x300 at 100 gives 400*100/300 = 133, so 133x100.
              Hight = (int)(Hight * (nPixelSize / (double)Width));
              Width = nPixelSize;
          }
          else
          {
              // The source width becomes nPixelSize and the height is scaled: 400x300 at 100 gives
              // 300*100/400 = 75, so 100x75.
              nPercentage = (int)(nPixelSize * 100.0 / Hight);
              Width = (int)(Width * (nPixelSize / (double)Hight));
              Hight = nPixelSize;
          }

          

          return GetThumbnail(imgFullSize, Hight, Width);
      }


      public Image GetThumbnail(Image imgFullSize, int nWidth, int nHeight)
      {
          Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(AbortThumbnailGeneration);
          return imgFullSize.GetThumbnailImage(nWidth, nHeight, myCallback, IntPtr.Zero);
      }
  }
}
