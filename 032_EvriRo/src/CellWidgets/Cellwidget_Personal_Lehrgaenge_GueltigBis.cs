/*
 * Paints the GueltigBis cell of a course row and flags expiry with a colour and an icon. A date
 * before today marks the course overdue, in red with the red warning icon. A date less than two
 * months ahead is shown in orange with the plain warning icon. Later dates, empty values and text
 * that does not parse are shown in black with no icon. The text is then drawn to the right of any
 * icon and reformatted as a short date when it parses.
 */
using System;
using System.Linq;
using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using System.Drawing;
using System.Data;

namespace EvriRo.CellWidgets
{
    class Cellwidget_Personal_Lehrgaenge_GueltigBis : CellWidget
    {
        private RowWidget rowWidget;
        Image imgWarning = null;
        Image imgUeberfaellig = null;
        Font fontRegular = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
        Font fontBold = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
        private int imageWidth;
        private int spacing;

        public Cellwidget_Personal_Lehrgaenge_GueltigBis(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            this.rowWidget = rowWidget;
            // imgWarning marks courses about to expire, and imgUeberfaellig marks overdue ones.
            this.imgWarning = EvriRo.Properties.Resources.WarningHS;
            this.imgUeberfaellig = EvriRo.Properties.Resources.WarningHSRed;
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
                        // Only tables with a GueltigBis column are checked; rows of other tables
                        // keep their current foreground colours and get no icon.
                        if (row.Table.Columns.Contains("GueltigBis"))
                        {
                            if (row["GueltigBis"] != DBNull.Value)
                            {
                                DateTime d;
                                // The cell's value is read as text and parsed using the current
                                // culture's date rules.
                                if (DateTime.TryParse(row["GueltigBis"].ToString(), out d))
                                {
                                    // Compares with today's date without a time part, so a course
                                    // valid until today is not yet overdue and falls into the
                                    // orange branch.
                                    if (d < DateTime.Today)
                                    {
                                        this.CellData.EvenStyle.ForeColor = Color.Red;
                                        this.CellData.OddStyle.ForeColor = Color.Red;
                                        DrawingUtilities.DrawImage(graphics, imgUeberfaellig,
                                            new Rectangle(this.Bounds.X + spacing, this.Bounds.Y + spacing, imageWidth, imageWidth),
                                            ImageDrawMode.Stretch);
                                        drawn++;
                                    }
                                    else if (d.AddMonths(-2) < DateTime.Today)
                                    {
                                        this.CellData.EvenStyle.ForeColor = Color.Orange;
                                        this.CellData.OddStyle.ForeColor = Color.Orange;
                                        DrawingUtilities.DrawImage(graphics, imgWarning,
                                            new Rectangle(this.Bounds.X + spacing, this.Bounds.Y + spacing, imageWidth, imageWidth),
                                            ImageDrawMode.Stretch);
                                        drawn++;
                                    }
                                    else
                                    {
                                        // Each branch sets both the even and odd styles, so
                                        // alternating rows show the same colour.
                                        this.CellData.EvenStyle.ForeColor = Color.Black;
                                        this.CellData.OddStyle.ForeColor = Color.Black;
                                    }
                                }
                                else
                                {
                                    this.CellData.EvenStyle.ForeColor = Color.Black;
                                    this.CellData.OddStyle.ForeColor = Color.Black;
                                }
                            }
                            else
                            {
                                this.CellData.EvenStyle.ForeColor = Color.Black;
                                this.CellData.OddStyle.ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }

            // With one icon, the text moves 14 + 2 = 16 pixels right and loses that much width;
            // with no icon, it moves only the 2-pixel gap.
            bounds.X += drawn * imageWidth + spacing;
            bounds.Width -= drawn * imageWidth + spacing;
            if (this.Text != null && this.Text.Length > 0)
            {
                DateTime d;
                // Text that parses as a date is redrawn in the current culture's short date form,
                // dropping any time part. Other text is drawn unchanged.
                if (DateTime.TryParse(this.Text, out d))
                {
                    style.DrawString(graphics,
                        d.ToShortDateString(),
                        new Rectangle(bounds.X, bounds.Y,
                        bounds.Width, bounds.Height));
                }
                else
                {
                    style.DrawString(graphics, this.Text,
                        new Rectangle(bounds.X, bounds.Y,
                            bounds.Width, bounds.Height));
                }
            }
            else
                style.DrawString(graphics, this.Text,
                        new Rectangle(bounds.X, bounds.Y,
                            bounds.Width, bounds.Height));

        }

    }
}
