/*
 * Builds the columns of an Infralution VirtualTree grid for inventory stock views, in two sets of
 * factory methods: Lager and LagerLinear. Each method creates a Column and sets its caption, data
 * field, name, cell style and width. It then creates a DataRowCellBinding that points the column
 * at the field of the same name, adds that binding to the row binding passed in, and returns the
 * column. Width comes from the given ColumnDefinition when there is one. Otherwise most methods
 * fall back to a fixed default, but several LagerLinear methods keep the Column's own default
 * width.
 */
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using Infralution.Controls.VirtualTree;

namespace ZenraVo.CTR {
	public partial class VirtualTreeBuilderInventar : VirtualTreeBuilder {
		#region Column - Definitions

		#region mSTDInventarnummer

		/// <summary>
		/// Inventory-number column for the Lager set. It is styled with a light system background
		/// so it stands apart from the plain data columns. Sorting is switched off explicitly. Each
		/// call adds one new cell binding to pRowBindingTBL_INVENTAR, so calling it twice for the
		/// same row binding gives two bindings for the same column. If pRowBindingTBL_INVENTAR is
		/// null, the column is fully built before the Add call throws.
		/// </summary>
		protected Column createColumn_Lager_Inventarnummer(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.AutoSizeHeader;
			// The caption comes from the member mSTDInventarnummer rather than a literal. Every
			// other column in this file uses a fixed caption string.
			col.Caption = mSTDInventarnummer;
			col.DataField = "Inventarnummer";
			col.Name = "Inventarnummer";
			// AlphaBlend of 55 is shared by every column in this file. It blends the cell
			// background below with the row appearance instead of painting it solid.
			col.CellStyle.AlphaBlend = 55;
			col.CellStyle.BackColor = SystemColors.ControlLight;

			// A saved ColumnDefinition takes priority over the default. For example, a definition
			// with Width 180 gives 180, and a null definition gives 120.
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 120;
			col.Movable = true;
			col.Resizable = true;
			col.Sortable = false;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			// The binding is what carries values from the data row into this column's cells.
			// Without it the column would appear in the grid with empty cells.
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			// Field is copied from DataField, so DataField must be set before this line. Renaming
			// the field means changing only the DataField assignment above.
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			// The binding is registered on the caller's row binding, not on the column. Whoever
			// owns pRowBindingTBL_INVENTAR therefore decides which rows these cells are filled
			// for.
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region Bezeichnung

		/// <summary>
		/// Description column for the Lager set. It uses the None auto-size policy, so its width is
		/// the definition's width or 120. Sortable is left at the Column default.
		/// </summary>
		protected Column createColumn_Lager_Bezeichnung(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Bezeichnung";
			col.DataField = "Bezeichnung";
			col.Name = "Bezeichnung";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 120;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region WarengruppenID

		/// <summary>
		/// Column bound to the raw WarengruppenID field. It shares the caption "Warengruppe" with
		/// the WarengruppenName column, so only Name and DataField tell the two apart in code.
		/// </summary>
		protected Column createColumn_Lager_WarengruppenID(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Warengruppe";
			col.DataField = "WarengruppenID";
			col.Name = "WarengruppenID";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 120;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region WarengruppenName

		/// <summary>
		/// Column bound to the WarengruppenName field under the same "Warengruppe" caption as the
		/// ID column. Looking it up by name requires "WarengruppenName", not the caption.
		/// </summary>
		protected Column createColumn_Lager_WarengruppenName(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Warengruppe";
			col.DataField = "WarengruppenName";
			col.Name = "WarengruppenName";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 120;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region AbteilungsID

		/// <summary>
		/// Column bound to the AbteilungsID field. Its fallback width is 100 rather than the 120
		/// used by the number, description and Warengruppe columns.
		/// </summary>
		protected Column createColumn_Lager_AbteilungsID(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Abteilung";
			col.DataField = "AbteilungsID";
			col.Name = "AbteilungsID";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 100;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region AbteilungsName

		/// <summary>
		/// Column bound to the AbteilungsName field, captioned "Abteilung" like the ID column. Its
		/// fallback width is 100.
		/// </summary>
		protected Column createColumn_Lager_AbteilungsName(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Abteilung";
			col.DataField = "AbteilungsName";
			col.Name = "AbteilungsName";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 100;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region KostenstellenID

		/// <summary>
		/// Column bound to the KostenstellenID field with caption "Kostenstelle" and a fallback
		/// width of 100. It is the last plain column of the Lager set.
		/// </summary>
		protected Column createColumn_Lager_KostenstellenID(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Kostenstelle";
			col.DataField = "KostenstellenID";
			col.Name = "KostenstellenID";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 100;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region BestandProzentual


		/// <summary>
		/// Percent-stock column. It reads the IstMenge field, the same field the LagerLinear
		/// Bestand column reads. It is the only column in this file whose Name differs from its
		/// DataField.
		/// </summary>
		protected Column createColumn_Lager_BestandProzentual(
			ColumnDefinition oColDef, 
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Bestand %";
			// The cell binding copies this field, so the cells receive the IstMenge value itself.
			// Nothing in this method turns that value into a percentage.
			col.DataField = "IstMenge";
			// Code that finds this column by name must use vcolBestandProzentual. Using IstMenge
			// would find the Bestand column instead, if both are present.
			col.Name = "vcolBestandProzentual";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 100;
			col.Movable = true;
			// This is the only column in this file that cannot be resized. Its width stays at the
			// definition's width, or 100.
			col.Resizable = false;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion
		#endregion

		#region Column - Definitions - Linear
		#region StandortID

		/// <summary>
		/// Storage-location column for the LagerLinear set. It is the only column in this file that
		/// is explicitly sortable. Like the other quantity columns of this set, it has a steel-blue
		/// background.
		/// </summary>
		protected Column createColumn_LagerLinear_StandortID(
			ColumnDefinition oColDef, 
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Lagerstandort";
			col.DataField = "StandortID";
			col.Name = "StandortID";
			col.Resizable = true;
			// Steel blue marks the location and quantity columns of the LagerLinear set. With
			// AlphaBlend 55 it appears as a tinted background rather than a solid fill.
			col.CellStyle.BackColor = Color.SteelBlue;
			col.CellStyle.AlphaBlend = 55;
			// There is no else branch here. Without a ColumnDefinition the width stays at whatever
			// a new Column starts with, unlike the 120 or 100 fallbacks of the descriptive
			// columns.
			if(oColDef != null)
				col.Width = oColDef.Width;
			col.Movable = true;
			col.Sortable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				

			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region Ist

		/// <summary>
		/// Stock-quantity column of the LagerLinear set, bound to IstMenge. Its auto-size policy is
		/// AutoSizeHeader and sorting is off. Width is taken only from a ColumnDefinition, with no
		/// fixed fallback.
		/// </summary>
		protected Column createColumn_LagerLinear_IstMenge(
			ColumnDefinition oColDef, 
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.AutoSizeHeader;
			col.Caption = "Bestand";
			col.DataField = "IstMenge";
			col.Name = "IstMenge";
			// Sorting is disabled for this quantity column and for every later quantity column of
			// this set. Of the LagerLinear columns, only StandortID is sortable.
			col.Sortable = false;
			col.Resizable = true;
			col.CellStyle.BackColor = Color.SteelBlue;
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region Mengeneinheit

		/// <summary>
		/// Unit-of-measure column, bound to MengeneinheitBezeichnung. It is set up the same way as
		/// the quantity columns, with the same steel-blue tint, AutoSizeHeader policy and no width
		/// fallback.
		/// </summary>
		protected Column createColumn_LagerLinear_MengeneinheitBezeichnung(
			ColumnDefinition oColDef, 
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.AutoSizeHeader;
			col.Caption = "Mengeneinheit";
			col.DataField = "MengeneinheitBezeichnung";
			col.Name = "MengeneinheitBezeichnung";
			col.Sortable = false;
			col.Resizable = true;
			col.CellStyle.BackColor = Color.SteelBlue;
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region Mindestmenge

		/// <summary>
		/// Minimum-quantity column bound to Mindestmenge. It has the same settings as the other
		/// LagerLinear quantity columns, and its width is set only when a definition is given.
		/// </summary>
		protected Column createColumn_LagerLinear_Mindestmenge(
			ColumnDefinition oColDef, 
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.AutoSizeHeader;
			col.Caption = "Mindestmenge";
			col.DataField = "Mindestmenge";
			col.Name = "Mindestmenge";
			col.Sortable = false;
			col.Resizable = true;
			col.CellStyle.BackColor = Color.SteelBlue;
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region Warnmenge

		/// <summary>
		/// Warning-quantity column bound to Warnmenge. It uses the shared quantity-column settings,
		/// sorting is off, and there is no default width.
		/// </summary>
		protected Column createColumn_LagerLinear_Warnmenge(
			ColumnDefinition oColDef, 
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.AutoSizeHeader;
			col.Caption = "Warnmenge";
			col.DataField = "Warnmenge";
			col.Name = "Warnmenge";
			col.Sortable = false;
			col.Resizable = true;
			col.CellStyle.BackColor = Color.SteelBlue;
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region Sollmenge

		/// <summary>
		/// Target-quantity column bound to Sollmenge. Unlike the Warnmenge and Mindestmenge
		/// methods, Resizable is assigned only once here. The result is the same as in those
		/// methods: the column is resizable.
		/// </summary>
		protected Column createColumn_LagerLinear_Sollmenge(
			ColumnDefinition oColDef, 
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.AutoSizeHeader;
			col.Caption = "Sollmenge";
			col.DataField = "Sollmenge";
			col.Name = "Sollmenge";
			col.Sortable = false;
			col.CellStyle.BackColor = Color.SteelBlue;
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region Fehlmenge

		/// <summary>
		/// Shortfall column bound to Fehlmenge. The value is read straight from the data row, and
		/// this method does not compute it from the target or stock columns. This is the last
		/// steel-blue column of the set.
		/// </summary>
		protected Column createColumn_LagerLinear_Fehlmenge(
			ColumnDefinition oColDef, 
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.AutoSizeHeader;
			col.Caption = "Fehlmenge";
			col.DataField = "Fehlmenge";
			col.Name = "Fehlmenge";
			col.Sortable = false;
			col.CellStyle.BackColor = Color.SteelBlue;
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region Inventarnummer

		/// <summary>
		/// Inventory-number column for the LagerLinear set. Its setup matches the Lager version
		/// exactly: light system background, no sorting, and a 120 fallback width. Only the method
		/// name differs.
		/// </summary>
		protected Column createColumn_LagerLinear_Inventarnummer(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.AutoSizeHeader;
			// The caption is shared with the Lager inventory-number column through
			// mSTDInventarnummer. Changing that member relabels both columns.
			col.Caption = mSTDInventarnummer;
			col.DataField = "Inventarnummer";
			col.Name = "Inventarnummer";
			col.CellStyle.AlphaBlend = 55;
			col.CellStyle.BackColor = SystemColors.ControlLight;

			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 120;
			col.Movable = true;
			col.Resizable = true;
			col.Sortable = false;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region Bezeichnung

		/// <summary>
		/// Description column for the LagerLinear set. It is set up exactly like the Lager
		/// Bezeichnung column, with no background color and a fallback width of 120.
		/// </summary>
		protected Column createColumn_LagerLinear_Bezeichnung(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Bezeichnung";
			col.DataField = "Bezeichnung";
			col.Name = "Bezeichnung";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 120;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region WarengruppenID

		/// <summary>
		/// WarengruppenID column for the LagerLinear set, matching its Lager counterpart. It shares
		/// the caption "Warengruppe" with the name column below.
		/// </summary>
		protected Column createColumn_LagerLinear_WarengruppenID(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Warengruppe";
			col.DataField = "WarengruppenID";
			col.Name = "WarengruppenID";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 120;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region WarengruppenName

		/// <summary>
		/// WarengruppenName column for the LagerLinear set, matching its Lager counterpart, with a
		/// fallback width of 120.
		/// </summary>
		protected Column createColumn_LagerLinear_WarengruppenName(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Warengruppe";
			col.DataField = "WarengruppenName";
			col.Name = "WarengruppenName";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 120;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region AbteilungsID

		/// <summary>
		/// AbteilungsID column for the LagerLinear set. It differs from the Lager version in
		/// nothing but the method name, and uses a fallback width of 100.
		/// </summary>
		protected Column createColumn_LagerLinear_AbteilungsID(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Abteilung";
			col.DataField = "AbteilungsID";
			col.Name = "AbteilungsID";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 100;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region AbteilungsName

		/// <summary>
		/// AbteilungsName column for the LagerLinear set, captioned "Abteilung" like the ID column,
		/// with a fallback width of 100.
		/// </summary>
		protected Column createColumn_LagerLinear_AbteilungsName(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Abteilung";
			col.DataField = "AbteilungsName";
			col.Name = "AbteilungsName";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 100;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion

		#region KostenstellenID

		/// <summary>
		/// KostenstellenID column for the LagerLinear set, with a fallback width of 100. Like every
		/// method here, it leaves adding the returned column to a tree to the caller.
		/// </summary>
		protected Column createColumn_LagerLinear_KostenstellenID(
			ColumnDefinition oColDef,
			DataRowRowBinding pRowBindingTBL_INVENTAR) {
			Column col = new Column();
			col.AutoSizePolicy = ColumnAutoSizePolicy.None;
			col.Caption = "Kostenstelle";
			col.DataField = "KostenstellenID";
			col.Name = "KostenstellenID";
			col.CellStyle.AlphaBlend = 55;
			if(oColDef != null)
				col.Width = oColDef.Width;
			else 
				col.Width = 100;
			col.Movable = true;
			col.Resizable = true;
			col.HeaderStyle.HorzAlignment = StringAlignment.Near;				
			DataRowCellBinding cellBindingINVENTAR = new DataRowCellBinding();
			cellBindingINVENTAR.Column = col;
			cellBindingINVENTAR.Field = col.DataField;
			cellBindingINVENTAR.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingINVENTAR);
			return col;
		}
		#endregion
		#endregion
	}
}
