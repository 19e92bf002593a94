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
        /// Builds the inspection view: items at the top level, with their inspections as child
        /// rows. Every existing column and row binding on the tree is dropped and rebuilt, so
        /// repeated calls replace the layout rather than add to it.
        /// </summary>
        public void setColumnsPruefungen(ref VirtualTree pVirtTree)
        {
       
            // This list is stored in the tree's Tag at the end. In this view nothing is added to
            // it, so readers of Tag get an empty list here.
            List<Infralution.Controls.VirtualTree.Column> virtColl = new List<Infralution.Controls.VirtualTree.Column>();

            // Row bindings are cleared before columns, so no binding is left pointing at a column
            // that has just been removed.
            pVirtTree.RowBindings.Clear();

            pVirtTree.Columns.Clear();




            // Each table gets two bindings. The DataView binding covers the table as a list and
            // the DataRow binding covers a single row. All cell bindings go on the DataRow
            // bindings only.
            Infralution.Controls.VirtualTree.DataViewRowBinding rowBindingLFD = new Infralution.Controls.VirtualTree.DataViewRowBinding();

            Infralution.Controls.VirtualTree.DataViewRowBinding rowBindingInventar = new Infralution.Controls.VirtualTree.DataViewRowBinding();



            Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingLFD2 = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingInventar2 = new Infralution.Controls.VirtualTree.DataRowRowBinding();


            // The binding names and table names must match the table names in the bound DataSet.
            // Otherwise no rows are found for that level.
            rowBindingLFD.Name = "viewBindingTBL_INVENTAR";
            rowBindingLFD.Table = "TBL_INVENTAR";

            rowBindingInventar.Name = "viewBindingTBL_INVENTAR_PRUEFUNGEN";
            rowBindingInventar.Table = "TBL_INVENTAR_PRUEFUNGEN";



            rowBindingLFD2.Name = "rowBindingTBL_INVENTAR";
            rowBindingLFD2.Table = "TBL_INVENTAR";

            rowBindingInventar2.Name = "rowBindingTBL_INVENTAR_PRUEFUNGEN";
            rowBindingInventar2.Table = "TBL_INVENTAR_PRUEFUNGEN";



            // This is the item number column. It is made the MainColumn at the end, so it carries
            // the tree lines and expand buttons. That is why it is not movable: the hierarchy
            // column stays first.
            Infralution.Controls.VirtualTree.Column virtColIA = new Infralution.Controls.VirtualTree.Column();


            // AutoIncrease only ever widens the column to fit its content. The width of 120 is
            // therefore a minimum starting size.
            virtColIA.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            // The caption comes from a member field, not a literal. The header text can change
            // with it, while DataField and Name stay fixed.
            virtColIA.Caption = mSTDInventarnummer;
            virtColIA.DataField = "Inventarnummer";
            virtColIA.Name = "Inventarnummer";
            // AlphaBlend controls how strongly the cell back colour is mixed in. Columns given a
            // SteelBlue BackColor show a light tint at this value, not solid blue.
            virtColIA.CellStyle.AlphaBlend = 55;
            virtColIA.Width = 120;
            virtColIA.Movable = false;
            virtColIA.Resizable = true;


            // The binding's Field is copied from the column's DataField. Renaming the data column
            // only needs changing in one place.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingInventar = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingInventar.Column = virtColIA;
            rowcellBindingInventar.Field = virtColIA.DataField;
            // No lookup is used, so the cell shows the raw field value.
            rowcellBindingInventar.LookupField = null;
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingInventar);


            // Description is bound only on the item row. Inspection child rows leave this cell
            // empty.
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
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingBEZ);


            // The inspection definition is bound on both the item row and the inspection row. The
            // same binding object is added to both levels, so a change to it affects both.
            Infralution.Controls.VirtualTree.Column virtColRRTYPE = new Infralution.Controls.VirtualTree.Column();

            virtColRRTYPE.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtColRRTYPE.Caption = "Prüfung";
            virtColRRTYPE.DataField = "PruefDefinition";
            virtColRRTYPE.Name = "PruefDefinition";
            virtColRRTYPE.CellStyle.BackColor = Color.SteelBlue;
            virtColRRTYPE.CellStyle.AlphaBlend = 55;
            virtColRRTYPE.Width = 100;
            virtColRRTYPE.Movable = true;
            virtColRRTYPE.Resizable = true;

            // A single cell binding instance is shared by both row bindings below. Both levels
            // must therefore expose a field named PruefDefinition.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingRRType = new Infralution.Controls.VirtualTree.DataRowCellBinding();

            rowcellBindingRRType.Column = virtColRRTYPE;
            rowcellBindingRRType.Field = virtColRRTYPE.DataField;
            rowcellBindingRRType.LookupField = null;
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingRRType);
            (rowBindingInventar2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingRRType);

            // The location column is not sortable. It is bound on item rows only.
            Infralution.Controls.VirtualTree.Column virtColStorageNo = new Infralution.Controls.VirtualTree.Column();

            virtColStorageNo.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtColStorageNo.Caption = "Standort";
            virtColStorageNo.DataField = "StandortID";
            virtColStorageNo.Name = "StandortID";
            virtColStorageNo.CellStyle.AlphaBlend = 55;
            virtColStorageNo.Movable = true;
            virtColStorageNo.Sortable = false;
            virtColStorageNo.Resizable = true;


            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingStorageNo = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingStorageNo.Column = virtColStorageNo;
            rowcellBindingStorageNo.Field = virtColStorageNo.DataField;
            rowcellBindingStorageNo.LookupField = null;
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingStorageNo);


            // Stock in this view reads the field Menge. The stock-per-location view reads IstMenge
            // instead, so the two views expect different table schemas.
            Infralution.Controls.VirtualTree.Column virtColQuantity = new Infralution.Controls.VirtualTree.Column();

            virtColQuantity.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            virtColQuantity.Caption = "Bestand";
            virtColQuantity.DataField = "Menge";
            virtColQuantity.Name = "Menge";
            virtColQuantity.Sortable = false;
            virtColQuantity.Width = 80;
            virtColQuantity.Resizable = true;
            virtColQuantity.CellStyle.AlphaBlend = 55;


            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingQuantity = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingQuantity.Column = virtColQuantity;
            rowcellBindingQuantity.Field = virtColQuantity.DataField;
            rowcellBindingQuantity.LookupField = null;
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingQuantity);


            // The next due date is shown on both levels. Sorting is enabled here, unlike the
            // location and stock columns.
            Infralution.Controls.VirtualTree.Column virtColLFDDI = new Infralution.Controls.VirtualTree.Column();

            virtColLFDDI.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtColLFDDI.Caption = "Nächster Prüftermin";
            virtColLFDDI.DataField = "PruefDatum";
            virtColLFDDI.Name = "PruefDatum";
            virtColLFDDI.CellStyle.BackColor = Color.SteelBlue;
            virtColLFDDI.CellStyle.AlphaBlend = 55;
            virtColLFDDI.Width = 140;
            virtColLFDDI.Movable = true;
            virtColLFDDI.Sortable = true;
            virtColLFDDI.Resizable = true;

            // This binding is shared between parent and child rows, like the inspection
            // definition. Both tables need a PruefDatum field.
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingLFDDI = new Infralution.Controls.VirtualTree.DataRowCellBinding();

            rowcellBindingLFDDI.Column = virtColLFDDI;
            rowcellBindingLFDDI.Field = virtColLFDDI.DataField;
            rowcellBindingLFDDI.LookupField = null;
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingLFDDI);
            (rowBindingInventar2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingLFDDI);

            // The widest column (200) holds the last completion date and the person who did it. It
            // is added last to the tree.
            Infralution.Controls.VirtualTree.Column virtColLFD = new Infralution.Controls.VirtualTree.Column();

            virtColLFD.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtColLFD.Caption = "Zuletzt durchgeführt am/von";
            virtColLFD.DataField = "LastPruefDatum";
            virtColLFD.Name = "LastPruefDatum";
            virtColLFD.CellStyle.BackColor = Color.SteelBlue;
            virtColLFD.CellStyle.AlphaBlend = 55;
            virtColLFD.Width = 200;
            virtColLFD.Movable = true;
            virtColLFD.Sortable = true;
            virtColLFD.Resizable = true;

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingLFD = new Infralution.Controls.VirtualTree.DataRowCellBinding();

            rowcellBindingLFD.Column = virtColLFD;
            rowcellBindingLFD.Field = virtColLFD.DataField;
            rowcellBindingLFD.LookupField = null;
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingLFD);
            (rowBindingInventar2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingLFD);

            // The order of the Add calls sets the display order, not the order in which the
            // columns were built. For example, the inspection column is built third but shown
            // sixth.
            pVirtTree.Columns.Add(virtColIA);
            pVirtTree.Columns.Add(virColBEZ);
            pVirtTree.Columns.Add(virtColStorageNo);
            pVirtTree.Columns.Add(virtColQuantity);
            pVirtTree.Columns.Add(virtColLFDDI);
            pVirtTree.Columns.Add(virtColRRTYPE);
            pVirtTree.Columns.Add(virtColLFD); //last


            // The relation name must match a DataRelation in the DataSet. The parent binding
            // follows it down to its children, and the child binding names the same relation back
            // up to its parent. If the name does not exist, no inspection rows appear under an
            // item.
            rowBindingLFD2.ChildRelation = "TBL_INVENTARTBL_PRUEFUNGEN";
            rowBindingInventar2.ParentRelation = "TBL_INVENTARTBL_PRUEFUNGEN";


            // Row bindings are registered with each table's view binding before its row binding,
            // item level first.
            pVirtTree.RowBindings.Add(rowBindingLFD);
            pVirtTree.RowBindings.Add(rowBindingLFD2);
            pVirtTree.RowBindings.Add(rowBindingInventar);
            pVirtTree.RowBindings.Add(rowBindingInventar2);

            (pVirtTree as Control).Tag = virtColl;

            // The columns were added just above, so MainColumn is set to the item number column
            // here.
            if (pVirtTree.Columns.Count > 0)
            {
                pVirtTree.MainColumn = virtColIA;
            }
            else
            {
                pVirtTree.MainColumn = null;
            }
        }


        /// <summary>
        /// Builds the stock-per-location view: items at the top level, with their storage locations
        /// as child rows. It takes the InventarTree type and replaces all of its columns and row
        /// bindings.
        /// </summary>
        internal void SetColumnsLagermengen(ref InventarTree.InventarTree pVirtTree)
        {
                                      
            pVirtTree.RowBindings.Clear();

            pVirtTree.Columns.Clear();

            List<Infralution.Controls.VirtualTree.Column> virtColl = new List<Infralution.Controls.VirtualTree.Column>();

            pVirtTree.RowBindings.Clear();

      

            Infralution.Controls.VirtualTree.DataViewRowBinding rowBindingLFD = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingLFD2 = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            Infralution.Controls.VirtualTree.DataViewRowBinding rowBindingInventar = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingInventar2 = new Infralution.Controls.VirtualTree.DataRowRowBinding();
            
      
            // The cell bindings of the newly created row bindings are cleared before any are
            // added.
            rowBindingLFD2.CellBindings.Clear();
            rowBindingInventar2.CellBindings.Clear();
                     
            pVirtTree.Columns.Clear();

            rowBindingLFD.Name = "viewBindingTBL_INVENTAR";
            rowBindingLFD.Table = "TBL_INVENTAR";

            // The child level reads TBL_STANDORTE, while the binding name keeps the
            // TBL_INVENTAR_STANDORTE prefix. Code that looks bindings up by name must use the
            // name, not the table.
            rowBindingInventar.Name = "viewBindingTBL_INVENTAR_STANDORTE";
            rowBindingInventar.Table = "TBL_STANDORTE";

            
            rowBindingLFD2.Name = "rowBindingTBL_INVENTAR";
            rowBindingLFD2.Table = "TBL_INVENTAR";

            rowBindingInventar2.Name = "rowBindingTBL_INVENTAR_STANDORTE";
            rowBindingInventar2.Table = "TBL_STANDORTE";

            // The location and all quantity columns are bound on both levels. An item row and each
            // of its location rows therefore show the same quantity fields.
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
            // Headers are left-aligned in this view. The inspection view keeps the default header
            // alignment.
            virtColStorageNo.HeaderStyle.HorzAlignment =   System.Drawing.StringAlignment.Near;              

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingStorageNo = new Infralution.Controls.VirtualTree.DataRowCellBinding();

            rowcellBindingStorageNo.Column = virtColStorageNo;
            rowcellBindingStorageNo.Field = virtColStorageNo.DataField;
            rowcellBindingStorageNo.LookupField = null;
            (rowBindingInventar2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingStorageNo);
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingStorageNo);


            // Stock here reads IstMenge. The percentage column further down binds the same field.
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

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingQuantity = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingQuantity.Column = virtColQuantity;
            rowcellBindingQuantity.Field = virtColQuantity.DataField;
            rowcellBindingQuantity.LookupField = null;
            (rowBindingInventar2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingQuantity);
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingQuantity);


            // The minimum, warning and target quantity columns are also collected into the list
            // stored in Tag, so code reading Tag can find exactly these three.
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
            
            

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingQuantityMin = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingQuantityMin.Column = virtColQuantityMin;
            rowcellBindingQuantityMin.Field = virtColQuantityMin.DataField;
            rowcellBindingQuantityMin.LookupField = null;
            (rowBindingInventar2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingQuantityMin);
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingQuantityMin);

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

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingQuantityWarn = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingQuantityWarn.Column = virtColQuantityWarn;
            rowcellBindingQuantityWarn.Field = virtColQuantityWarn.DataField;
            rowcellBindingQuantityWarn.LookupField = null;
            (rowBindingInventar2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingQuantityWarn);
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingQuantityWarn);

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
            
            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingQuantitDesired = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingQuantitDesired.Column = virtColQuantityDesired;
            rowcellBindingQuantitDesired.Field = virtColQuantityDesired.DataField;
            rowcellBindingQuantitDesired.LookupField = null;
            (rowBindingInventar2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingQuantitDesired);
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingQuantitDesired);

            // The shortage column gets bindings on both levels.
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
            (rowBindingInventar2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingQuantityOpen);
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingQuantityOpen);



            // In this view the item number column is movable and not sortable. The main column is
            // the product group instead.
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


            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingInventarnummer= new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingInventarnummer.Column = virtColInventarnummer;
            rowcellBindingInventarnummer.Field = virtColInventarnummer.DataField;
            rowcellBindingInventarnummer.LookupField = null;
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingInventarnummer);


            // Description, product group, department and cost centre are bound on item rows only.
            // Location rows show nothing in these cells.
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
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingBezeichnung);

            //warengruppe
            Infralution.Controls.VirtualTree.Column virtWarengruppe = new Infralution.Controls.VirtualTree.Column();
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
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingWarengruppe);

            //warengruppe name
            Infralution.Controls.VirtualTree.Column virtWarengruppeName = new Infralution.Controls.VirtualTree.Column();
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
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingWarengruppeName);

            //Abteilung mit ID
            Infralution.Controls.VirtualTree.Column virtAbteilungID = new Infralution.Controls.VirtualTree.Column();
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
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingAbteilungID);

            //Abteilung mit Name
            Infralution.Controls.VirtualTree.Column virtAbteilungName = new Infralution.Controls.VirtualTree.Column();
            virtAbteilungName.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtAbteilungName.Caption = "Abteilung";
            virtAbteilungName.DataField = "AbteilungsName";
            virtAbteilungName.Name = "AbteilungsName";
            virtAbteilungName.CellStyle.AlphaBlend = 55;
            virtAbteilungName.Width = 100;
            virtAbteilungName.Movable = true;
            virtAbteilungName.Resizable = true;
            virtAbteilungName.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingAbeilungName = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingAbeilungName.Column = virtAbteilungName;
            rowcellBindingAbeilungName.Field = virtAbteilungName.DataField;
            rowcellBindingAbeilungName.LookupField = null;
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingAbeilungName);

            //Kostenstelle
            Infralution.Controls.VirtualTree.Column virtKostenstelle = new Infralution.Controls.VirtualTree.Column();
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
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingKostenstelle);

            //Bestandsprozent
            Infralution.Controls.VirtualTree.Column virtBestandsProzent = new Infralution.Controls.VirtualTree.Column();

            virtBestandsProzent.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            virtBestandsProzent.Caption = "Bestand %";
            virtBestandsProzent.DataField = "IstMenge";
            virtBestandsProzent.Name = "vcolBestandProzentual";
            virtBestandsProzent.CellStyle.AlphaBlend = 55;
            virtBestandsProzent.Width = 100;
            virtBestandsProzent.Movable = true;
            virtBestandsProzent.Resizable = false;
            virtBestandsProzent.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            Infralution.Controls.VirtualTree.DataRowCellBinding rowcellBindingBestandsProzent = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            rowcellBindingBestandsProzent.Column = virtBestandsProzent;
            rowcellBindingBestandsProzent.Field = virtBestandsProzent.DataField;
            rowcellBindingBestandsProzent.LookupField = null;
            (rowBindingLFD2 as Infralution.Controls.VirtualTree.RowBinding).CellBindings.Add(rowcellBindingBestandsProzent);
                       
            

            // The display order is set here. The product group comes first, ahead of the item
            // number and description.
            pVirtTree.Columns.Add(virtWarengruppe);

            pVirtTree.Columns.Add(virtColInventarnummer);
            pVirtTree.Columns.Add(virtColBezeichnung);
            
            pVirtTree.Columns.Add(virtColStorageNo);
            pVirtTree.Columns.Add(virtColQuantity);
            
            pVirtTree.Columns.Add(virtColQuantityMin);
            pVirtTree.Columns.Add(virtColQuantityWarn);
            pVirtTree.Columns.Add(virtColQuantityDesired);

            pVirtTree.Columns.Add(virtBestandsProzent); 

            // Only these three columns go into the Tag list. Adding or removing one changes what
            // the Tag readers see.
            virtColl.Add(virtColQuantityMin);
            virtColl.Add(virtColQuantityWarn);
            virtColl.Add(virtColQuantityDesired);

            // This relation name must exist in the DataSet for location rows to appear under their
            // item.
            rowBindingLFD2.ChildRelation = "TBL_INVENTARTBL_STANDORTE";
            rowBindingInventar2.ParentRelation = "TBL_INVENTARTBL_STANDORTE";



            // The registration order matches the inspection view: view binding before row binding,
            // items before locations.
            pVirtTree.RowBindings.Add(rowBindingLFD);
            pVirtTree.RowBindings.Add(rowBindingLFD2);
            pVirtTree.RowBindings.Add(rowBindingInventar);
            pVirtTree.RowBindings.Add(rowBindingInventar2);

            (pVirtTree as Control).Tag = virtColl;



            // The columns were added above, so the product group column becomes the MainColumn.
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
