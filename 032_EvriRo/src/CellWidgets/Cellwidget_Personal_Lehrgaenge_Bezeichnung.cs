/*
 * Paints the Bezeichnung cell of a course row with a small icon before the text, so planned
 * courses can be told apart from manually entered ones. A row whose LehrgangverwaltungID parses to
 * a number above zero gets the planned icon. Any other value, including one that does not parse,
 * gets the manual icon. The text is then drawn to the right of the icon, and the tooltip is always
 * enabled.
 */
using System;
using System.Linq;
using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using System.Drawing;
using System.Data;

namespace EvriRo.CellWidgets
{
    class Cellwidget_Personal_Lehrgaenge_Bezeichnung : CellWidget
    {
        private RowWidget rowWidget;
        Image imgManuell = null;
        Image imgGeplant = null;
        Font fontRegular = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
        Font fontBold = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
        private int imageWidth;
        private int spacing;

        public Cellwidget_Personal_Lehrgaenge_Bezeichnung(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            this.rowWidget = rowWidget;
            this.imgManuell = EvriRo.Properties.Resources.Lehrgang;
            this.imgGeplant = EvriRo.Properties.Resources.lehrgang_geplant;
            // Icons are drawn as 14 by 14 squares, inset by spacing from the cell's top-left
            // corner.
            this.imageWidth = 14;
            this.spacing = 2;
        }

        protected override void PaintText(Graphics graphics, Rectangle bounds,
            Style style, string text)
        {
            Int32 drawn = 0;
            if (this.CellData != null)
                this.CellData.AlwaysDisplayToolTip = true;
            if (this.CellData != null && this.CellData.Value != null && this.CellData.Value != DBNull.Value)
            {
                DataRow row = (DataRow)this.Row.Item;
                if (row != null)
                {
                    if (row != null)
                    {
                        // Tables without this column get no icon, and the text is shifted only by
                        // the spacing gap.
                        if (row.Table.Columns.Contains("LehrgangverwaltungID"))
                        {
                            int i = 0;
                            // If parsing fails, i stays 0 and the row is treated as manual.
                            int.TryParse(row["LehrgangverwaltungID"].ToString(), out i);
                            if (i > 0)
                            {
                                this.CellData.EvenStyle.ForeColor = Color.Black;
                                this.CellData.OddStyle.ForeColor = Color.Black;
                                // The icon is placed using this.Bounds, the widget's own bounds,
                                // while the text uses the bounds argument.
                                DrawingUtilities.DrawImage(graphics, imgGeplant,
                                    new Rectangle(this.Bounds.X + spacing, this.Bounds.Y + spacing, imageWidth, imageWidth),
                                    ImageDrawMode.Stretch);
                                drawn++;
                            }
                            else
                            {
                                this.CellData.EvenStyle.ForeColor = Color.Black;
                                this.CellData.OddStyle.ForeColor = Color.Black;
                                DrawingUtilities.DrawImage(graphics, imgManuell,
                                    new Rectangle(this.Bounds.X + spacing, this.Bounds.Y + spacing, imageWidth, imageWidth),
                                    ImageDrawMode.Stretch);
                                drawn++;
                            }
                        }
                    }
                }
            }

            // Shifts the text past the icons plus one gap. With one icon, the text starts 14 + 2 =
            // 16 pixels further right and is 16 pixels narrower; with no icon, it moves 2.
            bounds.X += drawn * imageWidth + spacing;
            bounds.Width -= drawn * imageWidth + spacing;
            style.DrawString(graphics, this.Text,
                new Rectangle(bounds.X, bounds.Y,
                    bounds.Width, bounds.Height));

        }

    }
}
