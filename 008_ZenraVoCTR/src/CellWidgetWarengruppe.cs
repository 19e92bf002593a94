/*
 * Shows a Warengruppe cell as the group's BezeichnungKomplett and uses the same text as an
 * always-visible tooltip. Any non-empty value is cast to BLL.Warengruppe, and a null or empty
 * value yields null text without touching the tooltip.
 */
using Infralution.Controls;
using Infralution.Controls.VirtualTree;


namespace ZenraVo.CTR
{
    class CellWidgetWarengruppe : CellWidget, ICellWidget
    {
        public CellWidgetWarengruppe(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            CellData.AlwaysDisplayToolTip = true;
        }
        public string DrawnText
        {
            get { return Text; }
        }
        protected override string Text
        {
            get
            {
                CellData.AlwaysDisplayToolTip = true;

                if (CellData.Value != null && CellData.Value.ToString().Length > 0)
                {
                    CellData.ToolTip = ((BLL.Warengruppe)CellData.Value).BezeichnungKomplett;
                    return  ((BLL.Warengruppe)CellData.Value).BezeichnungKomplett;
                }
                else
                    return null;
            }
        }



    }
}
