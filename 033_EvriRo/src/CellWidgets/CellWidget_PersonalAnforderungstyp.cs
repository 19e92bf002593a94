/*
 * Draws a grid cell with one 16-pixel icon before its text, chosen by the "Typ" field of the row's
 * DataRow. The codes "L", "D" and "Q" each get their own resource image and tooltip, and any other
 * value draws no icon. The constructor loads the three images once. PaintText then draws at most
 * one icon at the cell's left edge and moves and narrows the text rectangle by the icon width, so
 * the text starts after it.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Drawing;

namespace EvriRo.CellWidgets
{
    class CellWidget_PersonalAnforderungstyp : Infralution.Controls.VirtualTree.CellWidget
    {
        /// <summary>
        /// Size in pixels of the square icon slot, and the distance the text moves right for each
        /// drawn icon. The constructor sets it to 16.
        /// </summary>
        int imageWidth;

        /// <summary>
        /// The icons for the three "Typ" codes. They are taken from the project resources in the
        /// constructor, so painting does not load them again.
        /// </summary>
        Image imgStatusLehrgang = null;
        Image imgStatusDienstgrad = null;
        Image imgStatusQualifikation = null;

        /// <summary>
        /// Standard-Konstruktor
        /// </summary>
        public CellWidget_PersonalAnforderungstyp(RowWidget rowWidget, Column column): base(rowWidget, column)
        {
            imgStatusLehrgang = global::EvriRo.Properties.Resources.Lehrgang;
            imgStatusDienstgrad = global::EvriRo.Properties.Resources.award_star_gold_3;
            imgStatusQualifikation = global::EvriRo.Properties.Resources.doktorhut_Icon;

            imageWidth = 16;
        }

        /// <summary>
        /// Gets the optimum width for the cell based on the type of image to be drawn
        /// </summary>
        /// <param name="graphics"></param>
        /// <returns></returns>
        public override int GetOptimalWidth(System.Drawing.Graphics graphics)
        {
            return base.GetOptimalWidth(graphics);
        }

        /// <summary>
        /// Funktion zum Zeichnen einer Zelle
        /// </summary>
        /// <param name="graphics">Referenz zum Zeichenbereich</param>
        /// <param name="bounds">Rechteck</param>
        /// <param name="style">Zellenstil</param>
        /// <param name="text">Inhalt der Zelle</param>
        protected override void PaintText(Graphics graphics, System.Drawing.Rectangle bounds, Infralution.Controls.Style style, string text)
        {
            // Counts the drawn icons and can reach only 1, because the switch runs one case. It
            // stays 0 when the value is DBNull, the row has no item, the table lacks a "Typ"
            // column or the code is unknown.
            int imgCount = 0;

            if (CellData.Value != DBNull.Value)
            {
                if (Row.Item != null)
                {
                    // Row items in this tree must be DataRow objects; any other item type makes
                    // this cast throw.
                    System.Data.DataRow drPersonalDetailCurrent = (System.Data.DataRow)Row.Item;

                    if (drPersonalDetailCurrent.Table.Columns.Contains("Typ"))
                    {
                        // Codes match case-sensitively against the whole string, so "l" or "L " go
                        // to the default branch.
                        switch (drPersonalDetailCurrent["Typ"].ToString())
                        {
                            case "L":
                                {
                                    // With imgCount 0 the icon rectangle is (bounds.X, bounds.Y,
                                    // 16, 16), stretched to fit, which puts the icon at the cell's
                                    // top-left corner.
                                    Infralution.Controls.DrawingUtilities.DrawImage(graphics, imgStatusLehrgang, new Rectangle(bounds.X + (imgCount * imageWidth), bounds.Y, imageWidth, imageWidth), Infralution.Controls.ImageDrawMode.Stretch);
                                    CellData.ToolTip = "Lehrgang";
                                    CellData.EvenStyle.ForeColor = Color.Black;
                                    CellData.OddStyle.ForeColor = Color.Black;
                                    imgCount++;
                                    break;
                                }
                            case "D":
                                {
                                    Infralution.Controls.DrawingUtilities.DrawImage(graphics, imgStatusDienstgrad, new Rectangle(bounds.X + (imgCount * imageWidth), bounds.Y, imageWidth, imageWidth), Infralution.Controls.ImageDrawMode.Stretch);
                                    CellData.ToolTip = "Dienstgrad";
                                    CellData.EvenStyle.ForeColor = Color.Black;
                                    CellData.OddStyle.ForeColor = Color.Black;
                                    imgCount++;
                                    break;
                                }
                            case "Q":
                                {
                                    Infralution.Controls.DrawingUtilities.DrawImage(graphics, imgStatusQualifikation, new Rectangle(bounds.X + (imgCount * imageWidth), bounds.Y, imageWidth, imageWidth), Infralution.Controls.ImageDrawMode.Stretch);
                                    CellData.ToolTip = "Qualifikation";
                                    CellData.EvenStyle.ForeColor = Color.Black;
                                    CellData.OddStyle.ForeColor = Color.Black;

                                    imgCount++;
                                    break;
                                }
                            default:
                                {
                                    // An unknown code still gets black text on even and odd rows,
                                    // but no icon and no new tooltip.
                                    CellData.EvenStyle.ForeColor = Color.Black;
                                    CellData.OddStyle.ForeColor = Color.Black;
                                    break;
                                }
                        }
                    }
                }
            }

            // Example: bounds (100, 20, 200, 18) with code "Q" draws one icon, so the text box
            // becomes X 116 and width 184. With no icon it stays at X 100 and width 200.
            bounds.X += (imgCount * imageWidth);
            bounds.Width -= (imgCount * imageWidth);

            style.DrawString(graphics, Text, new System.Drawing.Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }
    }
}
