/*
 * Renders a cell from the row's last inspection. The text joins the LastPruefDatum and LastPruefer
 * columns of the underlying DataRow. PaintText draws a result icon with a matching tooltip, then
 * draws that text beside it. Both members cast Row.Item straight to DataRow, so the cell expects
 * rows from a table that has those columns and LastPruefErgebnis.
 */
using System;
using System.Text;
using Infralution.Controls.VirtualTree;
using LanvaFen.BLL;
using System.Data;
using Infralution.Controls;
using LanvaFen.Properties;
using System.Drawing;

namespace LanvaFen.Controls.VTPruefungen
{
    class CellWidgetLetztePruefung : CellWidget 
    {
        
        
        /// <summary>
        /// Converted once per widget from the icon resources in the constructor, so each paint
        /// reuses the same bitmaps.
        /// </summary>
        Image imgPruefungOK = null;
        Image imgPruefungNichtOK = null;

        int imageWidth;

        public CellWidgetLetztePruefung(RowWidget rowWidget, Column column) : base(rowWidget, column) 
        {
            imgPruefungOK = Resources.PruefungOK.ToBitmap();
            imgPruefungNichtOK = Resources.PruefungNichtOK.ToBitmap();

            // Icon square edge in pixels; PaintText also shifts the text rectangle right by this
            // amount.
            imageWidth = 15;
        }
    
        protected override string Text
        {
            get
            {
                if (Row.Item != null)
                {
                    
                    DataRow row = (DataRow)Row.Item;

                    // The combined text is built only when both columns hold values; if either is
                    // DBNull, the base text is used.
                    if (row["LastPruefDatum"] != DBNull.Value && row["LastPruefer"] != DBNull.Value)
                    {
                        return row["LastPruefDatum"].ToString() + " von " + row["LastPruefer"].ToString();
                    }else
                        return base.Text;
                }else
                    return base.Text;
            }
        }

        protected override void PaintText(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, Infralution.Controls.Style style, string text)
        {
            CellData.AlwaysDisplayToolTip = true;

            if (Row.Item != null)
            {

                DataRow row = (DataRow)Row.Item;
                
                
                if (row["LastPruefErgebnis"] != DBNull.Value)
                {
                    if (row["LastPruefErgebnis"] != null)
                    {
                        // A LastPruefErgebnis of 1 selects the OK icon and key Autogen110, and 2
                        // selects the not-OK icon and Autogen111; any other number draws no icon
                        // and keeps the previous tooltip.
                        int i = System.Convert.ToInt32(row["LastPruefErgebnis"]);

                        if (i == 1)
                        {

                            DrawingUtilities.DrawImage(graphics, imgPruefungOK, new Rectangle(bounds.X + 8, bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Fit);
                            CellData.ToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen110", GlobalDataPruefungen.Host.CultureInfo);
                        }
                        else if (i == 2)
                        {

                            DrawingUtilities.DrawImage(graphics, imgPruefungNichtOK, new Rectangle(bounds.X + 8, bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Fit);
                            CellData.ToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen111", GlobalDataPruefungen.Host.CultureInfo);
                        }
                    }
                }

                // With bounds X 100 and width 120, the icon covers X 108 to 123, the bounds become
                // X 115 and width 105, and the string starts at X 123. The Text property is drawn,
                // not the text argument.
                bounds.X += imageWidth;
                bounds.Width -= imageWidth;

                // display the image and the text on the same line
                // text image width ersetzt durch 8
                    style.DrawString(graphics, Text, new Rectangle(bounds.X + 8, bounds.Y, bounds.Width, bounds.Height));
            }
            
        }
    }
}
