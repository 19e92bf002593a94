/*
 * Builds the columns of the inventory tree view. Each protected factory creates one Infralution
 * VirtualTree Column, sets its caption, style, width and flags, and pairs it with a
 * DataRowCellBinding. That binding reads the field named by the column's DataField and is added to
 * one or two row bindings passed in by the caller. The methods fall into three groups: grouped
 * description columns, plain inventory columns, and storage-location columns. The storage-location
 * columns are registered with both a location row binding and the main inventory row binding.
 * Every method returns the column without adding it to a tree, so placing it in the column list is
 * left to the caller.
 */
using System.Drawing;
using Infralution.Controls.VirtualTree;
using ZenraVo.BLL;
using ZenraVo.DAL;


namespace ZenraVo.CTR
{
	public partial class VirtualTreeBuilderInventar : VirtualTreeBuilder
	{

		/// <summary>
		/// Creates the department description column for the grouped view and binds it only to the
		/// inventory row binding. Only Width is read from oColDef; every other setting is fixed
		/// here.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Grouped_AbteilungsBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collAbteilungsBezeichnung = new Infralution.Controls.VirtualTree.Column();
			collAbteilungsBezeichnung.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.GrowOrShrink;
			collAbteilungsBezeichnung.Caption = "Abteilung";
			collAbteilungsBezeichnung.DataField = "AbteilungsBezeichnung";
			collAbteilungsBezeichnung.Name = "AbteilungsBezeichnung";
			// Every column in this class uses an AlphaBlend of 55, so the cell colours stay the
			// same across columns; columns with their own BackColor rely on this to tint the cell.
			collAbteilungsBezeichnung.CellStyle.AlphaBlend = 55;
			// A saved column definition overrides the default width. With oColDef.Width of 140 the
			// column is 140 wide, and with a null oColDef it falls back to 100.
			if (oColDef != null) collAbteilungsBezeichnung.Width = oColDef.Width; else collAbteilungsBezeichnung.Width = 100;
			collAbteilungsBezeichnung.Movable = true;
			collAbteilungsBezeichnung.Resizable = true;
			collAbteilungsBezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;
			// The cell binding connects the column to a data field. Column must point back to the
			// column object just built, so the row binding knows which column this cell fills.
			DataRowCellBinding crbAbteilungsBezeichnung = new DataRowCellBinding();
			crbAbteilungsBezeichnung.Column = collAbteilungsBezeichnung;
			// Field is copied from DataField after DataField has been assigned above. If the two
			// steps were swapped, the binding would receive the value DataField had before this
			// method set it.
			crbAbteilungsBezeichnung.Field = collAbteilungsBezeichnung.DataField;
			// No lookup field is set, so the binding shows the value of Field itself.
			crbAbteilungsBezeichnung.LookupField = null;
			// Without this registration the column would show empty cells for inventory rows. A
			// null row binding makes the CellBindings access throw a NullReferenceException, and
			// the column already built here is then lost.
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbAbteilungsBezeichnung);

			return collAbteilungsBezeichnung;
		}


		/// <summary>
		/// Builds the cost centre description column for the grouped view and follows the same
		/// steps as the department column above, including the default width of 100.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Grouped_KostenstellenBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collKostenstellenBezeichnung = new Infralution.Controls.VirtualTree.Column();
			collKostenstellenBezeichnung.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.GrowOrShrink;
			collKostenstellenBezeichnung.Caption = "Kostenstelle";
			collKostenstellenBezeichnung.DataField = "KostenstellenBezeichnung";
			collKostenstellenBezeichnung.Name = "KostenstellenBezeichnung";
			collKostenstellenBezeichnung.CellStyle.AlphaBlend = 55;
			if (oColDef != null) collKostenstellenBezeichnung.Width = oColDef.Width; else collKostenstellenBezeichnung.Width = 100;
			collKostenstellenBezeichnung.Movable = true;
			collKostenstellenBezeichnung.Resizable = true;
			collKostenstellenBezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbKostenstellenBezeichnung = new DataRowCellBinding();
			crbKostenstellenBezeichnung.Column = collKostenstellenBezeichnung;
			crbKostenstellenBezeichnung.Field = collKostenstellenBezeichnung.DataField;
			crbKostenstellenBezeichnung.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbKostenstellenBezeichnung);

			return collKostenstellenBezeichnung;
		}


		/// <summary>
		/// Builds the unit description column for the grouped view. It differs from the two grouped
		/// columns above in two ways: it has a SteelBlue tinted background and sorting is turned
		/// off.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Grouped_MengeneinheitBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collMengeneinheitBezeichnung = new Infralution.Controls.VirtualTree.Column();
			collMengeneinheitBezeichnung.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.GrowOrShrink;
			collMengeneinheitBezeichnung.Caption = "Mengeneinheit";
			collMengeneinheitBezeichnung.DataField = "MengeneinheitBezeichnung";
			collMengeneinheitBezeichnung.Name = "MengeneinheitBezeichnung";
			collMengeneinheitBezeichnung.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			collMengeneinheitBezeichnung.CellStyle.AlphaBlend = 55;
			if (oColDef != null) collMengeneinheitBezeichnung.Width = oColDef.Width; else collMengeneinheitBezeichnung.Width = 100;
			collMengeneinheitBezeichnung.Movable = true;
			// Sortable is false, so clicking this header does not reorder the rows by unit text.
			collMengeneinheitBezeichnung.Sortable = false;
			collMengeneinheitBezeichnung.Resizable = true;
			collMengeneinheitBezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbMengeneinheitBezeichnung = new DataRowCellBinding();
			crbMengeneinheitBezeichnung.Column = collMengeneinheitBezeichnung;
			crbMengeneinheitBezeichnung.Field = collMengeneinheitBezeichnung.DataField;
			crbMengeneinheitBezeichnung.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbMengeneinheitBezeichnung);

			return collMengeneinheitBezeichnung;
		}


		/// <summary>
		/// Location column for the plain inventory view. The parameters come as the inventory
		/// binding first, then the location binding. The storage-location factories further down
		/// take them in the opposite order, and both are DataRowRowBinding, so a swapped call still
		/// compiles.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_ALT_StandortID(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR, DataRowRowBinding pRowBindingTBL_INVENTAR_STANDORTE)
		{
			Infralution.Controls.VirtualTree.Column collStandortID = new Infralution.Controls.VirtualTree.Column();
			collStandortID.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.GrowOrShrink;
			collStandortID.Caption = "Standort";
			collStandortID.DataField = "StandortID";
			collStandortID.Name = "StandortID";
			collStandortID.Resizable = true;
			collStandortID.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			collStandortID.CellStyle.AlphaBlend = 55;
			// There is no else branch here, so without a column definition the width stays at
			// whatever the Column constructor set.
			if (oColDef != null) collStandortID.Width = oColDef.Width;
			collStandortID.Movable = true;
			// Unlike the quantity columns, the location column can be sorted.
			collStandortID.Sortable = true;
			collStandortID.Resizable = true;
			collStandortID.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbStandortID = new DataRowCellBinding();
			crbStandortID.Column = collStandortID;
			crbStandortID.Field = collStandortID.DataField;
			crbStandortID.LookupField = null;
			// One cell binding, built once, is added to both the location row binding and the
			// inventory row binding. That lets rows of either kind fill this column from their
			// StandortID field.
			pRowBindingTBL_INVENTAR_STANDORTE.CellBindings.Add(crbStandortID);
			// If the first Add succeeds and this one throws, the location row binding keeps the
			// binding while the inventory binding does not.
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbStandortID);

			return collStandortID;
		}


		/// <summary>
		/// Stock quantity column, captioned "Bestand", for the plain inventory view. It is bound to
		/// the same two row bindings as the location column, location binding first.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_ALT_Menge(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR, DataRowRowBinding pRowBindingTBL_INVENTAR_STANDORTE)
		{
			Infralution.Controls.VirtualTree.Column collMenge = new Infralution.Controls.VirtualTree.Column();
			// The auto-size policy is Fixed here, while the text columns use GrowOrShrink. The
			// width therefore comes only from oColDef or the constructor default.
			collMenge.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Fixed;
			collMenge.Caption = "Bestand";
			collMenge.DataField = "Menge";
			collMenge.Name = "Menge";
			// Sorting is off for the quantity column.
			collMenge.Sortable = false;
			collMenge.Resizable = true;
			collMenge.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			collMenge.CellStyle.AlphaBlend = 55;
			// Like the location column, this one has no fallback width when oColDef is null.
			if (oColDef != null) collMenge.Width = oColDef.Width;
			collMenge.Movable = true;
			collMenge.Resizable = true;
			collMenge.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbMenge = new DataRowCellBinding();
			crbMenge.Column = collMenge;
			crbMenge.Field = collMenge.DataField;
			crbMenge.LookupField = null;
			pRowBindingTBL_INVENTAR_STANDORTE.CellBindings.Add(crbMenge);
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbMenge);

			return collMenge;
		}


		/// <summary>
		/// Builds the inventory number column, bound only to the inventory row binding. It is
		/// styled apart from the other columns with a light system-colour background and a default
		/// width of 120.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_ALT_Inventarnummer(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collInventarnummer = new Infralution.Controls.VirtualTree.Column();
			collInventarnummer.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Fixed;
			// The caption is read from the instance field mSTDInventarnummer when the column is
			// built, not from a literal. A later change to that field does not update a column
			// that already exists.
			collInventarnummer.Caption = mSTDInventarnummer;
			collInventarnummer.DataField = "Inventarnummer";
			collInventarnummer.Name = "Inventarnummer";
			collInventarnummer.CellStyle.AlphaBlend = 55;
			// SystemColors.ControlLight follows the Windows colour scheme, so this column's shade
			// depends on the user's theme, unlike the fixed SteelBlue of the quantity columns.
			collInventarnummer.CellStyle.BackColor = SystemColors.ControlLight;
			if (oColDef != null) collInventarnummer.Width = oColDef.Width; else collInventarnummer.Width = 120;
			// Movable is false, so the user cannot drag this column to another position.
			collInventarnummer.Movable = false;
			collInventarnummer.Resizable = true;
			collInventarnummer.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbInventarnummer = new DataRowCellBinding();
			crbInventarnummer.Column = collInventarnummer;
			crbInventarnummer.Field = collInventarnummer.DataField;
			crbInventarnummer.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbInventarnummer);

			return collInventarnummer;
		}


		/// <summary>
		/// Description column for the plain inventory view, bound to the field Bezeichnung. It
		/// falls back to a width of 120 when no definition is saved.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_ALT_Bezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collBezeichnung = new Infralution.Controls.VirtualTree.Column();
			collBezeichnung.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.GrowOrShrink;
			collBezeichnung.Caption = "Bezeichnung";
			collBezeichnung.DataField = "Bezeichnung";
			collBezeichnung.Name = "Bezeichnung";
			collBezeichnung.CellStyle.AlphaBlend = 55;
			// The default width of 120 matches the inventory number and product-group columns,
			// while the department and cost-centre columns default to 100.
			if (oColDef != null) collBezeichnung.Width = oColDef.Width; else collBezeichnung.Width = 120;
			collBezeichnung.Movable = true;
			collBezeichnung.Resizable = true;
			collBezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbBezeichnung = new DataRowCellBinding();
			crbBezeichnung.Column = collBezeichnung;
			crbBezeichnung.Field = collBezeichnung.DataField;
			crbBezeichnung.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbBezeichnung);

			return collBezeichnung;
		}


		/// <summary>
		/// Product-group column that shows the raw WarengruppenID value, because no lookup field is
		/// set on its binding.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_ALT_WarengruppenID(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collWarengruppenID = new Infralution.Controls.VirtualTree.Column();
			collWarengruppenID.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.GrowOrShrink;
			// The caption "Warengruppe" is also used by the WarengruppenName column below. The two
			// can be told apart only by Name and DataField, so code that looks up columns should
			// use Name.
			collWarengruppenID.Caption = "Warengruppe";
			collWarengruppenID.DataField = "WarengruppenID";
			collWarengruppenID.Name = "WarengruppenID";
			collWarengruppenID.CellStyle.AlphaBlend = 55;
			if (oColDef != null) collWarengruppenID.Width = oColDef.Width; else collWarengruppenID.Width = 120;
			collWarengruppenID.Movable = true;
			collWarengruppenID.Resizable = true;
			collWarengruppenID.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbWarengruppenID = new DataRowCellBinding();
			crbWarengruppenID.Column = collWarengruppenID;
			crbWarengruppenID.Field = collWarengruppenID.DataField;
			crbWarengruppenID.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbWarengruppenID);

			return collWarengruppenID;
		}


		/// <summary>
		/// Product-group column bound to the text field WarengruppenName. Its header text and
		/// default width are the same as the ID variant above.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_ALT_WarengruppenName(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collWarengruppenName = new Infralution.Controls.VirtualTree.Column();
			collWarengruppenName.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.GrowOrShrink;
			collWarengruppenName.Caption = "Warengruppe";
			collWarengruppenName.DataField = "WarengruppenName";
			collWarengruppenName.Name = "WarengruppenName";
			collWarengruppenName.CellStyle.AlphaBlend = 55;
			if (oColDef != null) collWarengruppenName.Width = oColDef.Width; else collWarengruppenName.Width = 120;
			collWarengruppenName.Movable = true;
			collWarengruppenName.Resizable = true;
			collWarengruppenName.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbWarengruppenName = new DataRowCellBinding();
			crbWarengruppenName.Column = collWarengruppenName;
			crbWarengruppenName.Field = collWarengruppenName.DataField;
			crbWarengruppenName.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbWarengruppenName);

			return collWarengruppenName;
		}


		/// <summary>
		/// Department column bound to AbteilungsID. Its binding has no lookup field, so the cells
		/// show the stored ID value.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_ALT_AbteilungsID(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collAbteilungsID = new Infralution.Controls.VirtualTree.Column();
			collAbteilungsID.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.GrowOrShrink;
			// "Abteilung" is the caption of three columns in this class: the grouped description,
			// this ID column and the name column below.
			collAbteilungsID.Caption = "Abteilung";
			collAbteilungsID.DataField = "AbteilungsID";
			collAbteilungsID.Name = "AbteilungsID";
			collAbteilungsID.CellStyle.AlphaBlend = 55;
			if (oColDef != null) collAbteilungsID.Width = oColDef.Width; else collAbteilungsID.Width = 100;
			collAbteilungsID.Movable = true;
			collAbteilungsID.Resizable = true;
			collAbteilungsID.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbAbteilungsID = new DataRowCellBinding();
			crbAbteilungsID.Column = collAbteilungsID;
			crbAbteilungsID.Field = collAbteilungsID.DataField;
			crbAbteilungsID.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbAbteilungsID);

			return collAbteilungsID;
		}


		/// <summary>
		/// Department column bound to AbteilungsName, with the same caption and the same default
		/// width of 100 as the ID variant.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_ALT_AbteilungsName(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collAbteilungsName = new Infralution.Controls.VirtualTree.Column();
			collAbteilungsName.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.GrowOrShrink;
			collAbteilungsName.Caption = "Abteilung";
			collAbteilungsName.DataField = "AbteilungsName";
			collAbteilungsName.Name = "AbteilungsName";
			collAbteilungsName.CellStyle.AlphaBlend = 55;
			if (oColDef != null) collAbteilungsName.Width = oColDef.Width; else collAbteilungsName.Width = 100;
			collAbteilungsName.Movable = true;
			collAbteilungsName.Resizable = true;
			collAbteilungsName.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbAbteilungsName = new DataRowCellBinding();
			crbAbteilungsName.Column = collAbteilungsName;
			crbAbteilungsName.Field = collAbteilungsName.DataField;
			crbAbteilungsName.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbAbteilungsName);

			return collAbteilungsName;
		}


		/// <summary>
		/// Cost-centre column bound to KostenstellenID. It shares the caption "Kostenstelle" with
		/// the grouped description column, and its default width is 100.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_ALT_KostenstellenID(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collKostenstellenID = new Infralution.Controls.VirtualTree.Column();
			collKostenstellenID.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.GrowOrShrink;
			collKostenstellenID.Caption = "Kostenstelle";
			collKostenstellenID.DataField = "KostenstellenID";
			collKostenstellenID.Name = "KostenstellenID";
			collKostenstellenID.CellStyle.AlphaBlend = 55;
			if (oColDef != null) collKostenstellenID.Width = oColDef.Width; else collKostenstellenID.Width = 100;
			collKostenstellenID.Movable = true;
			collKostenstellenID.Resizable = true;
			collKostenstellenID.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbKostenstellenID = new DataRowCellBinding();
			crbKostenstellenID.Column = collKostenstellenID;
			crbKostenstellenID.Field = collKostenstellenID.DataField;
			crbKostenstellenID.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbKostenstellenID);

			return collKostenstellenID;
		}


		/// <summary>
		/// Builds a narrow column captioned "P" for the Pruefungen field. It is locked in place: it
		/// cannot be moved, sorted or resized by the user.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_ALT_Pruefungen(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collPruefungen = new Infralution.Controls.VirtualTree.Column();
			collPruefungen.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.GrowOrShrink;
			collPruefungen.Caption = "P";
			collPruefungen.DataField = "Pruefungen";
			collPruefungen.Name = "Pruefungen";
			collPruefungen.CellStyle.AlphaBlend = 55;
			// With a null oColDef the width is 30. A saved definition still overrides it, for
			// example a Width of 45 gives 45, even though the user cannot resize the column.
			if (oColDef != null) collPruefungen.Width = oColDef.Width; else collPruefungen.Width = 30;
			collPruefungen.Movable = false;
			collPruefungen.Sortable = false;
			// Resizable is false, so the width set here stays unless code changes it.
			collPruefungen.Resizable = false;
			collPruefungen.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbPruefungen = new DataRowCellBinding();
			crbPruefungen.Column = collPruefungen;
			crbPruefungen.Field = collPruefungen.DataField;
			crbPruefungen.LookupField = null;
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbPruefungen);

			return collPruefungen;
		}


		/// <summary>
		/// Storage-location column for the warehouse view. Here the warehouse location binding is
		/// the second parameter and the inventory binding the third, which is the reverse of
		/// createColumn_ALT_StandortID.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Lager_StandortID(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR_LAGER_STANDORTE, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collStandortID = new Infralution.Controls.VirtualTree.Column();
			collStandortID.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.GrowOrShrink;
			// It reads the same StandortID field as the plain location column. Only the caption
			// "Lagerstandort" tells the two apart on screen, and both use the Name "StandortID".
			collStandortID.Caption = "Lagerstandort";
			collStandortID.DataField = "StandortID";
			collStandortID.Name = "StandortID";
			collStandortID.Resizable = true;
			collStandortID.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			collStandortID.CellStyle.AlphaBlend = 55;
			// As with the other storage-location columns, a null oColDef leaves the constructor
			// width in place.
			if (oColDef != null) collStandortID.Width = oColDef.Width;
			collStandortID.Movable = true;
			collStandortID.Sortable = true;
			collStandortID.Resizable = true;
			collStandortID.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbStandortID = new DataRowCellBinding();
			crbStandortID.Column = collStandortID;
			crbStandortID.Field = collStandortID.DataField;
			crbStandortID.LookupField = null;
			// The shared binding is added to the warehouse location row binding first and then to
			// the inventory row binding. Both kinds of row can then show a StandortID in this
			// column.
			pRowBindingTBL_INVENTAR_LAGER_STANDORTE.CellBindings.Add(crbStandortID);
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbStandortID);

			return collStandortID;
		}


		/// <summary>
		/// Current stock column, bound to IstMenge. Its caption "Bestand" is the same as that of
		/// the plain Menge column, although the two columns read different fields.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Lager_IstMenge(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR_LAGER_STANDORTE, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collIstMenge = new Infralution.Controls.VirtualTree.Column();
			// Fixed auto-size is used for this column, as for all the warehouse quantity columns,
			// so their widths do not change with the cell contents.
			collIstMenge.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Fixed;
			collIstMenge.Caption = "Bestand";
			collIstMenge.DataField = "IstMenge";
			collIstMenge.Name = "IstMenge";
			collIstMenge.Sortable = false;
			collIstMenge.Resizable = true;
			collIstMenge.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			collIstMenge.CellStyle.AlphaBlend = 55;
			if (oColDef != null) collIstMenge.Width = oColDef.Width;
			collIstMenge.Movable = true;
			collIstMenge.Resizable = true;
			collIstMenge.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbIstMenge = new DataRowCellBinding();
			crbIstMenge.Column = collIstMenge;
			crbIstMenge.Field = collIstMenge.DataField;
			crbIstMenge.LookupField = null;
			pRowBindingTBL_INVENTAR_LAGER_STANDORTE.CellBindings.Add(crbIstMenge);
			// The inventory row binding receives the same binding after the warehouse binding. An
			// inventory row therefore fills this cell only if it has an IstMenge field.
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbIstMenge);

			return collIstMenge;
		}


		/// <summary>
		/// Unit column for the warehouse view. Unlike the grouped unit column, its auto-size policy
		/// is Fixed, it has no fallback width of 100, and it is registered with two row bindings.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Lager_MengeneinheitBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR_LAGER_STANDORTE, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collMengeneinheitBezeichnung = new Infralution.Controls.VirtualTree.Column();
			collMengeneinheitBezeichnung.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Fixed;
			collMengeneinheitBezeichnung.Caption = "Mengeneinheit";
			collMengeneinheitBezeichnung.DataField = "MengeneinheitBezeichnung";
			collMengeneinheitBezeichnung.Name = "MengeneinheitBezeichnung";
			collMengeneinheitBezeichnung.Sortable = false;
			collMengeneinheitBezeichnung.Resizable = true;
			collMengeneinheitBezeichnung.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			collMengeneinheitBezeichnung.CellStyle.AlphaBlend = 55;
			if (oColDef != null) collMengeneinheitBezeichnung.Width = oColDef.Width;
			collMengeneinheitBezeichnung.Movable = true;
			collMengeneinheitBezeichnung.Resizable = true;
			collMengeneinheitBezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbMengeneinheitBezeichnung = new DataRowCellBinding();
			crbMengeneinheitBezeichnung.Column = collMengeneinheitBezeichnung;
			crbMengeneinheitBezeichnung.Field = collMengeneinheitBezeichnung.DataField;
			crbMengeneinheitBezeichnung.LookupField = null;
			// The same binding goes to both row bindings, so a unit text appears next to the stock
			// figure whichever row type is shown.
			pRowBindingTBL_INVENTAR_LAGER_STANDORTE.CellBindings.Add(crbMengeneinheitBezeichnung);
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbMengeneinheitBezeichnung);

			return collMengeneinheitBezeichnung;
		}


		/// <summary>
		/// Minimum-quantity column for the warehouse view, built exactly like the other quantity
		/// columns: Fixed size, tinted and not sortable.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Lager_Mindestmenge(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR_LAGER_STANDORTE, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collMindestmenge = new Infralution.Controls.VirtualTree.Column();
			collMindestmenge.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Fixed;
			collMindestmenge.Caption = "Mindestmenge";
			collMindestmenge.DataField = "Mindestmenge";
			collMindestmenge.Name = "Mindestmenge";
			// Sorting is off for all the warehouse quantity columns, so only the location column
			// of this group can order the rows.
			collMindestmenge.Sortable = false;
			collMindestmenge.Resizable = true;
			collMindestmenge.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			collMindestmenge.CellStyle.AlphaBlend = 55;
			if (oColDef != null) collMindestmenge.Width = oColDef.Width;
			collMindestmenge.Movable = true;
			collMindestmenge.Resizable = true;
			collMindestmenge.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbMindestmenge = new DataRowCellBinding();
			crbMindestmenge.Column = collMindestmenge;
			crbMindestmenge.Field = collMindestmenge.DataField;
			crbMindestmenge.LookupField = null;
			// The order of the two Add calls is the same in every method of this group: warehouse
			// location binding first, then inventory.
			pRowBindingTBL_INVENTAR_LAGER_STANDORTE.CellBindings.Add(crbMindestmenge);
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbMindestmenge);

			return collMindestmenge;
		}


		/// <summary>
		/// Warning-quantity column, bound to Warnmenge in both row bindings and styled like the
		/// minimum-quantity column.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Lager_Warnmenge(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR_LAGER_STANDORTE, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collWarnmenge = new Infralution.Controls.VirtualTree.Column();
			collWarnmenge.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Fixed;
			collWarnmenge.Caption = "Warnmenge";
			collWarnmenge.DataField = "Warnmenge";
			collWarnmenge.Name = "Warnmenge";
			collWarnmenge.Sortable = false;
			collWarnmenge.Resizable = true;
			collWarnmenge.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			collWarnmenge.CellStyle.AlphaBlend = 55;
			// Without a saved definition this column keeps the constructor width and does not use
			// a default from this class.
			if (oColDef != null) collWarnmenge.Width = oColDef.Width;
			collWarnmenge.Movable = true;
			collWarnmenge.Resizable = true;
			collWarnmenge.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbWarnmenge = new DataRowCellBinding();
			crbWarnmenge.Column = collWarnmenge;
			crbWarnmenge.Field = collWarnmenge.DataField;
			crbWarnmenge.LookupField = null;
			pRowBindingTBL_INVENTAR_LAGER_STANDORTE.CellBindings.Add(crbWarnmenge);
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbWarnmenge);

			return collWarnmenge;
		}


		/// <summary>
		/// Target-quantity column, bound to Sollmenge. It shares the tint, the Fixed size and the
		/// disabled sorting of the other warehouse quantity columns.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Lager_Sollmenge(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR_LAGER_STANDORTE, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collSollmenge = new Infralution.Controls.VirtualTree.Column();
			collSollmenge.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Fixed;
			collSollmenge.Caption = "Sollmenge";
			collSollmenge.DataField = "Sollmenge";
			collSollmenge.Name = "Sollmenge";
			collSollmenge.Sortable = false;
			collSollmenge.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			collSollmenge.CellStyle.AlphaBlend = 55;
			if (oColDef != null) collSollmenge.Width = oColDef.Width;
			collSollmenge.Movable = true;
			// Resizable is set only once in this method and the next, with the same result as in
			// the methods that set it twice.
			collSollmenge.Resizable = true;
			collSollmenge.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbSollmenge = new DataRowCellBinding();
			crbSollmenge.Column = collSollmenge;
			crbSollmenge.Field = collSollmenge.DataField;
			crbSollmenge.LookupField = null;
			pRowBindingTBL_INVENTAR_LAGER_STANDORTE.CellBindings.Add(crbSollmenge);
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbSollmenge);

			return collSollmenge;
		}


		/// <summary>
		/// Shortfall column, bound to Fehlmenge. The value is read from the field as it is; this
		/// method does not compute it from the stock and target quantities.
		/// </summary>
		protected Infralution.Controls.VirtualTree.Column createColumn_Lager_Fehlmenge(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR_LAGER_STANDORTE, DataRowRowBinding pRowBindingTBL_INVENTAR)
		{
			Infralution.Controls.VirtualTree.Column collFehlmenge = new Infralution.Controls.VirtualTree.Column();
			collFehlmenge.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Fixed;
			collFehlmenge.Caption = "Fehlmenge";
			collFehlmenge.DataField = "Fehlmenge";
			collFehlmenge.Name = "Fehlmenge";
			collFehlmenge.Sortable = false;
			collFehlmenge.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			collFehlmenge.CellStyle.AlphaBlend = 55;
			if (oColDef != null) collFehlmenge.Width = oColDef.Width;
			collFehlmenge.Movable = true;
			collFehlmenge.Resizable = true;
			collFehlmenge.HeaderStyle.HorzAlignment = StringAlignment.Near;
			DataRowCellBinding crbFehlmenge = new DataRowCellBinding();
			crbFehlmenge.Column = collFehlmenge;
			crbFehlmenge.Field = collFehlmenge.DataField;
			crbFehlmenge.LookupField = null;
			// As in the other dual-bound methods, a null warehouse binding throws before the
			// inventory binding is touched, so neither row binding then holds the binding.
			pRowBindingTBL_INVENTAR_LAGER_STANDORTE.CellBindings.Add(crbFehlmenge);
			pRowBindingTBL_INVENTAR.CellBindings.Add(crbFehlmenge);

			return collFehlmenge;
		}

	}
}
