/*
 * Shows a check date as a short date with a status icon and tooltip in front of it. Text formats a
 * DateTime value with ToShortDateString in the current culture. PaintText reads PruefDatum and
 * WarnDatum from the bound DataRow and compares both with the current time. Between the warning
 * date and the check date counts as upcoming, past the check date as overdue, and anything else
 * gets the ExpirationHS icon with an empty tooltip. The text is then drawn shifted past the
 * 15-pixel icon.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using Infralution.Controls;
using System.Data;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    class CellWidgetPruefDatum : CellWidget, ICellWidget
    {

        /***************************************************************************
         * Attribute                                                                *
         ***************************************************************************/
        private int imageWidth;
        private Image imgPruefung = null;
        private Image imgPruefungUeberfaellig = null;
        private Image imgPruefungAnstehend = null;

        /***************************************************************************
         * Konstruktoren                                                            *
         ***************************************************************************/
        public CellWidgetPruefDatum(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            // The three images are loaded once per widget; 15 is both the icon size and the text
            // shift.
            imgPruefung = Properties.Resources.ExpirationHS;
            imgPruefungUeberfaellig = Properties.Resources.ExpirationHSRot;
            imgPruefungAnstehend = Properties.Resources.ExpirationHSGruen;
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

        protected override string Text
        {
            get
            {
                if (this.CellData.Value != null)
                {
                    // Only an exact DateTime value is formatted; other types, such as a date held
                    // as a string, show the base text.
                    if (this.CellData.Value.GetType() == typeof(System.DateTime))
                        return ((System.DateTime)this.CellData.Value).ToShortDateString();
                    else
                        return base.Text;
                }
                else
                    return base.Text;
            }
        }

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            this.CellData.AlwaysDisplayToolTip = true;
            // Items that are null or not exactly a DataRow draw nothing, not even the text.
            if (this.Row.Item != null && this.Row.Item.GetType() == typeof(DataRow))
            {
                if (this.Row.Item != null)
                {
                    DataRow r = (DataRow)this.Row.Item;

                    // The row must have PruefDatum and WarnDatum columns. If either value is
                    // DBNull, no icon is drawn and the tooltip stays as before, but the text still
                    // shifts.
                    if (r["PruefDatum"] != System.DBNull.Value && r["WarnDatum"] != System.DBNull.Value)
                    {
                        System.DateTime pruefDatum = System.Convert.ToDateTime(r["PruefDatum"]);
                        // Both comparisons are strict, and DateTime.Now is read afresh in each
                        // one. Example: WarnDatum yesterday and PruefDatum next week give
                        // upcoming. PruefDatum yesterday gives overdue whatever WarnDatum holds. A
                        // WarnDatum still ahead gives the ExpirationHS icon.
                        System.DateTime warnDatum = System.Convert.ToDateTime(r["WarnDatum"]);

                        //Anstehende Prüfung
                        if ((warnDatum < System.DateTime.Now) && (System.DateTime.Now < pruefDatum))
                        {
                            DrawingUtilities.DrawImage(graphics, imgPruefungAnstehend, new Rectangle(bounds.X + 8, bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                            this.CellData.ToolTip = "Anstehende Prüfung";                            
                        }
                        //Überfällige Prüfung
                        else if (System.DateTime.Now > pruefDatum)
                        {
                            DrawingUtilities.DrawImage(graphics, imgPruefungUeberfaellig, new Rectangle(bounds.X + 8, bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                            this.CellData.ToolTip = "Überfällige Prüfung";
                        }
                        else
                        {
                            DrawingUtilities.DrawImage(graphics, imgPruefung, new Rectangle(bounds.X + 8, bounds.Y + 2, imageWidth, imageWidth), ImageDrawMode.Stretch);
                            // The empty tooltip replaces any upcoming or overdue text left from an
                            // earlier paint.
                            this.CellData.ToolTip = "";
                        }
                        
                    }
                    // Example: bounds X 100 and Width 200 put the icon at 108 to 123 and the text
                    // from X 123 with width 185.
                    bounds.X += imageWidth;
                    bounds.Width -= imageWidth;

                    style.DrawString(graphics, this.Text, new Rectangle(bounds.X + 8, bounds.Y, bounds.Width, bounds.Height));
                }
            }
        }
    }
}
