/*
 * Shows an inventory quantity cell and turns it red when stock is below its minimum. Text decides
 * what is shown. For a TBL_INVENTAR row with more than one child row under
 * TBL_INVENTARTBL_STANDORTE, it returns the sum of the children's IstMenge, otherwise the base
 * text. PaintText first sets the tooltip and the even/odd fore colors from the row's own Menge and
 * Mindestmenge, then draws Text inside the given bounds. DrawnText returns the same value as Text.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using Infralution.Controls;
using System.Data;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    class CellWidgetIstMenge : CellWidget, ICellWidget
    {
        /***************************************************************************/ 
        /* Attribute                                                               */ 
        /***************************************************************************/
        DataRow[] rows;
        /// <summary>
        /// row and rows are overwritten on every read of Text and hold only the last row and its
        /// child rows; only Text in this class uses them.
        /// </summary>
        DataRow row;

        /***************************************************************************/ 
        /* Konstruktor                                                             */ 
        /***************************************************************************/
        public CellWidgetIstMenge(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        { }

        /***************************************************************************/ 
        /* Properties                                                              */ 
        /***************************************************************************/
        public string DrawnText
        {
            get
            {
                return this.Text;
            }
        }

        /***************************************************************************/ 
        /* Instanzmethoden                                                         */ 
        /***************************************************************************/
        public override int GetOptimalWidth(Graphics graphics)
        {
            return base.GetOptimalWidth(graphics);
        }

        /// <summary>
        /// The text parameter is not used; the string drawn is this.Text, so a summed value from
        /// Text is what appears.
        /// </summary>
        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {

            this.CellData.AlwaysDisplayToolTip = true;
            int anzahlUnterschreitung = 0;
            // Coloring runs only when the cell has a value; a null or DBNull cell keeps whatever
            // fore colors the styles already had.
            if (this.CellData.Value != System.DBNull.Value && this.CellData.Value != null)
            {
                // Row.Item is cast straight to DataRow, so the tree must be bound to DataRow items
                // or null.
                DataRow r = (DataRow)this.Row.Item;
                //Überprüfung des Inventars
                if (r != null)
                {
                    // Both columns must exist; tables without them skip coloring and keep the
                    // previous colors.
                    if (r.Table.Columns.Contains("Menge") &&
                    r.Table.Columns.Contains("Mindestmenge"))
                    {
                        if (r["Mindestmenge"] != System.DBNull.Value)
                        {
                            // Both values are parsed through their string form with the current
                            // culture. Example: Menge 2 and Mindestmenge 5 give 2 < 5, so the
                            // tooltip is set and both styles turn red; Menge 5 and Mindestmenge 5
                            // stay black.
                            System.Decimal mindestMenge = System.Convert.ToDecimal(r["Mindestmenge"].ToString());
                            System.Decimal istMenge = System.Convert.ToDecimal(r["Menge"].ToString());
                            if (istMenge < mindestMenge)
                            {
                                // The tooltip is assigned only in this branch; the black branches
                                // leave any earlier tooltip in place.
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
                if(this.Row.Item != null)
                {
                    // Only an exact DataRow type passes; any other item type, including a class
                    // derived from DataRow, falls through to base.Text.
                    if(this.Row.Item.GetType() == typeof(DataRow))
                    {
                        row = (DataRow)this.Row.Item;
                        if (row.Table.TableName.Equals("TBL_INVENTAR"))
                        {
                            // Child rows come from the relation named TBL_INVENTARTBL_STANDORTE in
                            // the row's DataSet.
                            rows = row.GetChildRows("TBL_INVENTARTBL_STANDORTE");
                            // With zero or one child row the base text is shown, and only two or
                            // more are summed. Example: children with IstMenge 3, DBNull and 4.5
                            // give 7.5, formatted by decimal.ToString in the current culture.
                            if (rows.Length > 1)
                            { //gib die Summe zurück
                                System.Decimal istMenge = 0;
                                foreach (DataRow r in rows)
                                {
                                    // A child row with a DBNull IstMenge adds nothing to the
                                    // sum.
                                    if (r["IstMenge"] != System.DBNull.Value)
                                        istMenge += System.Convert.ToDecimal(r["IstMenge"].ToString());
                                }
                                return istMenge.ToString();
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
