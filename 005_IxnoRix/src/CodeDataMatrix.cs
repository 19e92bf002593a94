/*
 * Turns non-empty text into a DataMatrix bitmap through the DataMatrix.net encoder and returns
 * null for null or empty text; BarcodeBuilder later scales the result.
 */
using System.Drawing;

namespace IxnoRix
{
    public class CodeDataMatrix
    {
        public static Bitmap codeIt(string pTextToCode)
        {
            if (string.IsNullOrEmpty(pTextToCode))
                return null;
            else
            {
                string text = pTextToCode;
                DataMatrix.net.DmtxImageEncoder c = new DataMatrix.net.DmtxImageEncoder();
                Bitmap bm = c.EncodeImage(text, 50);
                return c.EncodeImage(text);
            }
        }
    }
}
