/*
 * Defines the columns and data bindings of the consumption-history virtual tree.
 * BuildVerbrauchTree wipes the tree's columns and row bindings and adds nine fixed columns. Their
 * captions come from the host's resource manager under GlobalData.CodeKey in the host culture, and
 * their DataField values come from DataTableDefinitionNames. It binds them through one
 * DataViewRowBinding and one DataRowRowBinding, both keyed on the table name. AddDynamicColumns
 * runs afterwards, appending one column per mask field to the tree and to the first binding of
 * each kind. GlobalData.HOST and CodeKey must be set before either method runs.
 */
using ZenraVo.CTR;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VellaRen.VirtualTree
{
    /// <summary>
    /// Baut den virtuellen TreeView auf
    /// </summary>
    internal static class TreeBuilder
    {
        /// <summary>
        /// Baut den gesamten Tree für die Verbrauchshistorie auf.
        /// </summary>
        /// <param name="virtualTree">Der zu bildende virtual Tree.</param>
        internal static void BuildVerbrauchTree(ZenraVo.CTR.VirtualTree virtualTree)
        {
            // Checked first, so the exception names the parameter instead of failing on the first
            // member access.
            if (virtualTree == null) throw new ArgumentNullException("virtualTree");

            // Collection leeren
            virtualTree.RowBindings.Clear();
            // Clearing both collections makes a second call rebuild the layout rather than
            // duplicate it. It also drops any dynamic columns, so AddDynamicColumns has to be
            // called again after each rebuild.
            virtualTree.Columns.Clear();

            // Unter-Collections initialisieren
            //********************************* eigene Spalten hier definieren **********************************

            // Storniert
            Column storniertColumn = new Column();
            // Each caption is looked up by resource key from the resource set registered under the
            // plugin's code key, in the host's culture. The keys match the Autogen entries of
            // CodeStrings. If the resource manager service cannot be resolved, this chain throws
            // before any column is added.
            storniertColumn.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen7", GlobalData.HOST.CultureInfo);
            // DataField must equal a column name of the bound table, because the
            // DataRowCellBinding below reuses it as the field to read.
            storniertColumn.DataField = DataTableDefinitionNames.VerbrauchStornoColumn;
            // Every fixed column uses the same AlphaBlend of 55, and the user can move and resize
            // all of them.
            storniertColumn.CellStyle.AlphaBlend = 55;
            // Widths vary by content: 60 for the cancel flag, 140 for the date, 160 for the user,
            // 50 for the quantity, 180 for the name columns and 200 for the remark.
            storniertColumn.Width = 60;
            storniertColumn.Movable = true;
            storniertColumn.Resizable = true;
            virtualTree.Columns.Add(storniertColumn);

            // Datum
            Column datumColumn = new Column();
            datumColumn.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen8", GlobalData.HOST.CultureInfo);
            datumColumn.DataField = DataTableDefinitionNames.VerbrauchDatumColumn;
            datumColumn.CellStyle.AlphaBlend = 55;
            datumColumn.Width = 140;
            datumColumn.Movable = true;
            datumColumn.Resizable = true;
            virtualTree.Columns.Add(datumColumn);

            // Benutzer
            Column benutzerColumn = new Column();
            benutzerColumn.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen9", GlobalData.HOST.CultureInfo);
            benutzerColumn.DataField = DataTableDefinitionNames.VerbrauchBenutzerColumn;
            benutzerColumn.CellStyle.AlphaBlend = 55;
            benutzerColumn.Width = 160;
            benutzerColumn.Movable = true;
            benutzerColumn.Resizable = true;
            virtualTree.Columns.Add(benutzerColumn);

            // InventarBezeichnung
            Column invBezeichnungColumn = new Column();
            invBezeichnungColumn.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen10", GlobalData.HOST.CultureInfo);
            invBezeichnungColumn.DataField = DataTableDefinitionNames.VerbrauchInvBezeichnungColumn;
            invBezeichnungColumn.CellStyle.AlphaBlend = 55;
            invBezeichnungColumn.Width = 180;
            invBezeichnungColumn.Movable = true;
            invBezeichnungColumn.Resizable = true;
            virtualTree.Columns.Add(invBezeichnungColumn);

            // StandortName
            Column standortNameColumn = new Column();
            standortNameColumn.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen11", GlobalData.HOST.CultureInfo);
            standortNameColumn.DataField = DataTableDefinitionNames.VerbrauchStandortNameColumn;
            standortNameColumn.CellStyle.AlphaBlend = 55;
            standortNameColumn.Width = 180;
            standortNameColumn.Movable = true;
            standortNameColumn.Resizable = true;
            virtualTree.Columns.Add(standortNameColumn);

            // Menge
            Column mengeColumn = new Column();
            mengeColumn.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen12", GlobalData.HOST.CultureInfo);
            mengeColumn.DataField = DataTableDefinitionNames.VerbrauchMengeColumn;
            mengeColumn.CellStyle.AlphaBlend = 55;
            mengeColumn.Width = 50;
            mengeColumn.Movable = true;
            mengeColumn.Resizable = true;
            virtualTree.Columns.Add(mengeColumn);

            // KostenstellenBezeichnung
            Column kstBezeichnung = new Column();
            kstBezeichnung.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen13", GlobalData.HOST.CultureInfo);
            kstBezeichnung.DataField = DataTableDefinitionNames.VerbrauchKstBezeichnungColumn;
            kstBezeichnung.CellStyle.AlphaBlend = 55;
            kstBezeichnung.Width = 180;
            kstBezeichnung.Movable = true;
            kstBezeichnung.Resizable = true;
            virtualTree.Columns.Add(kstBezeichnung);

            // AbteilungsBezeichnung
            Column abtBezeichnung = new Column();
            abtBezeichnung.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen14", GlobalData.HOST.CultureInfo);
            abtBezeichnung.DataField = DataTableDefinitionNames.VerbrauchAbtBezeichnungColumn;
            abtBezeichnung.CellStyle.AlphaBlend = 55;
            abtBezeichnung.Width = 180;
            abtBezeichnung.Movable = true;
            abtBezeichnung.Resizable = true;
            virtualTree.Columns.Add(abtBezeichnung);

            // Bemerkung
            Column bemerkungColumn = new Column();
            // The remark column is the last fixed one, so columns added by AddDynamicColumns
            // appear after it.
            bemerkungColumn.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen15", GlobalData.HOST.CultureInfo);
            bemerkungColumn.DataField = DataTableDefinitionNames.VerbrauchBemerkungColumn;
            bemerkungColumn.CellStyle.AlphaBlend = 55;
            bemerkungColumn.Width = 200;
            bemerkungColumn.Movable = true;
            bemerkungColumn.Resizable = true;
            virtualTree.Columns.Add(bemerkungColumn);

            // Daten binden
            DataViewRowBinding verbrauchDataBinding = new DataViewRowBinding(DataTableDefinitionNames.VerbrauchTableName);
            verbrauchDataBinding.CellBindings.Add(new DataViewCellBinding(storniertColumn));
            verbrauchDataBinding.CellBindings.Add(new DataViewCellBinding(datumColumn));
            verbrauchDataBinding.CellBindings.Add(new DataViewCellBinding(benutzerColumn));
            verbrauchDataBinding.CellBindings.Add(new DataViewCellBinding(invBezeichnungColumn));
            verbrauchDataBinding.CellBindings.Add(new DataViewCellBinding(standortNameColumn));
            verbrauchDataBinding.CellBindings.Add(new DataViewCellBinding(mengeColumn));
            verbrauchDataBinding.CellBindings.Add(new DataViewCellBinding(kstBezeichnung));
            verbrauchDataBinding.CellBindings.Add(new DataViewCellBinding(abtBezeichnung));
            verbrauchDataBinding.CellBindings.Add(new DataViewCellBinding(bemerkungColumn));

            // AddDynamicColumns looks up the first binding of each kind, so both bindings must be
            // present for dynamic columns to get cells.
            virtualTree.RowBindings.Add(verbrauchDataBinding);


            // This row binding paints single rows of the same table light gray.
            // VerbrauchHistorieTree later replaces the even and odd styles of cancelled rows with
            // a light steel blue strikeout style.
            DataRowRowBinding verbrauchRowBinding = new DataRowRowBinding(DataTableDefinitionNames.VerbrauchTableName, null, null);
            verbrauchRowBinding.Style.BackColor = Color.LightGray;
            // Unlike the DataView cells, these name the field explicitly through each column's
            // DataField, so renaming a field only needs a change in DataTableDefinitionNames.
            verbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(storniertColumn, storniertColumn.DataField));
            verbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(datumColumn, datumColumn.DataField));
            verbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(benutzerColumn, benutzerColumn.DataField));
            verbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(invBezeichnungColumn, invBezeichnungColumn.DataField));
            verbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(standortNameColumn, standortNameColumn.DataField));
            verbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(mengeColumn, mengeColumn.DataField));
            verbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(kstBezeichnung, kstBezeichnung.DataField));
            verbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(abtBezeichnung, abtBezeichnung.DataField));
            verbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(bemerkungColumn, bemerkungColumn.DataField));

            virtualTree.RowBindings.Add(verbrauchRowBinding);
        }

        /// <summary>
        /// Fügt dynamische Spalten hinzu.
        /// </summary>
        /// <param name="virtualTree">Der zu bildene virtual Tree.</param>
        /// <param name="maskenfelder">Die Masken für den TreeView.</param>
        internal static void AddDynamicColumns(ZenraVo.CTR.VirtualTree virtualTree, List<ZenraVo.BLL.MaskenFeld> maskenfelder)
        {
            // Only virtualTree is checked. A null maskenfelder fails in the foreach below, after
            // the bindings have been searched.
            if (virtualTree == null)
                throw new ArgumentNullException("virtualTree");

            // Ermitteln der RowBindings mit den Colomns und speichern in Variablen
            DataViewRowBinding dataViewRowBinding = null;
            DataRowRowBinding dataRowRowBinding = null;

            // Only the first binding of each type is kept, and any further ones get no cells. If
            // BuildVerbrauchTree has not run, both stay null and the columns are added unbound.
            foreach (RowBinding rowBinding in virtualTree.RowBindings)
            {
                if (rowBinding is DataViewRowBinding && dataViewRowBinding == null)
                    dataViewRowBinding = (DataViewRowBinding)rowBinding;

                if (rowBinding is DataRowRowBinding && dataRowRowBinding == null)
                    dataRowRowBinding = (DataRowRowBinding)rowBinding;
            }

            //Es gibt nur ein DataViewRowBinding aber mehrere DataRowRowBinding - jedes mit einem eigenen Style
            foreach (ZenraVo.BLL.MaskenFeld feld in maskenfelder)
            {
                // Empty names fall back to "unbenannt". Two unnamed fields therefore produce two
                // columns with the same caption and the same DataField, both showing one data
                // column.
                string feldname = "unbenannt";
                if (!string.IsNullOrEmpty(feld.Felddefinition.Name))
                    feldname = feld.Felddefinition.Name;

                Column dynamicColumn = new Column();
                dynamicColumn.Caption = feldname;
                // The field name serves as both caption and DataField, so the loaded table needs a
                // column with exactly this name for the cell to show a value.
                dynamicColumn.DataField = feldname;
                dynamicColumn.CellStyle.AlphaBlend = 55;
                // Light blue sets mask-field columns apart from the fixed ones. No width is set,
                // so the control's default width applies.
                dynamicColumn.CellStyle.BackColor = Color.LightBlue;
                dynamicColumn.Movable = true;
                dynamicColumn.Resizable = true;
                virtualTree.Columns.Add(dynamicColumn);

                // Each column is bound only where the matching row binding was found above.
                if (dataViewRowBinding != null)
                    dataViewRowBinding.CellBindings.Add(new DataViewCellBinding(dynamicColumn));

                if (dataRowRowBinding != null)
                    dataRowRowBinding.CellBindings.Add(new DataRowCellBinding(dynamicColumn, dynamicColumn.DataField));
            }
        }
    }
}
