/*
 * Paints a cell in a virtual-tree column with a small type icon before its text. The icon is
 * chosen from the row's "FK" value: a leading "B" picks the brandschau bitmap and a leading "S"
 * picks the stellungnahme bitmap. The icon is drawn only when the cell value is neither null nor
 * DBNull, but the text is always drawn, shifted right past the icon slot.
 */
using System;
using System.Data;
using System.Drawing;

using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using ZenraVo.CTR.Properties;
using ZenraVo.CTR.UI.Modules;

namespace ZenraVo.CTR
{
    public class CellWidgetBrandschauTyp : CellWidget, ICellWidget
    {
        private DataRow[] rows;
        private DataRow row;

        private int imageWidth;

        Bitmap imgBrandschau = null;
        Bitmap imgStellungnahme = null;
        /// <summary>
        /// The bitmaps are loaded from the project resources when the widget is built, and
        /// imageWidth sets both the square icon size and the text indent.
        /// </summary>
        public CellWidgetBrandschauTyp(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            imgBrandschau = Properties.Resources.brandschau;
            imgStellungnahme = Properties.Resources.stellungnahme;
            imageWidth = 16;
        }
        public string DrawnText
        {
            get { return Text; }
        }



        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            CellData.AlwaysDisplayToolTip = true;
            // The text always moves past a 16 px icon plus a 1 px gap, whether or not an icon is
            // drawn; bounds X=100, Width=80 give text at X=117 with Width=63.
            bounds.X += imageWidth + 1;
            bounds.Width -= imageWidth + 1;

            if (CellData.Value != DBNull.Value && CellData.Value != null)
            {
                DataRow row = (DataRow)Row.Item;
                if (row != null)
                {
                    if (row.Table.Columns.Contains("FK"))
                    {
                        // FK is checked for DBNull first, so ToString and StartsWith run only on a
                        // real value; any other prefix draws no icon.
                        if (!(row["FK"] == DBNull.Value))
                        {
                            if (row["FK"].ToString().StartsWith("B"))
                            {
                                DrawingUtilities.DrawImage(
                                            graphics, imgBrandschau,
                                            new Rectangle(Bounds.X + 1, Bounds.Y + 1, imageWidth, imageWidth), ImageDrawMode.Stretch);
                            }
                            if (row["FK"].ToString().StartsWith("S"))
                            {
                                DrawingUtilities.DrawImage(
                                            graphics, imgStellungnahme,
                                            new Rectangle(Bounds.X + 1, Bounds.Y + 1, imageWidth, imageWidth), ImageDrawMode.Stretch);
                            }
                        }
                    }

                }
                else
                {
                }
            }
            // The Text property is drawn here, not the text argument.
            style.DrawString(graphics, Text, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));

        }


    }




}
