/*
 * Shows an inspection date as a short date, prefixed with a status icon chosen by comparing the
 * current time with the row's WarnDatum and PruefDatum columns. Text formats the cell value.
 * PaintText reads the bound DataRow, draws the icon, sets the tooltip and then draws Text to the
 * right of the icon.
 */
using System;
using System.Text;
using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using System.Drawing;
using System.Data;
using LanvaFen.BLL;
using LanvaFen.Properties;

namespace LanvaFen.Controls.VTPruefungen
{
    class CellWidgetPruefDatum : CellWidget
    {
        #region attributes
        /// <summary>
        /// Default, overdue and upcoming images share one position; all three are loaded from
        /// resources in the constructor.
        /// </summary>
        Image imgPruefung = null;
        Image imgPruefungUeberfaellig = null;
        Image imgPruefungAnstehend = null;
	
        int imageWidth;
	 #endregion

        public CellWidgetPruefDatum(RowWidget rowWidget, Column column) : base(rowWidget, column)         
        {
            imgPruefung = Resources.ExpirationHS;
            imgPruefungUeberfaellig = Resources.ExpirationHSRot;
            imgPruefungAnstehend = Resources.ExpirationHSGruen;

            imageWidth = 15;
        }

        protected override string Text
        {
            get
            {
                if(CellData.Value != null)
                {
                            
                    // Only a value of exact type DateTime is shortened to a date; other types and
                    // null fall back to the base text.
                    if (CellData.Value.GetType() == typeof(DateTime))
                        return Convert.ToDateTime(CellData.Value).ToShortDateString();
                    else
                        return base.Text;
                }else
                    return base.Text;
            }
        }

        protected override void PaintText(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, Infralution.Controls.Style style, string text)
        {
            CellData.AlwaysDisplayToolTip = true;

            // Row.Item is checked for null here before it is dereferenced, so a null item draws
            // nothing.
            if (Row.Item != null && Row.Item.GetType() == typeof(DataRow))
            {
                if (Row.Item != null)
                {

                    DataRow row = (DataRow)Row.Item;


                    // If either date is DBNull, no icon is drawn and the tooltip keeps its earlier
                    // value, but the text is still shifted and drawn.
                    if (row["PruefDatum"] != DBNull.Value && row["WarnDatum"] != DBNull.Value)
                    {
                        DateTime pruefdatum = Convert.ToDateTime(row["PruefDatum"]);
                        DateTime warndatum = Convert.ToDateTime(row["WarnDatum"]);

                        // The cases are checked in order. If now lies strictly between WarnDatum
                        // and PruefDatum, the status is upcoming. If now is after PruefDatum, it
                        // is overdue. Everything else gets the plain icon and an empty tooltip,
                        // including a time before the warning date or one exactly equal to
                        // PruefDatum.
                        if (warndatum < DateTime.Now && DateTime.Now < pruefdatum)
                        {
                            // anstehende
                            DrawingUtilities.DrawImage(graphics, imgPruefungAnstehend, new Rectangle(bounds.X + 8, bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Fit);
                            CellData.ToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen112", GlobalDataPruefungen.Host.CultureInfo);
                        }else if(DateTime.Now > pruefdatum)
                        {
                            // ueberfaellige
                            DrawingUtilities.DrawImage(graphics, imgPruefungUeberfaellig, new Rectangle(bounds.X + 8, bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Fit);
                            CellData.ToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen113", GlobalDataPruefungen.Host.CultureInfo);
                        }
                        else
                        {
                            // noch nicht anstehende
                            DrawingUtilities.DrawImage(graphics, imgPruefung, new Rectangle(bounds.X + 8, bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Fit);
                            CellData.ToolTip = "";
                        }
                    }

                    // With bounds X 100 and width 120, the 15-pixel icon sits at X 108 and the
                    // text is drawn from X 123 with width 105.
                    bounds.X += imageWidth;
                    bounds.Width -= imageWidth;

                    // display the image and the text on the same line
                    // text image width ersetzt durch 8
                    style.DrawString(graphics, Text, new Rectangle(bounds.X + 8, bounds.Y, bounds.Width, bounds.Height));
                }
            }
            
        }

        
    }
}
