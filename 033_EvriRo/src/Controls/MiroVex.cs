/*
 * A virtual tree control that gives certain columns, matched by exact Name, their own cell widget;
 * every other column gets the base class's widget.
 */
using System;
using System.Windows.Forms;
using ZenraVo.CTR;
using Infralution.Controls.VirtualTree;
using EvriRo.CellWidgets;

namespace EvriRo.Controls
{
    public class MiroVex : ZenraVo.CTR.VirtualTree {

        /// <summary>
        /// string.Equals here is ordinal and case-sensitive, and the checks run top to bottom, so
        /// the first matching name decides the widget.
        /// </summary>
        protected override CellWidget CreateCellWidget(RowWidget rowWidget, Column column) {
            if (column.Name.Equals("Anforderungen")) {
                return new CellWidget_PersonalAnforderungstyp(rowWidget, column);
            }

            if (column.Name.Equals("Name")) {
                return new Cellwidget_Personal_BesetztVon(rowWidget, column);
            }

            if (column.Name.Equals("ZugewiesenVon_")) {
                return new Cellwidget_Personal_DienstgradVon(rowWidget, column);
            }
            // Both spellings map to one widget, whereas only "ZugewiesenVon_" with underscore is
            // matched above; a plain "ZugewiesenVon" falls through to the base widget.
            if ((column.Name.Equals("ZugewiesenBis")) ||
                (column.Name.Equals("ZugewiesenBis_"))) {
                return new CellWidget_Personal_ZugewiesenBis(rowWidget, column);
            }
            return base.CreateCellWidget( rowWidget, column);
        }

		public MiroVex(): base() {			
		}
	}
}
