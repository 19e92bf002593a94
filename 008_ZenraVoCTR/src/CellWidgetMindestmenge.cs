/*
 * Shows a Mindestmenge cell and turns it red when the row's stock is below that minimum. For a
 * TBL_INVENTAR row with more than one child row under TBL_INVENTARTBL_STANDORTE, Text returns the
 * largest Mindestmenge among the children, otherwise the base text. PaintText sets the tooltip and
 * even/odd fore colors from the row's own Menge and Mindestmenge, then draws Text in the full
 * bounds. The color and the displayed maximum are worked out separately, so the color follows the
 * parent row's values, not the children's.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using Infralution.Controls;
using System.Data;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    class CellWidgetMindestmenge : CellWidget, ICellWidget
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
        public CellWidgetMindestmenge(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        { }

        /***************************************************************************/ 
        /* Instanzmethoden                                                         */ 
        /***************************************************************************/
        public override int GetOptimalWidth(Graphics graphics)
        {
            return base.GetOptimalWidth(graphics);
        }

        public string DrawnText
        {
            get
            {
                return this.Text;
            }
        }

        /// <summary>
        /// The text parameter is not used; this.Text is drawn, so the children's maximum appears
        /// when Text computes one.
        /// </summary>
        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)        
        {

            this.CellData.AlwaysDisplayToolTip = true;
            int anzahlUnterschreitung = 0;
            // Coloring runs only when the cell has a value; otherwise the styles keep their
            // earlier colors.
            if (this.CellData.Value != System.DBNull.Value && this.CellData.Value != null)
            {
                // Row.Item is cast straight to DataRow, so the tree must be bound to DataRow items
                // or null.
                DataRow r = (DataRow)this.Row.Item;
                //Überprüfung des Inventars
                if (r != null)
                {
                    // Both columns must exist; other tables skip coloring entirely.
                    if (r.Table.Columns.Contains("Menge") &&
                    r.Table.Columns.Contains("Mindestmenge"))
                    {
                        if (r["Mindestmenge"] != System.DBNull.Value && r["Menge"] != System.DBNull.Value)
                        {
                            // Values are parsed from strings with the current culture. A DBNull
                            // "Menge" is drawn black like a missing minimum.
                            System.Decimal mindestMenge = System.Convert.ToDecimal(r["Mindestmenge"].ToString());
                            System.Decimal istMenge = System.Convert.ToDecimal(r["Menge"].ToString());
                            // Example: Menge 4 and Mindestmenge 6 give red and the tooltip; equal
                            // values stay black.
                            if (istMenge < mindestMenge)
                            {
                                // The tooltip is set only here; the black branches do not clear
                                // it.
                                this.CellData.ToolTip = "Mindestmenge unterschritten";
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
        
        protected override string Text
        {
            get
            {
                if (this.Row.Item != null)
                {
                    // Only an exact DataRow type passes; a class derived from DataRow falls
                    // through to base.Text.
                    if (this.Row.Item.GetType() == typeof(DataRow))
                    {
                        row = (DataRow)this.Row.Item;
                        if (row.Table.TableName.Equals("TBL_INVENTAR"))
                        {
                            // Child rows come from the relation named TBL_INVENTARTBL_STANDORTE in
                            // the row's DataSet.
                            rows = row.GetChildRows("TBL_INVENTARTBL_STANDORTE");
                            // Zero or one child row shows the base text.
                            if (rows.Length > 1)
                            { //gib denn höchsten Wert zurück
                                // Starts from the first set minimum, so the loop only replaces it with a
                                // larger value. DBNull minimums are skipped.
                                System.Decimal? mindestmenge = null;
                                foreach (DataRow r in rows)
                                {
                                    if (r["Mindestmenge"] == System.DBNull.Value)
                                        continue;
                                    System.Decimal wert = System.Convert.ToDecimal(r["Mindestmenge"].ToString());
                                    if (!mindestmenge.HasValue || wert > mindestmenge.Value)
                                        mindestmenge = wert;
                                }
                                // Example: children with 5, DBNull and 8 give "8"; if every child
                                // is DBNull, the base text is shown.
                                return mindestmenge.HasValue ? mindestmenge.Value.ToString() : base.Text;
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
    }
}
