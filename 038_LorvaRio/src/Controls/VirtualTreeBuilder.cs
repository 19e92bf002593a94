/*
 * Builds the column layout and row bindings of a virtual tree control that shows inventory rows
 * with location rows nested beneath them. The single static method first clears the tree's
 * previous columns and row bindings. It then creates fixed columns, each paired with a
 * DataRowCellBinding on the field of the same name, and attaches those bindings to the inventory
 * level, the location level or both. Next it adds the columns in display order and links the two
 * levels by a named relation. Finally it appends one extra column per row of the caller's table
 * and makes the inventory number the main column.
 */
#region Using
using System.Data;
using System.Drawing;
using Infralution.Controls.VirtualTree;
#endregion

namespace LorvaRio.Controls
	{
	/// <summary>
	/// Klasse zum Erzeugen der Spalten im Virtulatree
	/// </summary>
	public class VirtualTreeBuilder
		{
		/// <summary>
		/// Methode zum Erzeugen der Spalten und Zeilen
		/// </summary>
		/// <param name="pVirtTree">VirtualTree</param>
		/// <param name="tblInventarSpalten">Datatable</param>
		/// <param name="pShowPruefungen">bool für Pruefungen</param>
		public static void setColumns(ref ZenraVo.CTR.MiroVex pVirtTree, System.Data.DataTable tblInventarSpalten, bool pShowPruefungen)
			{
			//Bindungen müssen für jedes neue Tree bzw. jeden neuen DataSource neu erstellt werden
			pVirtTree.RowBindings.Clear();
			// Each table gets a view-level and a row-level binding; cell bindings are attached
			// only to the two DataRowRowBinding objects, never to the DataViewRowBinding ones.
			DataViewRowBinding ZeileInventarFull = new DataViewRowBinding();
			DataRowRowBinding ZeileInventar = new DataRowRowBinding();
			DataViewRowBinding ZeileStandortFull = new DataViewRowBinding();
			DataRowRowBinding ZeileStandort = new DataRowRowBinding();

			ZeileInventar.CellBindings.Clear();
			ZeileStandort.CellBindings.Clear();
			//Spalten müssen für jedes neue Tree bzw. jeden neuen DataSource neu erstellt werden
			pVirtTree.Columns.Clear();
			// Table and relation names are plain strings matched against the data source given to
			// the tree, so they have to agree with the table names used there.
			ZeileInventarFull.Name = "viewBindingTBL_INVENTAR";
			ZeileInventarFull.Table = "TBL_INVENTAR";
			ZeileStandortFull.Name = "viewBindingTBL_INVENTAR_STANDORTE";
			ZeileStandortFull.Table = "TBL_INVENTAR_STANDORTE";
			ZeileInventar.Name = "rowBindingTBL_INVENTAR";
			ZeileInventar.Table = "TBL_INVENTAR";
			ZeileStandort.Name = "rowBindingTBL_INVENTAR_STANDORTE";
			ZeileStandort.Table = "TBL_INVENTAR_STANDORTE";

			// Location number column; with the Manual policy the width is not adjusted to the
			// content automatically.
			Infralution.Controls.VirtualTree.Column StandortIDCol = new Infralution.Controls.VirtualTree.Column();

			StandortIDCol.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;
			// Captions come from the resource manager for the host culture at call time, so
			// rebuilding the columns after a culture change picks up the new texts.
			StandortIDCol.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen53", Global.Host.CultureInfo);	//Standortnr.
			StandortIDCol.DataField = "StandortID";
			StandortIDCol.Name = "StandortID";
			StandortIDCol.Resizable = true;
            // The SteelBlue background marks StandortID and Menge, the two columns whose bindings
            // are attached to both row levels.
            StandortIDCol.CellStyle.BackColor = Color.SteelBlue;
            StandortIDCol.CellStyle.AlphaBlend = 55;
            StandortIDCol.Movable = true;
			StandortIDCol.Sortable = false;
			StandortIDCol.Resizable = true;

			// The same binding object is added to the location and the inventory row binding, so
			// both row levels show their own StandortID value in this one column.
			DataRowCellBinding StandortIDBinding= new DataRowCellBinding();
			StandortIDBinding.Column = StandortIDCol;
			StandortIDBinding.Field = StandortIDCol.DataField;
			// No lookup field is set, so the cell value comes from Field alone.
			StandortIDBinding.LookupField = null;
			ZeileStandort.CellBindings.Add(StandortIDBinding);
			ZeileInventar.CellBindings.Add(StandortIDBinding);

			
			// Quantity column; unlike the location column it uses AutoSize, so its width follows
			// the displayed values.
			Infralution.Controls.VirtualTree.Column MengeCol = new Infralution.Controls.VirtualTree.Column();
			MengeCol.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSize;
			MengeCol.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen57", Global.Host.CultureInfo);	//Menge
			MengeCol.DataField = "Menge";
			MengeCol.Name = "Menge";
			MengeCol.Sortable = false;
            MengeCol.CellStyle.BackColor = Color.SteelBlue;
            MengeCol.CellStyle.AlphaBlend = 55;
            MengeCol.Movable = true;
			MengeCol.Resizable = true;

			StandortIDCol.Resizable = true;

			DataRowCellBinding MengeBinding= new DataRowCellBinding();
			MengeBinding.Column = MengeCol;
			MengeBinding.Field = MengeCol.DataField;
			MengeBinding.LookupField = null;
			// Like StandortID, the quantity binding is shared by both row levels.
			ZeileStandort.CellBindings.Add(MengeBinding);
			ZeileInventar.CellBindings.Add(MengeBinding);

			// Inventory number column; it cannot be moved and is assigned as MainColumn at the end
			// of the method.
			Infralution.Controls.VirtualTree.Column TBL_INVENTAR_INVENTARNUMMERCol = new Infralution.Controls.VirtualTree.Column();
			TBL_INVENTAR_INVENTARNUMMERCol.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSize;
			TBL_INVENTAR_INVENTARNUMMERCol.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen58", Global.Host.CultureInfo);	//Nummer
			TBL_INVENTAR_INVENTARNUMMERCol.DataField = "Inventarnummer";
			TBL_INVENTAR_INVENTARNUMMERCol.Name = "Inventarnummer";
			TBL_INVENTAR_INVENTARNUMMERCol.CellStyle.AlphaBlend = 55;
			TBL_INVENTAR_INVENTARNUMMERCol.Width = 120;
			TBL_INVENTAR_INVENTARNUMMERCol.Movable = false;
			TBL_INVENTAR_INVENTARNUMMERCol.Resizable = true;


			DataRowCellBinding TBL_INVENTAR_INVENTARNUMMERBinding= new DataRowCellBinding();
			TBL_INVENTAR_INVENTARNUMMERBinding.Column = TBL_INVENTAR_INVENTARNUMMERCol;
			TBL_INVENTAR_INVENTARNUMMERBinding.Field = TBL_INVENTAR_INVENTARNUMMERCol.DataField;
			TBL_INVENTAR_INVENTARNUMMERBinding.LookupField = null;
			// Bound only on the inventory level, so location rows have no value in this column.
			ZeileInventar.CellBindings.Add(TBL_INVENTAR_INVENTARNUMMERBinding);


			// Description column, bound only on the inventory level with a fixed start width of
			// 120.
			Infralution.Controls.VirtualTree.Column TBL_INVENTAR_BEZEICHNINGCol = new Infralution.Controls.VirtualTree.Column();
			TBL_INVENTAR_BEZEICHNINGCol.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;
			TBL_INVENTAR_BEZEICHNINGCol.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen59", Global.Host.CultureInfo);	//Bez.
			TBL_INVENTAR_BEZEICHNINGCol.DataField = "Bezeichnung";
			TBL_INVENTAR_BEZEICHNINGCol.Name = "Bezeichnung";
            TBL_INVENTAR_BEZEICHNINGCol.CellStyle.AlphaBlend = 55;

            TBL_INVENTAR_BEZEICHNINGCol.Width = 120;
			TBL_INVENTAR_BEZEICHNINGCol.Movable = true;
			TBL_INVENTAR_BEZEICHNINGCol.Resizable = true;


			DataRowCellBinding TBL_INVENTAR_BEZEICHNINGBinding= new DataRowCellBinding();
			TBL_INVENTAR_BEZEICHNINGBinding.Column = TBL_INVENTAR_BEZEICHNINGCol;
			TBL_INVENTAR_BEZEICHNINGBinding.Field = TBL_INVENTAR_BEZEICHNINGCol.DataField;
			TBL_INVENTAR_BEZEICHNINGBinding.LookupField = null;
			ZeileInventar.CellBindings.Add(TBL_INVENTAR_BEZEICHNINGBinding);

			// Product group number column; the Manual policy keeps the given width of 120.
			Infralution.Controls.VirtualTree.Column WarengruppeNrCol = new Infralution.Controls.VirtualTree.Column();
			WarengruppeNrCol.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;
			WarengruppeNrCol.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen60", Global.Host.CultureInfo);	//WG-Nr
			WarengruppeNrCol.DataField = "WarengruppenID";
			WarengruppeNrCol.Name = "WarengruppenID";
		    WarengruppeNrCol.CellStyle.AlphaBlend = 55;

            WarengruppeNrCol.Width = 120;
			WarengruppeNrCol.Movable = true;
			WarengruppeNrCol.Resizable = true;


			DataRowCellBinding WarengruppeNrBinding= new DataRowCellBinding();
			WarengruppeNrBinding.Column = WarengruppeNrCol;
			WarengruppeNrBinding.Field = WarengruppeNrCol.DataField;
			WarengruppeNrBinding.LookupField = null;
			ZeileInventar.CellBindings.Add(WarengruppeNrBinding);

			// Product group name column, configured and bound on the inventory level the same way
			// as the number column.
			Infralution.Controls.VirtualTree.Column NameGrCol = new Infralution.Controls.VirtualTree.Column();
			NameGrCol.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;
			NameGrCol.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen60", Global.Host.CultureInfo);	//WG-Nr
			NameGrCol.DataField = "WarengruppenName";
			NameGrCol.Name = "WarengruppenName";
		    NameGrCol.CellStyle.AlphaBlend = 55;

            NameGrCol.Width = 120;
			NameGrCol.Movable = true;
			NameGrCol.Resizable = true;

			DataRowCellBinding NameGrBinding= new DataRowCellBinding();
			NameGrBinding.Column = NameGrCol;
			NameGrBinding.Field = NameGrCol.DataField;
			NameGrBinding.LookupField = null;
			ZeileInventar.CellBindings.Add(NameGrBinding);

			// Department number column, bound on the inventory level with a width of 100.
			Infralution.Controls.VirtualTree.Column AbteilungsNrCol = new Infralution.Controls.VirtualTree.Column();
			AbteilungsNrCol.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;
			AbteilungsNrCol.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen61", Global.Host.CultureInfo);
			AbteilungsNrCol.DataField = "AbteilungsID";
			AbteilungsNrCol.Name = "AbteilungsID";
		    AbteilungsNrCol.CellStyle.AlphaBlend = 55;

            AbteilungsNrCol.Width = 100;
			AbteilungsNrCol.Movable = true;
			AbteilungsNrCol.Resizable = true;


			DataRowCellBinding AbteilungsNrBinding= new DataRowCellBinding();
			AbteilungsNrBinding.Column = AbteilungsNrCol;
			AbteilungsNrBinding.Field = AbteilungsNrCol.DataField;
			AbteilungsNrBinding.LookupField = null;
			ZeileInventar.CellBindings.Add(AbteilungsNrBinding);

			// Department name column, configured and bound like the department number column.
			Infralution.Controls.VirtualTree.Column AbteilungsNameCol = new Infralution.Controls.VirtualTree.Column();
			AbteilungsNameCol.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;
			AbteilungsNameCol.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen61", Global.Host.CultureInfo);
			AbteilungsNameCol.DataField = "AbteilungsName";
			AbteilungsNameCol.Name = "AbteilungsName";
		    AbteilungsNameCol.CellStyle.AlphaBlend = 55;

            AbteilungsNameCol.Width = 100;
			AbteilungsNameCol.Movable = true;
			AbteilungsNameCol.Resizable = true;


			DataRowCellBinding AbteilungsNameBinding= new DataRowCellBinding();
			AbteilungsNameBinding.Column = AbteilungsNameCol;
			AbteilungsNameBinding.Field = AbteilungsNameCol.DataField;
			AbteilungsNameBinding.LookupField = null;
			ZeileInventar.CellBindings.Add(AbteilungsNameBinding);

			// Cost centre column, the last of the fixed inventory-level columns.
			Infralution.Controls.VirtualTree.Column KostenstellenNrCol = new Infralution.Controls.VirtualTree.Column();
			KostenstellenNrCol.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;
			KostenstellenNrCol.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen62", Global.Host.CultureInfo);	//Kostenstelle
			KostenstellenNrCol.DataField = "KostenstellenID";
			KostenstellenNrCol.Name = "KostenstellenID";
		    KostenstellenNrCol.CellStyle.AlphaBlend = 55;

            KostenstellenNrCol.Width = 100;
			KostenstellenNrCol.Movable = true;
			KostenstellenNrCol.Resizable = true;


			DataRowCellBinding KostenstellenNrBinding= new DataRowCellBinding();
			KostenstellenNrBinding.Column = KostenstellenNrCol;
			KostenstellenNrBinding.Field = KostenstellenNrCol.DataField;
			KostenstellenNrBinding.LookupField = null;
			ZeileInventar.CellBindings.Add(KostenstellenNrBinding);
			
			//Pruefungen anzeigen

			Infralution.Controls.VirtualTree.Column PruefungenCol = new Infralution.Controls.VirtualTree.Column();

            // The column object is always created, but it is only configured, bound and added to
            // the tree when pShowPruefungen is true; otherwise it stays an unconfigured local
            // instance.
            if (pShowPruefungen)
                {
                PruefungenCol.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;
                PruefungenCol.Caption = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen63", Global.Host.CultureInfo);
                PruefungenCol.DataField = "Pruefungen";
                PruefungenCol.Name = "Pruefungen";
                PruefungenCol.CellStyle.AlphaBlend = 55;

                // The narrow fixed width together with Movable, Sortable and Resizable set to
                // false keeps this column small and in its place right after the inventory number.
                PruefungenCol.Width = 30;
                PruefungenCol.Movable = false;
                PruefungenCol.Sortable = false;
                PruefungenCol.Resizable = false;


                // Bound on the inventory level only, so the field Pruefungen is read from
                // inventory rows.
                DataRowCellBinding PruefungenBinding= new DataRowCellBinding();
                PruefungenBinding.Column = PruefungenCol;
                PruefungenBinding.Field = PruefungenCol.DataField;
                PruefungenBinding.LookupField = null;
                ZeileInventar.CellBindings.Add(PruefungenBinding);
			    }


			// The order of the Add calls is the display order. With pShowPruefungen true the tree
			// shows Inventarnummer, Pruefungen, Bezeichnung, WarengruppenID, AbteilungsID,
			// KostenstellenID, StandortID, Menge, followed by any extra columns; with false the
			// second entry is left out.
			pVirtTree.Columns.Add(TBL_INVENTAR_INVENTARNUMMERCol);
            if (pShowPruefungen) pVirtTree.Columns.Add(PruefungenCol);
			pVirtTree.Columns.Add(TBL_INVENTAR_BEZEICHNINGCol);
			pVirtTree.Columns.Add(WarengruppeNrCol);
			pVirtTree.Columns.Add(AbteilungsNrCol);
			pVirtTree.Columns.Add(KostenstellenNrCol);

			pVirtTree.Columns.Add(StandortIDCol);
			pVirtTree.Columns.Add(MengeCol);

			// Both sides name the same relation: the inventory binding uses it as its child
			// relation and the location binding as its parent relation, which places location rows
			// beneath their inventory row.
			ZeileInventar.ChildRelation = "TBL_INVENTARTBL_INVENTAR_STANDORT";
			ZeileStandort.ParentRelation = "TBL_INVENTARTBL_INVENTAR_STANDORT";
			// Row bindings are added per table, view binding first and then row binding, inventory
			// table before location table.
			pVirtTree.RowBindings.Add(ZeileInventarFull);
			pVirtTree.RowBindings.Add(ZeileInventar);
			pVirtTree.RowBindings.Add(ZeileStandortFull);
			pVirtTree.RowBindings.Add(ZeileStandort);

			
			//Zusatzspalten im Tree generieren
			if(tblInventarSpalten != null)
				{
				// Each row of tblInventarSpalten yields one column whose caption, data field and
				// name all equal the row's "Name" value. For example, a row with Name
				// "Seriennummer" adds a column bound to the field Seriennummer. A DBNull name
				// turns into an empty string through ToString.
				foreach (System.Data.DataRow Zeile in tblInventarSpalten.Rows)
					{
					Infralution.Controls.VirtualTree.Column ColZusatz = new Infralution.Controls.VirtualTree.Column();
					ColZusatz.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSize;
					ColZusatz.Caption = Zeile["Name"].ToString();
					ColZusatz.DataField = Zeile["Name"].ToString();
					ColZusatz.Name = Zeile["Name"].ToString();
                    ColZusatz.CellStyle.AlphaBlend = 55;
                    // MinWidth and Width are both 120, so AutoSize can widen these columns but
                    // never make them narrower than 120.
                    ColZusatz.MinWidth = 120;
                    ColZusatz.Width = 120;
					// Extra columns are explicitly set active so they are visible as soon as they
					// are added.
					ColZusatz.Active = true;
					ColZusatz.Sortable = false;
					DataRowCellBinding ZusatzBinding= new DataRowCellBinding();
					ZusatzBinding.Column = ColZusatz;
					ZusatzBinding.Field = ColZusatz.DataField;
					ZusatzBinding.LookupField = null;
					// Extra columns are bound on the inventory level only, so every named field is
					// read from inventory rows.
					ZeileInventar.CellBindings.Add(ZusatzBinding);

					// Extra columns are appended after Menge in the order of the rows in
					// tblInventarSpalten.
					pVirtTree.Columns.Add(ColZusatz);
					}
				}



			// The main column is assigned only after all columns have been added, since it refers
			// to the inventory number column in the tree's column collection.
			if (pVirtTree.Columns.Count >0)
			{
				// The inventory number column becomes the main column; it is the first column
				// added and cannot be moved.
				pVirtTree.MainColumn = TBL_INVENTAR_INVENTARNUMMERCol;
			}
			else
			{
				// With no columns in the tree, the main column is reset to null.
				pVirtTree.MainColumn = null;
			}
		}	//Ende public static void setColumns()

	}		//Ende public class VirtualTreeBuilder
}			//Ende namespace LorvaRio.Controls
