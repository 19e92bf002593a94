/*
 * Paints a personnel-number cell whose look depends on the row's integer "Status" column. Status 1
 * draws a red flag icon to the left, sets the tooltip to "Inaktiv" and turns the text red. Status
 * 0 sets the tooltip to "Aktiv" with black text and no icon. Any other status, or an empty one,
 * leaves the text black. The text is then drawn after however many icons were placed.
 */
using System;
using System.Drawing;
using System.Data;

using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace ZenraVo.CTR
{
    class CellWidgetPersonalnummer : CellWidget, ICellWidget
    {
        Bitmap imgStatusAktiv = null;
        Bitmap imgStatusInaktiv = null;
        private int imageWidth;

        public CellWidgetPersonalnummer(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            imgStatusAktiv = Properties.Resources.flag_green;
            imgStatusInaktiv = Properties.Resources.flag_red;
            imageWidth = 16;
        }
        public string DrawnText
        {
            get { return Text; }
        }
        public override int GetOptimalWidth(System.Drawing.Graphics graphics)
        {
            return base.GetOptimalWidth(graphics);
        }
        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            CellData.AlwaysDisplayToolTip = true;
            
            // counter holds how many 16 px icons sit before the text; each icon is placed at
            // counter * imageWidth, and the text indent is computed from counter afterwards.
            int counter = 0;
            if (CellData.Value != DBNull.Value && CellData.Value != null)
            {
                DataRow row = (DataRow)Row.Item;
                if (row != null)
                {
                    //
                    // Icons bei Status Aktiv / Inaktiv
                    //
                    if (row.Table.Columns.Contains("Status"))
                    {
                        // An empty string form covers DBNull, so Convert.ToInt32 is reached only
                        // when a value is present.
                        if (!string.IsNullOrEmpty(row["Status"].ToString()))
                        {                            
                            switch (Convert.ToInt32(row["Status"]))
                            {
                                // Status 0 draws no icon, so counter stays 0 and the text keeps
                                // the full width.
                                case 0:
                                    CellData.ToolTip = "Aktiv";
                                    CellData.EvenStyle.ForeColor = Color.Black;
                                    CellData.OddStyle.ForeColor = Color.Black;
                                    break;
                                case 1:
                                    DrawingUtilities.DrawImage(
                                        graphics, imgStatusInaktiv,
                                        new Rectangle(bounds.X + counter * imageWidth, bounds.Y, imageWidth, imageWidth),
                                        ImageDrawMode.Stretch);
                                    CellData.ToolTip = "Inaktiv";
                                    CellData.EvenStyle.ForeColor = Color.Red;
                                    CellData.OddStyle.ForeColor = Color.Red;
                                    counter++;
                                    break;
                                default:
                                    CellData.EvenStyle.ForeColor = Color.Black;
                                    CellData.OddStyle.ForeColor = Color.Black;
                                    break;
                            }
                        }
                        else
                        {
                            CellData.EvenStyle.ForeColor = Color.Black;
                            CellData.OddStyle.ForeColor = Color.Black;
                        }
                    }
                    
                }
            }
            // After one inactive flag, counter is 1, so bounds X=50, Width=120 become X=66,
            // Width=104. Without a Status column, or with a null or DBNull cell value, the colours
            // are left as they were.
            bounds.X += counter * imageWidth;
            bounds.Width -= counter * imageWidth;
            style.DrawString(graphics, Text, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }

    }
}
