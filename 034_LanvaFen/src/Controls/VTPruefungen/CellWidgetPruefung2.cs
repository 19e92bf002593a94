/*
 * Shows up to three inspection flags as icons, read from a comma-separated cell value such as
 * "1,0,1". Text returns null. PaintForeground splits the value, tests each of the first three
 * fields for 1, and draws the matching image at one fixed spot with a tooltip. PaintText only
 * enables tooltips and calls the base painter.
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
    class CellWidgetPruefung2 : CellWidget
    {
        #region attributes
        Image imgPruefung = null;
        Image imgPruefungUeberfaellig = null;
        Image imgPruefungInArbeit = null;
	
        int imageWidth;
#endregion

        public CellWidgetPruefung2(RowWidget rowWidget, Column column) : base(rowWidget, column)         
        {
            imgPruefung = Resources.ExpirationHS;
            imgPruefungUeberfaellig = Resources.ExpirationHSRot;
            imgPruefungInArbeit = Resources.ExpirationHSGruen;

            imageWidth = 15;
        }

        protected override string Text
        {
            get
            {
                return null;
            }
        }

        protected override void PaintText(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, Infralution.Controls.Style style, string text)
        {
            CellData.AlwaysDisplayToolTip = true;
            
            // redraw text
            base.PaintText(graphics, bounds, style, text);
            
        }

        protected override void PaintForeground(System.Drawing.Graphics graphics, Infralution.Controls.Style style, bool printing)
        {
            CellData.AlwaysDisplayToolTip = true;
    
            if (CellData.Value != null)
            {
                if (CellData.Value.ToString().Length > 0)
                {
                    // The value needs at least three comma-separated fields, and each field is
                    // parsed with Convert.ToInt32, so a non-numeric part throws.
                    string[] arrStatus = CellData.Value.ToString().Split(',');

                    // The checks run on field 1, then field 0, then field 2. Each match draws at
                    // the same rectangle and overwrites the tooltip, so a later match wins. For
                    // "1,1,1", all three icons are painted on top of each other, the red one last,
                    // and the tooltip ends as Autogen113.
                    if (Convert.ToInt32(arrStatus[1]) == 1)
                    {
                        // With "0,1,0", only this plain image and Autogen112 apply.
                        DrawingUtilities.DrawImage(graphics, imgPruefung, new Rectangle(Bounds.X + 8, Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Fit);
                        CellData.ToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen112", GlobalDataPruefungen.Host.CultureInfo);
                    }

                    if (Convert.ToInt32(arrStatus[0])==1)
                    {
                        // Field 0 draws the green image with Autogen114; with "1,0,0" this is the
                        // only icon.
                        DrawingUtilities.DrawImage(graphics, imgPruefungInArbeit, new Rectangle(Bounds.X + 8, Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Fit);
                        CellData.ToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen114", GlobalDataPruefungen.Host.CultureInfo);
                    }

                    if (Convert.ToInt32(arrStatus[2])==1)
                    {
                        DrawingUtilities.DrawImage(graphics, imgPruefungUeberfaellig, new Rectangle(Bounds.X + 8, Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Fit);
                        CellData.ToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen113", GlobalDataPruefungen.Host.CultureInfo);
                    }
                    
                }
            }
        }
    }
}
