/*
 * Sets up the columns and row bindings of an Infralution VirtualTree control for three list views:
 * objects from TBL_OBJEKTE, the same objects with Brandschau columns, and all Brandschauen with
 * their Nachschauen nested below. Every builder follows the same order: clear the tree's row
 * bindings and columns, name the bindings and point them at table names, create each Column with a
 * DataRowCellBinding that links it to a data field, add the columns and row bindings, then choose
 * the main column. The static methods build fixed column sets. The instance path goes from
 * SetColumns to one setColumns* method chosen by Sicht, which turns a list of ColumnDefinition
 * entries into columns through the createColumn_* helpers. GetDefaultColumns supplies such a list,
 * and each name in it matches a branch of the builder for the same Sicht.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Infralution.Controls.VirtualTree;

using ZenraVo.CTR;
using ZenraVo.BLL;

namespace ZenraVo.Forms.Objekt
{
    /// <summary>
    /// Derives from VirtualTreeBuilder, whose constructor receives the data access object. The
    /// instance builders also call getDictionaryFeldIdMaskIdToFeldName and createColumn_FeldDef for
    /// column names that contain a semicolon. Every other column comes from the createColumn_*
    /// helpers at the end of the class, and each helper registers its own cell binding on the row
    /// binding it is given.
    /// </summary>
    public class VirtualTreeBuilderObjekt : VirtualTreeBuilder
    {
        /// <summary>
        /// Chooses the column layout. SetColumns dispatches on this value and GetDefaultColumns
        /// returns a matching default list. Objekte and Brandschau both bind rows of TBL_OBJEKTE,
        /// while AlleBrandschauen binds TBL_BRANDSCHAUEN rows and places TBL_NACHSCHAUEN rows
        /// beneath them.
        /// </summary>
        public enum Sicht
        {
            Objekte = 0,
            Brandschau = 1,
            AlleBrandschauen = 2
        }

        #region Methoden

        /// <summary>
        /// Lays out a fixed Objekte view: StandortID, Bezeichnung and NutzungsartID, followed by
        /// one column per row of tblObjektSpalten. The ref parameters are never reassigned here, so
        /// the caller's binding objects are changed in place and the caller must keep using those
        /// same objects with the tree. Calling the method again rebuilds everything, because the
        /// first three statements empty the tree and the row binding before anything is added.
        /// </summary>
        public static void setColumns(ref CTR.MiroVex pVirtTree, ref DataViewRowBinding pViewBindingTBL_OBJEKTE, ref DataRowRowBinding pRowBindingTBL_OBJEKTE, DataTable tblObjektSpalten)
        {
            // Bindings zurücksetzen 
            pVirtTree.RowBindings.Clear();
            // The row binding comes from the caller and survives between calls, so its old cell
            // bindings have to be removed here. Otherwise they would still point at Column objects
            // that the next line takes out of the tree, and each call would add another full set
            // of cell bindings.
            pRowBindingTBL_OBJEKTE.CellBindings.Clear();
            pVirtTree.Columns.Clear();
            // Ziel ist es ggf. personenbezogene, gespeicherte Filter für Objekte sichtbar zu machen in einer Listenansicht mit den Feldern:
            // Objektnummer, Standort, objektbezeichnung  

            pViewBindingTBL_OBJEKTE.Name = "viewBindingTBL_OBJEKTE";
            // Both the view binding and the row binding name TBL_OBJEKTE. The view binding covers
            // the table's row list and the row binding covers each single row. The table name must
            // match the data source's table name exactly, or neither binding finds its data.
            pViewBindingTBL_OBJEKTE.Table = "TBL_OBJEKTE";

            pRowBindingTBL_OBJEKTE.Name = "rowBindingTBL_OBJEKTE";
            pRowBindingTBL_OBJEKTE.Table = "TBL_OBJEKTE";

            // Column erstellen und konfigurieren
            Column ColumnBezeichnung = new Column();
            ColumnBezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            // The caption is read from the application's resources for GlobalData.CultureInfo, so
            // the header text follows the selected culture. The same resource key is used for
            // every Bezeichnung column in this class.
            ColumnBezeichnung.Caption = GlobalData.ResourceManager.GetString("Autogen56", GlobalData.CultureInfo);
            ColumnBezeichnung.DataField = "Bezeichnung";
            ColumnBezeichnung.Name = "Bezeichnung";
            ColumnBezeichnung.CellStyle.AlphaBlend = 55;
            ColumnBezeichnung.Width = 100;
            ColumnBezeichnung.Movable = true;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding PropertyValueCellBindingBezeichnung = new DataRowCellBinding();
            // The cell binding ties this Column to the field of the same name. Field is copied
            // from DataField, so the two stay in step only if DataField is set first, as here. No
            // lookup field is configured.
            PropertyValueCellBindingBezeichnung.Column = ColumnBezeichnung;
            PropertyValueCellBindingBezeichnung.Field = ColumnBezeichnung.DataField;

            PropertyValueCellBindingBezeichnung.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingBezeichnung);

            Column ColumnNutzungsartID = new Column();
            ColumnNutzungsartID.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            ColumnNutzungsartID.Caption = GlobalData.ResourceManager.GetString("Autogen249", GlobalData.CultureInfo);
            ColumnNutzungsartID.DataField = "NutzungsartID";
            ColumnNutzungsartID.Name = "NutzungsartID";
            ColumnNutzungsartID.Width = 100;
            // In this layout StandortID and NutzungsartID are pinned and cannot be moved, while
            // Bezeichnung above stays movable.
            ColumnNutzungsartID.Pinned = true;
            ColumnNutzungsartID.CellStyle.AlphaBlend = 55;
            ColumnNutzungsartID.Movable = false;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding PropertyValueCellBindingNutzungsartID = new DataRowCellBinding();
            PropertyValueCellBindingNutzungsartID.Column = ColumnNutzungsartID;
            PropertyValueCellBindingNutzungsartID.Field = ColumnNutzungsartID.DataField;

            PropertyValueCellBindingNutzungsartID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingNutzungsartID);

            // Column erstellen und konfigurieren
            Column ColumnStandortID = new Column();
            ColumnStandortID.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            ColumnStandortID.Caption = GlobalData.ResourceManager.GetString("Autogen323", GlobalData.CultureInfo);
            ColumnStandortID.DataField = "StandortID";
            ColumnStandortID.Name = "StandortID";
            ColumnStandortID.Width = 100;
            ColumnStandortID.Pinned = true;
            ColumnStandortID.CellStyle.AlphaBlend = 55;
            ColumnStandortID.Movable = false;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding PropertyValueCellBindingStandortID = new DataRowCellBinding();
            PropertyValueCellBindingStandortID.Column = ColumnStandortID;
            PropertyValueCellBindingStandortID.Field = ColumnStandortID.DataField;

            PropertyValueCellBindingStandortID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingStandortID);

            // The order of these calls sets the visible column order: StandortID, Bezeichnung,
            // NutzungsartID. This differs from the order in which the columns were created above.
            pVirtTree.Columns.Add(ColumnStandortID);
            pVirtTree.Columns.Add(ColumnBezeichnung);
            pVirtTree.Columns.Add(ColumnNutzungsartID);
            // The row bindings are added only after every fixed cell binding has been registered
            // on them, with the view binding ahead of the row binding. The extra columns that
            // follow add their cell bindings to the same row binding object, which is already in
            // the tree at that point.
            pVirtTree.RowBindings.Add(pViewBindingTBL_OBJEKTE);
            pVirtTree.RowBindings.Add(pRowBindingTBL_OBJEKTE);

            // A null table skips the extra columns and an empty table adds none. Each row must
            // have a Name column, otherwise the DataRow indexer throws before any further column
            // is created.
            if (tblObjektSpalten != null)
            {
                foreach (DataRow dr in tblObjektSpalten.Rows)
                {
                    // Column erstellen und konfigurieren
                    Column column = new Column();
                    column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
                    // The Name value serves as caption, data field and column name at once. It
                    // must therefore equal a column of TBL_OBJEKTE for the cells to show values. A
                    // table that lists the same name twice yields two columns with the same Name.
                    column.Caption = dr["Name"].ToString();
                    column.DataField = dr["Name"].ToString();
                    column.Name = dr["Name"].ToString();
                    column.CellStyle.AlphaBlend = 55;
                    // Extra columns get a fixed width of 120, with the same value as their minimum
                    // width, and sorting is turned off for them.
                    column.MinWidth = 120;
                    column.Width = 120;
                    column.Active = true;
                    column.Sortable = false;
                    // DataRowCellBinding erstellen und konfigurieren
                    DataRowCellBinding PropertyValueCellBindingColumn = new DataRowCellBinding();
                    PropertyValueCellBindingColumn.Column = column;
                    PropertyValueCellBindingColumn.Field = column.DataField;

                    PropertyValueCellBindingColumn.LookupField = null;
                    pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingColumn);
                    pVirtTree.Columns.Add(column);
                }
            }

            // Three fixed columns were added above, so the count is at least 3 at this point and
            // StandortID is always made the main column.
            if (pVirtTree.Columns.Count > 0)
                pVirtTree.MainColumn = ColumnStandortID;
            else
                pVirtTree.MainColumn = null;
        }

        /// <summary>
        /// Lays out the fixed Brandschau view on TBL_OBJEKTE rows: the three object columns, then
        /// BrandschauDatum, BrandschauAnlass and BrandschauDurchgefuehrtAm, then one column per row
        /// of tblObjektSpalten. It follows the same clear, configure and add sequence as
        /// setColumns, except that StandortID and NutzungsartID are neither pinned nor locked in
        /// place here.
        /// </summary>
        public static void setColumnsBrandschau(ref CTR.MiroVex pVirtTree, ref DataViewRowBinding pViewBindingTBL_OBJEKTE, ref DataRowRowBinding pRowBindingTBL_OBJEKTE, DataTable tblObjektSpalten)
        {
            // Bindings zurücksetzen 
            pVirtTree.RowBindings.Clear();
            // As in setColumns, the reused row binding must lose its old cell bindings before new
            // ones are added, or columns from a previous layout would stay bound.
            pRowBindingTBL_OBJEKTE.CellBindings.Clear();
            pVirtTree.Columns.Clear();
            // Ziel ist es ggf. personenbezogene, gespeicherte Filter für Objekte sichtbar zu machen in einer Listenansicht mit den Feldern:
            // Objektnummer, Standort, objektbezeichnung  

            pViewBindingTBL_OBJEKTE.Name = "viewBindingTBL_OBJEKTE";
            pViewBindingTBL_OBJEKTE.Table = "TBL_OBJEKTE";

            pRowBindingTBL_OBJEKTE.Name = "rowBindingTBL_OBJEKTE";
            pRowBindingTBL_OBJEKTE.Table = "TBL_OBJEKTE";

            // Column erstellen und konfigurieren
            Column ColumnBezeichnung = new Column();
            ColumnBezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            ColumnBezeichnung.Caption = GlobalData.ResourceManager.GetString("Autogen56", GlobalData.CultureInfo);
            ColumnBezeichnung.DataField = "Bezeichnung";
            ColumnBezeichnung.Name = "Bezeichnung";
            ColumnBezeichnung.CellStyle.AlphaBlend = 55;
            ColumnBezeichnung.Width = 100;
            ColumnBezeichnung.Movable = true;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding PropertyValueCellBindingBezeichnung = new DataRowCellBinding();
            PropertyValueCellBindingBezeichnung.Column = ColumnBezeichnung;
            PropertyValueCellBindingBezeichnung.Field = ColumnBezeichnung.DataField;

            PropertyValueCellBindingBezeichnung.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingBezeichnung);

            Column ColumnNutzungsartID = new Column();
            ColumnNutzungsartID.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            ColumnNutzungsartID.Caption = GlobalData.ResourceManager.GetString("Autogen249", GlobalData.CultureInfo);
            ColumnNutzungsartID.DataField = "NutzungsartID";
            ColumnNutzungsartID.Name = "NutzungsartID";
            ColumnNutzungsartID.Width = 100;
            // Unlike the Objekte layout, NutzungsartID here is movable and not pinned.
            ColumnNutzungsartID.Movable = true;
            ColumnNutzungsartID.CellStyle.AlphaBlend = 55;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding PropertyValueCellBindingNutzungsartID = new DataRowCellBinding();
            PropertyValueCellBindingNutzungsartID.Column = ColumnNutzungsartID;
            PropertyValueCellBindingNutzungsartID.Field = ColumnNutzungsartID.DataField;

            PropertyValueCellBindingNutzungsartID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingNutzungsartID);

            // Column erstellen und konfigurieren
            Column ColumnStandortID = new Column();
            ColumnStandortID.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            ColumnStandortID.Caption = GlobalData.ResourceManager.GetString("Autogen323", GlobalData.CultureInfo);
            ColumnStandortID.DataField = "StandortID";
            ColumnStandortID.Name = "StandortID";
            ColumnStandortID.Width = 100;
            ColumnStandortID.CellStyle.AlphaBlend = 55;
            ColumnStandortID.Movable = true;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding PropertyValueCellBindingStandortID = new DataRowCellBinding();
            PropertyValueCellBindingStandortID.Column = ColumnStandortID;
            PropertyValueCellBindingStandortID.Field = ColumnStandortID.DataField;

            PropertyValueCellBindingStandortID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingStandortID);

            // Column erstellen und konfigurieren
            Column ColBrandschauDatum = new Column();
            ColBrandschauDatum.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            ColBrandschauDatum.Caption = GlobalData.ResourceManager.GetString("Autogen324", GlobalData.CultureInfo);
            ColBrandschauDatum.DataField = "BrandschauDatum";
            ColBrandschauDatum.Name = "BrandschauDatum";
            ColBrandschauDatum.Width = 100;
            // The three Brandschau columns share a SteelBlue cell background and have sorting
            // turned off. This sets them apart from the three object columns that precede them.
            ColBrandschauDatum.CellStyle.BackColor = Color.SteelBlue;
            ColBrandschauDatum.CellStyle.AlphaBlend = 55;
            ColBrandschauDatum.Movable = true;
            ColBrandschauDatum.Sortable = false;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding PropertyValueCellBindingBrandschauDatum = new DataRowCellBinding();
            PropertyValueCellBindingBrandschauDatum.Column = ColBrandschauDatum;
            PropertyValueCellBindingBrandschauDatum.Field = ColBrandschauDatum.DataField;

            PropertyValueCellBindingBrandschauDatum.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingBrandschauDatum);

            // Column erstellen und konfigurieren
            Column ColBrandschauAnlass = new Column();
            ColBrandschauAnlass.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            ColBrandschauAnlass.Caption = GlobalData.ResourceManager.GetString("Autogen325", GlobalData.CultureInfo);
            ColBrandschauAnlass.DataField = "BrandschauAnlass";
            ColBrandschauAnlass.Name = "BrandschauAnlass";
            ColBrandschauAnlass.Width = 100;
            ColBrandschauAnlass.CellStyle.BackColor = Color.SteelBlue;
            ColBrandschauAnlass.CellStyle.AlphaBlend = 55;
            ColBrandschauAnlass.Movable = true;
            ColBrandschauAnlass.Sortable = false;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding PropertyValueCellBindingBrandschauAnlass = new DataRowCellBinding();
            PropertyValueCellBindingBrandschauAnlass.Column = ColBrandschauAnlass;
            PropertyValueCellBindingBrandschauAnlass.Field = ColBrandschauAnlass.DataField;

            PropertyValueCellBindingBrandschauAnlass.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingBrandschauAnlass);

            // Column erstellen und konfigurieren
            Column ColBrandschauDurchgefuehrtAm = new Column();
            ColBrandschauDurchgefuehrtAm.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            ColBrandschauDurchgefuehrtAm.Caption = GlobalData.ResourceManager.GetString("Autogen326", GlobalData.CultureInfo);
            ColBrandschauDurchgefuehrtAm.DataField = "BrandschauDurchgefuehrtAm";
            ColBrandschauDurchgefuehrtAm.Name = "BrandschauDurchgefuehrtAm";
            ColBrandschauDurchgefuehrtAm.Width = 100;
            ColBrandschauDurchgefuehrtAm.CellStyle.BackColor = Color.SteelBlue;
            ColBrandschauDurchgefuehrtAm.CellStyle.AlphaBlend = 55;
            ColBrandschauDurchgefuehrtAm.Movable = true;
            ColBrandschauDurchgefuehrtAm.Sortable = false;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding PropertyValueCellBindingBrandschauDurchgefuehrtAm = new DataRowCellBinding();
            PropertyValueCellBindingBrandschauDurchgefuehrtAm.Column = ColBrandschauDurchgefuehrtAm;
            PropertyValueCellBindingBrandschauDurchgefuehrtAm.Field = ColBrandschauDurchgefuehrtAm.DataField;

            PropertyValueCellBindingBrandschauDurchgefuehrtAm.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingBrandschauDurchgefuehrtAm);

            // Visible order: StandortID, Bezeichnung and NutzungsartID, then the three Brandschau
            // columns in the order Datum, Anlass, DurchgefuehrtAm. Extra columns from
            // tblObjektSpalten are appended after the row bindings are added.
            pVirtTree.Columns.Add(ColumnStandortID);
            pVirtTree.Columns.Add(ColumnBezeichnung);
            pVirtTree.Columns.Add(ColumnNutzungsartID);
            pVirtTree.Columns.Add(ColBrandschauDatum);
            pVirtTree.Columns.Add(ColBrandschauAnlass);
            pVirtTree.Columns.Add(ColBrandschauDurchgefuehrtAm);
            pVirtTree.RowBindings.Add(pViewBindingTBL_OBJEKTE);
            pVirtTree.RowBindings.Add(pRowBindingTBL_OBJEKTE);

            // This is the same extra-column loop as in setColumns. These columns come after the
            // six fixed ones and are bound to the same TBL_OBJEKTE row binding; a missing Name
            // column in the table throws here.
            if (tblObjektSpalten != null)
            {
                foreach (DataRow dr in tblObjektSpalten.Rows)
                {
                    // Column erstellen und konfigurieren
                    Column column = new Column();
                    column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
                    column.Caption = dr["Name"].ToString();
                    column.DataField = dr["Name"].ToString();
                    column.Name = dr["Name"].ToString();
                    column.CellStyle.AlphaBlend = 55;
                    column.MinWidth = 120;
                    column.Width = 120;
                    column.Active = true;
                    column.Sortable = false;
                    // DataRowCellBinding erstellen und konfigurieren
                    DataRowCellBinding PropertyValueCellBindingColumn = new DataRowCellBinding();
                    PropertyValueCellBindingColumn.Column = column;
                    PropertyValueCellBindingColumn.Field = column.DataField;

                    PropertyValueCellBindingColumn.LookupField = null;
                    pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingColumn);
                    pVirtTree.Columns.Add(column);
                }
            }

            // Six fixed columns exist at this point, so StandortID is always chosen as the main
            // column.
            if (pVirtTree.Columns.Count > 0)
                pVirtTree.MainColumn = ColumnStandortID;
            else
                pVirtTree.MainColumn = null;
        }

        /// <summary>
        /// Lays out the view of all Brandschauen, with their Nachschauen nested below each one.
        /// Unlike the two methods above, it creates its own four binding objects on every call, so
        /// only the tree needs clearing, and the caller has no handle on these bindings afterwards.
        /// A cell binding added to both row bindings fills its column on Brandschau rows and
        /// Nachschau rows alike.
        /// </summary>
        public static void setColumns_alleBrandschauen(ref CTR.MiroVex pVirtTree)
        {
            // Bindings zurücksetzen 
            pVirtTree.RowBindings.Clear();
            pVirtTree.Columns.Clear();

            // There are two bindings per table: a view binding for the table's row list and a row
            // binding for each row. The row bindings also carry the cell bindings and the
            // parent-child relation set further down.
            DataViewRowBinding pViewBindingTBL_BRANDSCHAUEN = new DataViewRowBinding();
            DataRowRowBinding pRowBindingTBL_BRANDSCHAUEN = new DataRowRowBinding();
            DataViewRowBinding pViewBindingTBL_NACHSCHAUEN = new DataViewRowBinding();
            DataRowRowBinding pRowBindingTBL_NACHSCHAUEN = new DataRowRowBinding();

            // Ziel ist es ggf. personenbezogene, gespeicherte Filter für Brandschauen und Nachschauen sichtbar zu machen in einer Listenansicht mit den verschiedenen Feldern:

            // Brandschauen
            pViewBindingTBL_BRANDSCHAUEN.Name = "viewBindingTBL_BRANDSCHAUEN";
            pViewBindingTBL_BRANDSCHAUEN.Table = "TBL_BRANDSCHAUEN";

            // Nachschauen
            pViewBindingTBL_NACHSCHAUEN.Name = "viewBindingTBL_NACHSCHAUEN";
            pViewBindingTBL_NACHSCHAUEN.Table = "TBL_NACHSCHAUEN";

            // Brandschauen
            pRowBindingTBL_BRANDSCHAUEN.Name = "rowBindingTBL_BRANDSCHAUEN";
            pRowBindingTBL_BRANDSCHAUEN.Table = "TBL_BRANDSCHAUEN";

            // Nachschauen
            pRowBindingTBL_NACHSCHAUEN.Name = "rowBindingTBL_NACHSCHAUEN";
            pRowBindingTBL_NACHSCHAUEN.Table = "TBL_NACHSCHAUEN";

            // Column erstellen und konfigurieren
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen241", GlobalData.CultureInfo);
            column.DataField = "Brandschaunummer";
            column.Name = "Brandschaunummer";
            column.CellStyle.AlphaBlend = 55;
            column.Sortable = true;
            column.Width = 100;
            column.Movable = true;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding CellBindingcolumn = new DataRowCellBinding();
            CellBindingcolumn.Column = column;
            CellBindingcolumn.Field = column.DataField;
            CellBindingcolumn.LookupField = null;

            // The same cell binding object goes into both row bindings. The Brandschaunummer
            // column therefore shows the field of that name on Brandschau rows and on Nachschau
            // rows, so both tables need a field with this name.
            pRowBindingTBL_BRANDSCHAUEN.CellBindings.Add(CellBindingcolumn);
            pRowBindingTBL_NACHSCHAUEN.CellBindings.Add(CellBindingcolumn);

            // Column erstellen und konfigurieren
            Column BezeichnungColumn = new Column();
            BezeichnungColumn.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            BezeichnungColumn.Caption = GlobalData.ResourceManager.GetString("Autogen56", GlobalData.CultureInfo);
            BezeichnungColumn.DataField = "Bezeichnung";
            BezeichnungColumn.Name = "Bezeichnung";
            BezeichnungColumn.CellStyle.AlphaBlend = 55;
            BezeichnungColumn.Width = 100;
            BezeichnungColumn.Movable = true;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding BezeichnungCellBindingColumn = new DataRowCellBinding();
            BezeichnungCellBindingColumn.Column = BezeichnungColumn;
            BezeichnungCellBindingColumn.Field = BezeichnungColumn.DataField;
            BezeichnungCellBindingColumn.LookupField = null;

            // Bezeichnung is bound only on the Brandschau row binding, so Nachschau rows have no
            // cell binding for this column.
            pRowBindingTBL_BRANDSCHAUEN.CellBindings.Add(BezeichnungCellBindingColumn);

            // Column erstellen und konfigurieren
            Column DatumColumn = new Column();
            DatumColumn.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            DatumColumn.Caption = GlobalData.ResourceManager.GetString("Autogen243", GlobalData.CultureInfo);
            DatumColumn.DataField = "Datum";
            DatumColumn.Name = "Datum";
            DatumColumn.Sortable = false;
            DatumColumn.Width = 120;
            DatumColumn.Resizable = true;
            DatumColumn.CellStyle.AlphaBlend = 55;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding DatumCellBindingColumn = new DataRowCellBinding();
            DatumCellBindingColumn.Column = DatumColumn;
            DatumCellBindingColumn.Field = DatumColumn.DataField;
            DatumCellBindingColumn.LookupField = null;

            // Datum, like Notiz, Anlass, DurchgefuehrtAm and DurchgefuehrtVon below, is shared by
            // both row bindings, so each of these fields must exist in both tables.
            pRowBindingTBL_BRANDSCHAUEN.CellBindings.Add(DatumCellBindingColumn);
            pRowBindingTBL_NACHSCHAUEN.CellBindings.Add(DatumCellBindingColumn);

            // Column erstellen und konfigurieren
            Column NotizColumn = new Column();
            // Notiz uses the Manual size policy with a width of 500 and resizing enabled. It
            // therefore keeps its set width until the user drags it, while the other columns use
            // AutoIncrease.
            NotizColumn.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            NotizColumn.Caption = GlobalData.ResourceManager.GetString("Autogen245", GlobalData.CultureInfo);
            NotizColumn.DataField = "Notiz";
            NotizColumn.Name = "Notiz";
            NotizColumn.CellStyle.AlphaBlend = 55;
            NotizColumn.Width = 500;
            NotizColumn.Movable = true;
            NotizColumn.Sortable = false;
            NotizColumn.Resizable = true;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding NotizCellBindingColumn = new DataRowCellBinding();
            NotizCellBindingColumn.Column = NotizColumn;
            NotizCellBindingColumn.Field = NotizColumn.DataField;
            NotizCellBindingColumn.LookupField = null;

            pRowBindingTBL_BRANDSCHAUEN.CellBindings.Add(NotizCellBindingColumn);
            pRowBindingTBL_NACHSCHAUEN.CellBindings.Add(NotizCellBindingColumn);

            // Column erstellen und konfigurieren
            Column AnlassColumn = new Column();
            AnlassColumn.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            AnlassColumn.Caption = GlobalData.ResourceManager.GetString("Autogen325", GlobalData.CultureInfo);
            AnlassColumn.DataField = "Anlass";
            AnlassColumn.Name = "Anlass";
            AnlassColumn.CellStyle.AlphaBlend = 55;
            AnlassColumn.Width = 100;
            AnlassColumn.Movable = true;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding AnlassCellBindingColumn = new DataRowCellBinding();
            AnlassCellBindingColumn.Column = AnlassColumn;
            AnlassCellBindingColumn.Field = AnlassColumn.DataField;
            AnlassCellBindingColumn.LookupField = null;

            pRowBindingTBL_BRANDSCHAUEN.CellBindings.Add(AnlassCellBindingColumn);
            pRowBindingTBL_NACHSCHAUEN.CellBindings.Add(AnlassCellBindingColumn);

            // Column erstellen und konfigurieren
            Column DurchgefuehrtAmColumn = new Column();
            DurchgefuehrtAmColumn.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            DurchgefuehrtAmColumn.Caption = GlobalData.ResourceManager.GetString("Autogen327", GlobalData.CultureInfo);
            DurchgefuehrtAmColumn.DataField = "DurchgefuehrtAm";
            DurchgefuehrtAmColumn.Name = "DurchgefuehrtAm";
            DurchgefuehrtAmColumn.CellStyle.AlphaBlend = 55;
            DurchgefuehrtAmColumn.Width = 100;
            DurchgefuehrtAmColumn.Movable = true;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding DurchgefuehrtAmCellBindingColumn = new DataRowCellBinding();
            DurchgefuehrtAmCellBindingColumn.Column = DurchgefuehrtAmColumn;
            DurchgefuehrtAmCellBindingColumn.Field = DurchgefuehrtAmColumn.DataField;
            DurchgefuehrtAmCellBindingColumn.LookupField = null;

            pRowBindingTBL_BRANDSCHAUEN.CellBindings.Add(DurchgefuehrtAmCellBindingColumn);
            pRowBindingTBL_NACHSCHAUEN.CellBindings.Add(DurchgefuehrtAmCellBindingColumn);

            // Column erstellen und konfigurieren
            Column DurchgefuehrtVonColumn = new Column();
            DurchgefuehrtVonColumn.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            DurchgefuehrtVonColumn.Caption = GlobalData.ResourceManager.GetString("Autogen328", GlobalData.CultureInfo);
            DurchgefuehrtVonColumn.DataField = "DurchgefuehrtVon";
            DurchgefuehrtVonColumn.Name = "DurchgefuehrtVon";
            DurchgefuehrtVonColumn.CellStyle.AlphaBlend = 55;
            DurchgefuehrtVonColumn.Width = 100;
            DurchgefuehrtVonColumn.Movable = true;

            // DataRowCellBinding erstellen und konfigurieren
            DataRowCellBinding DurchgefuehrtVonCellBindingColumn = new DataRowCellBinding();
            DurchgefuehrtVonCellBindingColumn.Column = DurchgefuehrtVonColumn;
            DurchgefuehrtVonCellBindingColumn.Field = DurchgefuehrtVonColumn.DataField;
            DurchgefuehrtVonCellBindingColumn.LookupField = null;

            pRowBindingTBL_BRANDSCHAUEN.CellBindings.Add(DurchgefuehrtVonCellBindingColumn);
            pRowBindingTBL_NACHSCHAUEN.CellBindings.Add(DurchgefuehrtVonCellBindingColumn);

            // Columns hinzufügen
            pVirtTree.Columns.Add(column);
            pVirtTree.Columns.Add(BezeichnungColumn);
            pVirtTree.Columns.Add(AnlassColumn);
            pVirtTree.Columns.Add(DatumColumn);
            pVirtTree.Columns.Add(DurchgefuehrtAmColumn);
            pVirtTree.Columns.Add(DurchgefuehrtVonColumn);

            // Verlinkungen der Stammsätze
            pRowBindingTBL_BRANDSCHAUEN.ChildRelation = "TBL_BRANDSCHAUENTBL_NACHSCHAUEN";
            // Both row bindings name the same relation, which must exist in the data source
            // between TBL_BRANDSCHAUEN and TBL_NACHSCHAUEN. The Brandschau binding reaches its
            // child rows through this relation and the Nachschau binding names it as its parent,
            // so each Nachschau appears under the Brandschau it belongs to.
            pRowBindingTBL_NACHSCHAUEN.ParentRelation = "TBL_BRANDSCHAUENTBL_NACHSCHAUEN";

            // RowBindings hinzufügen
            pVirtTree.RowBindings.Add(pViewBindingTBL_BRANDSCHAUEN);
            pVirtTree.RowBindings.Add(pViewBindingTBL_NACHSCHAUEN);
            pVirtTree.RowBindings.Add(pRowBindingTBL_BRANDSCHAUEN);
            pVirtTree.RowBindings.Add(pRowBindingTBL_NACHSCHAUEN);

            // Six columns were added, so Brandschaunummer is always the main column here.
            if (pVirtTree.Columns.Count > 0)
                pVirtTree.MainColumn = column;
            else
                pVirtTree.MainColumn = null;
        }

        #endregion Methoden

        #region Instanzmethoden und -konstruktor

        /// <summary>
        /// Der Konstruktor der Klasse VirtualTreeBuilderObjekt.
        /// </summary>
        /// <param name="pDAL">Ein Datenbankzugriff</param>
        public VirtualTreeBuilderObjekt(ZenraVo.DAL.DataAccessSQLClient pDAL) : base(pDAL)
        {
        }


        /// <summary>
        /// This is the entry point for the configurable layouts: it picks the builder for pSicht
        /// and passes the caller's column list through. For AlleBrandschauen only the row binding
        /// is forwarded, and only columns whose names contain a semicolon use it. The view binding
        /// and tblObjektSpalten are not passed on in that case. A value outside the three enum
        /// members, such as (Sicht)7, reaches the default branch and gets the Objekte layout.
        /// </summary>
        public void SetColumns(CTR.VirtualTree pVirtualTree, List<ColumnDefinition> pColumns, Sicht pSicht, DataViewRowBinding pViewBindingTBL_OBJEKTE, DataRowRowBinding pRowBindingTBL_OBJEKTE, DataTable tblObjektSpalten)
        {
            switch (pSicht)
            {
                case Sicht.Objekte:
                    setColumnsObjekte(pVirtualTree, pColumns, pViewBindingTBL_OBJEKTE, pRowBindingTBL_OBJEKTE, tblObjektSpalten);
                    break;
                case Sicht.Brandschau:
                    this.setColumnsBrandschau(pVirtualTree, pColumns, pViewBindingTBL_OBJEKTE, pRowBindingTBL_OBJEKTE, tblObjektSpalten);
                    break;
                case Sicht.AlleBrandschauen:
                    setColumnsAlleBrandschauen(pVirtualTree, pColumns, pRowBindingTBL_OBJEKTE);
                    break;
                default:
                    setColumnsObjekte(pVirtualTree, pColumns, pViewBindingTBL_OBJEKTE, pRowBindingTBL_OBJEKTE, tblObjektSpalten);
                    break;
            }
        }


        /// <summary>
        /// Returns a new list on every call, so the caller may change it freely. Each entry names a
        /// column that the matching setColumns* method has a branch for, so passing this list to
        /// SetColumns with the same Sicht produces exactly these columns in this order. The
        /// builders read only Width from a ColumnDefinition; their captions come from resources or
        /// fixed strings.
        /// </summary>
        public List<ColumnDefinition> GetDefaultColumns(Sicht pSicht)
        {
            List<ColumnDefinition> result = new List<ColumnDefinition>();

            switch (pSicht)
            {
                case Sicht.Brandschau:
                    result.Add(new ColumnDefinition("StandortID", 100, "Standortbezeichnung"));
                    result.Add(new ColumnDefinition("NutzungsartID", 100, "Nutzungsart"));
                    result.Add(new ColumnDefinition("Bezeichnung", 100, "Bezeichnung"));
                    result.Add(new ColumnDefinition("BrandschauDatum", 100, "Nächster Termin"));
                    result.Add(new ColumnDefinition("BrandschauAnlass", 100, "Anlass"));
                    result.Add(new ColumnDefinition("BrandschauDurchgefuehrtAm", 100, "Zuletzt durchgeführt am/von"));
                    break;
                case Sicht.AlleBrandschauen:
                    // These six names match the branches of setColumnsAlleBrandschauen. Notiz is
                    // left out, so the Notiz column appears only when a caller's list names it
                    // explicitly.
                    result.Add(new ColumnDefinition("Brandschaunummer", 100, "Brandschaunummer"));
                    result.Add(new ColumnDefinition("Bezeichnung", 100, "Bezeichnung"));
                    result.Add(new ColumnDefinition("Anlass", 100, "Anlass"));
                    result.Add(new ColumnDefinition("Datum", 120, "Datum"));
                    result.Add(new ColumnDefinition("DurchgefuehrtAm", 100, "Durchgeführt am"));
                    result.Add(new ColumnDefinition("DurchgefuehrtVon", 100, "Durchgeführt Von"));
                    break;
                // Objekte and any value outside the enum share this list. Unlike the six-column
                // set that setColumnsObjekte uses for a null or empty list, this one includes
                // Brandschaupflichtig.
                case Sicht.Objekte:
                default:
                    result.Add(new ColumnDefinition("Objektnummer", 0, "Objektnummer"));
                    result.Add(new ColumnDefinition("StandortName", 0, "Standortbezeichnung"));
                    result.Add(new ColumnDefinition("NutzungsartName", 100, "Nutzungsart"));
                    result.Add(new ColumnDefinition("Bezeichnung", 100, "Bezeichnung"));
                    result.Add(new ColumnDefinition("Brandschaupflichtig", 50, "Brandschaupflichtig"));
                    result.Add(new ColumnDefinition("LetzteBrandschau", 100, "letzte Brandschau"));
                    result.Add(new ColumnDefinition("NaechsteBrandschau", 100, "nächste Brandschau"));
                    break;
            }

            return result;
        }

        #endregion Instanzmethoden und -konstruktor

        #region Spaltendefinitionen Objekte

        /// <summary>
        /// Builds the Objekte layout from pColumns, keeping the list's order. Known names go to
        /// their createColumn_Objekte_* helper, and names containing a semicolon go to
        /// createColumn_FeldDef together with the id-to-name dictionary. Each other name is
        /// appended to nichtVorhandeneSpalten. Each helper registers its cell binding on
        /// pRowBindingTBL_OBJEKTE and returns the column, which is added to the tree here. The row
        /// bindings are added after the loop, once all cell bindings exist.
        /// </summary>
        protected void setColumnsObjekte(CTR.VirtualTree pVirtualTree, List<ColumnDefinition> pColumns, DataViewRowBinding pViewBindingTBL_OBJEKTE, DataRowRowBinding pRowBindingTBL_OBJEKTE, DataTable tblObjektSpalten)
        {
            string nichtVorhandeneSpalten = "";
            // The dictionary is loaded on every call, before the tree is cleared, and is consulted
            // only for names that contain a semicolon.
            Dictionary<string, string> dictIdToName = getDictionaryFeldIdMaskIdToFeldName();

            pVirtualTree.RowBindings.Clear();
            // The caller's row binding is reused between calls, so its cell bindings must be
            // emptied before the helpers add new ones. Otherwise bindings for columns from the
            // previous layout would pile up.
            pRowBindingTBL_OBJEKTE.CellBindings.Clear();
            pVirtualTree.Columns.Clear();
            // Ziel ist es ggf. personenbezogene, gespeicherte Filter für Objekte sichtbar zu machen in einer Listenansicht mit den Feldern:
            // Objektnummer, Standort, objektbezeichnung  

            pViewBindingTBL_OBJEKTE.Name = "viewBindingTBL_OBJEKTE";
            pViewBindingTBL_OBJEKTE.Table = "TBL_OBJEKTE";

            pRowBindingTBL_OBJEKTE.Name = "rowBindingTBL_OBJEKTE";
            pRowBindingTBL_OBJEKTE.Table = "TBL_OBJEKTE";

            // A null or empty list gives a fixed set of six columns: Objektnummer, StandortName,
            // NutzungsartName, Bezeichnung, LetzteBrandschau and NaechsteBrandschau. Each uses its
            // helper's default width of 100 because no definition is passed.
            if (pColumns == null || pColumns.Count <= 0)
            {
                pVirtualTree.Columns.Add(createColumn_Objekte_Objektnummer(null, pRowBindingTBL_OBJEKTE));
                pVirtualTree.Columns.Add(createColumn_Objekte_StandortName(null, pRowBindingTBL_OBJEKTE));
                pVirtualTree.Columns.Add(createColumn_Objekte_NutzungsartName(null, pRowBindingTBL_OBJEKTE));
                pVirtualTree.Columns.Add(createColumn_Objekte_Bezeichnung(null, pRowBindingTBL_OBJEKTE));
                pVirtualTree.Columns.Add(createColumn_Objekte_LetzteBrandschau(null, pRowBindingTBL_OBJEKTE));
                pVirtualTree.Columns.Add(createColumn_Objekte_NaechsteBrandschau(null, pRowBindingTBL_OBJEKTE));
            }
            else
            {
                // The order of pColumns is the visible order. Names are compared exactly and
                // case-sensitively, so "standortname" matches no branch. A name listed twice
                // creates two columns and two cell bindings.
                foreach (ColumnDefinition colDef in pColumns)
                {

                    if (colDef.ColumnName == "StandortID")
                    {
                        pVirtualTree.Columns.Add(createColumn_Objekte_StandortID(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    if (colDef.ColumnName == "StandortName")
                    {
                        pVirtualTree.Columns.Add(createColumn_Objekte_StandortName(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "NutzungsartID")
                    {
                        pVirtualTree.Columns.Add(createColumn_Objekte_NutzungsartID(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "NutzungsartName")
                    {
                        pVirtualTree.Columns.Add(createColumn_Objekte_NutzungsartName(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "Bezeichnung")
                    {
                        pVirtualTree.Columns.Add(createColumn_Objekte_Bezeichnung(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "Objektnummer")
                    {
                        pVirtualTree.Columns.Add(createColumn_Objekte_Objektnummer(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "LetzteBrandschau")
                    {
                        pVirtualTree.Columns.Add(createColumn_Objekte_LetzteBrandschau(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "NaechsteBrandschau")
                    {
                        pVirtualTree.Columns.Add(createColumn_Objekte_NaechsteBrandschau(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "Brandschaupflichtig")
                    {
                        pVirtualTree.Columns.Add(createColumn_Objekte_Brandschaupflichtig(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "ID")
                    {
                        pVirtualTree.Columns.Add(createColumn_Objekte_ObjektID(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName.Contains(";"))
                    {
                        // A name containing a semicolon is handed to createColumn_FeldDef with the
                        // dictionary. A null result means no column could be built, and the name
                        // is then recorded instead of added.
                        Column col = createColumn_FeldDef(colDef, pRowBindingTBL_OBJEKTE, dictIdToName);
                        if (col != null)
                            pVirtualTree.Columns.Add(col);
                        else
                            nichtVorhandeneSpalten += colDef.ColumnName;
                    }
                    else
                    {
                        // An unrecognised name produces no column. Recorded names are joined
                        // without a separator, so "Foo" followed by "Bar" gives "FooBar".
                        nichtVorhandeneSpalten += colDef.ColumnName;
                    }
                }
            }

            // The row bindings are added after all columns and cell bindings exist, with the view
            // binding first.
            pVirtualTree.RowBindings.Add(pViewBindingTBL_OBJEKTE);
            pVirtualTree.RowBindings.Add(pRowBindingTBL_OBJEKTE);

            if (pVirtualTree.Columns.Count > 0)
            {
                // The main column is found by name. If StandortName is not among the chosen
                // columns, the lookup yields null, the same result the check on the next line
                // relies on, and the tree then has no main column.
                pVirtualTree.MainColumn = pVirtualTree.Columns["StandortName"];
                // SortColumn may still be a Column from before the clear, so it is matched by name
                // against the new columns. For example, if the tree was sorted by LetzteBrandschau
                // and is rebuilt without it, the lookup returns null and sorting moves to the main
                // column. If LetzteBrandschau is still present, SortColumn is left unchanged.
                if (pVirtualTree.SortColumn != null && pVirtualTree.Columns[pVirtualTree.SortColumn.Name] == null)
                {
                    // Wenn die Spalte nicht mehr vorhanden ist auf die Default-Spalte wechseln
                    pVirtualTree.SortColumn = pVirtualTree.MainColumn;
                }
            }
            else
            {
                // With no columns at all, both the main and the sort reference are dropped, so the
                // tree keeps no column that was cleared above.
                pVirtualTree.MainColumn = null;
                pVirtualTree.SortColumn = null;
            }
        }

        #endregion Spaltendefinitionen Objektsicht

        #region Spaltendefinitionen Brandschauen

        /// <summary>
        /// Builds the Brandschau layout on TBL_OBJEKTE rows in the same way as setColumnsObjekte,
        /// using the createColumn_Brandschau_* helpers. Afterwards it appends one column per row of
        /// tblObjektSpalten after the chosen columns. SortColumn is not touched here.
        /// </summary>
        protected void setColumnsBrandschau(CTR.VirtualTree pVirtualTree, List<ColumnDefinition> pColumns,
            DataViewRowBinding pViewBindingTBL_OBJEKTE, DataRowRowBinding pRowBindingTBL_OBJEKTE, DataTable tblObjektSpalten)
        {
            string nichtVorhandeneSpalten = "";
            Dictionary<string, string> dictIdToName = getDictionaryFeldIdMaskIdToFeldName();

            // Bindings zurücksetzen 
            pVirtualTree.RowBindings.Clear();
            pRowBindingTBL_OBJEKTE.CellBindings.Clear();
            pVirtualTree.Columns.Clear();
            // Ziel ist es ggf. personenbezogene, gespeicherte Filter für Objekte sichtbar zu machen in einer Listenansicht mit den Feldern:
            // Objektnummer, Standort, objektbezeichnung  

            pViewBindingTBL_OBJEKTE.Name = "viewBindingTBL_OBJEKTE";
            pViewBindingTBL_OBJEKTE.Table = "TBL_OBJEKTE";

            pRowBindingTBL_OBJEKTE.Name = "rowBindingTBL_OBJEKTE";
            pRowBindingTBL_OBJEKTE.Table = "TBL_OBJEKTE";

            // For a null or empty list it uses the six Brandschau columns, the same names
            // GetDefaultColumns returns for this view.
            if (pColumns == null || pColumns.Count <= 0)
            {
                pVirtualTree.Columns.Add(createColumn_Brandschau_StandortID(null, pRowBindingTBL_OBJEKTE));
                pVirtualTree.Columns.Add(createColumn_Brandschau_NutzungsartID(null, pRowBindingTBL_OBJEKTE));
                pVirtualTree.Columns.Add(createColumn_Brandschau_Bezeichnung(null, pRowBindingTBL_OBJEKTE));
                pVirtualTree.Columns.Add(createColumn_Brandschau_BrandschauDatum(null, pRowBindingTBL_OBJEKTE));
                pVirtualTree.Columns.Add(createColumn_Brandschau_BrandschauAnlass(null, pRowBindingTBL_OBJEKTE));
                pVirtualTree.Columns.Add(createColumn_Brandschau_BrandschauDurchgefuehrtAm(null, pRowBindingTBL_OBJEKTE));
            }
            else
            {
                // Matching is exact and case-sensitive. The list order becomes the column order,
                // and unknown names without a semicolon are only recorded.
                foreach (ColumnDefinition colDef in pColumns)
                {

                    if (colDef.ColumnName == "StandortID")
                    {
                        pVirtualTree.Columns.Add(createColumn_Brandschau_StandortID(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "NutzungsartID")
                    {
                        pVirtualTree.Columns.Add(createColumn_Brandschau_NutzungsartID(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "Bezeichnung")
                    {
                        pVirtualTree.Columns.Add(createColumn_Brandschau_Bezeichnung(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "BrandschauDatum")
                    {
                        pVirtualTree.Columns.Add(createColumn_Brandschau_BrandschauDatum(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "BrandschauAnlass")
                    {
                        pVirtualTree.Columns.Add(createColumn_Brandschau_BrandschauAnlass(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName == "BrandschauDurchgefuehrtAm")
                    {
                        pVirtualTree.Columns.Add(createColumn_Brandschau_BrandschauDurchgefuehrtAm(colDef, pRowBindingTBL_OBJEKTE));
                    }
                    else if (colDef.ColumnName.Contains(";"))
                    {
                        Column col = createColumn_FeldDef(colDef, pRowBindingTBL_OBJEKTE, dictIdToName);
                        if (col != null)
                            pVirtualTree.Columns.Add(col);
                        else
                            nichtVorhandeneSpalten += colDef.ColumnName;
                    }
                    else
                    {
                        nichtVorhandeneSpalten += colDef.ColumnName;
                    }
                }
            }


            // Extra columns are appended whatever pColumns holds, including when the six default
            // columns were used. Each column takes its caption, field and name from the row's Name
            // value and is bound to the TBL_OBJEKTE row binding. A name that also appears in
            // pColumns produces a second column with that name.
            if (tblObjektSpalten != null)
            {
                foreach (DataRow dr in tblObjektSpalten.Rows)
                {
                    // Column erstellen und konfigurieren
                    Column column = new Column();
                    column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
                    column.Caption = dr["Name"].ToString();
                    column.DataField = dr["Name"].ToString();
                    column.Name = dr["Name"].ToString();
                    column.CellStyle.AlphaBlend = 55;
                    column.MinWidth = 120;
                    column.Width = 120;
                    column.Active = true;
                    column.Sortable = false;
                    // DataRowCellBinding erstellen und konfigurieren
                    DataRowCellBinding PropertyValueCellBindingColumn = new DataRowCellBinding();
                    PropertyValueCellBindingColumn.Column = column;
                    PropertyValueCellBindingColumn.Field = column.DataField;

                    PropertyValueCellBindingColumn.LookupField = null;
                    pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingColumn);
                    pVirtualTree.Columns.Add(column);
                }
            }

            pVirtualTree.RowBindings.Add(pViewBindingTBL_OBJEKTE);
            pVirtualTree.RowBindings.Add(pRowBindingTBL_OBJEKTE);

            // The main column is the one named StandortID. If the list leaves StandortID out, the
            // lookup finds none and the tree has no main column.
            if (pVirtualTree.Columns.Count > 0)
                pVirtualTree.MainColumn = pVirtualTree.Columns["StandortID"];
            else
                pVirtualTree.MainColumn = null;
        }

        #endregion Spaltendefnitionen Brandschauen

        #region Spaltendefinitionen Alle Brandschauen

        /// <summary>
        /// Builds the all-Brandschauen layout from pColumns, with fresh Brandschau and Nachschau
        /// bindings created on every call. Most createColumn_AlleBrandschau_* helpers register one
        /// cell binding on both row bindings; the Bezeichnung helper registers only on the
        /// Brandschau one. pRowBindingTBL_OBJEKTE is used only for names containing a semicolon,
        /// which are passed to createColumn_FeldDef.
        /// </summary>
        protected void setColumnsAlleBrandschauen(CTR.VirtualTree pVirtualTree, List<ColumnDefinition> pColumns,
            DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            string nichtVorhandeneSpalten = "";
            Dictionary<string, string> dictIdToName = getDictionaryFeldIdMaskIdToFeldName();

            // Bindings zurücksetzen 
            pVirtualTree.RowBindings.Clear();
            pVirtualTree.Columns.Clear();

            // New binding objects on each call replace whatever the tree held before, which is why
            // no CellBindings.Clear is needed in this method.
            DataViewRowBinding viewBindingTBL_BRANDSCHAUEN = new DataViewRowBinding();
            DataRowRowBinding rowBindingTBL_BRANDSCHAUEN = new DataRowRowBinding();
            DataViewRowBinding viewBindingTBL_NACHSCHAUEN = new DataViewRowBinding();
            DataRowRowBinding rowBindingTBL_NACHSCHAUEN = new DataRowRowBinding();

            // Brandschauen
            viewBindingTBL_BRANDSCHAUEN.Name = "viewBindingTBL_BRANDSCHAUEN";
            viewBindingTBL_BRANDSCHAUEN.Table = "TBL_BRANDSCHAUEN";

            // Nachschauen
            viewBindingTBL_NACHSCHAUEN.Name = "viewBindingTBL_NACHSCHAUEN";
            viewBindingTBL_NACHSCHAUEN.Table = "TBL_NACHSCHAUEN";

            // Brandschauen
            rowBindingTBL_BRANDSCHAUEN.Name = "rowBindingTBL_BRANDSCHAUEN";
            rowBindingTBL_BRANDSCHAUEN.Table = "TBL_BRANDSCHAUEN";

            // Nachschauen
            rowBindingTBL_NACHSCHAUEN.Name = "rowBindingTBL_NACHSCHAUEN";
            rowBindingTBL_NACHSCHAUEN.Table = "TBL_NACHSCHAUEN";

            // For a null or empty list it uses Brandschaunummer, Bezeichnung, Anlass, Datum,
            // DurchgefuehrtAm and DurchgefuehrtVon. Notiz appears only when the list names it.
            if (pColumns == null || pColumns.Count <= 0)
            {
                pVirtualTree.Columns.Add(createColumn_AlleBrandschau_Brandschaunummer(null, rowBindingTBL_BRANDSCHAUEN, rowBindingTBL_NACHSCHAUEN));
                pVirtualTree.Columns.Add(createColumn_AlleBrandschau_Bezeichnung(null, rowBindingTBL_BRANDSCHAUEN));
                pVirtualTree.Columns.Add(createColumn_AlleBrandschau_Anlass(null, rowBindingTBL_BRANDSCHAUEN, rowBindingTBL_NACHSCHAUEN));
                pVirtualTree.Columns.Add(createColumn_AlleBrandschau_Datum(null, rowBindingTBL_BRANDSCHAUEN, rowBindingTBL_NACHSCHAUEN));
                pVirtualTree.Columns.Add(createColumn_AlleBrandschau_DurchgefuehrtAm(null, rowBindingTBL_BRANDSCHAUEN, rowBindingTBL_NACHSCHAUEN));
                pVirtualTree.Columns.Add(createColumn_AlleBrandschau_DurchgefuehrtVon(null, rowBindingTBL_BRANDSCHAUEN, rowBindingTBL_NACHSCHAUEN));
            }
            else
            {
                // Each recognised name adds one column, in list order. A name listed twice adds
                // the same shared cell binding pattern twice, giving two columns with that name.
                foreach (ColumnDefinition colDef in pColumns)
                {

                    if (colDef.ColumnName == "Brandschaunummer")
                    {
                        pVirtualTree.Columns.Add(createColumn_AlleBrandschau_Brandschaunummer(colDef, rowBindingTBL_BRANDSCHAUEN, rowBindingTBL_NACHSCHAUEN));
                    }
                    else if (colDef.ColumnName == "Bezeichnung")
                    {
                        pVirtualTree.Columns.Add(createColumn_AlleBrandschau_Bezeichnung(colDef, rowBindingTBL_BRANDSCHAUEN));
                    }
                    else if (colDef.ColumnName == "Anlass")
                    {
                        pVirtualTree.Columns.Add(createColumn_AlleBrandschau_Anlass(colDef, rowBindingTBL_BRANDSCHAUEN, rowBindingTBL_NACHSCHAUEN));
                    }
                    else if (colDef.ColumnName == "Datum")
                    {
                        pVirtualTree.Columns.Add(createColumn_AlleBrandschau_Datum(colDef, rowBindingTBL_BRANDSCHAUEN, rowBindingTBL_NACHSCHAUEN));
                    }
                    else if (colDef.ColumnName == "Notiz")
                    {
                        pVirtualTree.Columns.Add(createColumn_AlleBrandschau_Notiz(colDef, rowBindingTBL_BRANDSCHAUEN, rowBindingTBL_NACHSCHAUEN));
                    }
                    else if (colDef.ColumnName == "DurchgefuehrtAm")
                    {
                        pVirtualTree.Columns.Add(createColumn_AlleBrandschau_DurchgefuehrtAm(colDef, rowBindingTBL_BRANDSCHAUEN, rowBindingTBL_NACHSCHAUEN));
                    }
                    else if (colDef.ColumnName == "DurchgefuehrtVon")
                    {
                        pVirtualTree.Columns.Add(createColumn_AlleBrandschau_DurchgefuehrtVon(colDef, rowBindingTBL_BRANDSCHAUEN, rowBindingTBL_NACHSCHAUEN));
                    }
                    else if (colDef.ColumnName.Contains(";"))
                    {
                        Column col = createColumn_FeldDef(colDef, pRowBindingTBL_OBJEKTE, dictIdToName);
                        if (col != null)
                            pVirtualTree.Columns.Add(col);
                        else
                            nichtVorhandeneSpalten += colDef.ColumnName;
                    }
                    else
                    {
                        nichtVorhandeneSpalten += colDef.ColumnName;
                    }
                }
            }

            // Verlinkungen der Stammsätze
            rowBindingTBL_BRANDSCHAUEN.ChildRelation = "TBL_BRANDSCHAUENTBL_NACHSCHAUEN";
            // The parent side of the relation is set on the previous line. Both sides use the same
            // relation name, so each Nachschau row is listed under the Brandschau row it belongs
            // to.
            rowBindingTBL_NACHSCHAUEN.ParentRelation = "TBL_BRANDSCHAUENTBL_NACHSCHAUEN";

            // RowBindings hinzufügen
            pVirtualTree.RowBindings.Add(viewBindingTBL_BRANDSCHAUEN);
            pVirtualTree.RowBindings.Add(viewBindingTBL_NACHSCHAUEN);
            pVirtualTree.RowBindings.Add(rowBindingTBL_BRANDSCHAUEN);
            pVirtualTree.RowBindings.Add(rowBindingTBL_NACHSCHAUEN);

            // Brandschaunummer becomes the main column when it is present. A list without it
            // leaves the tree with no main column, as with the other lookups by name.
            if (pVirtualTree.Columns.Count > 0)
                pVirtualTree.MainColumn = pVirtualTree.Columns["Brandschaunummer"];
            else
                pVirtualTree.MainColumn = null;
        }
        #endregion Spaltendefinitionen Alle Brandschauen

        /// <summary>
        /// Creates the ID column for the Objekte view and registers its cell binding on the given
        /// row binding. The caller must add the returned column to the tree. The width comes from
        /// pColDef when given, otherwise 100; for example, a definition with Width 80 gives 80. The
        /// column is pinned and cannot be moved.
        /// </summary>
        protected Column createColumn_Objekte_ObjektID(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen247", GlobalData.CultureInfo);
            column.DataField = "ID";
            column.Name = "ID";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Pinned = true;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = false;

            DataRowCellBinding PropertyValueCellBindingBezeichnung = new DataRowCellBinding();
            PropertyValueCellBindingBezeichnung.Column = column;
            PropertyValueCellBindingBezeichnung.Field = column.DataField;

            PropertyValueCellBindingBezeichnung.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingBezeichnung);

            return column;
        }

        /// <summary>
        /// Follows the same pattern as the ID helper, but Bezeichnung stays movable and is not
        /// pinned. It is the only Objekte helper column the user can drag.
        /// </summary>
        protected Column createColumn_Objekte_Bezeichnung(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen56", GlobalData.CultureInfo);
            column.DataField = "Bezeichnung";
            column.Name = "Bezeichnung";
            column.CellStyle.AlphaBlend = 55;
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Movable = true;

            DataRowCellBinding PropertyValueCellBindingBezeichnung = new DataRowCellBinding();
            PropertyValueCellBindingBezeichnung.Column = column;
            PropertyValueCellBindingBezeichnung.Field = column.DataField;

            PropertyValueCellBindingBezeichnung.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingBezeichnung);

            return column;
        }
        /// <summary>
        /// Builds a pinned, fixed-position column for the NutzungsartID field. A null pColDef gives
        /// the default width of 100, and its caption key is also used by the NutzungsartName
        /// column.
        /// </summary>
        protected Column createColumn_Objekte_NutzungsartID(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen249", GlobalData.CultureInfo);
            column.DataField = "NutzungsartID";
            column.Name = "NutzungsartID";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Pinned = true;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = false;

            DataRowCellBinding PropertyValueCellBindingNutzungsartID = new DataRowCellBinding();
            PropertyValueCellBindingNutzungsartID.Column = column;
            PropertyValueCellBindingNutzungsartID.Field = column.DataField;

            PropertyValueCellBindingNutzungsartID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingNutzungsartID);

            return column;
        }

        /// <summary>
        /// Builds a pinned, fixed-position column for the StandortID field, sharing its caption key
        /// with the StandortName column. setColumnsObjekte reaches this helper only when the list
        /// names StandortID.
        /// </summary>
        protected Column createColumn_Objekte_StandortID(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen323", GlobalData.CultureInfo);
            column.DataField = "StandortID";
            column.Name = "StandortID";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Pinned = true;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = false;

            DataRowCellBinding PropertyValueCellBindingStandortID = new DataRowCellBinding();
            PropertyValueCellBindingStandortID.Column = column;
            PropertyValueCellBindingStandortID.Field = column.DataField;

            PropertyValueCellBindingStandortID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingStandortID);

            return column;
        }

        /// <summary>
        /// Shows NutzungsartName under the same resource caption as the NutzungsartID column, so
        /// both headers read the same when both are chosen. It is sortable, pinned and fixed in
        /// place.
        /// </summary>
        protected Column createColumn_Objekte_NutzungsartName(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen249", GlobalData.CultureInfo);
            column.DataField = "NutzungsartName";
            column.Name = "NutzungsartName";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Pinned = true;
            column.Sortable = true;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = false;

            DataRowCellBinding PropertyValueCellBindingStandortID = new DataRowCellBinding();
            PropertyValueCellBindingStandortID.Column = column;
            PropertyValueCellBindingStandortID.Field = column.DataField;

            PropertyValueCellBindingStandortID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingStandortID);

            return column;
        }

        /// <summary>
        /// Binds the StandortName field under the StandortID caption key. setColumnsObjekte looks
        /// this column up by name as its main column, and the sort position falls back to it when
        /// the old sort column is gone.
        /// </summary>
        protected Column createColumn_Objekte_StandortName(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen323", GlobalData.CultureInfo);
            column.DataField = "StandortName";
            column.Name = "StandortName";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Pinned = true;
            column.Sortable = true;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = false;

            DataRowCellBinding PropertyValueCellBindingStandortID = new DataRowCellBinding();
            PropertyValueCellBindingStandortID.Column = column;
            PropertyValueCellBindingStandortID.Field = column.DataField;

            PropertyValueCellBindingStandortID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingStandortID);

            return column;
        }

        /// <summary>
        /// The caption is a fixed German string rather than a resource lookup, so it does not
        /// change with GlobalData.CultureInfo. The same holds for the two Brandschau date columns
        /// below.
        /// </summary>
        protected Column createColumn_Objekte_Objektnummer(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = "Objektnummer";
            column.DataField = "Objektnummer";
            column.Name = "Objektnummer";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Pinned = true;
            column.Sortable = true;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = false;

            DataRowCellBinding PropertyValueCellBindingStandortID = new DataRowCellBinding();
            PropertyValueCellBindingStandortID.Column = column;
            PropertyValueCellBindingStandortID.Field = column.DataField;

            PropertyValueCellBindingStandortID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingStandortID);

            return column;
        }
        /// <summary>
        /// This is a sortable, pinned, fixed-position column for the LetzteBrandschau field, with a
        /// fixed German caption. The width comes from pColDef or defaults to 100.
        /// </summary>
        protected Column createColumn_Objekte_LetzteBrandschau(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = "letzte Brandschau";
            column.DataField = "LetzteBrandschau";
            column.Name = "LetzteBrandschau";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Pinned = true;
            column.Sortable = true;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = false;

            DataRowCellBinding PropertyValueCellBindingStandortID = new DataRowCellBinding();
            PropertyValueCellBindingStandortID.Column = column;
            PropertyValueCellBindingStandortID.Field = column.DataField;

            PropertyValueCellBindingStandortID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingStandortID);

            return column;
        }
        /// <summary>
        /// This is a sortable, pinned, fixed-position column for NaechsteBrandschau, built like the
        /// LetzteBrandschau helper. Both are in the default set used for a null or empty list.
        /// </summary>
        protected Column createColumn_Objekte_NaechsteBrandschau(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = "nächste Brandschau";
            column.DataField = "NaechsteBrandschau";
            column.Name = "NaechsteBrandschau";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Pinned = true;
            column.Sortable = true;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = false;

            DataRowCellBinding PropertyValueCellBindingStandortID = new DataRowCellBinding();
            PropertyValueCellBindingStandortID.Column = column;
            PropertyValueCellBindingStandortID.Field = column.DataField;

            PropertyValueCellBindingStandortID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingStandortID);

            return column;
        }
        /// <summary>
        /// The caption comes from resources. The default width of 100 applies only when pColDef is
        /// null; GetDefaultColumns passes its own definition for this column. It is not part of the
        /// six columns used for a null or empty list.
        /// </summary>
        protected Column createColumn_Objekte_Brandschaupflichtig(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen250", GlobalData.CultureInfo);
            column.DataField = "Brandschaupflichtig";
            column.Name = "Brandschaupflichtig";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Pinned = true;
            column.Sortable = true;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = false;

            DataRowCellBinding PropertyValueCellBindingStandortID = new DataRowCellBinding();
            PropertyValueCellBindingStandortID.Column = column;
            PropertyValueCellBindingStandortID.Field = column.DataField;

            PropertyValueCellBindingStandortID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingStandortID);

            return column;
        }

        /// <summary>
        /// Uses the same settings as createColumn_Objekte_Bezeichnung: movable, not pinned, width
        /// from pColDef or 100. The cell binding goes on the TBL_OBJEKTE row binding passed in.
        /// </summary>
        protected Column createColumn_Brandschau_Bezeichnung(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen56", GlobalData.CultureInfo);
            column.DataField = "Bezeichnung";
            column.Name = "Bezeichnung";
            column.CellStyle.AlphaBlend = 55;
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Movable = true;

            DataRowCellBinding PropertyValueCellBindingBezeichnung = new DataRowCellBinding();
            PropertyValueCellBindingBezeichnung.Column = column;
            PropertyValueCellBindingBezeichnung.Field = column.DataField;

            PropertyValueCellBindingBezeichnung.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingBezeichnung);

            return column;
        }
        /// <summary>
        /// In the Brandschau view NutzungsartID is movable and not pinned, unlike its Objekte
        /// counterpart.
        /// </summary>
        protected Column createColumn_Brandschau_NutzungsartID(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen249", GlobalData.CultureInfo);
            column.DataField = "NutzungsartID";
            column.Name = "NutzungsartID";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Movable = true;
            column.CellStyle.AlphaBlend = 55;

            DataRowCellBinding PropertyValueCellBindingNutzungsartID = new DataRowCellBinding();
            PropertyValueCellBindingNutzungsartID.Column = column;
            PropertyValueCellBindingNutzungsartID.Field = column.DataField;

            PropertyValueCellBindingNutzungsartID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingNutzungsartID);

            return column;
        }

        /// <summary>
        /// StandortID here is not pinned but still cannot be moved. setColumnsBrandschau looks it
        /// up by name to make it the main column.
        /// </summary>
        protected Column createColumn_Brandschau_StandortID(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen323", GlobalData.CultureInfo);
            column.DataField = "StandortID";
            column.Name = "StandortID";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = false;

            DataRowCellBinding PropertyValueCellBindingStandortID = new DataRowCellBinding();
            PropertyValueCellBindingStandortID.Column = column;
            PropertyValueCellBindingStandortID.Field = column.DataField;

            PropertyValueCellBindingStandortID.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingStandortID);
            return column;
        }

        /// <summary>
        /// The three Brandschau-specific helpers share a SteelBlue background and have sorting
        /// disabled. This one binds BrandschauDatum, with a width from pColDef or 100.
        /// </summary>
        protected Column createColumn_Brandschau_BrandschauDatum(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen324", GlobalData.CultureInfo);
            column.DataField = "BrandschauDatum";
            column.Name = "BrandschauDatum";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.CellStyle.BackColor = Color.SteelBlue;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = true;
            column.Sortable = false;

            DataRowCellBinding PropertyValueCellBindingBrandschauDatum = new DataRowCellBinding();
            PropertyValueCellBindingBrandschauDatum.Column = column;
            PropertyValueCellBindingBrandschauDatum.Field = column.DataField;

            PropertyValueCellBindingBrandschauDatum.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingBrandschauDatum);
            return column;
        }

        /// <summary>
        /// Built like the BrandschauDatum helper: SteelBlue background, not sortable, movable. It
        /// binds the BrandschauAnlass field.
        /// </summary>
        protected Column createColumn_Brandschau_BrandschauAnlass(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen325", GlobalData.CultureInfo);
            column.DataField = "BrandschauAnlass";
            column.Name = "BrandschauAnlass";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.CellStyle.BackColor = Color.SteelBlue;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = true;
            column.Sortable = false;

            DataRowCellBinding PropertyValueCellBindingBrandschauAnlass = new DataRowCellBinding();
            PropertyValueCellBindingBrandschauAnlass.Column = column;
            PropertyValueCellBindingBrandschauAnlass.Field = column.DataField;

            PropertyValueCellBindingBrandschauAnlass.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingBrandschauAnlass);
            return column;
        }

        /// <summary>
        /// The last of the three SteelBlue, non-sortable Brandschau columns. It binds
        /// BrandschauDurchgefuehrtAm, which is the last column in the default Brandschau order.
        /// </summary>
        protected Column createColumn_Brandschau_BrandschauDurchgefuehrtAm(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_OBJEKTE)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen326", GlobalData.CultureInfo);
            column.DataField = "BrandschauDurchgefuehrtAm";
            column.Name = "BrandschauDurchgefuehrtAm";
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.CellStyle.BackColor = Color.SteelBlue;
            column.CellStyle.AlphaBlend = 55;
            column.Movable = true;
            column.Sortable = false;

            DataRowCellBinding PropertyValueCellBindingBrandschauDurchgefuehrtAm = new DataRowCellBinding();
            PropertyValueCellBindingBrandschauDurchgefuehrtAm.Column = column;
            PropertyValueCellBindingBrandschauDurchgefuehrtAm.Field = column.DataField;

            PropertyValueCellBindingBrandschauDurchgefuehrtAm.LookupField = null;
            pRowBindingTBL_OBJEKTE.CellBindings.Add(PropertyValueCellBindingBrandschauDurchgefuehrtAm);
            return column;
        }

        /// <summary>
        /// Registers one cell binding on both row bindings, so Brandschau rows and their Nachschau
        /// rows both fill this column. It is sortable and fixed in place, and
        /// setColumnsAlleBrandschauen makes it the main column by name.
        /// </summary>
        protected Column createColumn_AlleBrandschau_Brandschaunummer(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_Brandschauen, DataRowRowBinding pRowBindingTBL_Nachschauen)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen241", GlobalData.CultureInfo);
            column.DataField = "Brandschaunummer";
            column.Name = "Brandschaunummer";
            column.CellStyle.AlphaBlend = 55;
            column.Sortable = true;
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Movable = false;

            DataRowCellBinding CellBindingColumn = new DataRowCellBinding();
            CellBindingColumn.Column = column;
            CellBindingColumn.Field = column.DataField;
            CellBindingColumn.LookupField = null;

            pRowBindingTBL_Brandschauen.CellBindings.Add(CellBindingColumn);
            pRowBindingTBL_Nachschauen.CellBindings.Add(CellBindingColumn);
            return column;
        }

        /// <summary>
        /// Takes only the Brandschau row binding, so Nachschau rows have no binding for this
        /// column.
        /// </summary>
        protected Column createColumn_AlleBrandschau_Bezeichnung(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_Brandschauen)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen56", GlobalData.CultureInfo);
            column.DataField = "Bezeichnung";
            column.Name = "Bezeichnung";
            column.CellStyle.AlphaBlend = 55;
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Movable = true;

            DataRowCellBinding BezeichnungCellBindingColumn = new DataRowCellBinding();
            BezeichnungCellBindingColumn.Column = column;
            BezeichnungCellBindingColumn.Field = column.DataField;
            BezeichnungCellBindingColumn.LookupField = null;

            pRowBindingTBL_Brandschauen.CellBindings.Add(BezeichnungCellBindingColumn);

            return column;
        }

        /// <summary>
        /// Datum defaults to a width of 120 rather than 100, the same value GetDefaultColumns gives
        /// it. Sorting is off and resizing is on, and the cell binding is shared by both row
        /// bindings.
        /// </summary>
        protected Column createColumn_AlleBrandschau_Datum(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_Brandschauen, DataRowRowBinding pRowBindingTBL_Nachschauen)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen243", GlobalData.CultureInfo);
            column.DataField = "Datum";
            column.Name = "Datum";
            column.Sortable = false;
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 120;
            column.Resizable = true;
            column.CellStyle.AlphaBlend = 55;

            DataRowCellBinding CellBindingColumn = new DataRowCellBinding();
            CellBindingColumn.Column = column;
            CellBindingColumn.Field = column.DataField;
            CellBindingColumn.LookupField = null;

            pRowBindingTBL_Brandschauen.CellBindings.Add(CellBindingColumn);
            pRowBindingTBL_Nachschauen.CellBindings.Add(CellBindingColumn);

            return column;
        }

        /// <summary>
        /// Manual sizing keeps the column at its set width, 500 by default, instead of growing with
        /// the content. setColumnsAlleBrandschauen adds it only when the list names Notiz.
        /// </summary>
        protected Column createColumn_AlleBrandschau_Notiz(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_Brandschauen, DataRowRowBinding pRowBindingTBL_Nachschauen)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen245", GlobalData.CultureInfo);
            column.DataField = "Notiz";
            column.Name = "Notiz";
            column.CellStyle.AlphaBlend = 55;
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 500;
            column.Movable = true;
            column.Sortable = false;
            column.Resizable = true;

            DataRowCellBinding CellBindingColumn = new DataRowCellBinding();
            CellBindingColumn.Column = column;
            CellBindingColumn.Field = column.DataField;
            CellBindingColumn.LookupField = null;

            pRowBindingTBL_Brandschauen.CellBindings.Add(CellBindingColumn);
            pRowBindingTBL_Nachschauen.CellBindings.Add(CellBindingColumn);

            return column;
        }

        /// <summary>
        /// Binds the Anlass field on both Brandschau and Nachschau rows through one shared cell
        /// binding. It is movable, with a width from pColDef or 100.
        /// </summary>
        protected Column createColumn_AlleBrandschau_Anlass(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_Brandschauen, DataRowRowBinding pRowBindingTBL_Nachschauen)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen325", GlobalData.CultureInfo);
            column.DataField = "Anlass";
            column.Name = "Anlass";
            column.CellStyle.AlphaBlend = 55;
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Movable = true;

            DataRowCellBinding CellBindingColumn = new DataRowCellBinding();
            CellBindingColumn.Column = column;
            CellBindingColumn.Field = column.DataField;
            CellBindingColumn.LookupField = null;

            pRowBindingTBL_Brandschauen.CellBindings.Add(CellBindingColumn);
            pRowBindingTBL_Nachschauen.CellBindings.Add(CellBindingColumn);

            return column;
        }

        /// <summary>
        /// Binds DurchgefuehrtAm on both row bindings through one shared cell binding, so the
        /// column fills on parent and child rows alike.
        /// </summary>
        protected Column createColumn_AlleBrandschau_DurchgefuehrtAm(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_Brandschauen, DataRowRowBinding pRowBindingTBL_Nachschauen)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen327", GlobalData.CultureInfo);
            column.DataField = "DurchgefuehrtAm";
            column.Name = "DurchgefuehrtAm";
            column.CellStyle.AlphaBlend = 55;
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Movable = true;

            DataRowCellBinding CellBindingColumn = new DataRowCellBinding();
            CellBindingColumn.Column = column;
            CellBindingColumn.Field = column.DataField;
            CellBindingColumn.LookupField = null;

            pRowBindingTBL_Brandschauen.CellBindings.Add(CellBindingColumn);
            pRowBindingTBL_Nachschauen.CellBindings.Add(CellBindingColumn);

            return column;
        }

        /// <summary>
        /// Binds DurchgefuehrtVon on both row bindings in the same way as the other shared helpers.
        /// Both tables must therefore provide a field with this name.
        /// </summary>
        protected Column createColumn_AlleBrandschau_DurchgefuehrtVon(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_Brandschauen, DataRowRowBinding pRowBindingTBL_Nachschauen)
        {
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            column.Caption = GlobalData.ResourceManager.GetString("Autogen328", GlobalData.CultureInfo);
            column.DataField = "DurchgefuehrtVon";
            column.Name = "DurchgefuehrtVon";
            column.CellStyle.AlphaBlend = 55;
            if (pColDef != null)
                column.Width = pColDef.Width;
            else
                column.Width = 100;
            column.Movable = true;

            DataRowCellBinding CellBindingColumn = new DataRowCellBinding();
            CellBindingColumn.Column = column;
            CellBindingColumn.Field = column.DataField;
            CellBindingColumn.LookupField = null;

            pRowBindingTBL_Brandschauen.CellBindings.Add(CellBindingColumn);
            pRowBindingTBL_Nachschauen.CellBindings.Add(CellBindingColumn);

            return column;
        }
    }
}
