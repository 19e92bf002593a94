/*
 * Shows a Sollmenge cell and turns it red when the row's stock is below that value. For a
 * TBL_INVENTAR row with more than one child row under TBL_INVENTARTBL_STANDORTE, Text returns the
 * largest Sollmenge among the children, otherwise the base text. PaintText sets the tooltip and
 * even/odd fore colors from the row's own Menge and Sollmenge, then draws Text in the full bounds.
 * The color follows the parent row's values, while the displayed maximum comes from the children.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Data;
using System.Drawing;
using Infralution.Controls;
using ZenraVo.CTR;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    class CellWidgetSollmenge : CellWidget, ICellWidget
    {
        /***************************************************************************/ 
        /* Attribute                                                               */ 
        /***************************************************************************/
        DataRow[] rows;
        /// <summary>
        /// row and rows are overwritten on every read of Text and hold only the last row and its
        /// children; only Text in this class uses them.
        /// </summary>
        DataRow row;

        /***************************************************************************/ 
        /* Konstruktor                                                             */ 
        /***************************************************************************/
        public CellWidgetSollmenge(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        { }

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

        public override int GetOptimalWidth(Graphics graphics)
        {
            return base.GetOptimalWidth(graphics);
        }

        protected override string Text
        {
            get
            {
                if(this.Row.Item != null)
                {
                    // Only an exact DataRow type passes; a class derived from DataRow falls
                    // through to base.Text.
                    if(this.Row.Item.GetType() == typeof(DataRow))
                    {
                        row = (DataRow)this.Row.Item;
                        if (row.Table.TableName.Equals("TBL_INVENTAR"))
                        {
                            // Child rows come from the relation named TBL_INVENTARTBL_STANDORTE in
                            // the row's DataSet.
                            rows = row.GetChildRows("TBL_INVENTARTBL_STANDORTE");
                            // Zero or one child row shows the base text.
                            if (rows.Length > 1)
                            { //gib den höchsten Wert zurück
                                // DBNull Sollmenge values in the child rows are skipped.
                                System.Decimal? sollmenge = null;
                                foreach (DataRow r in rows)
                                {
                                    // Each non-DBNull child value is parsed twice, once to compare
                                    // and once to store, and while sollmenge is null the first
                                    // value wins. Example: children with 10, DBNull and 12 give
                                    // 12.
                                    if (r["Sollmenge"] != System.DBNull.Value &&
                                        (sollmenge == null || System.Convert.ToDecimal(r["Sollmenge"].ToString()) > sollmenge))
                                        sollmenge = System.Convert.ToDecimal(r["Sollmenge"].ToString());
                                }
                                // If every child is DBNull, the base text is shown.
                                return sollmenge == null ? base.Text : sollmenge.ToString();
                            }
                            else
                                return base.Text;
                            
                        }
                        else
                        {
                            return base.Text;
                        }
                    }
                    else
                    {
                        return base.Text;
                    }
                }
                else
                {
                    return base.Text;
                }
            }
        }

        /// <summary>
        /// The text parameter is not used; this.Text is drawn, so the children's maximum appears
        /// when Text computes one.
        /// </summary>
        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            int anzahlUnterschreitung = 0;
            this.CellData.AlwaysDisplayToolTip = true;
            // Coloring runs only when the cell has a value; otherwise the styles keep their
            // earlier colors.
            if (this.CellData.Value != System.DBNull.Value && this.CellData.Value != null)
            {
                // Row.Item is cast straight to DataRow, so items must be DataRows or null.
                DataRow r = (DataRow)this.Row.Item;
                //Überprüfung des Inventars
                if (r != null)
                {
                    // Both columns must exist; other tables skip coloring entirely.
                    if (r.Table.Columns.Contains("Menge") &&
                    r.Table.Columns.Contains("Sollmenge"))
                    {
                        if (r["Sollmenge"] != System.DBNull.Value && r["Menge"] != System.DBNull.Value)
                        {
                            System.Decimal sollMenge = System.Convert.ToDecimal(r["Sollmenge"].ToString());
                            System.Decimal istMenge = System.Convert.ToDecimal(r["Menge"].ToString());
                            // Example: Menge 3 and Sollmenge 5 give red and the tooltip; Menge 5
                            // and Sollmenge 5 stay black.
                            if (istMenge < sollMenge)
                            {
                                // The tooltip is set only here; the black branches do not clear
                                // it.
                                this.CellData.ToolTip = "Sollmenge unterschritten";
                                this.CellData.EvenStyle.ForeColor = Color.Red;
                                this.CellData.OddStyle.ForeColor = Color.Red;
                            }
                            else
                            {
                                this.CellData.EvenStyle.ForeColor = Color.Black;
                                this.CellData.OddStyle.ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            // DBNull in either column resets the colors to black.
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
