/*
 * Builds the columns and row bindings of a virtual tree over the personnel table TBL_PERSONAL,
 * optionally with child rows from the course table pTBL_LEHRGAENGE or the qualification table
 * pTBL_QUALIFIKATIONEN. Both column-setting methods run in the same order. They clear the tree and
 * the caller's personnel bindings, then create columns and attach each column's cell binding to
 * the row binding whose table supplies the field. Next they set the parent/child relation for the
 * chosen child table, add six row bindings and pick the main column. SetColumns takes its columns
 * from a caller's ColumnDefinition list or a fixed fallback, filters personnel fields by read
 * rights, and delegates each column to a createColumn_ method. GetDefaultColulmns returns such a
 * list, using the names SetColumns understands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using GarbeRa;
using ZenraVo.BLL;

namespace EvriRo.Forms {
    /// <summary>
    /// Baut den VirtualTree für TBL_PERSONAL
    /// </summary>
    public class VirtualTreeBuilderPersonal : ZenraVo.CTR.VirtualTreeBuilder {

        /// <summary>
        /// Plugin host supplied at construction and kept for the lifetime of the builder.
        /// </summary>
        private ZenraVo.ITF.IPluginHost mPluginHost;

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="pDAL"></param>
        /// <param name="pPluginHost"></param>
        public VirtualTreeBuilderPersonal(
            ZenraVo.DAL.DataAccessSQLClient pDAL,
            ZenraVo.ITF.IPluginHost pPluginHost) : base (pDAL) {
            // The data access object goes to the base builder through the base constructor call;
            // only the plugin host is stored here.
            mPluginHost = pPluginHost;
        }

        /// <summary>
        /// The older column setup always creates the four personnel columns Personalnummer,
        /// Vorname, Nachname and Abteilung. It then adds the three course columns, or, when courses
        /// are off, the three qualification columns, followed by one column per row of
        /// tbl_PersonalgruppenSpalten. The passed binding objects are reset and configured in
        /// place, so the caller must hand in the same instances it later uses. Courses win if both
        /// flags are true, because the qualification branch is an else-if.
        /// </summary>
        public void setColumns(
            ref ZenraVo.CTR.MiroVex pVirtTree,
            ref DataViewRowBinding pViewBindingTBL_PERSONAL,
            ref DataRowRowBinding pRowBindingTBL_PERSONAL,
            bool zeigeLehrgaege,
            bool zeigeQualifikationen,
            DataTable tbl_PersonalgruppenSpalten)
        {
            // Each column below appends a cell binding to this row binding and a column to the
            // tree. Without these three clears, a second call would leave the bindings and columns
            // from the first call next to the new ones.
            pVirtTree.RowBindings.Clear();
            pRowBindingTBL_PERSONAL.CellBindings.Clear();
            pVirtTree.Columns.Clear();
            
            // ViewBinding und RowBinding nochmal komplett löschen damit die VirtualTreeView Columns richtig erstellt werden
            // sonst krieg ich die Exception: System.ArgumentOutOfRangeException: At least one column must be specified.
              
            
            // ViewBinding für TBL_PERSONAL anlegen
            pViewBindingTBL_PERSONAL.Name = "viewBindingTBL_PERSONAL";
            // The view binding and the personnel row binding both name TBL_PERSONAL. The tables
            // named here have to match the DataTable names in the data the tree is bound to.
            pViewBindingTBL_PERSONAL.Table = "TBL_PERSONAL";
            
            // RowBinding für TBL_PERSONAL anlegen
            pRowBindingTBL_PERSONAL.Name = "rowBindingTBL_PERSONAL";
            // Children of a personnel row are determined on demand through the ChildRelation
            // assigned further down. If no relation is set, personnel rows have no children.
            pRowBindingTBL_PERSONAL.ChildPolicy = RowChildPolicy.OnDemand;
            // Same table as the view binding, so the personnel row binding applies to the rows
            // that the view binding supplies.
            pRowBindingTBL_PERSONAL.Table = "TBL_PERSONAL";
            
            
            // ViewBinding für pTBL_LEHRGAENGE anlegen
            DataViewRowBinding viewBindingpTBL_LEHRGAENGE = new DataViewRowBinding();
            viewBindingpTBL_LEHRGAENGE.Name = "viewBindingpTBL_LEHRGAENGE";
            // The course bindings are created on every call, even when courses are hidden. They
            // are always added to the tree at the end, but they only get cell bindings inside the
            // zeigeLehrgaege branch.
            viewBindingpTBL_LEHRGAENGE.Table = "pTBL_LEHRGAENGE";
            
            // RowBinding für pTBL_LEHRGAENGE anlegen
            DataRowRowBinding rowBindingpTBL_LEHRGAENGE = new DataRowRowBinding();
            rowBindingpTBL_LEHRGAENGE.Name = "rowBindingpTBL_LEHRGAENGE";
            // This row binding receives a ParentRelation only in the course branch, so otherwise
            // it stays a fresh object with nothing assigned beyond Name and Table.
            rowBindingpTBL_LEHRGAENGE.Table = "pTBL_LEHRGAENGE";
            
            
            // ViewBinding für pTBL_Qualifikationen anlegen
            DataViewRowBinding viewBindingpTBL_Qualifikationen = new DataViewRowBinding();
            viewBindingpTBL_Qualifikationen.Name = "viewBindingpTBL_Qualifikationen";
            // The qualification bindings follow the same pattern as the course bindings. Their
            // Table is the upper-case name pTBL_QUALIFIKATIONEN, while Name keeps the mixed-case
            // spelling.
            viewBindingpTBL_Qualifikationen.Table = "pTBL_QUALIFIKATIONEN";
            
            // RowBinding für pTBL_Qualifikationen anlegen
            DataRowRowBinding rowBindingpTBL_Qualifikationen = new DataRowRowBinding();
            rowBindingpTBL_Qualifikationen.Name = "rowBindingpTBL_Qualifikationen";
            // This row binding stays without cell bindings unless the qualification branch below
            // is taken.
            rowBindingpTBL_Qualifikationen.Table = "pTBL_QUALIFIKATIONEN";
            
            
            // Spalte 'Personalnummer' anlegen und Eigenschaften festlegen
            Column colPersonal_Personalnummer = new Column();
            // Personalnummer differs from the other three base columns: it starts 130 wide instead
            // of 100 and is pinned.
            colPersonal_Personalnummer.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Personalnummer.Caption = "Personalnummer";
            colPersonal_Personalnummer.DataField = "Personalnummer";
            colPersonal_Personalnummer.Name = "Personalnummer";
            // The AlphaBlend value of 55 is the same for every column this class creates.
            colPersonal_Personalnummer.CellStyle.AlphaBlend = 55;
            colPersonal_Personalnummer.Width = 130;
            // Pinned is set only on Personalnummer among the base columns; the same column later
            // becomes MainColumn.
            colPersonal_Personalnummer.Pinned = true;
            // All headers in this class are aligned to StringAlignment.Near.
            colPersonal_Personalnummer.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Personalnummer'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Personalnummer = new DataRowCellBinding();
            // The cell binding ties the column object to a field of the row binding it is added
            // to. Without it, the column would stay empty for those rows.
            datarowcellbindingTBL_PERSONAL_Personalnummer.Column = colPersonal_Personalnummer;
            // Field is copied from DataField, so the column's data field and the bound field name
            // cannot drift apart.
            datarowcellbindingTBL_PERSONAL_Personalnummer.Field = colPersonal_Personalnummer.DataField;
            // With no lookup field, the cell shows the value of Field as it stands.
            datarowcellbindingTBL_PERSONAL_Personalnummer.LookupField = null;
            
            // Because it is added to the personnel row binding, the value comes from TBL_PERSONAL
            // rows.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Personalnummer);
            
            
            // Spalte 'Vorname' anlegen und Eigenschaften festlegen
            Column colPersonal_Vorname = new Column();
            colPersonal_Vorname.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Vorname.Caption = "Vorname";
            colPersonal_Vorname.DataField = "Vorname";
            colPersonal_Vorname.Name = "Vorname";
            // Vorname, Nachname and Abteilung all start at 100 pixels in this method.
            colPersonal_Vorname.Width = 100;
            colPersonal_Vorname.Movable = true;
            colPersonal_Vorname.CellStyle.AlphaBlend = 55;
            // The second assignment replaces the true set a few lines up, so the column ends up
            // not movable. Nachname and Abteilung below repeat the same pair.
            colPersonal_Vorname.Movable = false;
            colPersonal_Vorname.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Vorname'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Vorname = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Vorname.Column = colPersonal_Vorname;
            datarowcellbindingTBL_PERSONAL_Vorname.Field = colPersonal_Vorname.DataField;
            datarowcellbindingTBL_PERSONAL_Vorname.LookupField = null;
            
            // Added in creation order. The order of cell bindings is separate from the column
            // display order set further down.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Vorname);
            
            
            // Spalte 'Nachname' anlegen und Eigenschaften festlegen
            Column colPersonal_Nachname = new Column();
            colPersonal_Nachname.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Nachname.Caption = "Nachname";
            colPersonal_Nachname.DataField = "Nachname";
            colPersonal_Nachname.Name = "Nachname";
            colPersonal_Nachname.Width = 100;
            colPersonal_Nachname.Movable = true;
            colPersonal_Nachname.CellStyle.AlphaBlend = 55;
            colPersonal_Nachname.Movable = false;
            colPersonal_Nachname.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Nachname'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Nachname = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Nachname.Column = colPersonal_Nachname;
            datarowcellbindingTBL_PERSONAL_Nachname.Field = colPersonal_Nachname.DataField;
            datarowcellbindingTBL_PERSONAL_Nachname.LookupField = null;
            
            // Nachname also reads from TBL_PERSONAL rows.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Nachname);
            
            
            // Spalte 'Abteilung' anlegen und Eigenschaften festlegen
            Column colPersonal_Abteilung = new Column();
            colPersonal_Abteilung.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Abteilung.Caption = "Abteilung";
            colPersonal_Abteilung.DataField = "Abteilung";
            colPersonal_Abteilung.Name = "Abteilung";
            colPersonal_Abteilung.Width = 100;
            colPersonal_Abteilung.Movable = true;
            colPersonal_Abteilung.CellStyle.AlphaBlend = 55;
            colPersonal_Abteilung.Movable = false;
            colPersonal_Abteilung.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Abteilung'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Abteilung = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Abteilung.Column = colPersonal_Abteilung;
            datarowcellbindingTBL_PERSONAL_Abteilung.Field = colPersonal_Abteilung.DataField;
            datarowcellbindingTBL_PERSONAL_Abteilung.LookupField = null;
            
            // After this line the personnel row binding holds exactly four cell bindings, because
            // it was cleared at the start of the method.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Abteilung);
            
            
            // die Spalten hinzufügen
            pVirtTree.Columns.Add(colPersonal_Nachname);
            // Vorname comes second; to change the visible order, reorder these Add calls rather
            // than the creation blocks.
            pVirtTree.Columns.Add(colPersonal_Vorname);
            // Personalnummer is added third even though it is pinned and later made the main
            // column.
            pVirtTree.Columns.Add(colPersonal_Personalnummer);
            // Abteilung closes the base columns; child-table and group columns are appended after
            // it.
            pVirtTree.Columns.Add(colPersonal_Abteilung);
            
            // falls Lehrgänge angezeigt werden sollen
            if (zeigeLehrgaege) {
                // Spalte 'Bezeichnung' anlegen und Eigenschaften festlegen
                Column collpTBL_LEHRGAENGE_Bezeichnung = new Column();
                // Course columns start 130 wide and are not pinned. Their cell bindings go to the
                // course row binding, so their values come from pTBL_LEHRGAENGE rows rather than
                // personnel rows.
                collpTBL_LEHRGAENGE_Bezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
                collpTBL_LEHRGAENGE_Bezeichnung.Caption = "Lehrgangsbezeichnung";
                collpTBL_LEHRGAENGE_Bezeichnung.DataField = "Bezeichnung";
                collpTBL_LEHRGAENGE_Bezeichnung.Name = "Bezeichnung";
                collpTBL_LEHRGAENGE_Bezeichnung.CellStyle.AlphaBlend = 55;
                collpTBL_LEHRGAENGE_Bezeichnung.Width = 130;
                // Pinned is set to false explicitly for all three child-table columns.
                collpTBL_LEHRGAENGE_Bezeichnung.Pinned = false;
                collpTBL_LEHRGAENGE_Bezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;
                
                // Zellenbindung für Spalte 'Bezeichnung'
                DataRowCellBinding datarowcellbindingpTBL_LEHRGAENGE_Bezeichnung = new DataRowCellBinding();
                // The course name column binds to the field Bezeichnung; the qualification branch
                // uses the same field name on its own table.
                datarowcellbindingpTBL_LEHRGAENGE_Bezeichnung.Column = collpTBL_LEHRGAENGE_Bezeichnung;
                datarowcellbindingpTBL_LEHRGAENGE_Bezeichnung.Field = collpTBL_LEHRGAENGE_Bezeichnung.DataField;
                datarowcellbindingpTBL_LEHRGAENGE_Bezeichnung.LookupField = null;
                
                // Added to the course row binding, so this cell is filled only on child rows
                // reached through the relation set at the end of this branch.
                rowBindingpTBL_LEHRGAENGE.CellBindings.Add(datarowcellbindingpTBL_LEHRGAENGE_Bezeichnung);
                
                // Spalte 'von' anlegen und Eigenschaften festlegen
                Column collpTBL_LEHRGAENGE_bestanden_am = new Column();
                collpTBL_LEHRGAENGE_bestanden_am.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
                // The header reads "bestanden am", while the data field uses the underscore form
                // bestanden_am.
                collpTBL_LEHRGAENGE_bestanden_am.Caption = "bestanden am";
                collpTBL_LEHRGAENGE_bestanden_am.DataField = "bestanden_am";
                collpTBL_LEHRGAENGE_bestanden_am.Name = "bestanden_am";
                collpTBL_LEHRGAENGE_bestanden_am.CellStyle.AlphaBlend = 55;
                collpTBL_LEHRGAENGE_bestanden_am.Width = 130;
                collpTBL_LEHRGAENGE_bestanden_am.Pinned = false;
                collpTBL_LEHRGAENGE_bestanden_am.HeaderStyle.HorzAlignment = StringAlignment.Near;
                
                // Zellenbindung für Spalte 'von'
                DataRowCellBinding datarowcellbindingpTBL_LEHRGAENGE_von = new DataRowCellBinding();
                // The binding variable is named "von", but it binds the bestanden_am column and
                // field.
                datarowcellbindingpTBL_LEHRGAENGE_von.Column = collpTBL_LEHRGAENGE_bestanden_am;
                datarowcellbindingpTBL_LEHRGAENGE_von.Field = collpTBL_LEHRGAENGE_bestanden_am.DataField;
                datarowcellbindingpTBL_LEHRGAENGE_von.LookupField = null;
                
                // Second of three course cell bindings on the course row binding.
                rowBindingpTBL_LEHRGAENGE.CellBindings.Add(datarowcellbindingpTBL_LEHRGAENGE_von);
                
                // Spalte 'bis' anlegen und Eigenschaften festlegen
                Column collpTBL_LEHRGAENGE_Ablaufdatum = new Column();
                collpTBL_LEHRGAENGE_Ablaufdatum.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
                // The header text "läuft ab am" is shared with the qualification expiry column
                // below.
                collpTBL_LEHRGAENGE_Ablaufdatum.Caption = "läuft ab am";
                collpTBL_LEHRGAENGE_Ablaufdatum.DataField = "Ablaufdatum";
                collpTBL_LEHRGAENGE_Ablaufdatum.Name = "Ablaufdatum";
                collpTBL_LEHRGAENGE_Ablaufdatum.CellStyle.AlphaBlend = 55;
                collpTBL_LEHRGAENGE_Ablaufdatum.Width = 130;
                collpTBL_LEHRGAENGE_Ablaufdatum.Pinned = false;
                collpTBL_LEHRGAENGE_Ablaufdatum.HeaderStyle.HorzAlignment = StringAlignment.Near;
                
                // Zellenbindung für Spalte 'bis'
                DataRowCellBinding datarowcellbindingpTBL_LEHRGAENGE_bis = new DataRowCellBinding();
                // The binding variable is named "bis", but it binds the Ablaufdatum field.
                datarowcellbindingpTBL_LEHRGAENGE_bis.Column = collpTBL_LEHRGAENGE_Ablaufdatum;
                datarowcellbindingpTBL_LEHRGAENGE_bis.Field = collpTBL_LEHRGAENGE_Ablaufdatum.DataField;
                datarowcellbindingpTBL_LEHRGAENGE_bis.LookupField = null;
                
                // After this line the course row binding holds three cell bindings: Bezeichnung,
                // bestanden_am and Ablaufdatum.
                rowBindingpTBL_LEHRGAENGE.CellBindings.Add(datarowcellbindingpTBL_LEHRGAENGE_bis);

                // die Spalten hinzufügen
                pVirtTree.Columns.Add(collpTBL_LEHRGAENGE_Bezeichnung);
                // The three course columns follow the four base columns, giving seven columns
                // before any group columns.
                pVirtTree.Columns.Add(collpTBL_LEHRGAENGE_bestanden_am);
                pVirtTree.Columns.Add(collpTBL_LEHRGAENGE_Ablaufdatum);

                // die ChildRelation von TBL_PERSONAL definieren
                pRowBindingTBL_PERSONAL.ChildRelation = "TBL_PERSONALpTBL_LEHRGAENGE";
                // The personnel and course bindings name the same relation from both ends. It has
                // to be the relation between TBL_PERSONAL and pTBL_LEHRGAENGE in the bound data,
                // or personnel rows get no course children.
                rowBindingpTBL_LEHRGAENGE.ParentRelation = "TBL_PERSONALpTBL_LEHRGAENGE";
            }
            else if (zeigeQualifikationen) {
                // Spalte 'Bezeichnung' anlegen und Eigenschaften festlegen
                Column collpTBL_QUALIFIKATIONEN_Bezeichnung = new Column();
                // This branch is reached only when zeigeLehrgaege is false. It builds three
                // qualification columns with the same layout as the course columns, bound to the
                // qualification row binding.
                collpTBL_QUALIFIKATIONEN_Bezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
                // The header identifies the qualification name, although the column Name is
                // Bezeichnung, exactly as in the course branch.
                collpTBL_QUALIFIKATIONEN_Bezeichnung.Caption = "Qualifikationsbezeichnung";
                // Same field name as the course column, but it is read from pTBL_QUALIFIKATIONEN
                // rows because of the row binding below.
                collpTBL_QUALIFIKATIONEN_Bezeichnung.DataField = "Bezeichnung";
                collpTBL_QUALIFIKATIONEN_Bezeichnung.Name = "Bezeichnung";
                collpTBL_QUALIFIKATIONEN_Bezeichnung.CellStyle.AlphaBlend = 55;
                collpTBL_QUALIFIKATIONEN_Bezeichnung.Width = 130;
                collpTBL_QUALIFIKATIONEN_Bezeichnung.Pinned = false;
                collpTBL_QUALIFIKATIONEN_Bezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;
                
                // Zellenbindung für Spalte 'Bezeichnung'
                DataRowCellBinding datarowcellbindingpTBL_QUALIFIKATIONEN_Bezeichnung = new DataRowCellBinding();
                datarowcellbindingpTBL_QUALIFIKATIONEN_Bezeichnung.Column = collpTBL_QUALIFIKATIONEN_Bezeichnung;
                datarowcellbindingpTBL_QUALIFIKATIONEN_Bezeichnung.Field = collpTBL_QUALIFIKATIONEN_Bezeichnung.DataField;
                datarowcellbindingpTBL_QUALIFIKATIONEN_Bezeichnung.LookupField = null;
                
                // Bound to the qualification row binding, so the value appears on qualification
                // child rows.
                rowBindingpTBL_Qualifikationen.CellBindings.Add(datarowcellbindingpTBL_QUALIFIKATIONEN_Bezeichnung);
                
                // Spalte 'erworben/erneuert am' anlegen und Eigenschaften festlegen
                Column collpTBL_QUALIFIKATIONEN_Qualifikation_Datum = new Column();
                collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
                // The header "erworben/erneuert am" belongs to the field Qualifikation_Datum,
                // which has no counterpart in the course table.
                collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.Caption = "erworben/erneuert am";
                // Qualifikation_Datum is the only qualification field whose name does not also
                // occur in the course columns.
                collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.DataField = "Qualifikation_Datum";
                collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.Name = "Qualifikation_Datum";
                collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.CellStyle.AlphaBlend = 55;
                collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.Width = 130;
                collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.Pinned = false;
                collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.HeaderStyle.HorzAlignment = StringAlignment.Near;
                
                // Zellenbindung für Spalte 'erworben/erneuert am'
                DataRowCellBinding datarowcellbindingpTBL_QUALIFIKATIONEN_Erworben_Erneuert_am = new DataRowCellBinding();
                datarowcellbindingpTBL_QUALIFIKATIONEN_Erworben_Erneuert_am.Column = collpTBL_QUALIFIKATIONEN_Qualifikation_Datum;
                datarowcellbindingpTBL_QUALIFIKATIONEN_Erworben_Erneuert_am.Field = collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.DataField;
                datarowcellbindingpTBL_QUALIFIKATIONEN_Erworben_Erneuert_am.LookupField = null;
                
                // Second of three cell bindings on the qualification row binding.
                rowBindingpTBL_Qualifikationen.CellBindings.Add(datarowcellbindingpTBL_QUALIFIKATIONEN_Erworben_Erneuert_am);
                
                // Spalte 'läuft ab am' anlegen und Eigenschaften festlegen
                Column collpTBL_QUALIFIKATIONEN_Ablaufdatum = new Column();
                collpTBL_QUALIFIKATIONEN_Ablaufdatum.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
                collpTBL_QUALIFIKATIONEN_Ablaufdatum.Caption = "läuft ab am";
                collpTBL_QUALIFIKATIONEN_Ablaufdatum.DataField = "Ablaufdatum";
                collpTBL_QUALIFIKATIONEN_Ablaufdatum.Name = "Ablaufdatum";
                collpTBL_QUALIFIKATIONEN_Ablaufdatum.CellStyle.AlphaBlend = 55;
                collpTBL_QUALIFIKATIONEN_Ablaufdatum.Width = 130;
                collpTBL_QUALIFIKATIONEN_Ablaufdatum.Pinned = false;
                collpTBL_QUALIFIKATIONEN_Ablaufdatum.HeaderStyle.HorzAlignment = StringAlignment.Near;
                
                // Zellenbindung für Spalte 'bis'
                DataRowCellBinding datarowcellbindingpTBL_QUALIFIKATIONEN_bis = new DataRowCellBinding();
                datarowcellbindingpTBL_QUALIFIKATIONEN_bis.Column = collpTBL_QUALIFIKATIONEN_Ablaufdatum;
                datarowcellbindingpTBL_QUALIFIKATIONEN_bis.Field = collpTBL_QUALIFIKATIONEN_Ablaufdatum.DataField;
                datarowcellbindingpTBL_QUALIFIKATIONEN_bis.LookupField = null;
                
                // After this line the qualification row binding holds three cell bindings.
                rowBindingpTBL_Qualifikationen.CellBindings.Add(datarowcellbindingpTBL_QUALIFIKATIONEN_bis);

                // die Spalten hinzufügen
                pVirtTree.Columns.Add(collpTBL_QUALIFIKATIONEN_Bezeichnung);
                // The qualification columns are appended after the four base columns, just as the
                // course columns are in the other branch.
                pVirtTree.Columns.Add(collpTBL_QUALIFIKATIONEN_Qualifikation_Datum);
                pVirtTree.Columns.Add(collpTBL_QUALIFIKATIONEN_Ablaufdatum);

                // die ChildRelation von TBL_PERSONAL definieren
                pRowBindingTBL_PERSONAL.ChildRelation = "TBL_PERSONALpTBL_QUALIFIKATIONEN";
                // Same pairing as in the course branch, here for the relation between TBL_PERSONAL
                // and pTBL_QUALIFIKATIONEN.
                rowBindingpTBL_Qualifikationen.ParentRelation = "TBL_PERSONALpTBL_QUALIFIKATIONEN";
            }

            // falls keine Lehrgänge angezeigt werden sollen
            if (!zeigeLehrgaege && !zeigeQualifikationen) {
                // die ChildRelation von TBL_PERSONAL entfernen
                pRowBindingTBL_PERSONAL.ChildRelation = null;
                // With neither child table shown, the personnel row binding has no child relation,
                // so personnel rows have no children. Only the qualification binding's
                // ParentRelation is cleared; the course binding is new in this call and had none
                // assigned.
                rowBindingpTBL_Qualifikationen.ParentRelation = null;
            }
            
            // falls vom User ausgewählte Personalgruppen-Spalten angehängt werden sollen
            if (tbl_PersonalgruppenSpalten != null ) {
                // One column per row of the table, with the row's Name field used as caption, data
                // field and column name. For example, a row whose Name is "Gruppe A" gives a
                // column "Gruppe A" bound to the TBL_PERSONAL field of that name. A null table
                // adds no columns.
                foreach (DataRow rowSpalte in tbl_PersonalgruppenSpalten.Rows) {
                    // Spalte anlegen und Eigenschaften festlegen
                    Column col = new Column();
                    col.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
                    // The Name value is read three times, once each for caption, data field and
                    // column name, so all three are the same text.
                    col.Caption = rowSpalte["Name"].ToString();
                    col.DataField = rowSpalte["Name"].ToString();
                    col.Name = rowSpalte["Name"].ToString();
                    col.CellStyle.AlphaBlend = 55;
                    // MinWidth and Width are both 120 for every group column.
                    col.MinWidth = 120;
                    col.Width = 120;
                    // Group columns are added with Active set to false, unlike every other column
                    // in this method.
                    col.Active = false;
                    // Sortable is set explicitly only on these group columns in this method.
                    col.Sortable = true;
                    
                    // Zellenbindung für Spalte
                    DataRowCellBinding datarowcellbinding = new DataRowCellBinding();
                    datarowcellbinding.Column = col;
                    datarowcellbinding.Field = col.DataField;
                    datarowcellbinding.LookupField = null;
                    
                    // Bound to the personnel row binding, so each group column reads a field of
                    // TBL_PERSONAL itself.
                    pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbinding);

                    // die Spalten hinzufügen
                    pVirtTree.Columns.Add(col);
                }
            }

            // die Bindungen in den virtuellen Baum einhängen
            pVirtTree.RowBindings.Add(pViewBindingTBL_PERSONAL);
            // All six bindings are added on every call, including the child bindings that got no
            // cell bindings; each view binding is added before its row binding.
            pVirtTree.RowBindings.Add(pRowBindingTBL_PERSONAL);
            pVirtTree.RowBindings.Add(viewBindingpTBL_LEHRGAENGE);
            pVirtTree.RowBindings.Add(rowBindingpTBL_LEHRGAENGE);
            pVirtTree.RowBindings.Add(viewBindingpTBL_Qualifikationen);
            // The qualification row binding is the last binding added.
            pVirtTree.RowBindings.Add(rowBindingpTBL_Qualifikationen);
            
            // die Hauptspalte definieren
            if (pVirtTree.Columns.Count > 0) {
                // The four base columns are always added above, so Count is positive here and
                // Personalnummer becomes the main column.
                pVirtTree.MainColumn = colPersonal_Personalnummer;
            }
            else {
                // This else branch is not reached in this method, because at least four columns
                // are always present by this point.
                pVirtTree.MainColumn = null;
            }
        }

        /// <summary>
        /// Dictionary zur Übersetzung der Feld-Masken-IDs in Feldnamen - noch im Testbetrieb
        /// </summary>
        /// <param name="Columns"></param>
        /// <param name="pViewBindingTBL_PERSONAL"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <param name="pZeigeLehrgaege"></param>
        /// <param name="pZeigeQualifikationen"></param>
        public void SetColumns(
            VirtualTree pVirtualTree,
            List<ColumnDefinition> pColumns,
            DataViewRowBinding pViewBindingTBL_PERSONAL,
            DataRowRowBinding pRowBindingTBL_PERSONAL,
            bool pZeigeLehrgaege,
            bool pZeigeQualifikationen,
            bool pZeigeLehrgaegeFlach,
            bool pZeigeQualifikationenFlach,
            Rights pUserRights)
        {
            // dazu: Dictionary string name
            Dictionary<string, string> dictionaryFeldIdMaskIdToFeldName = getDictionaryFeldIdMaskIdToFeldName();

            // Each createColumn_ method appends a cell binding to the row binding it receives, so
            // clearing here keeps bindings from an earlier call from piling up. The columns are
            // cleared for the same reason.
            pVirtualTree.RowBindings.Clear();
            // Only the personnel row binding is cleared; the child row bindings are created new
            // below and start empty.
            pRowBindingTBL_PERSONAL.CellBindings.Clear();
            // The rebuilt column order comes entirely from the code below: either the fixed
            // fallback order or the order of pColumns.
            pVirtualTree.Columns.Clear();

            // ViewBinding und RowBinding nochmal komplett löschen damit die VirtualTreeView Columns richtig erstellt werden
            // sonst kriegt man zumindest die Exception: System.ArgumentOutOfRangeException: At least one column must be specified.


            // ViewBinding für TBL_PERSONAL anlegen
            pViewBindingTBL_PERSONAL.Name = "viewBindingTBL_PERSONAL";
            // These names and tables are the same as in setColumns, so both methods produce
            // bindings of the same shape.
            pViewBindingTBL_PERSONAL.Table = "TBL_PERSONAL";

            // RowBinding für TBL_PERSONAL anlegen
            pRowBindingTBL_PERSONAL.Name = "rowBindingTBL_PERSONAL";
            // Children are determined on demand through the ChildRelation set after the column
            // loop.
            pRowBindingTBL_PERSONAL.ChildPolicy = RowChildPolicy.OnDemand;
            pRowBindingTBL_PERSONAL.Table = "TBL_PERSONAL";


            // ViewBinding für pTBL_LEHRGAENGE anlegen
            DataViewRowBinding viewBindingpTBL_LEHRGAENGE = new DataViewRowBinding();
            // Fresh course view binding on each call; it is always added to the tree at the end.
            viewBindingpTBL_LEHRGAENGE.Name = "viewBindingpTBL_LEHRGAENGE";
            viewBindingpTBL_LEHRGAENGE.Table = "pTBL_LEHRGAENGE";

            // RowBinding für pTBL_LEHRGAENGE anlegen
            DataRowRowBinding rowBindingpTBL_LEHRGAENGE = new DataRowRowBinding();
            // Passed to the course createColumn_ methods only in tree mode; in flat mode the
            // course fields go to the personnel binding, and this one stays empty.
            rowBindingpTBL_LEHRGAENGE.Name = "rowBindingpTBL_LEHRGAENGE";
            rowBindingpTBL_LEHRGAENGE.Table = "pTBL_LEHRGAENGE";


            // ViewBinding für pTBL_Qualifikationen anlegen
            DataViewRowBinding viewBindingpTBL_Qualifikationen = new DataViewRowBinding();
            // Fresh qualification view binding on each call.
            viewBindingpTBL_Qualifikationen.Name = "viewBindingpTBL_Qualifikationen";
            viewBindingpTBL_Qualifikationen.Table = "pTBL_QUALIFIKATIONEN";

            // RowBinding für pTBL_Qualifikationen anlegen
            DataRowRowBinding rowBindingpTBL_Qualifikationen = new DataRowRowBinding();
            rowBindingpTBL_Qualifikationen.Name = "rowBindingpTBL_Qualifikationen";
            // Passed to the qualification createColumn_ methods only in tree mode.
            rowBindingpTBL_Qualifikationen.Table = "pTBL_QUALIFIKATIONEN";

            // eine Liste übergeben, die die entsprechenden Spalten enthält (name + width)
            if (pColumns == null || !(pColumns.Count > 0)) {
                // Fallback when no list is given or the list is empty. Personalnummer is always
                // added, without a rights check. With a null pColDef, every createColumn_ method
                // uses its fixed width: 130 for Personalnummer and child columns, 100 for the
                // others.
                pVirtualTree.Columns.Add(createColumn_Personal_Personalnummer(null, pRowBindingTBL_PERSONAL));
                // A null rights object adds every personnel column. Otherwise each column needs
                // the read right on its own object under type Feld, for example
                // fldPersMitgliedsnummer.
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersMitgliedsnummer"))
                    pVirtualTree.Columns.Add(createColumn_Personal_Mitgliedsnummer(null, pRowBindingTBL_PERSONAL));
                // Nachname and Vorname come before Titel here, while GetDefaultColulmns lists
                // Titel first.
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersNachname"))
                    pVirtualTree.Columns.Add(createColumn_Personal_Nachname(null, pRowBindingTBL_PERSONAL));
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersVorname"))
                    pVirtualTree.Columns.Add(createColumn_Personal_Vorname(null, pRowBindingTBL_PERSONAL));
                // Titel is checked against fldPersTitel, but the column it creates is named and
                // bound as Anrede.
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersTitel"))
                    pVirtualTree.Columns.Add(createColumn_Personal_Titel(null, pRowBindingTBL_PERSONAL));
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersGeschlecht"))
                    pVirtualTree.Columns.Add(createColumn_Personal_Geschlecht(null, pRowBindingTBL_PERSONAL));
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersGeburtsdatum"))
                    pVirtualTree.Columns.Add(createColumn_Personal_Geburtsdatum(null, pRowBindingTBL_PERSONAL));
                // NaechsterGeburtstag has its own right, separate from Geburtsdatum.
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersNaechsterGeburtstag"))
                    pVirtualTree.Columns.Add(createColumn_Personal_NaechsterGeburtstag(null, pRowBindingTBL_PERSONAL));
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersGeburtsort"))
                    pVirtualTree.Columns.Add(createColumn_Personal_Geburtsort(null, pRowBindingTBL_PERSONAL));
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersFamilenstand"))
                    pVirtualTree.Columns.Add(createColumn_Personal_Familienstand(null, pRowBindingTBL_PERSONAL));
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersEintrittsdatum"))
                    pVirtualTree.Columns.Add(createColumn_Personal_Eintrittsdatum(null, pRowBindingTBL_PERSONAL));
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersAustrittsdatum"))
                    pVirtualTree.Columns.Add(createColumn_Personal_Austrittsdatum(null, pRowBindingTBL_PERSONAL));
                // The status column is checked against fldPersStatus, while its field is
                // StatusBezeichnung.
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersStatus"))
                    pVirtualTree.Columns.Add(createColumn_Personal_StatusBezeichnung(null, pRowBindingTBL_PERSONAL));
                if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersAbteilung"))
                    pVirtualTree.Columns.Add(createColumn_Personal_Abteilung(null, pRowBindingTBL_PERSONAL));

                // At most one child group is added, checked in the order course tree, flat course,
                // qualification tree, flat qualification. For example, pZeigeLehrgaege false,
                // pZeigeLehrgaegeFlach true and pZeigeQualifikationen true gives the three flat
                // course columns and no qualification columns.
                if (pZeigeLehrgaege) {
                    // Tree mode binds the cells to the course row binding and passes sortable
                    // false.
                    pVirtualTree.Columns.Add(createColumn_Lehrgang_Bezeichnung(null, rowBindingpTBL_LEHRGAENGE, false));
                    pVirtualTree.Columns.Add(createColumn_Lehrgang_bestanden_am(null, rowBindingpTBL_LEHRGAENGE, false));
                    // These three columns follow the personnel columns in the fallback order.
                    pVirtualTree.Columns.Add(createColumn_Lehrgang_Ablaufdatum(null, rowBindingpTBL_LEHRGAENGE, false));
                }
                else if(pZeigeLehrgaegeFlach) {
                    // Flat mode binds the course fields to the personnel row binding with sortable
                    // true. The TBL_PERSONAL rows must then carry Bezeichnung, bestanden_am and
                    // Ablaufdatum themselves.
                    pVirtualTree.Columns.Add(createColumn_Lehrgang_Bezeichnung(null, pRowBindingTBL_PERSONAL, true));
                    pVirtualTree.Columns.Add(createColumn_Lehrgang_bestanden_am(null, pRowBindingTBL_PERSONAL, true));
                    // No course row binding is involved here, and no relation is set for flat mode
                    // further down.
                    pVirtualTree.Columns.Add(createColumn_Lehrgang_Ablaufdatum(null, pRowBindingTBL_PERSONAL, true));
                }
                else if (pZeigeQualifikationen) {
                    // Qualification tree mode mirrors the course tree mode, using the
                    // qualification row binding and sortable false.
                    pVirtualTree.Columns.Add(createColumn_Qualifikation_Bezeichnung(null, rowBindingpTBL_Qualifikationen, false));
                    pVirtualTree.Columns.Add(createColumn_Qualifikation_Qualifikation_Datum(null, rowBindingpTBL_Qualifikationen, false));
                    pVirtualTree.Columns.Add(createColumn_Qualifikation_Ablaufdatum(null, rowBindingpTBL_Qualifikationen, false));
                }
                else if (pZeigeQualifikationenFlach) {
                    // Flat qualification mode reads Bezeichnung, Qualifikation_Datum and
                    // Ablaufdatum from the personnel rows, and the columns are sortable.
                    pVirtualTree.Columns.Add(createColumn_Qualifikation_Bezeichnung(null, pRowBindingTBL_PERSONAL, true));
                    pVirtualTree.Columns.Add(createColumn_Qualifikation_Qualifikation_Datum(null, pRowBindingTBL_PERSONAL, true));
                    pVirtualTree.Columns.Add(createColumn_Qualifikation_Ablaufdatum(null, pRowBindingTBL_PERSONAL, true));
                }
            }
            else {  // wenn pColumns.Count > 0 ist
                // The caller's list decides which columns appear and in what order. Each entry is
                // matched by exact, case-sensitive string comparison on ColumnName, and its Width
                // is passed on through col.
                foreach (ColumnDefinition col in pColumns) {
                    // The first matching branch wins, so the order of these tests matters for
                    // names shared by several branches, such as Bezeichnung and Ablaufdatum.
                    if (col.ColumnName == "Personalnummer") {
                        // Personalnummer is added whenever it is listed, with no rights check,
                        // just as in the fallback path.
                        pVirtualTree.Columns.Add(createColumn_Personal_Personalnummer(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "Mitgliedsnummer") {
                        // Each personnel branch repeats the rights check of the fallback path. A
                        // listed column the user may not read is skipped without a message, and
                        // the loop moves on to the next entry.
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersMitgliedsnummer"))
                            pVirtualTree.Columns.Add(createColumn_Personal_Mitgliedsnummer(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "Nachname") {
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersNachname"))
                            pVirtualTree.Columns.Add(createColumn_Personal_Nachname(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "Vorname") {
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersVorname"))
                            pVirtualTree.Columns.Add(createColumn_Personal_Vorname(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "Titel") {
                        // The list entry is named Titel, but the created column is named Anrede
                        // and reads the Anrede field.
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersTitel"))
                            pVirtualTree.Columns.Add(createColumn_Personal_Titel(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "Geschlecht") {
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersGeschlecht"))
                            pVirtualTree.Columns.Add(createColumn_Personal_Geschlecht(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "Geburtsdatum") {
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersGeburtsdatum"))
                            pVirtualTree.Columns.Add(createColumn_Personal_Geburtsdatum(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "NaechsterGeburtstag") {
                        // The entry name NaechsterGeburtstag equals the field and column name of
                        // the created column.
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersNaechsterGeburtstag"))
                            pVirtualTree.Columns.Add(createColumn_Personal_NaechsterGeburtstag(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "Geburtsort") {
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersGeburtsort"))
                            pVirtualTree.Columns.Add(createColumn_Personal_Geburtsort(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "Familienstand") {
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersFamilenstand"))
                            pVirtualTree.Columns.Add(createColumn_Personal_Familienstand(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "Eintrittsdatum") {
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersEintrittsdatum"))
                            pVirtualTree.Columns.Add(createColumn_Personal_Eintrittsdatum(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "Austrittsdatum") {
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersAustrittsdatum"))
                            pVirtualTree.Columns.Add(createColumn_Personal_Austrittsdatum(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "StatusBezeichnung") {
                        // The entry name is StatusBezeichnung, matching the column Name, not its
                        // caption Status.
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersStatus"))
                            pVirtualTree.Columns.Add(createColumn_Personal_StatusBezeichnung(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "Abteilung") {
                        if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersAbteilung"))
                            pVirtualTree.Columns.Add(createColumn_Personal_Abteilung(col, pRowBindingTBL_PERSONAL));
                    }
                    else if (col.ColumnName == "Bezeichnung" && (pZeigeLehrgaege | pZeigeLehrgaegeFlach) ) {
                        // Bezeichnung, bestanden_am and Ablaufdatum count as course fields when
                        // either course flag is set. The flat flag selects the personnel row
                        // binding and makes the column sortable; otherwise the course row binding
                        // is used, unsortable. For example, pZeigeLehrgaege true and
                        // pZeigeLehrgaegeFlach false give rowBindingpTBL_LEHRGAENGE with sortable
                        // false.
                        pVirtualTree.Columns.Add(createColumn_Lehrgang_Bezeichnung(col, pZeigeLehrgaegeFlach ? pRowBindingTBL_PERSONAL : rowBindingpTBL_LEHRGAENGE, pZeigeLehrgaegeFlach));
                    }
                    else if (col.ColumnName == "bestanden_am" && (pZeigeLehrgaege | pZeigeLehrgaegeFlach)) {
                        // bestanden_am exists only as a course column, so with no course flag set
                        // this entry falls through to the semicolon test and then to the error
                        // report.
                        pVirtualTree.Columns.Add(createColumn_Lehrgang_bestanden_am(col, pZeigeLehrgaegeFlach ? pRowBindingTBL_PERSONAL : rowBindingpTBL_LEHRGAENGE, pZeigeLehrgaegeFlach));
                    }
                    else if (col.ColumnName == "Ablaufdatum" && (pZeigeLehrgaege | pZeigeLehrgaegeFlach)) {
                        // Ablaufdatum is taken as a course column first; the qualification
                        // Ablaufdatum branch is reached only when both course flags are false.
                        pVirtualTree.Columns.Add(createColumn_Lehrgang_Ablaufdatum(col, pZeigeLehrgaegeFlach ? pRowBindingTBL_PERSONAL : rowBindingpTBL_LEHRGAENGE, pZeigeLehrgaegeFlach));
                    }
                    else if (col.ColumnName == "Bezeichnung" && (pZeigeQualifikationen | pZeigeQualifikationenFlach)) {
                        // Reached for Bezeichnung only if both course flags are false, because the
                        // course test comes first. The flat flag then chooses between the
                        // qualification and personnel row bindings, and it is also passed as the
                        // sortable value.
                        if (!pZeigeQualifikationenFlach)
                            pVirtualTree.Columns.Add(createColumn_Qualifikation_Bezeichnung(col, rowBindingpTBL_Qualifikationen, pZeigeQualifikationenFlach));
                        else
                            pVirtualTree.Columns.Add(createColumn_Qualifikation_Bezeichnung(col, pRowBindingTBL_PERSONAL, pZeigeQualifikationenFlach));
                    }
                    else if (col.ColumnName == "Qualifikation_Datum" && (pZeigeQualifikationen | pZeigeQualifikationenFlach)) {
                        // Qualification_Datum follows the same choice: the qualification row
                        // binding, unsortable, in tree mode, or the personnel row binding,
                        // sortable, in flat mode.
                        if (!pZeigeQualifikationenFlach)
                            pVirtualTree.Columns.Add(createColumn_Qualifikation_Qualifikation_Datum(col, rowBindingpTBL_Qualifikationen, pZeigeQualifikationenFlach));
                        else
                            pVirtualTree.Columns.Add(createColumn_Qualifikation_Qualifikation_Datum(col, pRowBindingTBL_PERSONAL, pZeigeQualifikationenFlach));
                    }
                    else if (col.ColumnName == "Ablaufdatum" && (pZeigeQualifikationen | pZeigeQualifikationenFlach)) {
                        // With both course flags false, Ablaufdatum belongs to qualifications;
                        // which row binding is used follows pZeigeQualifikationenFlach.
                        if (!pZeigeQualifikationenFlach)
                            pVirtualTree.Columns.Add(createColumn_Qualifikation_Ablaufdatum(col, rowBindingpTBL_Qualifikationen, pZeigeQualifikationenFlach));
                        else
                            pVirtualTree.Columns.Add(createColumn_Qualifikation_Ablaufdatum(col, pRowBindingTBL_PERSONAL, pZeigeQualifikationenFlach));
                    }
                    else if(col.ColumnName.Contains(";")) {   // Feldergänzungs-Feld bzw. Feldergänzungs-Bestandsfeld bzw. FeldergänzPersonaldaten
                        // A ColumnName containing a semicolon is treated as a composed field key.
                        // It is resolved through the dictionary built at the start of the method,
                        // and the resulting column is bound to the personnel row binding.
                        Column colFeldDef = createColumn_FeldDef(col, pRowBindingTBL_PERSONAL, dictionaryFeldIdMaskIdToFeldName);
                        // A null result adds no column, and no error is reported for it.
                        if ( colFeldDef != null )
                            pVirtualTree.Columns.Add(colFeldDef);
                    }
                    else {
                        // Any other name, including a child field listed while its flag is off, is
                        // reported with the entry's name in the message.
                        string sMessage = "VirtualTreeBuilder.SetColumns: ColumnsName ist weder Basis-Spalten-Name noch FeldDefID " + col.ColumnName + " !";
                        // The message is wrapped with level Error.
                        GarbeRa.GarbeRa ee = new GarbeRa.GarbeRa( sMessage , GarbeRa.GarbeRaLevel.Error );
                        // A new handler processes the message. After Handle returns, the loop
                        // continues with the next entry, so one unknown name does not drop the
                        // rest of the list.
                        new GarbeRa.GarbeRaHandler().Handle(ee);
                    }
                }           // foreach Column
            }               // falls pColumns == null || !(pColumns.Count >0)

            // falls Lehrgänge angezeigt werden sollen
            if (pZeigeLehrgaege) {
                // Only the tree flags set a relation. The flat flags leave the personnel binding
                // without children, because flat columns read from personnel rows.
                pRowBindingTBL_PERSONAL.ChildRelation = "TBL_PERSONALpTBL_LEHRGAENGE";
                rowBindingpTBL_LEHRGAENGE.ParentRelation = "TBL_PERSONALpTBL_LEHRGAENGE";
            }
            else if (pZeigeQualifikationen) {
                // Reached only when pZeigeLehrgaege is false, matching the precedence used when
                // the columns were chosen.
                pRowBindingTBL_PERSONAL.ChildRelation = "TBL_PERSONALpTBL_QUALIFIKATIONEN";
                rowBindingpTBL_Qualifikationen.ParentRelation = "TBL_PERSONALpTBL_QUALIFIKATIONEN";
            }

            // falls keine Lehrgänge angezeigt werden sollen
            if (!pZeigeLehrgaege && !pZeigeQualifikationen) {
                // die ChildRelation von TBL_PERSONAL entfernen
                pRowBindingTBL_PERSONAL.ChildRelation = null;
                // With no tree flag set, the personnel binding gets no child relation, and only
                // the qualification binding's ParentRelation is cleared. The course binding is new
                // in this call and had none assigned.
                rowBindingpTBL_Qualifikationen.ParentRelation = null;
            }

            // die Bindungen in den virtuellen Baum einhängen
            pVirtualTree.RowBindings.Add(pViewBindingTBL_PERSONAL);
            // The personnel bindings the caller passed in are added back to the tree after the
            // clear at the start of the method.
            pVirtualTree.RowBindings.Add(pRowBindingTBL_PERSONAL);
            pVirtualTree.RowBindings.Add(viewBindingpTBL_LEHRGAENGE);
            pVirtualTree.RowBindings.Add(rowBindingpTBL_LEHRGAENGE);
            pVirtualTree.RowBindings.Add(viewBindingpTBL_Qualifikationen);
            // All six bindings are added whatever the flags are; the unused child bindings hold no
            // cell bindings.
            pVirtualTree.RowBindings.Add(rowBindingpTBL_Qualifikationen);

            // die Hauptspalte definieren
            if (pVirtualTree.Columns.Count > 0) {
                // The lookup uses the Name given in createColumn_Personal_Personalnummer. On the
                // fallback path that column is always present; with a caller list it is present
                // only if the list contains a Personalnummer entry.
                pVirtualTree.MainColumn = pVirtualTree.Columns["Personalnummer"];   // die Columns werden assoziativ gespeichert !
            }
            else {
                // Reached only when no column was added, for example when a caller list held
                // nothing but unknown names.
                pVirtualTree.MainColumn = null;
            }
        }

        /// <summary>
        /// gibt eine Liste von ColumnDefinitions zurück die die ColumnDefinitions enthält 
        /// die standardmäßig gesetzt sind 
        /// d.h. Basis-Spalten sind immer auch Default 
        /// und von den Optionalen gibt's noch ein paar dazu 
        /// - die restlichen opt Spalten waren vorher nämlich sowieso standardmäßig nicht vorhanden
        /// (und auch mit der Default-Liste werden sie nicht an den CTR zurückgegeben, da
        /// sie dann auch wieder standardmäßig angezeigt würden)
        /// </summary>
        /// <param name="pZeigeLehrgaege"></param>
        /// <param name="pZeigeQualifikationen"></param>
        /// <param name="pZeigeLehrgaegeFlach"></param>
        /// <param name="pZeigeQualifikationenFlach"></param>
        /// <param name="pUserRights"></param>
        /// <returns></returns>
        public List<ColumnDefinition> GetDefaultColulmns(bool pZeigeLehrgaege, bool pZeigeQualifikationen, bool pZeigeLehrgaegeFlach, bool pZeigeQualifikationenFlach , Rights pUserRights)
        {
            // Returns the fallback column set as ColumnDefinition entries, so a caller can keep or
            // edit it and pass it back to SetColumns. The names are exactly the ones SetColumns
            // dispatches on, and the widths are what the createColumn_ methods read through Width.
            List<ColumnDefinition> coldefs = new List<ColumnDefinition>();

            // Personalnummer is always the first entry, 130 wide and without a rights check, as in
            // SetColumns.
            coldefs.Add(new ColumnDefinition("Personalnummer", 130, "Personalnummer"));
            // Each personnel entry is filtered by the same read right as in SetColumns, so a list
            // built here passes those checks again when it is used.
            if(pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersMitgliedsnummer") )
			    coldefs.Add(new ColumnDefinition("Mitgliedsnummer", 100, "Mitgliedsnummer"));
            // Titel comes before Nachname here, whereas the fallback path of SetColumns adds
            // Nachname and Vorname before Titel. Passing this list back therefore changes the
            // column order.
            if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersTitel") )
			    coldefs.Add(new ColumnDefinition("Titel", 100, "Titel"));
            // Personnel entries default to width 100; only Personalnummer and the child entries
            // use 130.
            if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersNachname") )
			    coldefs.Add(new ColumnDefinition("Nachname", 100, "Nachname"));
            if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersVorname") )
			    coldefs.Add(new ColumnDefinition("Vorname", 100, "Vorname"));
            if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersGeschlecht") )
			    coldefs.Add(new ColumnDefinition("Geschlecht", 100, "Geschlecht"));
            if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersGeburtsdatum") )
			    coldefs.Add(new ColumnDefinition("Geburtsdatum", 100, "Geburtsdatum"));
            // The third argument differs from the name for this entry, as it does for
            // StatusBezeichnung below.
            if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersNaechsterGeburtstag"))
                coldefs.Add(new ColumnDefinition("NaechsterGeburtstag", 100, "Nächter Geburtstag"));
            if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersGeburtsort") )
			    coldefs.Add(new ColumnDefinition("Geburtsort", 100, "Geburtsort"));
            if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersFamilenstand") )
			    coldefs.Add(new ColumnDefinition("Familienstand", 100, "Familienstand"));
            if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersEintrittsdatum") )
			    coldefs.Add(new ColumnDefinition("Eintrittsdatum", 100, "Eintrittsdatum"));
            if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersAustrittsdatum") )
			    coldefs.Add(new ColumnDefinition("Austrittsdatum", 100, "Austrittsdatum"));
            // The entry is named StatusBezeichnung, so SetColumns maps it to the status column,
            // while its third argument is Status.
            if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersStatus") )
			    coldefs.Add(new ColumnDefinition("StatusBezeichnung", 100, "Status"));
            if (pUserRights == null || pUserRights.hasObjectRight("Feld", "read", "fldPersAbteilung") )
			    coldefs.Add(new ColumnDefinition("Abteilung", 100, "Abteilung"));

            // Only the tree flags add child entries. pZeigeLehrgaegeFlach and
            // pZeigeQualifikationenFlach are not read in this method, so flat mode gets no child
            // entries from it.
            if (pZeigeLehrgaege) {
                // The course entries win when both tree flags are true, matching the precedence in
                // SetColumns.
                coldefs.Add(new ColumnDefinition("Bezeichnung", 130, "Lehrgangsbezeichnung"));
                coldefs.Add(new ColumnDefinition("bestanden_am", 130, "bestanden am"));
                coldefs.Add(new ColumnDefinition("Ablaufdatum", 130, "läuft ab am"));
            }
            else if (pZeigeQualifikationen) {
                // Bezeichnung and Ablaufdatum use the same names as the course entries; SetColumns
                // decides from its own flags which table they belong to.
                coldefs.Add(new ColumnDefinition("Bezeichnung", 130, "Qualifikationsbezeichnung"));
                coldefs.Add(new ColumnDefinition("Qualifikation_Datum", 130, "erworben/erneuert am"));
                coldefs.Add(new ColumnDefinition("Ablaufdatum", 130, "läuft ab am"));
            }

            // A new list on each call. With a null rights object it holds 14 personnel entries, or
            // 17 when a tree flag adds three child entries.
            return coldefs;

        }

        /// <summary>
        /// createColumn_Personal_Personalnummer
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_Personalnummer(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Personalnummer' anlegen und Eigenschaften festlegen
            Column colPersonal_Personalnummer = new Column();

            // Builds the Personalnummer column, appends its cell binding to the row binding passed
            // in, and returns the column for the caller to add. Because the binding is appended as
            // a side effect, calling this twice without clearing leaves two bindings.
            colPersonal_Personalnummer.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Personalnummer.Caption = "Personalnummer";
            colPersonal_Personalnummer.DataField = "Personalnummer";
            colPersonal_Personalnummer.Name = "Personalnummer";
            colPersonal_Personalnummer.CellStyle.AlphaBlend = 55;
            // Unlike in setColumns, this column also gets the ControlLight background, which sets
            // it apart from every other column.
            colPersonal_Personalnummer.CellStyle.BackColor = System.Drawing.SystemColors.ControlLight;

            // The width comes from the caller's definition when there is one, for example 150 from
            // a saved layout; otherwise it defaults to 130.
            if (pColDef != null)
                colPersonal_Personalnummer.Width = pColDef.Width;
            else
                colPersonal_Personalnummer.Width = 130;

            // Pinned, as in setColumns; no other column in these methods is pinned.
            colPersonal_Personalnummer.Pinned = true;
            colPersonal_Personalnummer.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Personalnummer'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Personalnummer = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Personalnummer.Column = colPersonal_Personalnummer;
            datarowcellbindingTBL_PERSONAL_Personalnummer.Field = colPersonal_Personalnummer.DataField;
            datarowcellbindingTBL_PERSONAL_Personalnummer.LookupField = null;

            // SetColumns always passes the personnel row binding here, so the value comes from
            // TBL_PERSONAL rows.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Personalnummer);

            // The caller adds the returned column to the tree; this method only builds it and
            // binds it.
            return colPersonal_Personalnummer;
        }
        /// <summary>
        /// createColumn_Personal_Mitgliedsnummer
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_Mitgliedsnummer(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Mitgliedsnummer' anlegen und Eigenschaften festlegen
            Column colPersonal_Mitgliedsnummer = new Column();

            // Same pattern as Personalnummer: fixed caption, field and name, width from pColDef or
            // 100, and the binding appended to the row binding passed in.
            colPersonal_Mitgliedsnummer.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Mitgliedsnummer.Caption = "Mitgliedsnummer";
            colPersonal_Mitgliedsnummer.DataField = "Mitgliedsnummer";
            colPersonal_Mitgliedsnummer.Name = "Mitgliedsnummer";

            // A null definition means the fallback path of SetColumns.
            if (pColDef != null)
                colPersonal_Mitgliedsnummer.Width = pColDef.Width;
            else
                colPersonal_Mitgliedsnummer.Width = 100;

            colPersonal_Mitgliedsnummer.Movable = true;
            colPersonal_Mitgliedsnummer.CellStyle.AlphaBlend = 55;
            // The second assignment wins, so the column ends up not movable. Vorname, Nachname and
            // Titel do the same, while the columns from Geschlecht onward keep Movable true.
            colPersonal_Mitgliedsnummer.Movable = false;
            colPersonal_Mitgliedsnummer.HeaderStyle.HorzAlignment = StringAlignment.Near;

            
            // Zellenbindung für Spalte 'Mitgliedsnummer'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Mitgliedsnummer = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Mitgliedsnummer.Column = colPersonal_Mitgliedsnummer;
            datarowcellbindingTBL_PERSONAL_Mitgliedsnummer.Field = colPersonal_Mitgliedsnummer.DataField;
            datarowcellbindingTBL_PERSONAL_Mitgliedsnummer.LookupField = null;

            // Appended to the personnel row binding passed in by SetColumns.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Mitgliedsnummer);

            return colPersonal_Mitgliedsnummer;
        }
        /// <summary>
        /// createColumn_Personal_Vorname
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_Vorname(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Vorname' anlegen und Eigenschaften festlegen
            Column colPersonal_Vorname = new Column();

            // Vorname column with the standard personnel layout.
            colPersonal_Vorname.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Vorname.Caption = "Vorname";
            colPersonal_Vorname.DataField = "Vorname";
            colPersonal_Vorname.Name = "Vorname";
  
            // Width comes from pColDef, or 100 when called from the fallback path.
            if (pColDef != null)
                colPersonal_Vorname.Width = pColDef.Width;
            else
                colPersonal_Vorname.Width = 100;
        
            colPersonal_Vorname.Movable = true;
            colPersonal_Vorname.CellStyle.AlphaBlend = 55;
            // Ends up not movable, as with Mitgliedsnummer.
            colPersonal_Vorname.Movable = false;
            colPersonal_Vorname.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Vorname'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Vorname = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Vorname.Column = colPersonal_Vorname;
            datarowcellbindingTBL_PERSONAL_Vorname.Field = colPersonal_Vorname.DataField;
            datarowcellbindingTBL_PERSONAL_Vorname.LookupField = null;
            
            // The binding is appended before the column is returned, so by the time the caller
            // adds the column its data link already exists.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Vorname);
            return colPersonal_Vorname;
        }
        /// <summary>
        /// createColumn_Personal_Nachname
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_Nachname(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Nachname' anlegen und Eigenschaften festlegen
            Column colPersonal_Nachname = new Column();
            // Nachname column with the same layout as Vorname.
            colPersonal_Nachname.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Nachname.Caption = "Nachname";
            colPersonal_Nachname.DataField = "Nachname";
            colPersonal_Nachname.Name = "Nachname";
            
            if (pColDef != null)
                colPersonal_Nachname.Width = pColDef.Width;
            else
                colPersonal_Nachname.Width = 100;

            colPersonal_Nachname.Movable = true;
            colPersonal_Nachname.CellStyle.AlphaBlend = 55;
            // Ends up not movable after the second assignment.
            colPersonal_Nachname.Movable = false;
            colPersonal_Nachname.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Nachname'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Nachname = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Nachname.Column = colPersonal_Nachname;
            datarowcellbindingTBL_PERSONAL_Nachname.Field = colPersonal_Nachname.DataField;
            datarowcellbindingTBL_PERSONAL_Nachname.LookupField = null;
            
            // Appended to the personnel row binding, like every personnel column.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Nachname);
            return colPersonal_Nachname;
        }
        /// <summary>
        /// createColumn_Personal_Titel
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_Titel(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Titel' anlegen und Eigenschaften festlegen
            Column colPersonal_Anrede = new Column();

            // The caption shows Titel, but DataField and Name are Anrede. The cell reads the
            // Anrede field, and the tree's column collection lists the column under Anrede.
            colPersonal_Anrede.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Anrede.Caption = "Titel";
            colPersonal_Anrede.DataField = "Anrede";
            colPersonal_Anrede.Name = "Anrede";

            // Width comes from the Titel entry of the caller's list, or 100 by default.
            if (pColDef != null)
                colPersonal_Anrede.Width = pColDef.Width;
            else
                colPersonal_Anrede.Width = 100;

            colPersonal_Anrede.Movable = true;
            colPersonal_Anrede.CellStyle.AlphaBlend = 55;
            // Ends up not movable, like Mitgliedsnummer, Vorname and Nachname.
            colPersonal_Anrede.Movable = false;
            colPersonal_Anrede.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Titel'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Anrede = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Anrede.Column = colPersonal_Anrede;
            // Field is taken from DataField, so the binding reads Anrede as well.
            datarowcellbindingTBL_PERSONAL_Anrede.Field = colPersonal_Anrede.DataField;
            datarowcellbindingTBL_PERSONAL_Anrede.LookupField = null;

            // Appended to the personnel row binding passed in.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Anrede);
            return colPersonal_Anrede;
        }
        /// <summary>
        /// createColumn_Personal_Geschlecht
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_Geschlecht(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Geschlecht' anlegen und Eigenschaften festlegen
            Column colPersonal_Geschlecht = new Column();

            // From this column onward the personnel columns set Movable to true and leave it that
            // way.
            colPersonal_Geschlecht.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Geschlecht.Caption = "Geschlecht";
            colPersonal_Geschlecht.DataField = "Geschlecht";
            colPersonal_Geschlecht.Name = "Geschlecht";
            
            if (pColDef != null)
                colPersonal_Geschlecht.Width = pColDef.Width;
            else
                colPersonal_Geschlecht.Width = 100;

            // Set once and kept, so Geschlecht is movable.
            colPersonal_Geschlecht.Movable = true;
            colPersonal_Geschlecht.CellStyle.AlphaBlend = 55;
            colPersonal_Geschlecht.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Geschlecht'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Geschlecht = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Geschlecht.Column = colPersonal_Geschlecht;
            datarowcellbindingTBL_PERSONAL_Geschlecht.Field = colPersonal_Geschlecht.DataField;
            datarowcellbindingTBL_PERSONAL_Geschlecht.LookupField = null;

            // Appended to the personnel row binding passed in.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Geschlecht);
            return colPersonal_Geschlecht;
        }
        /// <summary>
        /// createColumn_Personal_Geburtsdatum
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_Geburtsdatum(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Geburtsdatum' anlegen und Eigenschaften festlegen
            Column colPersonal_Geburtsdatum = new Column();

            // Geburtsdatum column; field, caption and name are all Geburtsdatum.
            colPersonal_Geburtsdatum.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Geburtsdatum.Caption = "Geburtsdatum";
            colPersonal_Geburtsdatum.DataField = "Geburtsdatum";
            colPersonal_Geburtsdatum.Name = "Geburtsdatum";
            
            if (pColDef != null)
                colPersonal_Geburtsdatum.Width = pColDef.Width;
            else
                colPersonal_Geburtsdatum.Width = 100;

            // Movable, like the other columns from Geschlecht onward.
            colPersonal_Geburtsdatum.Movable = true;
            colPersonal_Geburtsdatum.CellStyle.AlphaBlend = 55;
            colPersonal_Geburtsdatum.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Geburtsdatum'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Geburtsdatum = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Geburtsdatum.Column = colPersonal_Geburtsdatum;
            datarowcellbindingTBL_PERSONAL_Geburtsdatum.Field = colPersonal_Geburtsdatum.DataField;
            datarowcellbindingTBL_PERSONAL_Geburtsdatum.LookupField = null;

            // Appended to the personnel row binding.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Geburtsdatum);
            return colPersonal_Geburtsdatum;
        }
        /// <summary>
        /// createColumn_Personal_NaechsterGeburtstag
        /// </summary>
        /// <param name="oColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        private Column createColumn_Personal_NaechsterGeburtstag(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Geburtsdatum' anlegen und Eigenschaften festlegen
            Column colPersonal_NaechsterGeburtstag = new Column();

            // Private, unlike the other createColumn_ methods, so derived classes cannot call it;
            // its parameter is named oColDef rather than pColDef. The header is the lower-case
            // text "nächster Geburtstag", while the field is NaechsterGeburtstag.
            colPersonal_NaechsterGeburtstag.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_NaechsterGeburtstag.Caption = "nächster Geburtstag";
            colPersonal_NaechsterGeburtstag.DataField = "NaechsterGeburtstag";
            colPersonal_NaechsterGeburtstag.Name = "NaechsterGeburtstag";
            
            // Width comes from the definition, or 100 when called from the fallback path.
            if (oColDef != null)
                colPersonal_NaechsterGeburtstag.Width = oColDef.Width;
            else
                colPersonal_NaechsterGeburtstag.Width = 100;

            colPersonal_NaechsterGeburtstag.Movable = true;
            colPersonal_NaechsterGeburtstag.CellStyle.AlphaBlend = 55;
            colPersonal_NaechsterGeburtstag.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Geburtsdatum'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_NaechsterGeburtstag = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_NaechsterGeburtstag.Column = colPersonal_NaechsterGeburtstag;
            datarowcellbindingTBL_PERSONAL_NaechsterGeburtstag.Field = colPersonal_NaechsterGeburtstag.DataField;
            datarowcellbindingTBL_PERSONAL_NaechsterGeburtstag.LookupField = null;

            // Appended to the personnel row binding, so TBL_PERSONAL rows must provide a
            // NaechsterGeburtstag field.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_NaechsterGeburtstag);
            return colPersonal_NaechsterGeburtstag;
        }
        /// <summary>
        /// createColumn_Personal_Geburtsort
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_Geburtsort(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Geburtsort' anlegen und Eigenschaften festlegen
            Column colPersonal_Geburtsort = new Column();

            // Geburtsort column in the standard personnel layout.
            colPersonal_Geburtsort.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Geburtsort.Caption = "Geburtsort";
            colPersonal_Geburtsort.DataField = "Geburtsort";
            colPersonal_Geburtsort.Name = "Geburtsort";
            
            if (pColDef != null)
                colPersonal_Geburtsort.Width = pColDef.Width;
            else
                colPersonal_Geburtsort.Width = 100;

            // Movable.
            colPersonal_Geburtsort.Movable = true;
            colPersonal_Geburtsort.CellStyle.AlphaBlend = 55;
            colPersonal_Geburtsort.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Geburtsort'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Geburtsort = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Geburtsort.Column = colPersonal_Geburtsort;
            datarowcellbindingTBL_PERSONAL_Geburtsort.Field = colPersonal_Geburtsort.DataField;
            datarowcellbindingTBL_PERSONAL_Geburtsort.LookupField = null;

            // Appended to the personnel row binding.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Geburtsort);
            return colPersonal_Geburtsort;
        }
        /// <summary>
        /// createColumn_Personal_Familienstand
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_Familienstand(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Familienstand' anlegen und Eigenschaften festlegen
            Column colPersonal_Familienstand = new Column();

            // Familienstand column; its right is checked in SetColumns as fldPersFamilenstand.
            colPersonal_Familienstand.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Familienstand.Caption = "Familienstand";
            colPersonal_Familienstand.DataField = "Familienstand";
            colPersonal_Familienstand.Name = "Familienstand";
            
            if (pColDef != null)
                colPersonal_Familienstand.Width = pColDef.Width;
            else
                colPersonal_Familienstand.Width = 100;

            // Movable.
            colPersonal_Familienstand.Movable = true;
            colPersonal_Familienstand.CellStyle.AlphaBlend = 55;
            colPersonal_Familienstand.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Familienstand'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Familienstand = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Familienstand.Column = colPersonal_Familienstand;
            datarowcellbindingTBL_PERSONAL_Familienstand.Field = colPersonal_Familienstand.DataField;
            datarowcellbindingTBL_PERSONAL_Familienstand.LookupField = null;

            // Appended to the personnel row binding.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Familienstand);
            return colPersonal_Familienstand;
        }
        /// <summary>
        /// createColumn_Personal_Eintrittsdatum
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_Eintrittsdatum(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Eintrittsdatum' anlegen und Eigenschaften festlegen
            Column colPersonal_Eintrittsdatum = new Column();

            // Eintrittsdatum column in the standard personnel layout.
            colPersonal_Eintrittsdatum.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Eintrittsdatum.Caption = "Eintrittsdatum";
            colPersonal_Eintrittsdatum.DataField = "Eintrittsdatum";
            colPersonal_Eintrittsdatum.Name = "Eintrittsdatum";
            
            if (pColDef != null)
                colPersonal_Eintrittsdatum.Width = pColDef.Width;
            else
                colPersonal_Eintrittsdatum.Width = 100;

            // Movable.
            colPersonal_Eintrittsdatum.Movable = true;
            colPersonal_Eintrittsdatum.CellStyle.AlphaBlend = 55;
            colPersonal_Eintrittsdatum.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Eintrittsdatum'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Eintrittsdatum = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Eintrittsdatum.Column = colPersonal_Eintrittsdatum;
            datarowcellbindingTBL_PERSONAL_Eintrittsdatum.Field = colPersonal_Eintrittsdatum.DataField;
            datarowcellbindingTBL_PERSONAL_Eintrittsdatum.LookupField = null;

            // Appended to the personnel row binding.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Eintrittsdatum);
            return colPersonal_Eintrittsdatum;
        }
        /// <summary>
        /// createColumn_Personal_Austrittsdatum
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_Austrittsdatum(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Austrittsdatum' anlegen und Eigenschaften festlegen
            Column colPersonal_Austrittsdatum = new Column();

            // Austrittsdatum column in the standard personnel layout.
            colPersonal_Austrittsdatum.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Austrittsdatum.Caption = "Austrittsdatum";
            colPersonal_Austrittsdatum.DataField = "Austrittsdatum";
            colPersonal_Austrittsdatum.Name = "Austrittsdatum";
            
            if (pColDef != null)
                colPersonal_Austrittsdatum.Width = pColDef.Width;
            else
                colPersonal_Austrittsdatum.Width = 100;

            // Movable.
            colPersonal_Austrittsdatum.Movable = true;
            colPersonal_Austrittsdatum.CellStyle.AlphaBlend = 55;
            colPersonal_Austrittsdatum.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Austrittsdatum'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Austrittsdatum = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Austrittsdatum.Column = colPersonal_Austrittsdatum;
            datarowcellbindingTBL_PERSONAL_Austrittsdatum.Field = colPersonal_Austrittsdatum.DataField;
            datarowcellbindingTBL_PERSONAL_Austrittsdatum.LookupField = null;

            // Appended to the personnel row binding.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Austrittsdatum);
            return colPersonal_Austrittsdatum;
        }
        /// <summary>
        /// createColumn_Personal_StatusBezeichnung
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_StatusBezeichnung(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Status' anlegen und Eigenschaften festlegen
            Column colPersonal_StatusBezeichnung = new Column();

            // The header shows Status, while the field and column name are StatusBezeichnung, the
            // name a ColumnDefinition must use to select this column.
            colPersonal_StatusBezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_StatusBezeichnung.Caption = "Status";
            colPersonal_StatusBezeichnung.DataField = "StatusBezeichnung";
            colPersonal_StatusBezeichnung.Name = "StatusBezeichnung";
            
            if (pColDef != null)
                colPersonal_StatusBezeichnung.Width = pColDef.Width;
            else
                colPersonal_StatusBezeichnung.Width = 100;

            // Movable.
            colPersonal_StatusBezeichnung.Movable = true;
            colPersonal_StatusBezeichnung.CellStyle.AlphaBlend = 55;
            colPersonal_StatusBezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Status'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_StatusBezeichnung = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_StatusBezeichnung.Column = colPersonal_StatusBezeichnung;
            datarowcellbindingTBL_PERSONAL_StatusBezeichnung.Field = colPersonal_StatusBezeichnung.DataField;
            datarowcellbindingTBL_PERSONAL_StatusBezeichnung.LookupField = null;

            // Appended to the personnel row binding.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_StatusBezeichnung);
            return colPersonal_StatusBezeichnung;
        }

        /// <summary>
        /// createColumn_Personal_Abteilung
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingTBL_PERSONAL"></param>
        /// <returns></returns>
        protected Column createColumn_Personal_Abteilung(ColumnDefinition pColDef, DataRowRowBinding pRowBindingTBL_PERSONAL) {
            // Spalte 'Abteilung' anlegen und Eigenschaften festlegen
            Column colPersonal_Abteilung = new Column();

            // Abteilung is the last personnel column in both the fallback order and
            // GetDefaultColulmns.
            colPersonal_Abteilung.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            colPersonal_Abteilung.Caption = "Abteilung";
            colPersonal_Abteilung.DataField = "Abteilung";
            colPersonal_Abteilung.Name = "Abteilung";
            
            if (pColDef != null)
                colPersonal_Abteilung.Width = pColDef.Width;
            else
                colPersonal_Abteilung.Width = 100;

            // Movable here, unlike the Abteilung column in setColumns, which ends up not movable.
            colPersonal_Abteilung.Movable = true;
            colPersonal_Abteilung.CellStyle.AlphaBlend = 55;
            colPersonal_Abteilung.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Abteilung'
            DataRowCellBinding datarowcellbindingTBL_PERSONAL_Abteilung = new DataRowCellBinding();
            datarowcellbindingTBL_PERSONAL_Abteilung.Column = colPersonal_Abteilung;
            datarowcellbindingTBL_PERSONAL_Abteilung.Field = colPersonal_Abteilung.DataField;
            datarowcellbindingTBL_PERSONAL_Abteilung.LookupField = null;

            // Appended to the personnel row binding.
            pRowBindingTBL_PERSONAL.CellBindings.Add(datarowcellbindingTBL_PERSONAL_Abteilung);
            return colPersonal_Abteilung;
        }

        /// <summary>
        /// createColumn_Lehrgang_Bezeichnung
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingpTBL_LEHRGAENGE"></param>
        /// <param name="sortable"></param>
        /// <returns></returns>
        protected Column createColumn_Lehrgang_Bezeichnung(ColumnDefinition pColDef, DataRowRowBinding pRowBindingpTBL_LEHRGAENGE, bool sortable) {
            // Spalte 'Bezeichnung' anlegen und Eigenschaften festlegen
            Column collpTBL_LEHRGAENGE_Bezeichnung = new Column();

            // Binds the Bezeichnung field to whichever row binding is passed: the course row
            // binding in tree mode, or the personnel row binding in flat mode. The caption marks
            // it as a course name, even though the field name is shared with qualifications.
            collpTBL_LEHRGAENGE_Bezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            collpTBL_LEHRGAENGE_Bezeichnung.Caption = "Lehrgangsbezeichnung";
            collpTBL_LEHRGAENGE_Bezeichnung.DataField = "Bezeichnung";
            collpTBL_LEHRGAENGE_Bezeichnung.Name = "Bezeichnung";
            collpTBL_LEHRGAENGE_Bezeichnung.CellStyle.AlphaBlend = 55;

            // Course columns default to 130 when no definition is given.
            if (pColDef != null)
                collpTBL_LEHRGAENGE_Bezeichnung.Width = pColDef.Width;
            else
                collpTBL_LEHRGAENGE_Bezeichnung.Width = 130;

            // Sortable comes from the caller; SetColumns passes true only in flat mode.
            collpTBL_LEHRGAENGE_Bezeichnung.Sortable = sortable;
            // Pinned is set to false for every child-table column.
            collpTBL_LEHRGAENGE_Bezeichnung.Pinned = false;
            collpTBL_LEHRGAENGE_Bezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Bezeichnung'
            DataRowCellBinding datarowcellbindingpTBL_LEHRGAENGE_Bezeichnung = new DataRowCellBinding();
            datarowcellbindingpTBL_LEHRGAENGE_Bezeichnung.Column = collpTBL_LEHRGAENGE_Bezeichnung;
            datarowcellbindingpTBL_LEHRGAENGE_Bezeichnung.Field = collpTBL_LEHRGAENGE_Bezeichnung.DataField;
            datarowcellbindingpTBL_LEHRGAENGE_Bezeichnung.LookupField = null;

            // The target row binding decides which table the value is read from.
            pRowBindingpTBL_LEHRGAENGE.CellBindings.Add(datarowcellbindingpTBL_LEHRGAENGE_Bezeichnung);
            return collpTBL_LEHRGAENGE_Bezeichnung;
        }

        /// <summary>
        /// createColumn_Lehrgang_bestanden_am
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingpTBL_LEHRGAENGE"></param>
        /// <param name="sortable"></param>
        /// <returns></returns>
        protected Column createColumn_Lehrgang_bestanden_am(ColumnDefinition pColDef, DataRowRowBinding pRowBindingpTBL_LEHRGAENGE, bool sortable) {
            // Spalte 'von' anlegen und Eigenschaften festlegen
            Column collpTBL_LEHRGAENGE_bestanden_am = new Column();
            // The bestanden_am column is built with the same layout as the course name column.
            collpTBL_LEHRGAENGE_bestanden_am.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            collpTBL_LEHRGAENGE_bestanden_am.Caption = "bestanden am";
            collpTBL_LEHRGAENGE_bestanden_am.DataField = "bestanden_am";
            collpTBL_LEHRGAENGE_bestanden_am.Name = "bestanden_am";
            collpTBL_LEHRGAENGE_bestanden_am.CellStyle.AlphaBlend = 55;

            if (pColDef != null)
                collpTBL_LEHRGAENGE_bestanden_am.Width = pColDef.Width;
            else
                collpTBL_LEHRGAENGE_bestanden_am.Width = 130;
        
            // Sortable follows the flag from the caller: true in flat mode, false in tree mode.
            collpTBL_LEHRGAENGE_bestanden_am.Sortable = sortable;
            collpTBL_LEHRGAENGE_bestanden_am.Pinned = false;
            collpTBL_LEHRGAENGE_bestanden_am.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'von'
            DataRowCellBinding datarowcellbindingpTBL_LEHRGAENGE_von = new DataRowCellBinding();
            datarowcellbindingpTBL_LEHRGAENGE_von.Column = collpTBL_LEHRGAENGE_bestanden_am;
            datarowcellbindingpTBL_LEHRGAENGE_von.Field = collpTBL_LEHRGAENGE_bestanden_am.DataField;
            datarowcellbindingpTBL_LEHRGAENGE_von.LookupField = null;

            // Appended to the course row binding in tree mode, or to the personnel row binding in
            // flat mode.
            pRowBindingpTBL_LEHRGAENGE.CellBindings.Add(datarowcellbindingpTBL_LEHRGAENGE_von);
            return collpTBL_LEHRGAENGE_bestanden_am;
        }

        /// <summary>
        /// createColumn_Lehrgang_Ablaufdatum
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingpTBL_LEHRGAENGE"></param>
        /// <param name="sortable"></param>
        /// <returns></returns>
        protected Column createColumn_Lehrgang_Ablaufdatum(ColumnDefinition pColDef, DataRowRowBinding pRowBindingpTBL_LEHRGAENGE, bool sortable) {
            // Spalte 'bis' anlegen und Eigenschaften festlegen
            Column collpTBL_LEHRGAENGE_Ablaufdatum = new Column();
            // The course expiry column; its Name Ablaufdatum is shared with the qualification
            // expiry column.
            collpTBL_LEHRGAENGE_Ablaufdatum.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            collpTBL_LEHRGAENGE_Ablaufdatum.Caption = "läuft ab am";
            collpTBL_LEHRGAENGE_Ablaufdatum.DataField = "Ablaufdatum";
            collpTBL_LEHRGAENGE_Ablaufdatum.Name = "Ablaufdatum";
            collpTBL_LEHRGAENGE_Ablaufdatum.CellStyle.AlphaBlend = 55;

            if (pColDef != null)
                collpTBL_LEHRGAENGE_Ablaufdatum.Width = pColDef.Width;
            else
                collpTBL_LEHRGAENGE_Ablaufdatum.Width = 130;

            // Sortable follows the caller's flag.
            collpTBL_LEHRGAENGE_Ablaufdatum.Sortable = sortable;
            collpTBL_LEHRGAENGE_Ablaufdatum.Pinned = false;
            collpTBL_LEHRGAENGE_Ablaufdatum.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'bis'
            DataRowCellBinding datarowcellbindingpTBL_LEHRGAENGE_bis = new DataRowCellBinding();
            datarowcellbindingpTBL_LEHRGAENGE_bis.Column = collpTBL_LEHRGAENGE_Ablaufdatum;
            datarowcellbindingpTBL_LEHRGAENGE_bis.Field = collpTBL_LEHRGAENGE_Ablaufdatum.DataField;
            datarowcellbindingpTBL_LEHRGAENGE_bis.LookupField = null;
            
            // Appended to the row binding chosen by SetColumns for the current mode.
            pRowBindingpTBL_LEHRGAENGE.CellBindings.Add(datarowcellbindingpTBL_LEHRGAENGE_bis);
            
            // The returned column is added to the tree by the caller.
            return collpTBL_LEHRGAENGE_Ablaufdatum;
        }
        /// <summary>
        /// createColumn_Qualifikation_Bezeichnung
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingpTBL_Qualifikationen"></param>
        /// <param name="sortable"></param>
        /// <returns></returns>
        protected Column createColumn_Qualifikation_Bezeichnung(ColumnDefinition pColDef, DataRowRowBinding pRowBindingpTBL_Qualifikationen, bool sortable) {
            // Spalte 'Bezeichnung' anlegen und Eigenschaften festlegen
            Column collpTBL_QUALIFIKATIONEN_Bezeichnung = new Column();

            // Same Name, Bezeichnung, as the course name column. A course and a qualification
            // Bezeichnung column are never created in the same SetColumns call, because course
            // flags take precedence for that name.
            collpTBL_QUALIFIKATIONEN_Bezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            collpTBL_QUALIFIKATIONEN_Bezeichnung.Caption = "Qualifikationsbezeichnung";
            collpTBL_QUALIFIKATIONEN_Bezeichnung.DataField = "Bezeichnung";
            collpTBL_QUALIFIKATIONEN_Bezeichnung.Name = "Bezeichnung";
            collpTBL_QUALIFIKATIONEN_Bezeichnung.CellStyle.AlphaBlend = 55;

            // Qualification columns default to 130 when no definition is given.
            if (pColDef != null)
                collpTBL_QUALIFIKATIONEN_Bezeichnung.Width = pColDef.Width;
            else
                collpTBL_QUALIFIKATIONEN_Bezeichnung.Width = 130;

            // Sortable is true only in flat qualification mode.
            collpTBL_QUALIFIKATIONEN_Bezeichnung.Sortable = sortable;
            collpTBL_QUALIFIKATIONEN_Bezeichnung.Pinned = false;
            collpTBL_QUALIFIKATIONEN_Bezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'Bezeichnung'
            DataRowCellBinding datarowcellbindingpTBL_QUALIFIKATIONEN_Bezeichnung = new DataRowCellBinding();
            datarowcellbindingpTBL_QUALIFIKATIONEN_Bezeichnung.Column = collpTBL_QUALIFIKATIONEN_Bezeichnung;
            datarowcellbindingpTBL_QUALIFIKATIONEN_Bezeichnung.Field = collpTBL_QUALIFIKATIONEN_Bezeichnung.DataField;
            datarowcellbindingpTBL_QUALIFIKATIONEN_Bezeichnung.LookupField = null;
            
            // Appended to the qualification row binding in tree mode, or to the personnel row
            // binding in flat mode.
            pRowBindingpTBL_Qualifikationen.CellBindings.Add(datarowcellbindingpTBL_QUALIFIKATIONEN_Bezeichnung);
            return collpTBL_QUALIFIKATIONEN_Bezeichnung;
        }
        /// <summary>
        /// createColumn_Qualifikation_Qualifikation_Datum
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingpTBL_Qualifikationen"></param>
        /// <param name="sortable"></param>
        /// <returns></returns>
        protected Column createColumn_Qualifikation_Qualifikation_Datum(ColumnDefinition pColDef, DataRowRowBinding pRowBindingpTBL_Qualifikationen, bool sortable) {
            // Spalte 'erworben/erneuert am' anlegen und Eigenschaften festlegen
            Column collpTBL_QUALIFIKATIONEN_Qualifikation_Datum = new Column();
            // Qualification_Datum column with the same layout as the other child columns.
            collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.Caption = "erworben/erneuert am";
            collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.DataField = "Qualifikation_Datum";
            collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.Name = "Qualifikation_Datum";
            collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.CellStyle.AlphaBlend = 55;

            if (pColDef != null)
                collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.Width = pColDef.Width;
            else
                collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.Width = 130;

            // Sortable follows the caller's flag.
            collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.Sortable = sortable;
            collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.Pinned = false;
            collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'erworben/erneuert am'
            DataRowCellBinding datarowcellbindingpTBL_QUALIFIKATIONEN_Erworben_Erneuert_am = new DataRowCellBinding();
            datarowcellbindingpTBL_QUALIFIKATIONEN_Erworben_Erneuert_am.Column = collpTBL_QUALIFIKATIONEN_Qualifikation_Datum;
            datarowcellbindingpTBL_QUALIFIKATIONEN_Erworben_Erneuert_am.Field = collpTBL_QUALIFIKATIONEN_Qualifikation_Datum.DataField;
            datarowcellbindingpTBL_QUALIFIKATIONEN_Erworben_Erneuert_am.LookupField = null;
            
            // Appended to the row binding that SetColumns chose for the current mode.
            pRowBindingpTBL_Qualifikationen.CellBindings.Add(datarowcellbindingpTBL_QUALIFIKATIONEN_Erworben_Erneuert_am);
            return collpTBL_QUALIFIKATIONEN_Qualifikation_Datum;
        }
        /// <summary>
        /// createColumn_Qualifikation_Ablaufdatum
        /// </summary>
        /// <param name="pColDef"></param>
        /// <param name="pRowBindingpTBL_Qualifikationen"></param>
        /// <param name="sortable"></param>
        /// <returns></returns>
        protected Column createColumn_Qualifikation_Ablaufdatum(ColumnDefinition pColDef, DataRowRowBinding pRowBindingpTBL_Qualifikationen, bool sortable) {
            // Spalte 'läuft ab am' anlegen und Eigenschaften festlegen
            Column collpTBL_QUALIFIKATIONEN_Ablaufdatum = new Column();
            // The qualification expiry column; it shares its header text and Name with the course
            // expiry column.
            collpTBL_QUALIFIKATIONEN_Ablaufdatum.AutoSizePolicy = ColumnAutoSizePolicy.FullAutoSize;
            collpTBL_QUALIFIKATIONEN_Ablaufdatum.Caption = "läuft ab am";
            collpTBL_QUALIFIKATIONEN_Ablaufdatum.DataField = "Ablaufdatum";
            collpTBL_QUALIFIKATIONEN_Ablaufdatum.Name = "Ablaufdatum";
            collpTBL_QUALIFIKATIONEN_Ablaufdatum.CellStyle.AlphaBlend = 55;

            if (pColDef != null)
                collpTBL_QUALIFIKATIONEN_Ablaufdatum.Width = pColDef.Width;
            else
                collpTBL_QUALIFIKATIONEN_Ablaufdatum.Width = 130;

            // Sortable follows the caller's flag.
            collpTBL_QUALIFIKATIONEN_Ablaufdatum.Sortable = sortable;
            collpTBL_QUALIFIKATIONEN_Ablaufdatum.Pinned = false;
            collpTBL_QUALIFIKATIONEN_Ablaufdatum.HeaderStyle.HorzAlignment = StringAlignment.Near;
            
            // Zellenbindung für Spalte 'bis'
            DataRowCellBinding datarowcellbindingpTBL_QUALIFIKATIONEN_bis = new DataRowCellBinding();
            datarowcellbindingpTBL_QUALIFIKATIONEN_bis.Column = collpTBL_QUALIFIKATIONEN_Ablaufdatum;
            datarowcellbindingpTBL_QUALIFIKATIONEN_bis.Field = collpTBL_QUALIFIKATIONEN_Ablaufdatum.DataField;
            datarowcellbindingpTBL_QUALIFIKATIONEN_bis.LookupField = null;
            
            // Appended to the qualification or personnel row binding, depending on the mode chosen
            // in SetColumns.
            pRowBindingpTBL_Qualifikationen.CellBindings.Add(datarowcellbindingpTBL_QUALIFIKATIONEN_bis);
            
            // The returned column is added to the tree by the caller.
            return collpTBL_QUALIFIKATIONEN_Ablaufdatum;
        }

    }            // class

}                // namespace
