/*
 * Shows a cell whose value is a Nutzungsart object as that object's Bezeichnung, with tooltips
 * always enabled from construction on.
 */
using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using ZenraVo.BLL;


namespace ZenraVo.CTR
{
    class CellWidgetNutzungsart : CellWidget, ICellWidget
    {
         /***************************************************************************/ 
        /* Konstruktor                                                             */ 
        /***************************************************************************/
        public CellWidgetNutzungsart(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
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
                // other value must be a Nutzungsart, or the cast throws InvalidCastException.
                if ((this.CellData.Value != null) && (this.CellData.Value.ToString().Length > 0))
                    return ((Nutzungsart)this.CellData.Value).Bezeichnung;
                else
                    return null;
            }
        }
    }
}
