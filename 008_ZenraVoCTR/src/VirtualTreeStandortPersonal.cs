/*
 * Tree whose cells in the ID column are drawn by CellWidgetStandortPersonal widgets.
 */
using System;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
	/// <summary>
	/// Tree Standort-Personal
	/// </summary>
	public class VirtualTreeStandortPersonal : Infralution.Controls.VirtualTree.VirtualTree
	{
		protected override Infralution.Controls.VirtualTree.CellWidget CreateCellWidget(Infralution.Controls.VirtualTree.RowWidget rowWidget, Infralution.Controls.VirtualTree.Column column)
		{
			// This is an ordinal, case-sensitive match, and a null DataField throws here.
			if(column.DataField.Equals("ID"))
			{
				return new CellWidgetStandortPersonal(rowWidget, column);
			}
			else
			{
				return base.CreateCellWidget(rowWidget, column);
			}
		}
	}

}
