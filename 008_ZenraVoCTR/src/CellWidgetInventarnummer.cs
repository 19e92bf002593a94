/*
 * Draws an inventory number cell with up to three 16 px icons in a row from its left edge. They
 * are a booking icon when BuchungsID is set, a container icon when Container is true, and a status
 * flag for the conditionally ready and not ready states. The counter n holds the number of icons
 * drawn so far: each next icon goes at bounds.X + n * 16, and at the end the text area moves by n
 * * 16. The InventarID and Status columns set the text colour and tooltip, and Status is checked
 * last, so its colour wins.
 */
using System;
using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using ZenraVo.BLL;
using System.Drawing;
using ZenraVo.CTR.Properties;
using System.Data;

namespace ZenraVo.CTR
{
    class CellWidgetInventarnummer : CellWidget, ICellWidget
    {
        private Bitmap imgStatusEinsatzbereit = null;
        private Bitmap imgStatusNichtEinsatzbereit = null;
        private Bitmap imgStatusBedingtEinsatzbereit = null;
        private Bitmap imgStatusAusgesondert = null;
        private Bitmap imgStatusGeloescht = null;
        private Bitmap imgContainer = null;
        private Bitmap imgBuchung = null;
        /// <summary>
        /// Icon size in pixels. It is used both for icon placement and for the text shift, with no
        /// extra gap.
        /// </summary>
        private int imageWidth;

        public string DrawnText
        {
            get
            {
                return Text;
            }

        }

        public CellWidgetInventarnummer(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {



            imgStatusEinsatzbereit = Resources.flag_green;
            imgStatusNichtEinsatzbereit = Resources.flag_red;
            imgStatusBedingtEinsatzbereit = Resources.flag_yellow;
            imgStatusAusgesondert = Resources.flag_gray;
            imgStatusGeloescht = Resources.papierkorb;
            imgContainer = Resources.f_lorry;
            imgBuchung = Resources.Buchung;
            imageWidth = 16;

        }

        public override int GetOptimalWidth(System.Drawing.Graphics graphics)
        {
            return base.GetOptimalWidth(graphics);

        }

        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            base.CellData.AlwaysDisplayToolTip = true;
            int n = 0;
            if (base.CellData.Value != DBNull.Value && base.CellData.Value != null)
            {
                DataRow myRow = (DataRow)base.Row.Item;
                if (myRow != null)
                {
                    if (myRow.Table.Columns.Contains("BuchungsID"))
                    {
                        if (myRow["BuchungsID"] != DBNull.Value)
                        {
                            // The booking icon is always first, so it goes at bounds.X, where n is
                            // still 0.
                            DrawingUtilities.DrawImage(graphics, imgBuchung, new Rectangle(bounds.X, bounds.Y, imageWidth, imageWidth), ImageDrawMode.Squeeze);
                            ++n;
                        }
                    }
                    if (myRow.Table.Columns.Contains("Container"))
                    {
                        if (myRow["Container"] != DBNull.Value)
                        {
                            // The Container column is turned into a bool, so only a value that
                            // converts to true draws the truck icon.
                            if (Convert.ToBoolean(myRow["Container"]))
                            {
                                DrawingUtilities.DrawImage(graphics, imgContainer, new Rectangle(bounds.X + n * imageWidth, bounds.Y, imageWidth, imageWidth), ImageDrawMode.Squeeze);
                                ++n;
                            }

                        }
                    }
                    if (myRow.Table.Columns.Contains("InventarID"))
                    {
                        // An InventarID of -1 means the item was not found, and it gets red text
                        // with a tooltip. The Status branch below runs afterwards and may replace
                        // that colour.
                        if (myRow["InventarID"].ToString() == "-1")
                        {
                            base.CellData.ToolTip = "Inventar wurde nicht gefunden";
                            base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Red;
                            base.CellData.OddStyle.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            // Clearing the tooltip stops a "not found" text from a previous paint
                            // from staying on the cell.
                            base.CellData.ToolTip = "";
                            base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                            base.CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                        }
                    }

                    if (myRow.Table.Columns.Contains("Status"))
                    {
                        // The status code is compared with the InventarBLL.Status values.
                        // Bedingt_Einsatzbereit and Nicht_Einsatzbereit replace the tooltip, while
                        // Einsatzbereit and the default case keep the tooltip set above.
                        switch (Convert.ToInt32(myRow["Status"]))
                        {
                            case (int)InventarBLL.Status.Bedingt_Einsatzbereit:
                                DrawingUtilities.DrawImage(graphics, imgStatusBedingtEinsatzbereit, new Rectangle(bounds.X + n * imageWidth, bounds.Y, imageWidth, imageWidth), ImageDrawMode.Squeeze);
                                base.CellData.ToolTip = "Bedingt Einsatzbereit";
                                base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                base.CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                                ++n;
                                break;
                            // A ready item draws no flag, so n does not change and the text does
                            // not move for status.
                            case (int)InventarBLL.Status.Einsatzbereit:
                                
                                base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                base.CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                                break;
                            case (int)InventarBLL.Status.Nicht_Einsatzbereit:
                                DrawingUtilities.DrawImage(graphics, imgStatusNichtEinsatzbereit, new Rectangle(bounds.X + n * imageWidth, bounds.Y, imageWidth, imageWidth), ImageDrawMode.Squeeze);
                                base.CellData.ToolTip = "Nicht Einsatzbereit";
                                base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Red;
                                base.CellData.OddStyle.ForeColor = System.Drawing.Color.Red;
                                ++n;
                                break;
                            // Any other status code gets black text and no flag.
                            default:
                                base.CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                base.CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                                break;
                        }
                    }
                }

            }
            // As an example, with a booking, a container and a not-ready status, n is 3. The icons
            // sit at X, X+16 and X+32, and the text starts at X+48 with its width reduced by 48.
            bounds.X += n * imageWidth;
            bounds.Width -= n * imageWidth;
            style.DrawString(graphics, Text, new System.Drawing.Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }
        
    }
}
