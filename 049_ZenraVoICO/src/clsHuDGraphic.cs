/*
 * Supplies bitmaps for file and directory icons through clsIconCache.Instance.GetByExtension, and
 * image thumbnails through clsThumbnail. Each method catches any exception and wraps it in a
 * GarbeRa at level LOW, with the argument added to its Data. It hands that to a new GarbeRaHandler
 * and returns null, so callers must check for null rather than catch.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using GarbeRa;

namespace ZenraVo.ICO
{
    /// <summary>
    /// ZenraVo Graphic Component
    /// </summary>
    public class clsHuDGraphic
    {
        public clsHuDGraphic()
        {
        }

        /// <summary>
        /// The extension goes to the cache with bIsDirectory false, which makes the shell look it
        /// up by attributes instead of on disk.
        /// </summary>
        public Bitmap getFileIconByFileExtension(string strFileExtension)
        {
            try
            {
               
                Icon fileIcon = clsIconCache.Instance.GetByExtension(strFileExtension,false);
               

                return fileIcon.ToBitmap();
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa objException = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.LOW, exc);           
                if(strFileExtension != null) objException.Data.Add("strFileExtension", strFileExtension);
              
                GarbeRa.GarbeRaHandler objHandler = new GarbeRa.GarbeRaHandler();
                objHandler.Handle(objException);
                return null;
            }
        }



        public Bitmap getFileIconByFileName(string strFileName)
        {
            try
            {

                // A full file name goes the same way as an extension; because file attributes are
                // used, the file need not exist.
                Icon fileIcon = clsIconCache.Instance.GetByExtension(strFileName,false);


                return fileIcon.ToBitmap();
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa objException = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.LOW, exc);
                if (strFileName != null) objException.Data.Add("strFileName", strFileName);

                GarbeRa.GarbeRaHandler objHandler = new GarbeRa.GarbeRaHandler();
                objHandler.Handle(objException);
                return null;
            }
        }
        
        public Bitmap getDirectoryIconByDirectoryName(string strDirectoryName)
        {
            try
            {

                // With bIsDirectory true no attribute flag is set, so the shell inspects the real
                // directory at this path.
                Icon fileIcon = clsIconCache.Instance.GetByExtension(strDirectoryName,true);


                return fileIcon.ToBitmap();
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa objException = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.LOW, exc);
                if (strDirectoryName != null) objException.Data.Add("strDirectoryName", strDirectoryName);

                GarbeRa.GarbeRaHandler objHandler = new GarbeRa.GarbeRaHandler();
                objHandler.Handle(objException);
                return null;
            }
        }

        /// <summary>
        /// Get the thumbnail from a file.
        /// </summary>
        public Bitmap getFileThumbnailByFileName(string strFileName, int iPixel)
        {
            try
            {
                

                clsThumbnail objThumbnail = new clsThumbnail();
                // With portrait true, iPixel becomes the thumbnail height and the width is scaled
                // to keep the aspect ratio: a 400x300 image at 100 gives 133x100.
                System.Drawing.Image imgBitmap=objThumbnail.GetThumbnail(strFileName, iPixel,true);
                return (Bitmap)imgBitmap;
                
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa objException = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.LOW, exc);
                if (strFileName != null) objException.Data.Add("strFileName", strFileName);
                  objException.Data.Add("iPixel", iPixel);

                GarbeRa.GarbeRaHandler objHandler = new GarbeRa.GarbeRaHandler();
                objHandler.Handle(objException);
                return null;
            }
        }
    }
}
