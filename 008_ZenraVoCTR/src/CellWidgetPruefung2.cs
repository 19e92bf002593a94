/*
 * Shows check status only as icons. Text returns null, and PaintForeground reads the cell value as
 * a comma-separated list of flags and draws icons from it. A 1 in position 1 draws the
 * ExpirationHS icon, in position 0 the ExpirationHSGruen icon, and in position 2 the
 * ExpirationHSRot icon, each with a tooltip. All three draw into the same square, so later ones
 * paint over earlier ones.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using Infralution.Controls;
using ZenraVo.BLL; 


namespace ZenraVo.CTR
{
    class CellWidgetPruefung2 : CellWidget, ICellWidget
    {
        /***************************************************************************
         * Attribute                                                                *
         ***************************************************************************/
        private int imageWidth;
        private Image imgPruefung = null;
        private Image imgPruefungUeberfaellig = null;
        private Image imgPruefungInArbeit = null;

        /***************************************************************************
         * Konstruktoren                                                            *
         ***************************************************************************/
        public CellWidgetPruefung2(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            imgPruefung = Properties.Resources.ExpirationHS;
            imgPruefungUeberfaellig = Properties.Resources.ExpirationHSRot;
            imgPruefungInArbeit = Properties.Resources.ExpirationHSGruen;
            imageWidth = 15;
        }

        /***************************************************************************
         * Properties                                                               *
         ***************************************************************************/

        public string DrawnText
        {
            get
            {
                return this.Text;
            }
        }

        /// <summary>
        /// Always null, so DrawnText returns null too.
        /// </summary>
        protected override string Text
        {
            get
            {
                //nicht anzeigen
                return null;
            }
        }


        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            this.CellData.AlwaysDisplayToolTip = true;
            base.PaintText(graphics, bounds, style, text);
        }

        protected override void PaintForeground(Graphics graphics, Style style, bool printing)
        {
            this.CellData.AlwaysDisplayToolTip = true;
            
            // A null or empty value draws no icon and leaves the tooltip unchanged.
            if (this.CellData.Value != null && this.CellData.Value.ToString().Length > 0)
            {
                // The value needs at least three comma-separated integer parts. Fewer parts make
                // the index access throw, and non-numeric parts make Convert.ToInt32 throw.
                // Example: "1,1,0" splits into 1, 1 and 0.
                String[] anzPruefungen = this.CellData.Value.ToString().Split(',');

                // The checks run in the order 1, 0, 2, so when several flags are set the last icon
                // drawn and the last tooltip win. Example: "1,1,0" ends with the ExpirationHSGruen
                // icon on top and the tooltip "Prüfung in Arbeit"; "1,1,1" ends with "Überfällige
                // Prüfung".
                if (Convert.ToInt32(anzPruefungen[1]) == 1)
                {
                    // Positions come from this.Bounds, 8 pixels in and 2 down, in a 15-pixel
                    // square.
                    DrawingUtilities.DrawImage(graphics, imgPruefung, new Rectangle(this.Bounds.X + 8, this.Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                    this.CellData.ToolTip = "Anstehende Prüfung";
                }

                if (Convert.ToInt32(anzPruefungen[0]) == 1)
                {
                    DrawingUtilities.DrawImage(graphics, imgPruefungInArbeit, new Rectangle(this.Bounds.X + 8, this.Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                    this.CellData.ToolTip = "Prüfung in Arbeit";
                }

                if (Convert.ToInt32(anzPruefungen[2]) == 1)
                {
                    DrawingUtilities.DrawImage(graphics, imgPruefungUeberfaellig, new Rectangle(this.Bounds.X + 8, this.Bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                    this.CellData.ToolTip = "Überfällige Prüfung";
                }
            }
        }
    }
}
