// Stands in for DataMatrix.net (DmtxImageEncoder): encodes text as a square DataMatrix symbol
// through ZXing.Net and draws it black on white with a quiet zone of two modules.
using System.Collections.Generic;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;
using ZXing.Datamatrix.Encoder;

namespace DataMatrix.net
{
    public class DmtxImageEncoder
    {
        public const int DefaultDotSize = 5;

        public Bitmap EncodeImage(string val)
        {
            return EncodeImage(val, DefaultDotSize);
        }

        /// <summary>dotSize is the edge of one module in pixels.</summary>
        public Bitmap EncodeImage(string val, int dotSize)
        {
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.DATA_MATRIX_SHAPE] = SymbolShapeHint.FORCE_SQUARE;
            BitMatrix matrix = new DataMatrixWriter().encode(val, BarcodeFormat.DATA_MATRIX, 0, 0, hints);
            int margin = 2 * dotSize;
            Bitmap bmp = new Bitmap(matrix.Width * dotSize + 2 * margin, matrix.Height * dotSize + 2 * margin);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                for (int y = 0; y < matrix.Height; y++)
                    for (int x = 0; x < matrix.Width; x++)
                        if (matrix[x, y]) g.FillRectangle(Brushes.Black, margin + x * dotSize, margin + y * dotSize, dotSize, dotSize);
            }
            return bmp;
        }
    }
}
