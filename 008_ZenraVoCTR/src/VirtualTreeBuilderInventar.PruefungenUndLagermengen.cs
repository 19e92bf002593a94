/*
 * Sets up an Infralution VirtualTree for two inventory views by rebuilding its columns and row
 * bindings from scratch. setColumnsPruefungen shows TBL_INVENTAR rows with TBL_INVENTAR_PRUEFUNGEN
 * rows nested beneath them. SetColumnsLagermengen shows TBL_INVENTAR rows with TBL_STANDORTE rows
 * nested beneath them. Both methods work the same way: clear the tree, create a view binding and a
 * row binding for each table, build each column with a DataRowCellBinding that ties it to a data
 * field, add the columns in display order, link the parent and child row bindings through a named
 * relation, then set Tag and MainColumn. Each method clears the tree first, so calling one after
 * the other replaces the earlier layout rather than merging with it.
 */
using Infralution.Controls.VirtualTree;
using System.Windows.Forms;
using ZenraVo.CTR;
using System.Collections.Generic;
using System.Drawing;

namespace ZenraVo.CTR
{
    public partial class VirtualTreeBuilderInventar : VirtualTreeBuilder 
    {
        /// <summary>
        /// Lays out the tree for the inspection view. Inventory rows are the parents and inspection
        /// rows are their children. The tree passed in is changed in place. On an inventory row,
        /// all seven columns show data. On a child inspection row, only the three SteelBlue
        /// inspection columns are bound.
        /// </summary>
        public void setColumnsPruefungen(ref VirtualTree pVirtTree)
        {
       
            // No column is ever added to this list in this method, so Tag ends up holding an empty
            // list. The other method stores a list of the same type, so code that reads Tag can
            // treat both layouts alike.
            List<Infralution.Controls.VirtualTree.Column> virtColl = new List<Infralution.Controls.VirtualTree.Column>();

            // Clearing row bindings and columns before anything is added matters because Add
            // appends. Without the clear, bindings and columns from a layout set up earlier would
            // stay in front of the new ones.
            pVirtTree.RowBindings.Clear();

            pVirtTree.Columns.Clear();




            // Each table gets two bindings. The DataViewRowBinding handles a DataView over the
            // table. The DataRowRowBinding handles the single DataRow items in it, and those items
            // carry the cell bindings built below.
            Infralution.Controls.VirtualTree.DataViewRowBinding viewBindingInventar = new Infralution.Controls.VirtualTree.DataViewRowBinding();

            Infralution.Controls.VirtualTree.DataViewRowBinding viewBindingPruefungen = new Infralution.Controls.VirtualTree.DataViewRowBinding();



            Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingInventar = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingPruefungen = new Infralution.Controls.VirtualTree.DataRowRowBinding();


            // The Name values are only labels. The Table strings decide which data table each
            // binding applies to, so they must match the table names in the data the tree shows.
            viewBindingInventar.Name = "viewBindingTBL_INVENTAR";
            viewBindingInventar.Table = "TBL_INVENTAR";

            viewBindingPruefungen.Name = "viewBindingTBL_INVENTAR_PRUEFUNGEN";
            viewBindingPruefungen.Table = "TBL_INVENTAR_PRUEFUNGEN";



            rowBindingInventar.Name = "rowBindingTBL_INVENTAR";
            rowBindingInventar.Table = "TBL_INVENTAR";

            rowBindingPruefungen.Name = "rowBindingTBL_INVENTAR_PRUEFUNGEN";
            rowBindingPruefungen.Table = "TBL_INVENTAR_PRUEFUNGEN";



            // Inventarnummer becomes the MainColumn at the end of this method. Movable is false so
            // the user cannot drag it out of its first place. AutoIncrease lets the width grow
            // past the starting 120 to fit content.
            Infralution.Controls.VirtualTree.Column virtColInventarnummer = new Infralution.Controls.VirtualTree.Column();


            virtColInventarnummer.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            // The caption comes from the class member mSTDInventarnummer instead of a literal,
            // unlike the other captions here.
            virtColInventarnummer.Caption = mSTDInventarnummer;
            virtColInventarnummer.DataField = "Inventarnummer";
            virtColInventarnummer.Name = "Inventarnummer";
            virtColInventarnummer.CellStyle.AlphaBlend = 55;
            virtColInventarnummer.Width = 120;
            virtColInventarnummer.Movable = false;
            virtColInventarnummer.Resizable = true;


            // Every cell binding follows this pattern. It points at its column, reads the same
            // field name the column declares as DataField, and sets LookupField to null so no
            // lookup is used. This one is added only to the inventory row binding, so only parent
            // rows fill this column.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingInventarnummer = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingInventarnummer.Column = virtColInventarnummer;
            rowcellBindingInventarnummer.Field = virtColInventarnummer.DataField;
            rowcellBindingInventarnummer.LookupField = null;
            rowBindingInventar.CellBindings.Add(rowcellBindingInventarnummer);


            // The description column has a Manual size policy, so it keeps its width of 120 unless
            // the user resizes it.
            Infralution.Controls.VirtualTree.Column virColBEZ = new Infralution.Controls.VirtualTree.Column();

            virColBEZ.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virColBEZ.Caption = "Bezeichnung";
            virColBEZ.DataField = "Bezeichnung";
            virColBEZ.Name = "Bezeichnung";
            virColBEZ.CellStyle.AlphaBlend = 55;
            virColBEZ.Width = 120;
            virColBEZ.Movable = true;
            virColBEZ.Resizable = true;

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingBEZ = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingBEZ.Column = virColBEZ;
            rowcellBindingBEZ.Field = virColBEZ.DataField;
            rowcellBindingBEZ.LookupField = null;
            rowBindingInventar.CellBindings.Add(rowcellBindingBEZ);


            // The three inspection columns are marked with a SteelBlue background. This one is
            // created before Standort and Bestand but is added to the tree after PruefDatum.
            // Display order comes from the order of Columns.Add, not from the order of creation.
            Infralution.Controls.VirtualTree.Column virtColPruefDefinition = new Infralution.Controls.VirtualTree.Column();

            virtColPruefDefinition.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtColPruefDefinition.Caption = "Prüfung";
            virtColPruefDefinition.DataField = "PruefDefinition";
            virtColPruefDefinition.Name = "PruefDefinition";
            virtColPruefDefinition.CellStyle.BackColor = Color.SteelBlue;
            virtColPruefDefinition.CellStyle.AlphaBlend = 55;
            virtColPruefDefinition.Width = 100;
            virtColPruefDefinition.Movable = true;
            virtColPruefDefinition.Resizable = true;

            // This binding is added to both row bindings below.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingPruefDefinition = new Infralution.Controls.VirtualTree.DataRowCellBinding();

            rowcellBindingPruefDefinition.Column = virtColPruefDefinition;
            rowcellBindingPruefDefinition.Field = virtColPruefDefinition.DataField;
            rowcellBindingPruefDefinition.LookupField = null;
            // The same binding object goes into both row bindings. As a result, the column reads
            // PruefDefinition from inventory rows and from inspection rows alike, so both tables
            // need a field of that name.
            rowBindingInventar.CellBindings.Add(rowcellBindingPruefDefinition);
            rowBindingPruefungen.CellBindings.Add(rowcellBindingPruefDefinition);

            // No Width is set here, so the column starts at the control's default width. Sortable
            // is false, so clicking this header does not sort.
            Infralution.Controls.VirtualTree.Column virtColStorageNo = new Infralution.Controls.VirtualTree.Column();

            virtColStorageNo.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtColStorageNo.Caption = "Standort";
            virtColStorageNo.DataField = "StandortID";
            virtColStorageNo.Name = "StandortID";
            virtColStorageNo.CellStyle.AlphaBlend = 55;
            virtColStorageNo.Movable = true;
            virtColStorageNo.Sortable = false;
            virtColStorageNo.Resizable = true;


            // The Standort cell is bound only on inventory rows, so inspection rows leave it
            // empty.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingStorageNo = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingStorageNo.Column = virtColStorageNo;
            rowcellBindingStorageNo.Field = virtColStorageNo.DataField;
            rowcellBindingStorageNo.LookupField = null;
            rowBindingInventar.CellBindings.Add(rowcellBindingStorageNo);


            // The quantity column starts at width 80 and can grow with AutoIncrease. It reads the
            // Menge field and cannot be sorted.
            Infralution.Controls.VirtualTree.Column virtColQuantity = new Infralution.Controls.VirtualTree.Column();

            virtColQuantity.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            virtColQuantity.Caption = "Bestand";
            virtColQuantity.DataField = "Menge";
            virtColQuantity.Name = "Menge";
            virtColQuantity.Sortable = false;
            virtColQuantity.Width = 80;
            virtColQuantity.Resizable = true;
            virtColQuantity.CellStyle.AlphaBlend = 55;


            // The Menge binding is added only to inventory rows, like Inventarnummer, Bezeichnung
            // and Standort.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingQuantity = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingQuantity.Column = virtColQuantity;
            rowcellBindingQuantity.Field = virtColQuantity.DataField;
            rowcellBindingQuantity.LookupField = null;
            rowBindingInventar.CellBindings.Add(rowcellBindingQuantity);


            // The date column is sortable, unlike Standort and Bestand. It starts at width 140 so
            // its longer caption fits.
            Infralution.Controls.VirtualTree.Column virtColPruefDatum = new Infralution.Controls.VirtualTree.Column();

            virtColPruefDatum.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtColPruefDatum.Caption = "Nächster Prüftermin";
            virtColPruefDatum.DataField = "PruefDatum";
            virtColPruefDatum.Name = "PruefDatum";
            virtColPruefDatum.CellStyle.BackColor = Color.SteelBlue;
            virtColPruefDatum.CellStyle.AlphaBlend = 55;
            virtColPruefDatum.Width = 140;
            virtColPruefDatum.Movable = true;
            virtColPruefDatum.Sortable = true;
            virtColPruefDatum.Resizable = true;

            // This binding is added to both row bindings below.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingPruefDatum = new Infralution.Controls.VirtualTree.DataRowCellBinding();

            rowcellBindingPruefDatum.Column = virtColPruefDatum;
            rowcellBindingPruefDatum.Field = virtColPruefDatum.DataField;
            rowcellBindingPruefDatum.LookupField = null;
            // Like PruefDefinition, this binding is shared by parent and child rows, so both
            // tables need a PruefDatum field.
            rowBindingInventar.CellBindings.Add(rowcellBindingPruefDatum);
            rowBindingPruefungen.CellBindings.Add(rowcellBindingPruefDatum);

            // At 200, this is the widest starting width in the view, so the long caption fits
            // without resizing.
            Infralution.Controls.VirtualTree.Column virtColLastPruefDatum = new Infralution.Controls.VirtualTree.Column();

            virtColLastPruefDatum.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtColLastPruefDatum.Caption = "Zuletzt durchgeführt am/von";
            virtColLastPruefDatum.DataField = "LastPruefDatum";
            virtColLastPruefDatum.Name = "LastPruefDatum";
            virtColLastPruefDatum.CellStyle.BackColor = Color.SteelBlue;
            virtColLastPruefDatum.CellStyle.AlphaBlend = 55;
            virtColLastPruefDatum.Width = 200;
            virtColLastPruefDatum.Movable = true;
            virtColLastPruefDatum.Sortable = true;
            virtColLastPruefDatum.Resizable = true;

            // This binding is added to both row bindings below.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingLastPruefDatum = new Infralution.Controls.VirtualTree.DataRowCellBinding();

            rowcellBindingLastPruefDatum.Column = virtColLastPruefDatum;
            rowcellBindingLastPruefDatum.Field = virtColLastPruefDatum.DataField;
            rowcellBindingLastPruefDatum.LookupField = null;
            // This is the third and last binding shared with inspection rows. It completes the set
            // of cells that child rows display.
            rowBindingInventar.CellBindings.Add(rowcellBindingLastPruefDatum);
            rowBindingPruefungen.CellBindings.Add(rowcellBindingLastPruefDatum);

            // The order of these calls sets the left-to-right column order: Inventarnummer,
            // Bezeichnung, Standort, Bestand, Nächster Prüftermin, Prüfung, Zuletzt durchgeführt.
            pVirtTree.Columns.Add(virtColInventarnummer);
            pVirtTree.Columns.Add(virColBEZ);
            pVirtTree.Columns.Add(virtColStorageNo);
            pVirtTree.Columns.Add(virtColQuantity);
            pVirtTree.Columns.Add(virtColPruefDatum);
            pVirtTree.Columns.Add(virtColPruefDefinition);
            pVirtTree.Columns.Add(virtColLastPruefDatum); //last


            // Both row bindings name the same relation, one as parent and one as child. This
            // pairing is what nests inspection rows under their inventory row. If the two strings
            // differ, no children appear.
            rowBindingInventar.ChildRelation = "TBL_INVENTARTBL_PRUEFUNGEN";
            rowBindingPruefungen.ParentRelation = "TBL_INVENTARTBL_PRUEFUNGEN";


            // Each table's view binding is added right before its row binding, with the inventory
            // pair first.
            pVirtTree.RowBindings.Add(viewBindingInventar);
            pVirtTree.RowBindings.Add(rowBindingInventar);
            pVirtTree.RowBindings.Add(viewBindingPruefungen);
            pVirtTree.RowBindings.Add(rowBindingPruefungen);

            // Tag receives the list created at the top of this method.
            pVirtTree.Tag = virtColl;

            // Seven columns were added just above, so the count check chooses Inventarnummer.
            // MainColumn is the column that carries the tree's hierarchy.
            if (pVirtTree.Columns.Count > 0)
            {
                pVirtTree.MainColumn = virtColInventarnummer;
            }
            else
            {
                pVirtTree.MainColumn = null;
            }
        }


        /// <summary>
        /// Lays out the tree for the stock view. Inventory rows are the parents and TBL_STANDORTE
        /// rows are their children. It takes an InventarTree instead of a plain VirtualTree. It
        /// builds fourteen columns but adds only nine of them to the tree. It also fills Tag with
        /// three of the quantity columns.
        /// </summary>
        internal void SetColumnsLagermengen(ref InventarTree.InventarTree pVirtTree)
        {
                                      
            // Clearing first replaces any earlier layout instead of adding to it, the same as in
            // setColumnsPruefungen.
            pVirtTree.RowBindings.Clear();

            pVirtTree.Columns.Clear();

            // This list collects the Mindestmenge, Warnmenge and Sollmenge columns further down,
            // and it is stored in Tag at the end.
            List<Infralution.Controls.VirtualTree.Column> virtColl = new List<Infralution.Controls.VirtualTree.Column>();

            pVirtTree.RowBindings.Clear();

      

            // Each table again gets a view binding and a row binding. Here the second table is
            // TBL_STANDORTE.
            Infralution.Controls.VirtualTree.DataViewRowBinding viewBindingInventar = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingInventar = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            Infralution.Controls.VirtualTree.DataViewRowBinding viewBindingStandorte = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingStandorte = new Infralution.Controls.VirtualTree.DataRowRowBinding();
            
      
            rowBindingInventar.CellBindings.Clear();
            rowBindingStandorte.CellBindings.Clear();
                     
            pVirtTree.Columns.Clear();

            viewBindingInventar.Name = "viewBindingTBL_INVENTAR";
            viewBindingInventar.Table = "TBL_INVENTAR";

            // The binding's name mentions INVENTAR_STANDORTE, but only the Table string,
            // TBL_STANDORTE, decides which rows it matches.
            viewBindingStandorte.Name = "viewBindingTBL_INVENTAR_STANDORTE";
            viewBindingStandorte.Table = "TBL_STANDORTE";

            
            rowBindingInventar.Name = "rowBindingTBL_INVENTAR";
            rowBindingInventar.Table = "TBL_INVENTAR";

            rowBindingStandorte.Name = "rowBindingTBL_INVENTAR_STANDORTE";
            rowBindingStandorte.Table = "TBL_STANDORTE";

            // The six SteelBlue columns starting here are bound on both parent and child rows. All
            // other columns in this method are bound on inventory rows only.
            Infralution.Controls.VirtualTree.Column virtColStorageNo = new Infralution.Controls.VirtualTree.Column();

            virtColStorageNo.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtColStorageNo.Caption = "Lagerstandort";
            virtColStorageNo.DataField = "StandortID";
            virtColStorageNo.Name = "StandortID";            
            virtColStorageNo.Resizable = true;            
            virtColStorageNo.CellStyle.BackColor = Color.SteelBlue;
            virtColStorageNo.CellStyle.AlphaBlend = 55;            
            virtColStorageNo.Movable = true;
            virtColStorageNo.Sortable = true;
            virtColStorageNo.Resizable = true;
            // With Near alignment the header caption is drawn at the leading edge, which is the
            // left edge in a left-to-right layout. Every column in this method sets it.
            virtColStorageNo.HeaderStyle.HorzAlignment =   System.Drawing.StringAlignment.Near;              

            // The same binding object is added to the Standorte row binding and to the inventory
            // row binding, so the StandortID field must exist in both tables.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingStorageNo = new Infralution.Controls.VirtualTree.DataRowCellBinding();

            rowcellBindingStorageNo.Column = virtColStorageNo;
            rowcellBindingStorageNo.Field = virtColStorageNo.DataField;
            rowcellBindingStorageNo.LookupField = null;
            rowBindingStandorte.CellBindings.Add(rowcellBindingStorageNo);
            rowBindingInventar.CellBindings.Add(rowcellBindingStorageNo);


            // The caption Bestand is the same as in the inspection view, but the column reads
            // IstMenge instead of Menge.
            Infralution.Controls.VirtualTree.Column virtColQuantity = new Infralution.Controls.VirtualTree.Column();

            virtColQuantity.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            virtColQuantity.Caption = "Bestand";
            virtColQuantity.DataField = "IstMenge";
            virtColQuantity.Name = "IstMenge";
            virtColQuantity.Sortable = false;
            virtColQuantity.Resizable = true;
            virtColQuantity.CellStyle.BackColor = Color.SteelBlue;
            virtColQuantity.CellStyle.AlphaBlend = 55;            
            virtColQuantity.Movable = true;
            virtColQuantity.Resizable = true;
            virtColQuantity.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;              

            // This binding is shared by both row bindings, so IstMenge must exist in both tables.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingQuantity = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingQuantity.Column = virtColQuantity;
            rowcellBindingQuantity.Field = virtColQuantity.DataField;
            rowcellBindingQuantity.LookupField = null;
            rowBindingStandorte.CellBindings.Add(rowcellBindingQuantity);
            rowBindingInventar.CellBindings.Add(rowcellBindingQuantity);


            // No width is set, so the column starts at the default width and grows with
            // AutoIncrease.
            Infralution.Controls.VirtualTree.Column virtColQuantityMin = new Infralution.Controls.VirtualTree.Column();

            virtColQuantityMin.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            virtColQuantityMin.Caption = "Mindestmenge";
            virtColQuantityMin.DataField = "Mindestmenge";
            virtColQuantityMin.Name = "Mindestmenge";
            virtColQuantityMin.Sortable = false;
            virtColQuantityMin.Resizable = true; 
            virtColQuantityMin.CellStyle.BackColor = Color.SteelBlue;
            virtColQuantityMin.CellStyle.AlphaBlend = 55;           
            virtColQuantityMin.Movable = true;
            virtColQuantityMin.Resizable = true;
            virtColQuantityMin.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;              
            
            

            // This binding is shared by parent and child rows. The column is also put into the Tag
            // list.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingQuantityMin = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingQuantityMin.Column = virtColQuantityMin;
            rowcellBindingQuantityMin.Field = virtColQuantityMin.DataField;
            rowcellBindingQuantityMin.LookupField = null;
            rowBindingStandorte.CellBindings.Add(rowcellBindingQuantityMin);
            rowBindingInventar.CellBindings.Add(rowcellBindingQuantityMin);

            // Warnmenge is built the same way as Mindestmenge and also goes into the Tag list.
            Infralution.Controls.VirtualTree.Column virtColQuantityWarn = new Infralution.Controls.VirtualTree.Column();

            virtColQuantityWarn.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            virtColQuantityWarn.Caption = "Warnmenge";
            virtColQuantityWarn.DataField = "Warnmenge";
            virtColQuantityWarn.Name = "Warnmenge";
            virtColQuantityWarn.Sortable = false;
            virtColQuantityWarn.Resizable = true; 
            virtColQuantityWarn.CellStyle.BackColor = Color.SteelBlue;
            virtColQuantityWarn.CellStyle.AlphaBlend = 55;            
            virtColQuantityWarn.Movable = true;
            virtColQuantityWarn.Resizable = true;
            virtColQuantityWarn.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;              

            // This binding is shared by both row bindings, so Warnmenge must exist in both tables.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingQuantityWarn = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingQuantityWarn.Column = virtColQuantityWarn;
            rowcellBindingQuantityWarn.Field = virtColQuantityWarn.DataField;
            rowcellBindingQuantityWarn.LookupField = null;
            rowBindingStandorte.CellBindings.Add(rowcellBindingQuantityWarn);
            rowBindingInventar.CellBindings.Add(rowcellBindingQuantityWarn);

            // Sollmenge is the third column collected into the Tag list.
            Infralution.Controls.VirtualTree.Column virtColQuantityDesired = new Infralution.Controls.VirtualTree.Column();

            virtColQuantityDesired.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            virtColQuantityDesired.Caption = "Sollmenge";
            virtColQuantityDesired.DataField = "Sollmenge";
            virtColQuantityDesired.Name = "Sollmenge";
            virtColQuantityDesired.Sortable = false;
            virtColQuantityDesired.CellStyle.BackColor = Color.SteelBlue;
            virtColQuantityDesired.CellStyle.AlphaBlend = 55;
            virtColQuantityDesired.Movable = true;
            virtColQuantityDesired.Resizable = true;
            virtColQuantityDesired.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
            
            // This binding is shared by both row bindings, so Sollmenge must exist in both tables.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingQuantityDesired = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingQuantityDesired.Column = virtColQuantityDesired;
            rowcellBindingQuantityDesired.Field = virtColQuantityDesired.DataField;
            rowcellBindingQuantityDesired.LookupField = null;
            rowBindingStandorte.CellBindings.Add(rowcellBindingQuantityDesired);
            rowBindingInventar.CellBindings.Add(rowcellBindingQuantityDesired);

            // Fehlmenge is bound on both row bindings. It is not among the columns added to the
            // tree below.
            Infralution.Controls.VirtualTree.Column virtColQuantityOpen = new Infralution.Controls.VirtualTree.Column();

            virtColQuantityOpen.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            virtColQuantityOpen.Caption = "Fehlmenge";
            virtColQuantityOpen.DataField = "Fehlmenge";
            virtColQuantityOpen.Name = "Fehlmenge";
            virtColQuantityOpen.Sortable = false;
            virtColQuantityOpen.CellStyle.BackColor = Color.SteelBlue;
            virtColQuantityOpen.CellStyle.AlphaBlend = 55;            
            virtColQuantityOpen.Movable = true;
            virtColQuantityOpen.Resizable = true;
            virtColQuantityOpen.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;              

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingQuantityOpen = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingQuantityOpen.Column = virtColQuantityOpen;
            rowcellBindingQuantityOpen.Field = virtColQuantityOpen.DataField;
            rowcellBindingQuantityOpen.LookupField = null;
            rowBindingStandorte.CellBindings.Add(rowcellBindingQuantityOpen);
            rowBindingInventar.CellBindings.Add(rowcellBindingQuantityOpen);



            // Unlike the inspection view, Inventarnummer can be moved here and cannot be sorted.
            // It is also not the main column in this view.
            Infralution.Controls.VirtualTree.Column virtColInventarnummer = new Infralution.Controls.VirtualTree.Column();

            virtColInventarnummer.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            virtColInventarnummer.Caption = mSTDInventarnummer;
            virtColInventarnummer.DataField = "Inventarnummer";
            virtColInventarnummer.Name = "Inventarnummer";
            virtColInventarnummer.CellStyle.AlphaBlend = 55;
            virtColInventarnummer.Width = 120;
            virtColInventarnummer.Movable = true;
            virtColInventarnummer.Resizable = true;
            virtColInventarnummer.Sortable = false;
            virtColInventarnummer.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;


            // This binding is added only to inventory rows, so Standorte child rows leave this
            // cell empty.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingInventarnummer= new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingInventarnummer.Column = virtColInventarnummer;
            rowcellBindingInventarnummer.Field = virtColInventarnummer.DataField;
            rowcellBindingInventarnummer.LookupField = null;
            rowBindingInventar.CellBindings.Add(rowcellBindingInventarnummer);


            // The description column keeps a Manual width of 120 and is bound only on inventory
            // rows.
            Infralution.Controls.VirtualTree.Column virtColBezeichnung = new Infralution.Controls.VirtualTree.Column();

            virtColBezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtColBezeichnung.Caption = "Bezeichnung";
            virtColBezeichnung.DataField = "Bezeichnung";
            virtColBezeichnung.Name = "Bezeichnung";
            virtColBezeichnung.CellStyle.AlphaBlend = 55;
            virtColBezeichnung.Width = 120;
            virtColBezeichnung.Movable = true;
            virtColBezeichnung.Resizable = true;
            virtColBezeichnung.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingBezeichnung = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingBezeichnung.Column = virtColBezeichnung;
            rowcellBindingBezeichnung.Field = virtColBezeichnung.DataField;
            rowcellBindingBezeichnung.LookupField = null;
            rowBindingInventar.CellBindings.Add(rowcellBindingBezeichnung);

            //warengruppe
            Infralution.Controls.VirtualTree.Column virtWarengruppe = new Infralution.Controls.VirtualTree.Column();
            // The WarengruppenID column is added first and becomes the MainColumn. The group ID
            // therefore carries the hierarchy in this view.
            virtWarengruppe.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtWarengruppe.Caption = "Warengruppe";
            virtWarengruppe.DataField = "WarengruppenID";
            virtWarengruppe.Name = "WarengruppenID";
            virtWarengruppe.CellStyle.AlphaBlend = 55;
            virtWarengruppe.Width = 120;
            virtWarengruppe.Movable = true;
            virtWarengruppe.Resizable = true;
            virtWarengruppe.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingWarengruppe = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingWarengruppe.Column = virtWarengruppe;
            rowcellBindingWarengruppe.Field = virtWarengruppe.DataField;
            rowcellBindingWarengruppe.LookupField = null;
            rowBindingInventar.CellBindings.Add(rowcellBindingWarengruppe);

            //warengruppe name
            Infralution.Controls.VirtualTree.Column virtWarengruppeName = new Infralution.Controls.VirtualTree.Column();
            // This column has the same caption as the ID column before it, but reads
            // WarengruppenName. Name and DataField tell the two apart.
            virtWarengruppeName.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtWarengruppeName.Caption = "Warengruppe";
            virtWarengruppeName.DataField = "WarengruppenName";
            virtWarengruppeName.Name = "WarengruppenName";
            virtWarengruppeName.CellStyle.AlphaBlend = 55;
            virtWarengruppeName.Width = 120;
            virtWarengruppeName.Movable = true;
            virtWarengruppeName.Resizable = true;
            virtWarengruppeName.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingWarengruppeName = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingWarengruppeName.Column = virtWarengruppeName;
            rowcellBindingWarengruppeName.Field = virtWarengruppeName.DataField;
            rowcellBindingWarengruppeName.LookupField = null;
            rowBindingInventar.CellBindings.Add(rowcellBindingWarengruppeName);

            //Abteilung mit ID
            Infralution.Controls.VirtualTree.Column virtAbteilungID = new Infralution.Controls.VirtualTree.Column();
            // The Abteilung pair follows the same pattern as Warengruppe: one column for the ID
            // and one for the name, both under the same caption.
            virtAbteilungID.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtAbteilungID.Caption = "Abteilung";
            virtAbteilungID.DataField = "AbteilungsID";
            virtAbteilungID.Name = "AbteilungsID";
            virtAbteilungID.CellStyle.AlphaBlend = 55;
            virtAbteilungID.Width = 100;
            virtAbteilungID.Movable = true;
            virtAbteilungID.Resizable = true;
            virtAbteilungID.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
           
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingAbteilungID = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingAbteilungID.Column = virtAbteilungID;
            rowcellBindingAbteilungID.Field = virtAbteilungID.DataField;
            rowcellBindingAbteilungID.LookupField = null;
            rowBindingInventar.CellBindings.Add(rowcellBindingAbteilungID);

            //Abteilung mit Name
            Infralution.Controls.VirtualTree.Column virtAbteilungName = new Infralution.Controls.VirtualTree.Column();
            // This column reads AbteilungsName and keeps a Manual width of 100.
            virtAbteilungName.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtAbteilungName.Caption = "Abteilung";
            virtAbteilungName.DataField = "AbteilungsName";
            virtAbteilungName.Name = "AbteilungsName";
            virtAbteilungName.CellStyle.AlphaBlend = 55;
            virtAbteilungName.Width = 100;
            virtAbteilungName.Movable = true;
            virtAbteilungName.Resizable = true;
            virtAbteilungName.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingAbteilungName = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingAbteilungName.Column = virtAbteilungName;
            rowcellBindingAbteilungName.Field = virtAbteilungName.DataField;
            rowcellBindingAbteilungName.LookupField = null;
            rowBindingInventar.CellBindings.Add(rowcellBindingAbteilungName);

            //Kostenstelle
            Infralution.Controls.VirtualTree.Column virtKostenstelle = new Infralution.Controls.VirtualTree.Column();
            // The Kostenstelle column reads KostenstellenID and is bound on inventory rows only.
            virtKostenstelle.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtKostenstelle.Caption = "Kostenstelle";
            virtKostenstelle.DataField = "KostenstellenID";
            virtKostenstelle.Name = "KostenstellenID";
            virtKostenstelle.CellStyle.AlphaBlend = 55;
            virtKostenstelle.Width = 100;
            virtKostenstelle.Movable = true;
            virtKostenstelle.Resizable = true;
            virtKostenstelle.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingKostenstelle = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingKostenstelle.Column = virtKostenstelle;
            rowcellBindingKostenstelle.Field = virtKostenstelle.DataField;
            rowcellBindingKostenstelle.LookupField = null;
            rowBindingInventar.CellBindings.Add(rowcellBindingKostenstelle);

            //Bestandsprozent
            Infralution.Controls.VirtualTree.Column virtBestandsProzent = new Infralution.Controls.VirtualTree.Column();

            // This column reads the same IstMenge field as the Bestand column. It gets a different
            // Name so the two can be told apart by name. It cannot be resized.
            virtBestandsProzent.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtBestandsProzent.Caption = "Bestand %";
            virtBestandsProzent.DataField = "IstMenge";
            virtBestandsProzent.Name = "vcolBestandProzentual";
            virtBestandsProzent.CellStyle.AlphaBlend = 55;
            virtBestandsProzent.Width = 100;
            virtBestandsProzent.Movable = true;
            virtBestandsProzent.Resizable = false;
            virtBestandsProzent.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            // This binding is added only to inventory rows, so child rows show nothing in this
            // column.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingBestandsProzent = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingBestandsProzent.Column = virtBestandsProzent;
            rowcellBindingBestandsProzent.Field = virtBestandsProzent.DataField;
            rowcellBindingBestandsProzent.LookupField = null;
            rowBindingInventar.CellBindings.Add(rowcellBindingBestandsProzent);
                       
            

            // The order of these calls sets the display order: Warengruppe, Inventarnummer,
            // Bezeichnung, Lagerstandort, Bestand, Mindestmenge, Warnmenge, Sollmenge, Bestand %.
            pVirtTree.Columns.Add(virtWarengruppe);

            pVirtTree.Columns.Add(virtColInventarnummer);
            pVirtTree.Columns.Add(virtColBezeichnung);
            
            pVirtTree.Columns.Add(virtColStorageNo);
            pVirtTree.Columns.Add(virtColQuantity);
            
            pVirtTree.Columns.Add(virtColQuantityMin);
            pVirtTree.Columns.Add(virtColQuantityWarn);
            pVirtTree.Columns.Add(virtColQuantityDesired);

            pVirtTree.Columns.Add(virtBestandsProzent); 

            // These three column objects are the same instances already in the tree. Code that
            // reads the list from Tag works on the live columns.
            virtColl.Add(virtColQuantityMin);
            virtColl.Add(virtColQuantityWarn);
            virtColl.Add(virtColQuantityDesired);

            // The shared relation name is what places TBL_STANDORTE rows under their inventory
            // row.
            rowBindingInventar.ChildRelation = "TBL_INVENTARTBL_STANDORTE";
            rowBindingStandorte.ParentRelation = "TBL_INVENTARTBL_STANDORTE";



            // As in the inspection view, each view binding is followed by its row binding, with
            // the inventory pair first.
            pVirtTree.RowBindings.Add(viewBindingInventar);
            pVirtTree.RowBindings.Add(rowBindingInventar);
            pVirtTree.RowBindings.Add(viewBindingStandorte);
            pVirtTree.RowBindings.Add(rowBindingStandorte);

            // Tag now holds three columns, while setColumnsPruefungen leaves it an empty list.
            pVirtTree.Tag = virtColl;



            // Nine columns were added above, so the count check chooses Warengruppe.
            if (pVirtTree.Columns.Count > 0)
            {
                pVirtTree.MainColumn = virtWarengruppe;

            }
            else
            {
                pVirtTree.MainColumn = null;
            }
           
        }
    }
}
