/*
 * Shows an inspection status purely as an icon. Text returns null. PaintForeground does not call
 * the base method; it unboxes the cell value as a PruefDefinition.Status and draws the matching
 * image with a localized tooltip. PaintText only switches tooltips on and defers to the base
 * painter.
 */
using System.Text;
using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using System.Drawing;
using System.Data;
using LanvaFen.BLL;
using LanvaFen.Properties;


namespace LanvaFen.Controls.VTPruefungen
{
    class CellWidgetPruefung : CellWidget
    {
        #region attributes
        Image imgPruefung = null;
        Image imgPruefungUeberfaellig = null;
        Image imgPruefungInArbeit = null;
	
        int imageWidth;
#endregion

        public CellWidgetPruefung(RowWidget rowWidget, Column column) : base(rowWidget, column)         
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
                // No text is supplied for this cell, so the status appears only through the icon.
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
                // The value's string form must be non-empty before the cast, and the value must
                // then be a boxed PruefDefinition.Status, or the unboxing cast throws.
                if (CellData.Value.ToString().Length > 0)
                {
                    PruefDefinition.Status status = (PruefDefinition.Status)CellData.Value;

                    // Ueberfaellig uses the red image and Autogen113, the same key
                    // CellWidgetPruefDatum uses for overdue. Bereit uses the plain image and
                    // Autogen112. InArbeit and Abgelehnt share the green image and Autogen114. Any
                    // other status draws nothing and leaves the tooltip unchanged.
                    if (status == PruefDefinition.Status.Ueberfaellig)
                    {
                        // Each icon is drawn from the widget's own Bounds, 8 pixels in and 2 down,
                        // as a 15-pixel square.
                        DrawingUtilities.DrawImage(graphics, imgPruefungUeberfaellig, new Rectangle(Bounds.X + 8, Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Fit);
                        CellData.ToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen113", GlobalDataPruefungen.Host.CultureInfo);
                    }else if(status == PruefDefinition.Status.Bereit)
                    {
                        DrawingUtilities.DrawImage(graphics, imgPruefung, new Rectangle(Bounds.X + 8, Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Fit);
                        CellData.ToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen112", GlobalDataPruefungen.Host.CultureInfo);
                    }else if (status == PruefDefinition.Status.InArbeit || status == PruefDefinition.Status.Abgelehnt)
                    {
                        DrawingUtilities.DrawImage(graphics, imgPruefungInArbeit, new Rectangle(Bounds.X + 8, Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Fit);
                        CellData.ToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen114", GlobalDataPruefungen.Host.CultureInfo);
                    }
                }
            }
        }
    }
}
