/*
 * Rebuilds an inventory grid's columns for rows of the TBL_INVENTAR table. setColumns empties the
 * tree's bindings and columns, then calls addColumn once per field. Each call creates a sortable
 * column and a matching cell binding on the shared row binding. Both row bindings are attached to
 * the tree last.
 */
using Infralution.Controls.VirtualTree;

namespace EvriRo.Forms.P_Details
{
    /// <summary>
    /// Spalten der Inventar-Reiter einer Person (Personal_Inventar, Anwender_Inventar): eine Zeile je
    /// Inventar aus der Tabelle "TBL_INVENTAR" von PersonalDB.getInventar_forPersonal, mit Menge und
    /// den Prüfterminen (PruefDatum / LastPruefDatum zeichnet der MiroVex mit seinen Zellen).
    /// </summary>
    public class VirtualTreeBuilder
    {
        public static void setColumns(ref ZenraVo.CTR.MiroVex pVirtTree)
        {
            // Clearing first lets setColumns run again on the same tree without doubling its
            // columns or bindings.
            pVirtTree.RowBindings.Clear();
            pVirtTree.Columns.Clear();

            // The view binding and the row binding both name TBL_INVENTAR, but only the row
            // binding receives cell bindings.
            DataViewRowBinding viewBinding = new DataViewRowBinding();
            viewBinding.Name = "viewBindingTBL_INVENTAR";
            viewBinding.Table = "TBL_INVENTAR";
            DataRowRowBinding rowBinding = new DataRowRowBinding();
            rowBinding.Name = "rowBindingTBL_INVENTAR";
            rowBinding.Table = "TBL_INVENTAR";

            // The call order sets the column order. The widths add up to 990 pixels
            // (120+200+120+120+60+120+100+150).
            addColumn(pVirtTree, rowBinding, "Inventarnummer", "Inventarnummer", 120);
            addColumn(pVirtTree, rowBinding, "Bezeichnung", "Bezeichnung", 200);
            addColumn(pVirtTree, rowBinding, "WarengruppenName", "Warengruppe", 120);
            addColumn(pVirtTree, rowBinding, "AbteilungsName", "Abteilung", 120);
            addColumn(pVirtTree, rowBinding, "Menge", "Menge", 60);
            addColumn(pVirtTree, rowBinding, "PruefDefinition", "Prüfung", 120);
            addColumn(pVirtTree, rowBinding, "PruefDatum", "Nächste Prüfung", 100);
            addColumn(pVirtTree, rowBinding, "LastPruefDatum", "Letzte Prüfung", 150);

            pVirtTree.RowBindings.Add(viewBinding);
            pVirtTree.RowBindings.Add(rowBinding);
        }

        /// <summary>
        /// pField serves as data field, column name and cell-binding field. Two calls with the same
        /// field would therefore give two columns with the same name.
        /// </summary>
        private static void addColumn(ZenraVo.CTR.MiroVex pVirtTree, DataRowRowBinding pRowBinding, string pField, string pCaption, int pWidth)
        {
            Column column = new Column();
            column.Caption = pCaption;
            column.DataField = pField;
            column.Name = pField;
            column.Width = pWidth;
            column.Sortable = true;
            DataRowCellBinding binding = new DataRowCellBinding();
            binding.Column = column;
            binding.Field = pField;
            // The cell binding ties the column to the field on the row binding passed in, which
            // setColumns attaches to the tree afterwards.
            pRowBinding.CellBindings.Add(binding);
            pVirtTree.Columns.Add(column);
        }
    }
}
