/*
 * Formats a cell value of exact type DateTime as a short date in the current culture, which drops
 * the time part; a null value or any other type keeps the base CellWidget text.
 */
using System;
using Infralution.Controls.VirtualTree;
using LanvaFen.BLL;

namespace LanvaFen.Controls.VTPruefungen
{
    class CellWidgetBerechnetAufIntervall : CellWidget
    {
        public CellWidgetBerechnetAufIntervall(RowWidget rowWidget, Column column) : base(rowWidget, column) { }
    
        protected override string Text
        {
            get
            {
                if(CellData.Value != null)
                {
                            
                    if (CellData.Value.GetType() == typeof(DateTime))
                        return Convert.ToDateTime(CellData.Value).ToShortDateString();
                    else
                        return base.Text;
                }else
                    return base.Text;
            }
        }
    }
}
