/*
 * Shows a cell whose value is a Kostenstelle object, with its Bezeichnung as the cell text and its
 * Nummer as the tooltip.
 */
using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using ZenraVo.BLL;


namespace ZenraVo.CTR
{
    class CellWidgetKostenstelle : CellWidget, ICellWidget
    {
         /***************************************************************************/ 
        /* Konstruktor                                                             */ 
        /***************************************************************************/
        public CellWidgetKostenstelle(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            // AlwaysDisplayToolTip is set once at construction here, while most other cell widgets
            // set it on every paint.
            this.CellData.AlwaysDisplayToolTip = true;
        }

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

        protected override string Text
        {
            get
            {
                // A null value, or one whose ToString is empty, yields null and so no text. Any
                // other value is cast to Kostenstelle, and a value of another type throws
                // InvalidCastException.
                if ((this.CellData.Value != null) && (this.CellData.Value.ToString().Length > 0))
                    return ((Kostenstelle)this.CellData.Value).Bezeichnung;
                else
                    return null;
            }
        }

        protected override string GetToolTipText()
        {
            // Falls back to the base tooltip when there is no value or when Nummer is null.
            if ((this.CellData.Value != null) && (this.CellData.Value.ToString().Length > 0) && (((Kostenstelle)this.CellData.Value).Nummer != null))
            {
                return ((Kostenstelle)this.CellData.Value).Nummer;
            }
            else
            {
                return base.GetToolTipText();
            }
        }
    }
}
