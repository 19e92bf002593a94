/*
 * Rebuilds the columns and row bindings of a MiroVex virtual tree so that it shows rows of
 * TBL_INVENTAR with rows of TBL_INVENTAR_STANDORTE as their children. setColumns first clears the
 * tree's existing row bindings and columns. It then creates a view binding and a row binding for
 * each table, builds fixed columns with localized captions, and attaches a DataRowCellBinding to
 * each column. The two row bindings are linked through the TBL_INVENTARTBL_INVENTAR_STANDORT
 * relation. Extra columns are appended for each row of an optional column table, and the
 * inventory-number column is made the main column.
 */
using System.Data;

using Infralution.Controls.VirtualTree;

using RaldaTor;
using System.Collections;
using ZenraVo.CTR;
using ZenraVo.DAL;
using System.Drawing;

using System.Windows.Forms;
using System.Xml.Xsl;
using System.Xml.XPath;

namespace MineTia.Controls
{
    /// <summary>
    /// Stateless helper; each call changes only the tree that is passed in.
    /// </summary>
    public class VirtualTreeBuilder
    {
        /// <summary>
        /// Changes pVirtTree in place and never reassigns the ref. A null tblInventarSpalten adds
        /// no extra columns; otherwise each of its rows must have a Name column. pShowPruefungen
        /// adds a narrow, fixed Pruefungen column directly after Inventarnummer. Calling the method
        /// again rebuilds the tree, because its row bindings and columns are cleared first.
        /// </summary>
        public static void setColumns(ref ZenraVo.CTR.MiroVex pVirtTree, System.Data.DataTable tblInventarSpalten,bool pShowPruefungen)
        {
            //Clear Rowbindings
            ((CollectionBase)pVirtTree.RowBindings).Clear();

            // Create the DataView row bindings
            DataViewRowBinding viewBindings = new DataViewRowBinding();
            // The _Art bindings serve the location table; the others serve the inventory table.
            DataViewRowBinding viewBindings_Art = new DataViewRowBinding();

            // Create the DataRow row bindings
            DataRowRowBinding rowBindings = new DataRowRowBinding();
            DataRowRowBinding rowBindings_Art = new DataRowRowBinding();

            // Clear Binding
            rowBindings.CellBindings.Clear();
            rowBindings_Art.CellBindings.Clear();
            // Without this, a second call would append a second full set of columns to the ones
            // from the first call.
            pVirtTree.Columns.Clear();

            // The Table names must match the DataTable names in the bound data for the bindings to
            // apply.
            viewBindings.Name = "viewBindingTBL_INVENTAR";
            viewBindings.Table = "TBL_INVENTAR";

            viewBindings_Art.Name = "viewBindingTBL_INVENTAR_STANDORTE";
            viewBindings_Art.Table = "TBL_INVENTAR_STANDORTE";

            rowBindings.Name = "rowBindingTBL_INVENTAR";
            rowBindings.Table = "TBL_INVENTAR";

            rowBindings_Art.Name = "rowBindingTBL_INVENTAR_STANDORTE";
            rowBindings_Art.Table = "TBL_INVENTAR_STANDORTE";

            // create the columns and bind them to the fields of the tables
            Column colStandortID = new Column();
            colStandortID.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            // Captions come from the resource manager for the current host culture, so they follow
            // the UI language rather than the field name.
            colStandortID.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen52", Global.Host.CultureInfo);
            colStandortID.DataField = "StandortID";
            colStandortID.Name = "StandortID";
            colStandortID.Resizable = true;

            // StandortID and Menge are the only columns bound for both tables, and they share this
            // tinted cell style.
            colStandortID.CellStyle.BackColor = Color.SteelBlue;
            colStandortID.CellStyle.AlphaBlend = 55;
            colStandortID.Movable = true;
            colStandortID.Sortable = false;
            colStandortID.Resizable = true;

            DataRowCellBinding colCompanyNameBinding_Art = new DataRowCellBinding();
            colCompanyNameBinding_Art.Column = colStandortID;
            colCompanyNameBinding_Art.Field = colStandortID.DataField;
            colCompanyNameBinding_Art.LookupField = null;
            rowBindings_Art.CellBindings.Add(colCompanyNameBinding_Art);
            // One binding instance is added to both row bindings, so StandortID is read from the
            // matching field of an inventory row or a location row.
            rowBindings.CellBindings.Add(colCompanyNameBinding_Art);

            Column colMenge = new Column();
            colMenge.AutoSizePolicy = ColumnAutoSizePolicy.AutoFit;
            colMenge.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen56", Global.Host.CultureInfo);
            colMenge.DataField = "Menge";
            colMenge.Name = "Menge";
            colMenge.Sortable = false;
            colStandortID.Resizable = true;

            colMenge.CellStyle.BackColor = Color.SteelBlue;
            colMenge.CellStyle.AlphaBlend = 55;
            colMenge.Movable = true;
            colMenge.Resizable = true;

            DataRowCellBinding colMengeBinding = new DataRowCellBinding();
            colMengeBinding.Column = colMenge;
            colMengeBinding.Field = colMenge.DataField;
            colMengeBinding.LookupField = null;
            // Like StandortID, Menge is bound for both tables, so location child rows show their
            // own quantity.
            rowBindings_Art.CellBindings.Add(colMengeBinding);
            rowBindings.CellBindings.Add(colMengeBinding);

            Column colInventarnummer = new Column();
            colInventarnummer.AutoSizePolicy = ColumnAutoSizePolicy.AutoFit;
            colInventarnummer.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen57", Global.Host.CultureInfo);
            colInventarnummer.DataField = "Inventarnummer";
            colInventarnummer.Name = "Inventarnummer";
            colInventarnummer.CellStyle.AlphaBlend = 55;
            colInventarnummer.Width = 120;
            // Inventarnummer is not movable, so it stays the leading column in front of the
            // optional Pruefungen column.
            colInventarnummer.Movable = false;
            colInventarnummer.Resizable = true;

            DataRowCellBinding colMainColumnBinding = new DataRowCellBinding();
            colMainColumnBinding.Column = colInventarnummer;
            colMainColumnBinding.Field = colInventarnummer.DataField;
            colMainColumnBinding.LookupField = null;
            // Bound only for inventory rows, so location child rows show no value in this column.
            rowBindings.CellBindings.Add(colMainColumnBinding);

            Column colBezeichnung = new Column();
            colBezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            colBezeichnung.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen58", Global.Host.CultureInfo);
            colBezeichnung.DataField = "Bezeichnung";
            colBezeichnung.Name = "Bezeichnung";
            colBezeichnung.CellStyle.AlphaBlend = 55;
            colBezeichnung.Width = 120;
            colBezeichnung.Movable = true;
            colBezeichnung.Resizable = true;

            DataRowCellBinding colBezeichnungBinding = new DataRowCellBinding();
            colBezeichnungBinding.Column = colBezeichnung;
            colBezeichnungBinding.Field = colBezeichnung.DataField;
            colBezeichnungBinding.LookupField = null;
            // From here on, each fixed column is bound only in rowBindings, so these cells are
            // filled only for inventory rows.
            rowBindings.CellBindings.Add(colBezeichnungBinding);

            Column colWarengruppenID = new Column();
            colWarengruppenID.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            colWarengruppenID.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen59", Global.Host.CultureInfo);
            colWarengruppenID.DataField = "WarengruppenID";
            colWarengruppenID.Name = "WarengruppenID";
            colWarengruppenID.CellStyle.AlphaBlend = 55;
            colWarengruppenID.Width = 120;
            colWarengruppenID.Movable = true;
            colWarengruppenID.Resizable = true;

            DataRowCellBinding colWarengruppenIDBinding = new DataRowCellBinding();
            colWarengruppenIDBinding.Column = colWarengruppenID;
            colWarengruppenIDBinding.Field = colWarengruppenID.DataField;
            colWarengruppenIDBinding.LookupField = null;
            rowBindings.CellBindings.Add(colWarengruppenIDBinding);

            Column colWarengruppenName = new Column();
            colWarengruppenName.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            colWarengruppenName.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen59", Global.Host.CultureInfo);
            colWarengruppenName.DataField = "WarengruppenName";
            colWarengruppenName.Name = "WarengruppenName";
            colWarengruppenName.CellStyle.AlphaBlend = 55;
            colWarengruppenName.Width = 120;
            colWarengruppenName.Movable = true;
            colWarengruppenName.Resizable = true;

            DataRowCellBinding colWarengruppenNameBinding = new DataRowCellBinding();
            colWarengruppenNameBinding.Column = colWarengruppenName;
            colWarengruppenNameBinding.Field = colWarengruppenName.DataField;
            colWarengruppenNameBinding.LookupField = null;
            rowBindings.CellBindings.Add(colWarengruppenNameBinding);

            Column colAbteilungsID = new Column();
            colAbteilungsID.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            colAbteilungsID.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen60", Global.Host.CultureInfo);
            colAbteilungsID.DataField = "AbteilungsID";
            colAbteilungsID.Name = "AbteilungsID";
            colAbteilungsID.CellStyle.AlphaBlend = 55;
            colAbteilungsID.Width = 100;
            colAbteilungsID.Movable = true;
            colAbteilungsID.Resizable = true;

            DataRowCellBinding colAbteilungsIDBinding = new DataRowCellBinding();
            colAbteilungsIDBinding.Column = colAbteilungsID;
            colAbteilungsIDBinding.Field = colAbteilungsID.DataField;
            colAbteilungsIDBinding.LookupField = null;
            rowBindings.CellBindings.Add(colAbteilungsIDBinding);

            Column colAbteilungsname = new Column();
            colAbteilungsname.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            colAbteilungsname.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen60", Global.Host.CultureInfo);
            colAbteilungsname.DataField = "AbteilungsName";
            colAbteilungsname.Name = "AbteilungsName";
            colAbteilungsname.CellStyle.AlphaBlend = 55;
            colAbteilungsname.Width = 100;
            colAbteilungsname.Movable = true;
            colAbteilungsname.Resizable = true;

            DataRowCellBinding colAbteilungsnameBinding = new DataRowCellBinding();
            colAbteilungsnameBinding.Column = colAbteilungsname;
            colAbteilungsnameBinding.Field = colAbteilungsname.DataField;
            colAbteilungsnameBinding.LookupField = null;
            rowBindings.CellBindings.Add(colAbteilungsnameBinding);

            Column colKostenstellenID = new Column();
            colKostenstellenID.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            colKostenstellenID.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen61", Global.Host.CultureInfo);
            colKostenstellenID.DataField = "KostenstellenID";
            colKostenstellenID.Name = "KostenstellenID";
            colKostenstellenID.CellStyle.AlphaBlend = 55;
            colKostenstellenID.Width = 100;
            colKostenstellenID.Movable = true;
            colKostenstellenID.Resizable = true;

            DataRowCellBinding colKostenstellenIDBinding = new DataRowCellBinding();
            colKostenstellenIDBinding.Column = colKostenstellenID;
            colKostenstellenIDBinding.Field = colKostenstellenID.DataField;
            colKostenstellenIDBinding.LookupField = null;
            rowBindings.CellBindings.Add(colKostenstellenIDBinding);

            // The column is created even when the flag is off, but it is configured and bound only
            // inside the if block and added to the tree only under the same condition.
            Column colPruefungen = new Column();
            if (pShowPruefungen)
            {
                colPruefungen.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
                colPruefungen.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen62", Global.Host.CultureInfo);
                colPruefungen.DataField = "Pruefungen";
                colPruefungen.Name = "Pruefungen";
                colPruefungen.CellStyle.AlphaBlend = 55;
                // A width of 30 that cannot be resized or moved keeps this a narrow marker column.
                colPruefungen.Width = 30;
                colPruefungen.Movable = false;
                colPruefungen.Sortable = false;
                colPruefungen.Resizable = false;

                DataRowCellBinding colPruefungenBinding = new DataRowCellBinding();
                colPruefungenBinding.Column = colPruefungen;
                colPruefungenBinding.Field = colPruefungen.DataField;
                colPruefungenBinding.LookupField = null;
                rowBindings.CellBindings.Add(colPruefungenBinding);
            }


            // now add the columns to the columns collection
            pVirtTree.Columns.Add(colInventarnummer);
            if (pShowPruefungen)
                pVirtTree.Columns.Add(colPruefungen);

            pVirtTree.Columns.Add(colBezeichnung);
            pVirtTree.Columns.Add(colWarengruppenID);
            pVirtTree.Columns.Add(colAbteilungsID);
            pVirtTree.Columns.Add(colKostenstellenID);
            pVirtTree.Columns.Add(colStandortID);
            pVirtTree.Columns.Add(colMenge);

            //Setzen der Binding properties
            rowBindings.ChildRelation =
                "TBL_INVENTARTBL_INVENTAR_STANDORT";

            // Inventory rows get their children through this relation, and the location binding
            // matches rows reached through that same relation.
            rowBindings_Art.ParentRelation =
                "TBL_INVENTARTBL_INVENTAR_STANDORT";

            // Each table gets its view binding added before its row binding, and the inventory
            // pair comes before the location pair.
            pVirtTree.RowBindings.Add(viewBindings);
            pVirtTree.RowBindings.Add(rowBindings);

            pVirtTree.RowBindings.Add(viewBindings_Art);
            pVirtTree.RowBindings.Add(rowBindings_Art);

            // create columns for TBL_INVENTAR_SPALTEN
            if (tblInventarSpalten !=null)
            {
                // One column is added for each row, in table order, after the fixed columns. For
                // example, two rows with the flag off give 7 fixed plus 2 extra, which is 9
                // columns.
                foreach (System.Data.DataRow InvSpaltenR in tblInventarSpalten.Rows)
                {
                    Column AddCol = new Column();
                    AddCol.AutoSizePolicy = ColumnAutoSizePolicy.AutoFit;
                    // Name serves as caption, data field and column name. Reading it throws an
                    // ArgumentException if the table has no Name column.
                    AddCol.Caption = InvSpaltenR["Name"].ToString();
                    AddCol.DataField = InvSpaltenR["Name"].ToString();
                    AddCol.Name = InvSpaltenR["Name"].ToString();
                    AddCol.CellStyle.AlphaBlend =55;
                    // MinWidth and Width are both 120, so these columns start at their minimum
                    // width.
                    AddCol.MinWidth=120;
                    AddCol.Width = 120;
                    AddCol.Active = true;
                    AddCol.Sortable = false;

                    DataRowCellBinding AddBinding = new DataRowCellBinding();
                    AddBinding.Column = AddCol;
                    AddBinding.Field = AddCol.DataField;
                    AddBinding.LookupField = null;
                    // Extra columns are bound only for inventory rows, so each Name must be a
                    // field of TBL_INVENTAR.
                    rowBindings.CellBindings.Add(AddBinding);

                    pVirtTree.Columns.Add(AddCol);

                }
            }
            // MainColumn is always set to colInventarnummer when any column exists, whatever else
            // the flag or the extra table added.
            if (pVirtTree.Columns.Count > 0)
                pVirtTree.MainColumn = colInventarnummer;
            else
                pVirtTree.MainColumn = null;

        }
    }
}
