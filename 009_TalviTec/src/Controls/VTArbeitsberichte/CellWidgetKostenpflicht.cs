/*
 * Paints a cost flag as an icon only. When the row's table has an Abrechenbar or
 * KostenpflichtBestaetigt column, cell text "True" gets the OK image and "False" the not-OK image,
 * each 16 pixels square and 15 pixels in from the left. The cell text itself is never drawn.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace TalviTec.Controls.VTArbeitsberichte
{
    class CellWidgetKostenpflicht : CellWidget
    {
        public CellWidgetKostenpflicht(RowWidget rowWidget, Column column) : base(rowWidget, column)
        {

            imgStatusOK = TalviTec.Properties.Resources.GlobalOK;
            imgStatusOK.MakeTransparent(Color.FromArgb(0, 255, 0, 255));
            imgStatusNichtOK = TalviTec.Properties.Resources.GlobalNichtOK;
            // Both images get the same key color made transparent.
            imgStatusNichtOK.MakeTransparent(Color.FromArgb(0, 255, 0, 255));
            imageWidth = 16;

        }

        private int imageWidth;
        private Bitmap  imgStatusOK = null;
        private Bitmap imgStatusNichtOK = null;

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            int bildAnzahl = 0;
            if (CellData.Value != System.DBNull.Value && CellData.Value != null)
            {
                
                    System.Data.DataRow dataRow = (System.Data.DataRow)Row.Item;

                    if (dataRow != null)
                    {
                        // Text is compared as an exact, case-sensitive string, so any value other
                        // than "True" or "False", such as an empty string, draws no icon and
                        // leaves the offset at zero.
                        if ((dataRow.Table.Columns.Contains("Abrechenbar") || dataRow.Table.Columns.Contains("KostenpflichtBestaetigt")) && Text == "True")
                        {
                      
                            DrawingUtilities.DrawImage(graphics, (Image)imgStatusOK
                                        , new Rectangle(bounds.X + 15 + bildAnzahl * (imageWidth), bounds.Y
                                                 , (imageWidth), (imageWidth))
                                        , ImageDrawMode.Stretch);
                            bildAnzahl++;
                        }
                        else if ((dataRow.Table.Columns.Contains("Abrechenbar") || dataRow.Table.Columns.Contains("KostenpflichtBestaetigt")) && Text == "False")
                        {
                          
                            DrawingUtilities.DrawImage(graphics, (Image)imgStatusNichtOK
                                        , new Rectangle(bounds.X + 15 + bildAnzahl * (imageWidth), bounds.Y
                                                 , (imageWidth), (imageWidth))
                                        , ImageDrawMode.Stretch);
                            bildAnzahl++;
                        }
                    }
                
            }

            // With one icon drawn, the bounds shrink by 16 pixels from the left; the empty string
            // drawn into them leaves the area blank apart from the icon.
            bounds.X += bildAnzahl * imageWidth;
            bounds.Width -= bildAnzahl * imageWidth;

            style.DrawString(graphics, "", bounds);


        }

    }
}
