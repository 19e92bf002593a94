/*
 * Paints the cell text after a status icon. For rows whose table has an AbgeschlossenDatum column,
 * a 16-pixel OK image is drawn at the left edge when that date is set, and the text is then drawn
 * in the remaining space.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace TalviTec.Controls.VTArbeitsberichte
{
    class CellWidgetInventarnummer : CellWidget
    {
        public CellWidgetInventarnummer(RowWidget rowWidget, Column column) : base(rowWidget, column)
        {

            imgStatusOK = TalviTec.Properties.Resources.GlobalOK;
            imgStatusOK.MakeTransparent(Color.FromArgb(0, 255, 0, 255));
            imgStatusNichtOK = TalviTec.Properties.Resources.f_shape_square;
            imageWidth = 16;

        }

        private int imageWidth;
        private Bitmap  imgStatusOK = null;
        private Bitmap imgStatusNichtOK = null;

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            int bildAnzahl = 0;

            // A null or DBNull cell value skips the icon step, so the text uses the full cell
            // width.
            if (CellData.Value != System.DBNull.Value && CellData.Value != null)
            {
                
                    System.Data.DataRow dataRow = (System.Data.DataRow)Row.Item;

                    if (dataRow != null)
                    {
                        if (dataRow.Table.Columns.Contains("AbgeschlossenDatum"))
                        {
                            if (dataRow["AbgeschlossenDatum"] != System.DBNull.Value)
                                DrawingUtilities.DrawImage(graphics, (Image)imgStatusOK
                                            , new Rectangle(bounds.X + bildAnzahl * (imageWidth), bounds.Y
                                                     , (imageWidth), (imageWidth))
                                            , ImageDrawMode.Stretch);
                            // The offset advances whenever the column exists, even when the date
                            // is DBNull and no icon is drawn, so the text starts 16 pixels in for
                            // every row of such a table.
                            bildAnzahl++;
                        }
                    }
            }

            bounds.X += bildAnzahl * imageWidth;
            bounds.Width -= bildAnzahl * imageWidth;

            style.DrawString(graphics, Text, bounds);


        }

    }
}
