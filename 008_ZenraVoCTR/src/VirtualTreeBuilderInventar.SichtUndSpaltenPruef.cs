/*
 * Builds the inspection and stock columns of the inventory virtual tree, and names the views the
 * builder can show. Each createColumn method creates one Column and sets its caption, data field,
 * name, style and width. It then creates a DataRowCellBinding for the same field and adds it to
 * one or two row bindings before returning the column. The methods do not add the column to a tree
 * themselves. Apart from reading mSTDInventarnummer for one caption, they share no state.
 */
namespace ZenraVo.CTR
{
    public partial class VirtualTreeBuilderInventar : VirtualTreeBuilder
	{
		/// <summary>
		/// Several names share one numeric value, so a Sicht is best compared by value. Turning a
		/// shared value back into text with ToString may yield any of its names, for example 1 as
		/// Liste or FLAT rather than InventarFlacheAnsicht. Values 3 to 9 each have a single name.
		/// </summary>
		public enum Sicht
		{
            VerteilungAufStandorte = 0,
            InventarFlacheAnsicht = 1,
            Lagermengen = 2,
            ALT = 3,
            // The forms name the same views under other names; views without a case of their own
            // in SetColumns (Modell ... Column) fall back to the grouped view there.
            Inventar = 0, Invent_Standort = 0, Standardsicht = 0, Standorte = 0,
            Inventarnummer = 1, Liste = 1, list = 1, FLAT = 1, StandorteFLACH = 1,
            Lager = 2, Lagerbestand = 2, Lagermenge = 2, Gesamt = 2,
            Modell = 4, InventarNachAbteilung = 5, Anfaellig = 6, ExterneLagerdaten = 7, Beladung = 8, Column = 9,
		}
		
		/// <summary>
		/// Builds the inventory-number column, bound to inventory rows only. The caption comes from
		/// mSTDInventarnummer rather than a literal. The column cannot be moved, grows with its
		/// content (AutoIncrease) and gets a ControlLight background. A null oColDef gives a width
		/// of 120, otherwise the stored width is used.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Pruef_Inventarnummer(ZenraVo.BLL.ColumnDefinition oColDef, 
			                                                                          Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column column = new Infralution.Controls.VirtualTree.Column();

			column.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoIncrease;

			column.Caption				= mSTDInventarnummer;
			column.DataField			= "Inventarnummer";
			column.Name					= "Inventarnummer";
            column.CellStyle.AlphaBlend = 55;
            column.CellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
			if (oColDef != null) column.Width = oColDef.Width; else column.Width = 120;
            column.Movable = false;
			column.Resizable			= true;

			// The binding reads the same field the column shows, with no lookup field set. Adding
			// it to the row binding is what lets inventory rows fill this column.
			Infralution.Controls.VirtualTree.DataRowCellBinding cellBinding = new Infralution.Controls.VirtualTree.DataRowCellBinding();
			cellBinding.Column = column;
			cellBinding.Field = column.DataField;
			cellBinding.LookupField = null;
			rowBindingTBL_INVENTAR.CellBindings.Add(cellBinding);

			return column;
		}
		/// <summary>
		/// Builds the description column for inventory rows. Unlike the inventory-number column it
		/// is movable and keeps a manual width, 120 when oColDef is null.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Pruef_Bezeichnung(ZenraVo.BLL.ColumnDefinition oColDef, 
			                                                                          Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column column = new Infralution.Controls.VirtualTree.Column();

			column.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;

			column.Caption				= "Bezeichnung";
			column.DataField			= "Bezeichnung";
			column.Name					= "Bezeichnung";
			column.CellStyle.AlphaBlend = 55;
			if (oColDef != null) column.Width = oColDef.Width; else column.Width = 120;
			column.Movable				= true;
			column.Resizable			= true;

			Infralution.Controls.VirtualTree.DataRowCellBinding cellBinding = new Infralution.Controls.VirtualTree.DataRowCellBinding();
			cellBinding.Column = column;
			cellBinding.Field = column.DataField;
			cellBinding.LookupField = null;
			rowBindingTBL_INVENTAR.CellBindings.Add(cellBinding);

			return column;
		}

		/// <summary>
		/// Builds the inspection column, with the same SteelBlue background as the two
		/// inspection-date columns. It is bound on both inventory rows and inspection rows, so it
		/// reads PruefDefinition from either row type. The default width is 100.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Pruef_PruefDefinition(ZenraVo.BLL.ColumnDefinition oColDef, 
			                                                                              Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingTBL_INVENTAR,
			                                                                              Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingTBL_INVENTAR_PRUEFUNGEN)
		{
			Infralution.Controls.VirtualTree.Column column = new Infralution.Controls.VirtualTree.Column();

			column.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;

			column.Caption = "Prüfung";
			column.DataField = "PruefDefinition";
			column.Name = "PruefDefinition";
			column.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			column.CellStyle.AlphaBlend = 55;
			if(oColDef!=null) column.Width = oColDef.Width; else column.Width = 100;
			column.Movable				= true;
			column.Resizable			= true;

			Infralution.Controls.VirtualTree.DataRowCellBinding cellBinding = new Infralution.Controls.VirtualTree.DataRowCellBinding();
			cellBinding.Column = column;
			cellBinding.Field = column.DataField;
			cellBinding.LookupField = null;
			// One binding object is added to both row bindings, so changing it later alters both
			// row types at once.
			rowBindingTBL_INVENTAR.CellBindings.Add(cellBinding);
			rowBindingTBL_INVENTAR_PRUEFUNGEN.CellBindings.Add(cellBinding);

			return column;
		}

		
		/// <summary>
		/// Builds the location column, which is not sortable. When oColDef is null no width is
		/// assigned, so the column keeps the Column default instead of a fixed value as in the
		/// sibling methods.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Pruef_StandortID(ZenraVo.BLL.ColumnDefinition oColDef, 
			                                                                        Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column column = new Infralution.Controls.VirtualTree.Column();

			column.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;

			column.Caption				= "Standort";
			column.DataField			= "StandortID";
			column.Name					= "StandortID";
			column.CellStyle.AlphaBlend	= 55;
			if(oColDef!=null) column.Width = oColDef.Width;	
			//else no min or max defined - giving problems otherwise
			column.Movable				= true;
			column.Sortable				= false;
			column.Resizable			= true;

			Infralution.Controls.VirtualTree.DataRowCellBinding cellBinding = new Infralution.Controls.VirtualTree.DataRowCellBinding();
			cellBinding.Column = column;
			cellBinding.Field = column.DataField;
			cellBinding.LookupField = null;	//name of lookup column: leave blank if unused
			rowBindingTBL_INVENTAR.CellBindings.Add(cellBinding);

			return column;
		}
		
		
		/// <summary>
		/// Builds the stock column on Menge. It grows with its content, is not sortable and is 80
		/// wide by default; Movable is left at the Column default.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Pruef_Menge(ZenraVo.BLL.ColumnDefinition oColDef, 
			                                                                   Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column column = new Infralution.Controls.VirtualTree.Column();

			column.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoIncrease;

			column.Caption				= "Bestand";
			column.DataField			= "Menge";
			column.Name					= "Menge";
			column.Sortable				= false;
			if(oColDef!=null) column.Width = oColDef.Width; else column.Width = 80;
			column.Resizable			= true;
			column.CellStyle.AlphaBlend = 55;

			Infralution.Controls.VirtualTree.DataRowCellBinding cellBinding = new Infralution.Controls.VirtualTree.DataRowCellBinding();
			cellBinding.Column = column;
			cellBinding.Field = column.DataField;
			cellBinding.LookupField = null;	//TABELLE not needed for numeric!
			rowBindingTBL_INVENTAR.CellBindings.Add(cellBinding);

			return column;
		}
		/// <summary>
		/// Builds the percentage stock column. Its Name vcolBestandProzentual differs from its
		/// field IstMenge, so code that finds the column by name must use the former while the
		/// cells read IstMenge. Because Resizable is false, the user cannot change its width, which
		/// is 100 unless oColDef gives one. The header text is aligned to the near edge.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_LagerLinear_BestandProzentual(ZenraVo.BLL.ColumnDefinition oColDef, 
            Infralution.Controls.VirtualTree.DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column column = new Infralution.Controls.VirtualTree.Column();

			column.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;

			column.Caption				    = "Bestand %";
			column.DataField			    = "IstMenge";
			column.Name					    = "vcolBestandProzentual";
			column.CellStyle.AlphaBlend = 55;
			if(oColDef!=null  ) column.Width    = oColDef.Width; else column.Width = 100;
			column.Movable				    = true;
			column.Resizable			    = false;
			column.HeaderStyle.HorzAlignment= System.Drawing.StringAlignment.Near;

			Infralution.Controls.VirtualTree.DataRowCellBinding cellBinding = new Infralution.Controls.VirtualTree.DataRowCellBinding();
			cellBinding.Column      = column;
			cellBinding.Field       = column.DataField;
			cellBinding.LookupField = null;	//TABELLE not needed for numeric!
			
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBinding);

			return column;
		}
		/// <summary>
		/// Builds the next-inspection-date column, sortable and 140 wide by default. Like the
		/// inspection column, it is bound on both inventory and inspection rows.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Pruef_PruefDatum (ZenraVo.BLL.ColumnDefinition oColDef, 
			                                                                              Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingTBL_INVENTAR,
			                                                                              Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingTBL_INVENTAR_PRUEFUNGEN)
		{
			Infralution.Controls.VirtualTree.Column column = new Infralution.Controls.VirtualTree.Column();

			column.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;

			column.Caption				= "Nächster Prüftermin";
			column.DataField			= "PruefDatum";
			column.Name					= "PruefDatum";
			column.CellStyle.BackColor  = System.Drawing.Color.SteelBlue;
			column.CellStyle.AlphaBlend = 55;
			if(oColDef!=null) column.Width = oColDef.Width; else column.Width = 140;
			column.Movable				= true;
			column.Sortable				= true;
			column.Resizable			= true;

			Infralution.Controls.VirtualTree.DataRowCellBinding cellBinding = new Infralution.Controls.VirtualTree.DataRowCellBinding();
			cellBinding.Column = column;
			cellBinding.Field = column.DataField;
			cellBinding.LookupField = null;	//TABELLE/COLUMN not needed as of datetype naturally sortable!
			rowBindingTBL_INVENTAR.CellBindings.Add(cellBinding);
			// As for PruefDefinition, the same binding object serves both row types.
			rowBindingTBL_INVENTAR_PRUEFUNGEN.CellBindings.Add(cellBinding);

			return column;
		}

		/// <summary>
		/// Builds the last-inspection column on LastPruefDatum. It has the same blue style, sorting
		/// and dual binding as the next-date column, but is 200 wide by default.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Pruef_LastPruefDatum (ZenraVo.BLL.ColumnDefinition oColDef, 
			                                                                              Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingTBL_INVENTAR,
			                                                                              Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingTBL_INVENTAR_PRUEFUNGEN)
		{
			Infralution.Controls.VirtualTree.Column column = new Infralution.Controls.VirtualTree.Column();

			column.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;

			column.Caption				= "Zuletzt durchgeführt am/von";
			column.DataField			= "LastPruefDatum";
			column.Name					= "LastPruefDatum";
			column.CellStyle.BackColor  = System.Drawing.Color.SteelBlue;
			column.CellStyle.AlphaBlend = 55;
			if(oColDef!=null) column.Width = oColDef.Width; else column.Width = 200;
			column.Movable				= true;
			column.Sortable				= true;
			column.Resizable			= true;

			Infralution.Controls.VirtualTree.DataRowCellBinding cellBinding = new Infralution.Controls.VirtualTree.DataRowCellBinding();
			cellBinding.Column = column;
			cellBinding.Field = column.DataField;
			cellBinding.LookupField = null;	//TABELLE/COLUMN not needed as of datetype naturally sortable!
			rowBindingTBL_INVENTAR.CellBindings.Add(cellBinding);
			rowBindingTBL_INVENTAR_PRUEFUNGEN.CellBindings.Add(cellBinding);

			return column;
		}
	}// VirtualTreeBuilderInventar
}//namespace ZenraVo.CTR
