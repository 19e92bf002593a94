/*
 * Paints a cell as a check icon only. When the row's table has an Abrechenbar or
 * KostenpflichtBestaetigt column and the cell text is "True", a 16-pixel OK image is drawn 15
 * pixels in from the left; otherwise the cell stays empty, and its text is never painted.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace TalviTec.Controls.VTArbeitsberichte
{
    class CellWidgetBool : CellWidget
    {
        public CellWidgetBool(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {

            imgStatusOK = TalviTec.Properties.Resources.GlobalOK;
            // Pixels of the given key color become transparent, so the icon blends with the cell
            // background.
            imgStatusOK.MakeTransparent(Color.FromArgb(0, 255, 0, 255));
            imgStatusNichtOK = TalviTec.Properties.Resources.f_shape_square;
            imageWidth = 16;
        }

        private int imageWidth;
        private Bitmap imgStatusOK = null;
        private Bitmap imgStatusNichtOK = null;

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            int bildAnzahl = 0;
            if (CellData.Value != System.DBNull.Value && CellData.Value != null)
            {
                // Row.Item must be a DataRow; the cast throws for any other item type.
                System.Data.DataRow dataRow = (System.Data.DataRow)Row.Item;

                if (dataRow != null)
                {
                    if ((dataRow.Table.Columns.Contains("Abrechenbar") || dataRow.Table.Columns.Contains("KostenpflichtBestaetigt")) && Text == "True")
                    {
                        DrawingUtilities.DrawImage(graphics, (Image)imgStatusOK
                                    , new Rectangle(bounds.X + 15 + bildAnzahl * (imageWidth), bounds.Y
                                             , (imageWidth), (imageWidth))
                                    , ImageDrawMode.Stretch);
                        bildAnzahl++;
                    }
                }

            }

            // Example: with bounds.X at 100 the icon covers 115 to 131, and the text area moves to
            // 116 with 16 pixels less width.
            bounds.X += bildAnzahl * imageWidth;
            bounds.Width -= bildAnzahl * imageWidth;

            style.DrawString(graphics, "", bounds);


        }

    }
}
