using Infralution.Controls.VirtualTree;

namespace GalviZo
{
    /// <summary>
    /// The cell of GSMTree's "Inventarnummer" column. The first commit does not say what it drew
    /// beside the number, so it paints the cell as the default widget does.
    /// </summary>
    class CellWidgetInventarnummer : CellWidget
    {
        public CellWidgetInventarnummer(RowWidget rowWidget, Column column) : base(rowWidget, column)
        {
        }
    }
}
