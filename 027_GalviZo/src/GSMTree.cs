/*
 * Customizes the virtual tree so cells in the column named exactly "Inventarnummer"
 * (case-sensitive) use CellWidgetInventarnummer, while every other column keeps the base widget.
 */
using Infralution.Controls.VirtualTree;

namespace GalviZo
{
    public class GSMTree : VirtualTree
    {
        protected override CellWidget CreateCellWidget(RowWidget rowWidget, Column column)
        {
        
            if (column.Name.Equals("Inventarnummer")) 
             {
                return new CellWidgetInventarnummer(rowWidget, column);
            }
            else
            {
                return base.CreateCellWidget(rowWidget, column);
            }
        }
     

    }
}
