/*
 * Sets up the column layout of an Infralution VirtualTree inventory grid. setColumns clears the
 * tree's columns and row bindings, then rebuilds a two-level layout: item rows from TBL_INVENTAR
 * expand into location rows from TBL_INVENTAR_STANDORTE through the relation
 * TBL_INVENTARTBL_INVENTAR_STANDORT. Each column is paired with a DataRowCellBinding that maps it
 * to a field of the same name, and the row binding that holds it decides on which level the column
 * shows a value. A caller flag adds a narrow checks column, and each row of an optional table of
 * extra column names appends one more item-level column. The data later bound to the tree must
 * provide both tables and that relation under these exact names.
 */
using System.Windows.Forms;

using ZenraVo.CTR;
using RaldaTor.Contract;

using Infralution.Controls.VirtualTree;

namespace RaldaTor.Controls
{
    public class VirtualTreeBuilder
    {
        /// <summary>
        /// Rebuilds the layout in place on the passed tree. It can be called again, for example
        /// after the extra-column table or the flag changes, because both collections are cleared
        /// before anything is added.
        /// </summary>
        public static void setColumns(ref ZenraVo.CTR.MiroVex pVirtTree, System.Data.DataTable tblInventarSpalten, bool pShowPruefungen)
        {
            // Clearing bindings and columns first stops repeated calls from stacking a second set
            // of the same bindings and columns.
            pVirtTree.RowBindings.Clear();

            // Each table gets one view binding and one row binding. TBL_INVENTAR feeds the
            // top-level item rows, and TBL_INVENTAR_STANDORTE feeds the child location rows.
            DataViewRowBinding viewBindingInventar = new DataViewRowBinding();
            DataRowRowBinding rowBindingInventar = new DataRowRowBinding();
            DataViewRowBinding viewBindingInventarStandorte = new DataViewRowBinding();
            DataRowRowBinding rowBindingInventarStandorte = new DataRowRowBinding();

            rowBindingInventar.CellBindings.Clear();
            rowBindingInventarStandorte.CellBindings.Clear();

            pVirtTree.Columns.Clear();


            // The Name strings identify the bindings. The Table strings must match table names in
            // the bound data.
            viewBindingInventar.Name        = "viewBindingTBL_INVENTAR";
            viewBindingInventar.Table       = "TBL_INVENTAR";

            viewBindingInventarStandorte.Name = "viewBindingTBL_INVENTAR_STANDORTE";
            viewBindingInventarStandorte.Table = "TBL_INVENTAR_STANDORTE";

            rowBindingInventar.Name         = "rowBindingTBL_INVENTAR";
            rowBindingInventar.Table        = "TBL_INVENTAR";

            rowBindingInventarStandorte.Name = "rowBindingTBL_INVENTAR_STANDORTE";
            rowBindingInventarStandorte.Table = "TBL_INVENTAR_STANDORTE";

            // StandortID and Menge are the only columns filled on both levels, and both get a
            // SteelBlue cell background that marks them as location data.
            Column columnStandortID = new Column();
            columnStandortID.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            columnStandortID.Caption        = "Standort";
            columnStandortID.DataField      = "StandortID";
            columnStandortID.Name           = "StandortID";
            columnStandortID.Resizable      = true;
            columnStandortID.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
            columnStandortID.CellStyle.AlphaBlend = 55;
            columnStandortID.Movable        = true;
            columnStandortID.Sortable       = false;
            columnStandortID.Resizable      = true;

            DataRowCellBinding cellBindingTBL_INVENTAR_STANDORTE_STANDORTID = new DataRowCellBinding();
            cellBindingTBL_INVENTAR_STANDORTE_STANDORTID.Column = columnStandortID;
            cellBindingTBL_INVENTAR_STANDORTE_STANDORTID.Field = columnStandortID.DataField;
            cellBindingTBL_INVENTAR_STANDORTE_STANDORTID.LookupField = null;

            // The same cell binding instance goes to both row bindings, so an item row and its
            // location rows each show their own StandortID field in this column.
            rowBindingInventarStandorte.CellBindings.Add(cellBindingTBL_INVENTAR_STANDORTE_STANDORTID);
            rowBindingInventar.CellBindings.Add(cellBindingTBL_INVENTAR_STANDORTE_STANDORTID);

            Column columnMenge = new Column();
            columnMenge.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            columnMenge.Caption = "Bestand";
            columnMenge.DataField = "Menge";
            columnMenge.Name = "Menge";
            columnMenge.Sortable = false;
            columnStandortID.Resizable = true;
            
            columnMenge.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
            columnMenge.CellStyle.AlphaBlend = 55;
            columnMenge.Movable = true;
            columnMenge.Resizable = true;
            
            DataRowCellBinding cellBindingLAGERMENGE = new DataRowCellBinding();
            cellBindingLAGERMENGE.Column = columnMenge;
            cellBindingLAGERMENGE.Field = columnMenge.DataField;
            cellBindingLAGERMENGE.LookupField = null;
            // Bound on both levels like StandortID, so each row shows the Menge field of its own
            // table.
            rowBindingInventarStandorte.CellBindings.Add(cellBindingLAGERMENGE);
            rowBindingInventar.CellBindings.Add(cellBindingLAGERMENGE);

            // From here on, columns are bound only on rowBindingInventar, so location rows have no
            // value in them.
            Column columnINVENTARNUMMER = new Column();
            columnINVENTARNUMMER.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            columnINVENTARNUMMER.Caption = "Inventarnummer";
            columnINVENTARNUMMER.DataField = "Inventarnummer";
            columnINVENTARNUMMER.Name = "Inventarnummer";
            columnINVENTARNUMMER.CellStyle.AlphaBlend = 55;
            columnINVENTARNUMMER.Width = 120;
            // Not movable, which keeps the number column where it is placed. It also becomes the
            // tree's main column at the end.
            columnINVENTARNUMMER.Movable = false;
            columnINVENTARNUMMER.Resizable = true;
            DataRowCellBinding cellBindingINVENTARNUMMER = new DataRowCellBinding();
            cellBindingINVENTARNUMMER.Column = columnINVENTARNUMMER;
            cellBindingINVENTARNUMMER.Field = columnINVENTARNUMMER.DataField;
            cellBindingINVENTARNUMMER.LookupField = null;
            rowBindingInventar.CellBindings.Add(cellBindingINVENTARNUMMER);

            // Bezeichnung, WarengruppenID, AbteilungsID and KostenstellenID follow the same
            // pattern: manual sizing, movable, resizable, and bound on item rows only.
            Column columnBEZEICHNUNG = new Column();
            columnBEZEICHNUNG.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            columnBEZEICHNUNG.Caption = "Bezeichnung";
            columnBEZEICHNUNG.DataField = "Bezeichnung";
            columnBEZEICHNUNG.Name = "Bezeichnung";
            columnBEZEICHNUNG.CellStyle.AlphaBlend = 55;
            columnBEZEICHNUNG.Width = 120;
            columnBEZEICHNUNG.Movable = true;
            columnBEZEICHNUNG.Resizable = true;
            DataRowCellBinding cellBindingBEZEICHNUNG = new DataRowCellBinding();
            cellBindingBEZEICHNUNG.Column = columnBEZEICHNUNG;
            cellBindingBEZEICHNUNG.Field = columnBEZEICHNUNG.DataField;
            cellBindingBEZEICHNUNG.LookupField = null;
            rowBindingInventar.CellBindings.Add(cellBindingBEZEICHNUNG);

            Column columnWARENGRUPPENID = new Column();
            columnWARENGRUPPENID.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            columnWARENGRUPPENID.Caption = "Warengruppe";
            columnWARENGRUPPENID.DataField = "WarengruppenID";
            columnWARENGRUPPENID.Name = "WarengruppenID";
            columnWARENGRUPPENID.CellStyle.AlphaBlend = 55;
            columnWARENGRUPPENID.Width = 120;
            columnWARENGRUPPENID.Movable = true;
            columnWARENGRUPPENID.Resizable = true;
            DataRowCellBinding cellBindingWARENGRUPPENID = new DataRowCellBinding();
            cellBindingWARENGRUPPENID.Column = columnWARENGRUPPENID;
            cellBindingWARENGRUPPENID.Field = columnWARENGRUPPENID.DataField;
            cellBindingWARENGRUPPENID.LookupField = null;
            rowBindingInventar.CellBindings.Add(cellBindingWARENGRUPPENID);

            Column columnWARENGRUPPENName = new Column();
            columnWARENGRUPPENName.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            columnWARENGRUPPENName.Caption = "Warengruppe";
            columnWARENGRUPPENName.DataField = "WarengruppenName";
            columnWARENGRUPPENName.Name = "WarengruppenName";
            columnWARENGRUPPENName.CellStyle.AlphaBlend = 55;
            columnWARENGRUPPENName.Width = 120;
            columnWARENGRUPPENName.Movable = true;
            columnWARENGRUPPENName.Resizable = true;
            DataRowCellBinding cellBindingWARENGRUPPENName = new DataRowCellBinding();
            cellBindingWARENGRUPPENName.Column = columnWARENGRUPPENName;
            cellBindingWARENGRUPPENName.Field = columnWARENGRUPPENName.DataField;
            cellBindingWARENGRUPPENName.LookupField = null;
            rowBindingInventar.CellBindings.Add(cellBindingWARENGRUPPENName);

            Column columnOrganisationOE = new Column();
            columnOrganisationOE.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            columnOrganisationOE.Caption = "Abteilung";
            columnOrganisationOE.DataField = "AbteilungsID";
            columnOrganisationOE.Name = "AbteilungsID";
            columnOrganisationOE.CellStyle.AlphaBlend = 55;
            columnOrganisationOE.Width = 100;
            columnOrganisationOE.Movable = true;
            columnOrganisationOE.Resizable = true;            
            DataRowCellBinding cellBindingOrganisationOE = new DataRowCellBinding();
            cellBindingOrganisationOE.Column = columnOrganisationOE;
            cellBindingOrganisationOE.Field = columnOrganisationOE.DataField;
            cellBindingOrganisationOE.LookupField = null;
            rowBindingInventar.CellBindings.Add(cellBindingOrganisationOE);

            Column columnOrganisationOEName = new Column();
            columnOrganisationOEName.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            columnOrganisationOEName.Caption = "Abteilung";
            columnOrganisationOEName.DataField = "AbteilungsName";
            columnOrganisationOEName.Name = "AbteilungsName";
            columnOrganisationOEName.CellStyle.AlphaBlend = 55;
            columnOrganisationOEName.Width = 100;
            columnOrganisationOEName.Movable = true;
            columnOrganisationOEName.Resizable = true;            
            DataRowCellBinding cellBindingOrganisationOEName = new DataRowCellBinding();
            cellBindingOrganisationOEName.Column = columnOrganisationOEName;
            cellBindingOrganisationOEName.Field = columnOrganisationOEName.DataField;
            cellBindingOrganisationOEName.LookupField = null;
            rowBindingInventar.CellBindings.Add(cellBindingOrganisationOEName);

            Column columnKOST = new Column();
            columnKOST.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            columnKOST.Caption = "Kostenstelle";
            columnKOST.DataField = "KostenstellenID";
            columnKOST.Name = "KostenstellenID";
            columnKOST.CellStyle.AlphaBlend = 55;
            columnKOST.Width = 100;
            columnKOST.Movable = true;
            columnKOST.Resizable = true;
            DataRowCellBinding cellBindingKOST = new DataRowCellBinding();
            cellBindingKOST.Column = columnKOST;
            cellBindingKOST.Field = columnKOST.DataField;
            cellBindingKOST.LookupField = null;
            rowBindingInventar.CellBindings.Add(cellBindingKOST);

            // The checks column object is always created, but it is configured, bound and added
            // only when pShowPruefungen is true.
            Column columnPruefungen = new Column();
            if (pShowPruefungen)
            {
                //Pruefung
                columnPruefungen.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
                columnPruefungen.Caption = "P";
                columnPruefungen.DataField = "Pruefungen";
                columnPruefungen.Name = "Pruefungen";
                columnPruefungen.CellStyle.AlphaBlend = 55;
                // Fixed width 30, and it can't be moved, sorted or resized, so it stays a narrow
                // marker column right after Inventarnummer.
                columnPruefungen.Width = 30;
                columnPruefungen.Movable = false;
                columnPruefungen.Sortable = false;
                columnPruefungen.Resizable = false;
                DataRowCellBinding cellBindingPruefungen = new DataRowCellBinding();
                cellBindingPruefungen.Column = columnPruefungen;
                cellBindingPruefungen.Field = columnPruefungen.DataField;
                cellBindingPruefungen.LookupField = null;
                rowBindingInventar.CellBindings.Add(cellBindingPruefungen);
            }

            // Display order is set here, not by creation order: Inventarnummer, the optional
            // checks column, Bezeichnung, WarengruppenID, AbteilungsID, KostenstellenID,
            // StandortID, Menge. That makes 8 fixed columns with the flag set and 7 without it.
            pVirtTree.Columns.Add(columnINVENTARNUMMER);
            if (pShowPruefungen) pVirtTree.Columns.Add(columnPruefungen);
            pVirtTree.Columns.Add(columnBEZEICHNUNG);
            pVirtTree.Columns.Add(columnWARENGRUPPENID);
            pVirtTree.Columns.Add(columnOrganisationOE);
            pVirtTree.Columns.Add(columnKOST);
            pVirtTree.Columns.Add(columnStandortID);
            pVirtTree.Columns.Add(columnMenge);

            // Both bindings name the same DataRelation, which links each TBL_INVENTAR row to its
            // TBL_INVENTAR_STANDORTE children. The bound DataSet must define a relation with
            // exactly this name.
            rowBindingInventar.ChildRelation = "TBL_INVENTARTBL_INVENTAR_STANDORT";
            rowBindingInventarStandorte.ParentRelation = "TBL_INVENTARTBL_INVENTAR_STANDORT";

            // Bindings are registered per table as view binding, then row binding, with the item
            // table first and the location table second.
            pVirtTree.RowBindings.Add(viewBindingInventar);
            pVirtTree.RowBindings.Add(rowBindingInventar);
            pVirtTree.RowBindings.Add(viewBindingInventarStandorte);
            pVirtTree.RowBindings.Add(rowBindingInventarStandorte);

            // A null or empty table adds no columns. Each row's Name value becomes the caption,
            // data field and name of a new column.
            if (tblInventarSpalten != null)
            {
                foreach (System.Data.DataRow spalte in tblInventarSpalten.Rows)
                {
                    Column columnZusatz = new Column();
                    // Extra columns use AutoIncrease sizing from a MinWidth and Width of 120, and
                    // they can't be sorted.
                    columnZusatz.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
                    columnZusatz.Caption = spalte["Name"].ToString();
                    columnZusatz.DataField = spalte["Name"].ToString();
                    columnZusatz.Name = spalte["Name"].ToString();
                    columnZusatz.CellStyle.AlphaBlend = 55;
                    columnZusatz.MinWidth = 120;
                    columnZusatz.Width = 120;
                    columnZusatz.Active = true;
                    columnZusatz.Sortable = false;
                    DataRowCellBinding cellBindingZusatz = new DataRowCellBinding();
                    cellBindingZusatz.Column = columnZusatz;
                    cellBindingZusatz.Field = columnZusatz.DataField;
                    cellBindingZusatz.LookupField = null;
                    // Bound only on item rows and appended after Menge. With the flag set and two
                    // extra rows, the tree ends with 10 columns.
                    rowBindingInventar.CellBindings.Add(cellBindingZusatz);
                    pVirtTree.Columns.Add(columnZusatz);
                }
            }

            // MainColumn is the column in which the tree shows its levels. By this point the fixed
            // columns are in place, so Inventarnummer gets that role.
            if (pVirtTree.Columns.Count > 0)
            {
                pVirtTree.MainColumn = columnINVENTARNUMMER;
            }
            else
            {
                pVirtTree.MainColumn = null;
            }
        }

    }
}
