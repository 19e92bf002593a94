/*
 * Turns a cell red with a tooltip when the row's NaechsterGeburtstag date is at most seven days
 * away or already past. PaintText runs the check on each paint and then draws the cell's text in
 * the full bounds. There is no Text override, so the text shown is the base text.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using Infralution.Controls;
using System.Data;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    public class CellWidgetNaechsterGeburtstag : CellWidget, ICellWidget
    {
        /***************************************************************************/ 
        /* Attribute                                                               */ 
        /***************************************************************************/
        DataRow[] rows;
        DataRow row;

        /***************************************************************************/ 
        /* Konstruktor                                                             */ 
        /***************************************************************************/
        public CellWidgetNaechsterGeburtstag(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
        }

        /***************************************************************************/ 
        /* Instanzmethoden                                                         */ 
        /***************************************************************************/        
        public string DrawnText
        {
            get
            {
                return this.Text;
            }
        }

        /// <summary>
        /// The text parameter is not used; this.Text is drawn instead.
        /// </summary>
        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)        
        {

            this.CellData.AlwaysDisplayToolTip = true;
            int anzahlUnterschreitung = 0;
            // Coloring runs only when the cell has a value; otherwise the styles keep their
            // earlier colors.
            if (this.CellData.Value != System.DBNull.Value && this.CellData.Value != null)
            {
                // Row.Item is cast straight to DataRow, so items must be DataRows or null.
                DataRow r = (DataRow)this.Row.Item;
                if (r != null)
                {
                    if (r.Table.Columns.Contains("NaechsterGeburtstag"))
                    {
                        if (r["NaechsterGeburtstag"] != System.DBNull.Value)
                        {
                            // The value is parsed from its string form with the current culture's
                            // date rules.
                            System.DateTime naechsterGeburtstag = System.Convert.ToDateTime(r["NaechsterGeburtstag"].ToString());
                            // The test has only a lower edge, counting from seven days before the
                            // date onward, so a date already passed stays red too. Example: a
                            // birthday ten days ahead is black, while one seven or three days
                            // ahead, or yesterday, is red.
                            if (System.DateTime.Today >= naechsterGeburtstag.AddDays(-7))
                            {
                                // The tooltip is set only in this branch; the black branches leave
                                // an earlier tooltip in place.
                                this.CellData.ToolTip = "Hat in weniger als einer Woche Geburtstag";
                                this.CellData.EvenStyle.ForeColor = Color.Red;
                                this.CellData.OddStyle.ForeColor = Color.Red;
                                anzahlUnterschreitung++;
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
                else
                {
                }
            }
            style.DrawString(graphics, this.Text, bounds);
            
        }        

    }
}
