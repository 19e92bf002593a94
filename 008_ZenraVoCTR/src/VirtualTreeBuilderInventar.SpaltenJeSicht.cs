/*
 * Builds the column layouts and row bindings that an Infralution VirtualTree uses to show
 * inventory data, with one layout per view (Sicht). SetColumns is the entry point: it picks a
 * layout method for the view. GetDefaultColulmns supplies the default ColumnDefinition list for a
 * view and drops fields the user may not read. setColumnsFlatView turns such a list into columns
 * bound to TBL_INVENTAR, and SetColumnsLagermengenLiniear builds a fixed layout on TBL_LINEAR.
 * Each layout method clears the tree's columns and row bindings, builds a DataViewRowBinding and a
 * DataRowRowBinding for one table, adds columns, re-attaches the bindings, and finally sets Tag
 * and MainColumn; a null Rights object means no field is hidden.
 */
using System;
using System.Collections.Generic;
using Infralution.Controls.VirtualTree;
using System.Drawing;

using ZenraVo.BLL;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.CTR.InventarTree;

namespace ZenraVo.CTR
{
    #region VirtualTreeBuilderInventar
    public partial class VirtualTreeBuilderInventar : VirtualTreeBuilder
    {
        #region setColumnsLagermengenLiniear
        /// <summary>
        /// Rebuilds the tree for the stock-quantity layout from a fixed column set and ignores any
        /// saved ColumnDefinition list. Fourteen columns are created and each one gets a cell
        /// binding in the TBL_LINEAR row binding. Only nine of them are added to the tree's
        /// Columns; Fehlmenge, WarengruppenName, AbteilungsID, AbteilungsName and KostenstellenID
        /// exist only as cell bindings. The ref parameter is never reassigned in this method.
        /// </summary>
        internal void SetColumnsLagermengenLiniear(ref InventarTree.InventarTree pVirtTree)
        {
            // The same tree is reached through this VirtualTree-typed local and through the
            // InventarTree parameter, and both are used below to clear and fill columns and
            // bindings.
            VirtualTree pVirtualTree = pVirtTree;


            #region (a) Neue Spalten erstellen
            // Existing bindings and columns are removed first, so that the cell bindings built
            // below are the only ones tied to the new columns. The repeated Clear calls that
            // follow run with nothing added in between.
            pVirtualTree.RowBindings.Clear();
            pVirtualTree.Columns.Clear();
            pVirtualTree.RowBindings.Clear();

            // This list collects only the Mindestmenge, Warnmenge and Sollmenge columns and is
            // stored in the tree's Tag at the end.
            List<Column> vColsLagermengen = new List<Column>();

            // Both bindings point to the table TBL_LINEAR. The view binding gets no cell bindings
            // here, while the row binding receives one DataRowCellBinding for every column created
            // below.
            DataViewRowBinding vDataViewRowBinding = new DataViewRowBinding();
            DataRowRowBinding vDataRowRowBinding = new DataRowRowBinding();
            vDataRowRowBinding.CellBindings.Clear();
            pVirtTree.Columns.Clear();

            vDataViewRowBinding.Name = "viewBindingTBL_LINEAR";
            vDataViewRowBinding.Table = "TBL_LINEAR";
            vDataRowRowBinding.Name = "rowBindingTBL_LINEAR";
            vDataRowRowBinding.Table = "TBL_LINEAR";

            // This column binds the StandortID field under the caption Lagerstandort. It is the
            // only column in this layout that is set to Sortable = true, and its Grow policy lets
            // it take spare width while the quantity columns stay Fixed.
            Column vColMengeneinheitBezeichnung = new Column();
            vColMengeneinheitBezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.Grow;
            vColMengeneinheitBezeichnung.Caption = "Lagerstandort";
            vColMengeneinheitBezeichnung.DataField = "StandortID";
            vColMengeneinheitBezeichnung.Name = "StandortID";
            vColMengeneinheitBezeichnung.Resizable = true;
            // SteelBlue with AlphaBlend 55 tints the background of the location and quantity
            // columns, from StandortID through Fehlmenge. The later columns set AlphaBlend but no
            // BackColor.
            vColMengeneinheitBezeichnung.CellStyle.BackColor = Color.SteelBlue;
            vColMengeneinheitBezeichnung.CellStyle.AlphaBlend = 55;
            vColMengeneinheitBezeichnung.Movable = true;
            vColMengeneinheitBezeichnung.Sortable = true;
            vColMengeneinheitBezeichnung.Resizable = true;
            vColMengeneinheitBezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            // Every cell binding copies its column's DataField into Field, so changing a DataField
            // also changes which table field the cell reads. LookupField is null, so no lookup
            // field is used.
            DataRowCellBinding vDataRowColumnMengeneinheit = new DataRowCellBinding();
            vDataRowColumnMengeneinheit.Column = vColMengeneinheitBezeichnung;
            vDataRowColumnMengeneinheit.Field = vColMengeneinheitBezeichnung.DataField;
            vDataRowColumnMengeneinheit.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnMengeneinheit);


            // This column shows IstMenge under the caption Bestand at a fixed width and cannot be
            // sorted.
            Column vColStandortBezeichnung = new Column();
            vColStandortBezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.Fixed;
            vColStandortBezeichnung.Caption = "Bestand";
            vColStandortBezeichnung.DataField = "IstMenge";
            vColStandortBezeichnung.Name = "IstMenge";
            vColStandortBezeichnung.Sortable = false;
            vColMengeneinheitBezeichnung.Resizable = true;
            vColStandortBezeichnung.CellStyle.BackColor = Color.SteelBlue;
            vColStandortBezeichnung.CellStyle.AlphaBlend = 55;
            vColStandortBezeichnung.Movable = true;
            vColStandortBezeichnung.Resizable = true;
            vColStandortBezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnStandort = new DataRowCellBinding();
            vDataRowColumnStandort.Column = vColStandortBezeichnung;    
            vDataRowColumnStandort.Field = vColStandortBezeichnung.DataField; 
            vDataRowColumnStandort.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnStandort);


            // Mindestmenge, Warnmenge and Sollmenge follow the same pattern: fixed width, not
            // sortable, tinted. These three columns are also the ones collected into the Tag list.
            Column vMindestMenge = new Column();
            vMindestMenge.AutoSizePolicy = ColumnAutoSizePolicy.Fixed;
            vMindestMenge.Caption = "Mindestmenge";
            vMindestMenge.DataField = "Mindestmenge";
            vMindestMenge.Name = "Mindestmenge";
            vMindestMenge.Sortable = false;
            vColMengeneinheitBezeichnung.Resizable = true;
            vMindestMenge.CellStyle.BackColor = Color.SteelBlue;
            vMindestMenge.CellStyle.AlphaBlend = 55;
            vMindestMenge.Movable = true;
            vMindestMenge.Resizable = true;
            vMindestMenge.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnMindestMenge = new DataRowCellBinding();
            vDataRowColumnMindestMenge.Column = vMindestMenge;
            vDataRowColumnMindestMenge.Field = vMindestMenge.DataField;
            vDataRowColumnMindestMenge.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnMindestMenge);



            Column vWarnMenge = new Column();
            vWarnMenge.AutoSizePolicy = ColumnAutoSizePolicy.Fixed;
            vWarnMenge.Caption = "Warnmenge";
            vWarnMenge.DataField = "Warnmenge";
            vWarnMenge.Name = "Warnmenge";
            vWarnMenge.Sortable = false;
            vColMengeneinheitBezeichnung.Resizable = true;
            vWarnMenge.CellStyle.BackColor = Color.SteelBlue;
            vWarnMenge.CellStyle.AlphaBlend = 55;
            vWarnMenge.Movable = true;
            vWarnMenge.Resizable = true;
            vWarnMenge.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnWarnMenge = new DataRowCellBinding();
            vDataRowColumnWarnMenge.Column = vWarnMenge;
            vDataRowColumnWarnMenge.Field = vWarnMenge.DataField;
            vDataRowColumnWarnMenge.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnWarnMenge);



            Column vSollMenge = new Column();
            vSollMenge.AutoSizePolicy = ColumnAutoSizePolicy.Fixed;
            vSollMenge.Caption = "Sollmenge";
            vSollMenge.DataField = "Sollmenge";
            vSollMenge.Name = "Sollmenge";
            vSollMenge.Sortable = false;
            vSollMenge.CellStyle.BackColor = Color.SteelBlue;
            vSollMenge.CellStyle.AlphaBlend = 55;
            vSollMenge.Movable = true;
            vSollMenge.Resizable = true;
            vSollMenge.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnSollMenge = new DataRowCellBinding();
            vDataRowColumnSollMenge.Column = vSollMenge;
            vDataRowColumnSollMenge.Field = vSollMenge.DataField;
            vDataRowColumnSollMenge.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnSollMenge);

            // Fehlmenge is fully configured and gets a cell binding, but it is not among the
            // columns added to the tree further down.
            Column vFehlMenge = new Column();
            vFehlMenge.AutoSizePolicy = ColumnAutoSizePolicy.Fixed;
            vFehlMenge.Caption = "Fehlmenge";
            vFehlMenge.DataField = "Fehlmenge";
            vFehlMenge.Name = "Fehlmenge";
            vFehlMenge.Sortable = false;
            vFehlMenge.CellStyle.BackColor = Color.SteelBlue;
            vFehlMenge.CellStyle.AlphaBlend = 55;
            vFehlMenge.Movable = true;
            vFehlMenge.Resizable = true;
            vFehlMenge.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnFehlMenge = new DataRowCellBinding();
            vDataRowColumnFehlMenge.Column = vFehlMenge;
            vDataRowColumnFehlMenge.Field = vFehlMenge.DataField;
            vDataRowColumnFehlMenge.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnFehlMenge);





            // The caption comes from the member mSTDInventarnummer rather than a literal, the same
            // member GetDefaultColulmns uses. The width is fixed at 120 and the column cannot be
            // sorted.
            Column vInventarnummer = new Column();
            vInventarnummer.AutoSizePolicy = ColumnAutoSizePolicy.Fixed;
            vInventarnummer.Caption = mSTDInventarnummer;
            vInventarnummer.DataField = "Inventarnummer"; ;
            vInventarnummer.Name = "Inventarnummer";
            vInventarnummer.CellStyle.AlphaBlend = 55;
            vInventarnummer.Width = 120;
            vInventarnummer.Movable = true;
            vInventarnummer.Resizable = true;
            vInventarnummer.Sortable = false;
            vInventarnummer.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnInventarnummer = new DataRowCellBinding();
            vDataRowColumnInventarnummer.Column = vInventarnummer;
            vDataRowColumnInventarnummer.Field = vInventarnummer.DataField;
            vDataRowColumnInventarnummer.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnInventarnummer);

            // Bezeichnung and the group, department and cost-centre columns after it use Grow with
            // a starting width, and they leave Sortable at its default.
            Column vBezeichnung = new Column();
            vBezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.Grow;
            vBezeichnung.Caption = "Bezeichnung";
            vBezeichnung.DataField = "Bezeichnung"; ;
            vBezeichnung.Name = "Bezeichnung";
            vBezeichnung.CellStyle.AlphaBlend = 55;
            vBezeichnung.Width = 120;
            vBezeichnung.Movable = true;
            vBezeichnung.Resizable = true;
            vBezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnBezeichnung = new DataRowCellBinding();
            vDataRowColumnBezeichnung.Column = vBezeichnung;
            vDataRowColumnBezeichnung.Field = vBezeichnung.DataField;
            vDataRowColumnBezeichnung.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnBezeichnung);

            // WarengruppenID is added to the tree first and becomes MainColumn at the end of this
            // method. It shares the caption Warengruppe with the WarengruppenName column below.
            Column vWarengruppenID = new Column();
            vWarengruppenID.AutoSizePolicy = ColumnAutoSizePolicy.Grow;
            vWarengruppenID.Caption = "Warengruppe";
            vWarengruppenID.DataField = "WarengruppenID"; ;
            vWarengruppenID.Name = "WarengruppenID";
            vWarengruppenID.CellStyle.AlphaBlend = 55;
            vWarengruppenID.Width = 120;
            vWarengruppenID.Movable = true;
            vWarengruppenID.Resizable = true;
            vWarengruppenID.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnWarengruppenBezeichnung = new DataRowCellBinding();
            vDataRowColumnWarengruppenBezeichnung.Column = vWarengruppenID;
            vDataRowColumnWarengruppenBezeichnung.Field = vWarengruppenID.DataField;
            vDataRowColumnWarengruppenBezeichnung.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnWarengruppenBezeichnung);


            // This column has the same caption as WarengruppenID but a different field and Name.
            // It gets only a cell binding and is not added to the tree's Columns.
            Column vWarengruppenName = new Column();
            vWarengruppenName.AutoSizePolicy = ColumnAutoSizePolicy.Grow;
            vWarengruppenName.Caption = "Warengruppe";
            vWarengruppenName.DataField = "WarengruppenName"; ;
            vWarengruppenName.Name = "WarengruppenName";
            vWarengruppenName.CellStyle.AlphaBlend = 55;
            vWarengruppenName.Width = 120;
            vWarengruppenName.Movable = true;
            vWarengruppenName.Resizable = true;
            vWarengruppenName.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnWarengruppenName = new DataRowCellBinding();
            vDataRowColumnWarengruppenName.Column = vWarengruppenName;
            vDataRowColumnWarengruppenName.Field = vWarengruppenName.DataField;
            vDataRowColumnWarengruppenName.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnWarengruppenName);


            // AbteilungsID, AbteilungsName and KostenstellenID start at width 100. Like
            // WarengruppenName, they receive cell bindings only.
            Column vAbteilungsID = new Column();
            vAbteilungsID.AutoSizePolicy = ColumnAutoSizePolicy.Grow;
            vAbteilungsID.Caption = "Abteilung";
            vAbteilungsID.DataField = "AbteilungsID"; ;
            vAbteilungsID.Name = "AbteilungsID";
            vAbteilungsID.CellStyle.AlphaBlend = 55;
            vAbteilungsID.Width = 100;
            vAbteilungsID.Movable = true;
            vAbteilungsID.Resizable = true;
            vAbteilungsID.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnAbteilungsBezeichnung = new DataRowCellBinding();
            vDataRowColumnAbteilungsBezeichnung.Column = vAbteilungsID;
            vDataRowColumnAbteilungsBezeichnung.Field = vAbteilungsID.DataField;
            vDataRowColumnAbteilungsBezeichnung.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnAbteilungsBezeichnung);

            Column vAbteilungsName = new Column();
            vAbteilungsName.AutoSizePolicy = ColumnAutoSizePolicy.Grow;
            vAbteilungsName.Caption = "Abteilung";
            vAbteilungsName.DataField = "AbteilungsName"; ;
            vAbteilungsName.Name = "AbteilungsName";
            vAbteilungsName.CellStyle.AlphaBlend = 55;
            vAbteilungsName.Width = 100;
            vAbteilungsName.Movable = true;
            vAbteilungsName.Resizable = true;
            vAbteilungsName.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnAbteilungsName = new DataRowCellBinding();
            vDataRowColumnAbteilungsName.Column = vAbteilungsName;
            vDataRowColumnAbteilungsName.Field = vAbteilungsName.DataField;
            vDataRowColumnAbteilungsName.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnAbteilungsName);

            Column vKostenstellenID = new Column();
            vKostenstellenID.AutoSizePolicy = ColumnAutoSizePolicy.Grow;
            vKostenstellenID.Caption = "Kostenstelle";
            vKostenstellenID.DataField = "KostenstellenID"; ;
            vKostenstellenID.Name = "KostenstellenID";
            vKostenstellenID.CellStyle.AlphaBlend = 55;
            vKostenstellenID.Width = 100;
            vKostenstellenID.Movable = true;
            vKostenstellenID.Resizable = true;
            vKostenstellenID.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnKostenstelleBezeichnung = new DataRowCellBinding();
            vDataRowColumnKostenstelleBezeichnung.Column = vKostenstellenID;
            vDataRowColumnKostenstelleBezeichnung.Field = vKostenstellenID.DataField;
            vDataRowColumnKostenstelleBezeichnung.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnKostenstelleBezeichnung);

            // A second column bound to IstMenge, the same field as the Bestand column. It has its
            // own Name, vcolBestandProzentual, which matches the entry in the Lagermengen default
            // list. Nothing in this method converts the value, and the column is not resizable.
            Column vProzentualerBestand = new Column();
            vProzentualerBestand.AutoSizePolicy = ColumnAutoSizePolicy.Grow;
            vProzentualerBestand.Caption = "Bestand %";
            vProzentualerBestand.DataField = "IstMenge";
            vProzentualerBestand.Name = "vcolBestandProzentual";
            vProzentualerBestand.CellStyle.AlphaBlend = 55;
            vProzentualerBestand.Width = 100;
            vProzentualerBestand.Movable = true;
            vProzentualerBestand.Resizable = false;
            vProzentualerBestand.HeaderStyle.HorzAlignment = StringAlignment.Near;    // sonst wird als Standard zentriert
            DataRowCellBinding vDataRowColumnvProzentualerBestand = new DataRowCellBinding();
            vDataRowColumnvProzentualerBestand.Column = vProzentualerBestand;
            vDataRowColumnvProzentualerBestand.Field = vProzentualerBestand.DataField;
            vDataRowColumnvProzentualerBestand.LookupField = null;

            vDataRowRowBinding.CellBindings.Add(vDataRowColumnvProzentualerBestand);
            #endregion

            #region (b) Per Default alle Spalten einfügen
            // The insertion order here gives the visible order of the nine columns:
            // WarengruppenID, Inventarnummer, Bezeichnung, StandortID, IstMenge, Mindestmenge,
            // Warnmenge, Sollmenge, vcolBestandProzentual.
            pVirtTree.Columns.Add(vWarengruppenID);
            pVirtTree.Columns.Add(vInventarnummer);
            pVirtTree.Columns.Add(vBezeichnung);
            pVirtTree.Columns.Add(vColMengeneinheitBezeichnung);
            pVirtTree.Columns.Add(vColStandortBezeichnung);
            pVirtTree.Columns.Add(vMindestMenge);
            pVirtTree.Columns.Add(vWarnMenge);
            pVirtTree.Columns.Add(vSollMenge);
            pVirtTree.Columns.Add(vProzentualerBestand);
            #endregion

            #region (c) Ist für dynamische Berechnung der Spaltensumme relevant
            vColsLagermengen.Add(vMindestMenge);
            vColsLagermengen.Add(vWarnMenge);
            vColsLagermengen.Add(vSollMenge);
            #endregion

            // The row bindings are attached only after every cell binding has been added to the
            // row binding. Without them, the tree has no mapping from TBL_LINEAR rows to these
            // columns.
            pVirtTree.RowBindings.Add(vDataViewRowBinding);
            pVirtTree.RowBindings.Add(vDataRowRowBinding);

            // In this layout Tag holds a List<Column> with three entries. setColumnsFlatView also
            // stores a List<Column> in Tag, but an empty one.
            pVirtualTree.Tag = vColsLagermengen;

            // After the nine Add calls above, Count is 9, so WarengruppenID becomes MainColumn,
            // the column that shows the tree hierarchy.
            if (pVirtualTree.Columns.Count > 0)
            {
                pVirtTree.MainColumn = vWarengruppenID;
            }
            else
            {
                pVirtTree.MainColumn = null;
            }
        }
        #endregion
        #region SetColumns
        /// <summary>
        /// Dispatches on the view: VerteilungAufStandorte goes to the grouped layout,
        /// InventarFlacheAnsicht to the flat layout, Lagermengen to the stock layout, and ALT to
        /// the older layout. For example, an enum value not listed here falls through to the
        /// grouped layout, the same as VerteilungAufStandorte.
        /// </summary>
        public void SetColumns(VirtualTree pVirtualTree, List<ColumnDefinition> pColumns, Sicht pSicht, Rights pUserRights)
        {
            switch (pSicht)
            {
                case Sicht.VerteilungAufStandorte:
                    setColumnsGroupedView(pVirtualTree, pColumns, pUserRights);
                    break;
                case Sicht.InventarFlacheAnsicht:
                    setColumnsFlatView(pVirtualTree, pColumns, pUserRights);
                    break;
                // The Lagermengen case passes no Rights object, so no field read rights are
                // applied at this call. It calls the lower-case setColumnsLagermengenLiniear,
                // which takes a column list, not the SetColumnsLagermengenLiniear method above.
                case Sicht.Lagermengen:
                    setColumnsLagermengenLiniear(pVirtualTree, pColumns);
                    break;
                // The ALT layout receives the user rights plus a literal false as its fourth
                // argument.
                case Sicht.ALT:
                    setColumnsALT(pVirtualTree, pColumns, pUserRights, false);
                    break;
                default:
                    setColumnsGroupedView(pVirtualTree, pColumns, pUserRights);
                    break;
            }
        }
        #endregion
        #region GetDefaultColulmns
        /// <summary>
        /// Builds a new list on every call, each entry being a column name, a number and a caption.
        /// The Lagermengen branch always returns the same twelve entries with no rights checks. The
        /// other branches test seven field read rights and then always append Standort, Menge and
        /// Status.
        /// </summary>
        public List<ZenraVo.BLL.ColumnDefinition> GetDefaultColulmns(Sicht pSicht, Rights pUserRights)
        {
            List<ZenraVo.BLL.ColumnDefinition> vColumnDefinition = new List<ZenraVo.BLL.ColumnDefinition>();

            switch (pSicht)
            {
                case Sicht.Lagermengen:
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("WarengruppenID", 120, "Warengruppe"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Inventarnummer", 120, mSTDInventarnummer));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Anlagennummer", 120, "Anlagennummer"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Bezeichnung", 120, "Bezeichnung"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("StandortID", 100, "Lagerstandort"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("IstMenge", 100, "Bestand"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("MengeneinheitBezeichnung", 100, "Mengenheit"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Mindestmenge", 100, "Mindestmenge"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Warnmenge", 100, "Warnmenge"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Sollmenge", 100, "Sollmenge"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Fehlmenge", 100, "Fehlmenge"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("vcolBestandProzentual", 100, "Bestand %"));
                    break;
                case Sicht.InventarFlacheAnsicht:
                    // Each field is checked with hasObjectRight("Feld", "read", ...), and a null
                    // Rights object lets every field through. Example: a Rights object that allows
                    // only fldBezeichnung produces four entries, namely Bezeichnung,
                    // StandortBezeichnung, Menge and StatusBezeichnung.
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldInventarnummer")) 
                        vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Inventarnummer", 120, mSTDInventarnummer));
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldAnlagennummer")) 
                        vColumnDefinition.Add(new ColumnDefinition("Anlagennummer", 120, "Anlagennummer"));
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldBezeichnung")) 
                        vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Bezeichnung", 120, "Bezeichnung"));
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldWarengruppe")) 
                        vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("WarengruppenBezeichnung", 120, "Warengruppe"));
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldAbteilung")) 
                        vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("AbteilungsBezeichnung", 120, "Abteilung"));
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldKostenstelle")) 
                        vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("KostenstellenBezeichnung", 100, "Kostenstelle"));
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldMengeneinheit")) 
                        vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("MengeneinheitBezeichnung", 100, "Mengeneinheit"));
                    // These three entries are added without any rights check. All ten names in
                    // this branch match a branch of setColumnsFlatView's name chain, so none of
                    // them is reported there as invalid.
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("StandortBezeichnung", 120, "Standort"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Menge", 60, "Menge"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("StatusBezeichnung", 120, "Status"));
                    break;
                // The grouped view and every unlisted view share this list. It differs from the
                // flat list only in its numbers and one caption: Abteilung uses 100 instead of
                // 120, Standort uses 140 instead of 120, and Menge is captioned Bestand instead of
                // Menge.
                case Sicht.VerteilungAufStandorte:
                default:
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldInventarnummer")) 
                        vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Inventarnummer", 120, mSTDInventarnummer));
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldAnlagennummer")) 
                        vColumnDefinition.Add(new ColumnDefinition("Anlagennummer", 120, "Anlagennummer"));
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldBezeichnung")) 
                        vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Bezeichnung", 120, "Bezeichnung"));
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldWarengruppe")) 
                        vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("WarengruppenBezeichnung", 120, "Warengruppe"));
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldAbteilung")) 
                        vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("AbteilungsBezeichnung", 100, "Abteilung"));
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldKostenstelle")) 
                        vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("KostenstellenBezeichnung", 100, "Kostenstelle"));
                    if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldMengeneinheit")) 
                        vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("MengeneinheitBezeichnung", 100, "Mengeneinheit"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("StandortBezeichnung", 140, "Standort"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("Menge", 60, "Bestand"));
                    vColumnDefinition.Add(new ZenraVo.BLL.ColumnDefinition("StatusBezeichnung", 120, "Status"));
                    break;
            }

            // The list is never empty, because every branch adds at least the three unconditional
            // entries, and the Lagermengen branch adds twelve.
            return vColumnDefinition;
        }
        #endregion
        #region (p) setColumnsFlatView
        /// <summary>
        /// Builds the flat inventory layout on TBL_INVENTAR, either from the caller's ordered
        /// ColumnDefinition list or from a built-in order when the list is null or empty. Every
        /// column factory receives the same DataRowRowBinding. Unrecognised names do not stop the
        /// loop; they are collected and reported by an exception only after the tree is fully set
        /// up.
        /// </summary>
        protected void setColumnsFlatView(VirtualTree oVirtualTree, List<ColumnDefinition> oColumns, Rights oUserRights)
        {
            // Invalid names are appended without a separator; for example, "Foo" and "Bar" produce
            // "FooBar" in the final message.
            string vColumnNameIsUngueltig = "";
            // The dictionary is consulted only for names containing ';', but it is built on every
            // call.
            Dictionary<string, string> vDictionaryFldIdMaskIdToFeldName = getDictionaryFeldIdMaskIdToFeldName();

            // (a) Neue Spalten erstellen

            oVirtualTree.Columns.Clear();
            // Layout stays suspended while the columns are rebuilt. ResumeLayout runs before the
            // possible exception at the end, so an invalid name does not leave the layout
            // suspended.
            oVirtualTree.SuspendLayout();

            List<Column> cols = new List<Column>();

            // The old bindings are removed before the new TBL_INVENTAR bindings are created, and
            // the new ones are attached again after all columns exist.
            oVirtualTree.RowBindings.Clear();
            DataViewRowBinding vDataViewRowBinding = new DataViewRowBinding();
            DataRowRowBinding vDataRowRowBinding = new DataRowRowBinding();
            vDataRowRowBinding.CellBindings.Clear();
            oVirtualTree.Columns.Clear();

            vDataViewRowBinding.Name = "viewBindingTBL_INVENTAR";
            vDataViewRowBinding.Table = "TBL_INVENTAR";
            vDataRowRowBinding.Name = "rowBindingTBL_INVENTAR";
            vDataRowRowBinding.Table = "TBL_INVENTAR";

            // (b.1) Spalten sortiert (oColumns!=null) einfügen

            if (oColumns == null || oColumns.Count <= 0)
            {
                // This is the built-in order used when the caller gives no list. It applies the
                // same seven field rights as GetDefaultColulmns, so a denied field is simply left
                // out.
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldInventarnummer"))
                    oVirtualTree.Columns.Add(createColumn_Flat_Inventarnummer(null, vDataRowRowBinding));

                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldAnlagennummer"))
                    oVirtualTree.Columns.Add(createColumn_Grouped_Anlagennummer(null, vDataRowRowBinding));

                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldBezeichnung"))
                    oVirtualTree.Columns.Add(createColumn_Flat_Bezeichnung(null, vDataRowRowBinding));

                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldWarengruppe"))
                    oVirtualTree.Columns.Add(createColumn_Flat_WarengruppenBezeichnung(null, vDataRowRowBinding));

                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldAbteilung"))
                    oVirtualTree.Columns.Add(createColumn_Flat_AbteilungsBezeichnung(null, vDataRowRowBinding));

                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldKostenstelle"))
                    oVirtualTree.Columns.Add(createColumn_Flat_KostenstellenBezeichnung(null, vDataRowRowBinding));

                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldMengeneinheit"))
                    oVirtualTree.Columns.Add(createColumn_Flat_MengeneinheitBezeichnung(null, vDataRowRowBinding));

                // Standort, Menge and Status are added without any rights check, both here and in
                // the loop below.
                oVirtualTree.Columns.Add(createColumn_Flat_StandortBezeichnung(null, vDataRowRowBinding));

                oVirtualTree.Columns.Add(createColumn_Flat_Menge(null, vDataRowRowBinding));

                oVirtualTree.Columns.Add(createColumn_Flat_StatusBezeichnung(null, vDataRowRowBinding));
            }
            else
            {
                // The order of oColumns decides the column order. Names are matched exactly and
                // case-sensitively. A known column whose read right is denied is skipped silently
                // and is not reported as invalid. A name listed twice is processed twice.
                foreach (ColumnDefinition vColumnDefinition in oColumns)
                {
                    // Each branch hands the ColumnDefinition to its factory, while the default
                    // path above passes null instead.
                    if (vColumnDefinition.ColumnName == "Inventarnummer")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldInventarnummer"))
                            oVirtualTree.Columns.Add(createColumn_Flat_Inventarnummer(vColumnDefinition, vDataRowRowBinding));
                    }
                    else if (vColumnDefinition.ColumnName == "Anlagennummer")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldAnlagennummer"))
                            oVirtualTree.Columns.Add(createColumn_Grouped_Anlagennummer(vColumnDefinition, vDataRowRowBinding));
                    }
                    else if (vColumnDefinition.ColumnName == "Bezeichnung")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldBezeichnung"))
                            oVirtualTree.Columns.Add(createColumn_Flat_Bezeichnung(vColumnDefinition, vDataRowRowBinding));
                    }
                    else if (vColumnDefinition.ColumnName == "WarengruppenBezeichnung")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldWarengruppe"))
                            oVirtualTree.Columns.Add(createColumn_Flat_WarengruppenBezeichnung(vColumnDefinition, vDataRowRowBinding));
                    }
                    else if (vColumnDefinition.ColumnName == "AbteilungsBezeichnung")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldAbteilung"))
                            oVirtualTree.Columns.Add(createColumn_Flat_AbteilungsBezeichnung(vColumnDefinition, vDataRowRowBinding));
                    }
                    else if (vColumnDefinition.ColumnName == "KostenstellenBezeichnung")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldKostenstelle"))
                            oVirtualTree.Columns.Add(createColumn_Flat_KostenstellenBezeichnung(vColumnDefinition, vDataRowRowBinding));
                    }
                    else if (vColumnDefinition.ColumnName == "StandortBezeichnung")
                    {
                        oVirtualTree.Columns.Add(createColumn_Flat_StandortBezeichnung(vColumnDefinition, vDataRowRowBinding));
                    }
                    else if (vColumnDefinition.ColumnName == "Menge")
                    {
                        oVirtualTree.Columns.Add(createColumn_Flat_Menge(vColumnDefinition, vDataRowRowBinding));
                    }
                    else if (vColumnDefinition.ColumnName == "StatusBezeichnung")
                    {
                        oVirtualTree.Columns.Add(createColumn_Flat_StatusBezeichnung(vColumnDefinition, vDataRowRowBinding));
                    }
                    else if (vColumnDefinition.ColumnName == "MengeneinheitBezeichnung")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldMengeneinheit"))
                            oVirtualTree.Columns.Add(createColumn_Flat_MengeneinheitBezeichnung(vColumnDefinition, vDataRowRowBinding));
                    }
                    else if (vColumnDefinition.ColumnName.Contains(";"))
                    {
                        // A name containing ';' is resolved through the field dictionary. If
                        // createColumn_FeldDef returns null, the name is recorded as invalid
                        // instead of being added.
                        Column vColumn = createColumn_FeldDef(vColumnDefinition, vDataRowRowBinding, vDictionaryFldIdMaskIdToFeldName);
                        if (vColumn != null)
                            oVirtualTree.Columns.Add(vColumn);
                        else
                            vColumnNameIsUngueltig += vColumnDefinition.ColumnName;
                    }
                    else
                    {
                        // Any other name lands here, including case variants such as
                        // "bezeichnung".
                        vColumnNameIsUngueltig += vColumnDefinition.ColumnName;
                    }
                }
            }


            // The bindings are re-attached even when invalid names were found, because the throw
            // comes only at the very end.
            oVirtualTree.RowBindings.Add(vDataViewRowBinding);
            oVirtualTree.RowBindings.Add(vDataRowRowBinding);

            // Tag receives the list cols, which nothing in this method fills, so it stays empty.
            oVirtualTree.Tag = cols;

            // MainColumn is chosen by the name Inventarnummer, not by position, so reordering
            // oColumns does not change which column is the main one.
            if (oVirtualTree.Columns.Count > 0)
            {
                oVirtualTree.MainColumn = oVirtualTree.Columns["Inventarnummer"];
            }
            else
            {
                oVirtualTree.MainColumn = null;
            }

            // (c) Spalten in VirtualTree anzeigen
            oVirtualTree.ResumeLayout();

            // The exception is raised only after the columns, bindings, Tag, MainColumn and layout
            // are finished, so a caller that catches VirtualTreeBuilderException keeps the columns
            // that were valid.
            if (vColumnNameIsUngueltig.Length > 0)
            {
                // Example: for the names "Foo" and "Bar", the message ends with "ColumnName
                // ungültig: FooBar!".
                String vMessage = "VirtualTreeBuilder.SetColumnsFlatView: ColumnName ungültig: " + vColumnNameIsUngueltig + "!";
                throw new VirtualTreeBuilderException(vMessage);
            }
        }
        #endregion
    }
    #endregion
}
