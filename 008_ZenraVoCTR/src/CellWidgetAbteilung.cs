/*
 * Shows a cell that holds an Abteilung object by its Bezeichnung instead of the object's default
 * text, and DrawnText returns that same string.
 */
using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using ZenraVo.BLL;
using ZenraVo.CTR.Properties;

namespace ZenraVo.CTR
{
    class CellWidgetAbteilung : CellWidget, ICellWidget
    {

        public CellWidgetAbteilung(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {

        }
        public string DrawnText
        {
            get
            {
                return Text;
            }
        }

        protected override string Text
        {
            get
            {
                // The value needs both a non-null value and a non-empty string form before the
                // cast. A value of any other type would make the cast throw, and an empty value
                // gives null text.
                if ((base.CellData.Value != null) && (base.CellData.Value.ToString().Length > 0))
                {
                    Abteilung myAbteilung = (Abteilung)base.CellData.Value;
                    return myAbteilung.Bezeichnung;
                }
                else
                    return null;

            }
        }
    }
}
