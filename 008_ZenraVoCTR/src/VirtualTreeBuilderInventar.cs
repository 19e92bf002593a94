/*
 * Configures an inventory tree control's columns and row bindings in one of two layouts,
 * captioning the inventory-number column with the text passed to the constructor. The flat layout
 * binds every column to rows of TBL_INVENTAR. The grouped layout makes TBL_INVENTAR rows parents
 * of TBL_INVENTAR_STANDORTE rows through a named relation, with Standort and Menge read from the
 * child rows. Both methods first clear the tree's existing columns and row bindings, then create
 * the columns, register a cell binding for each, add the columns the user's read rights allow, and
 * pick the main column, so either can be called again to switch layouts.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using Infralution.Controls.VirtualTree;

namespace ZenraVo.CTR
{
	public partial class VirtualTreeBuilderInventar : VirtualTreeBuilder
	{
		/// <summary>
		/// Heading text for the Inventarnummer column in both layouts; it is set once in the
		/// constructor and not changed afterwards in this class.
		/// </summary>
		string mSTDInventarnummer;

		/// <summary>
		/// pDAL is handed to the base builder unchanged; pStdInventarnummer is kept only as the
		/// caption of the Inventarnummer column.
		/// </summary>
		public VirtualTreeBuilderInventar(ZenraVo.DAL.DataAccessSQLClient pDAL, string pStdInventarnummer)
			: base(pDAL)
		{
			this.mSTDInventarnummer = pStdInventarnummer;
		}

		/// <summary>
		/// Builds a single-level list over TBL_INVENTAR with one view binding and one row binding.
		/// All eight columns get a cell binding on that row binding. Read rights decide only
		/// whether Inventarnummer, Bezeichnung, Warengruppe, Abteilung and Kostenstelle are shown;
		/// Standort, Menge and Status are always added. A null userRights means no restriction, so
		/// every column appears. Status is appended after the main column is chosen, which makes it
		/// the last column.
		/// </summary>
		public void SetColumnsFlatView(ref ZenraVo.CTR.InventarTree.InventarTree pVirtTree, DataTable tblInventarSpalten, ZenraVo.BLL.Rights userRights)
		{
			pVirtTree.Columns.Clear();
			// Layout stays suspended until ResumeLayout at the end of this method, so any early
			// return added in between must also resume layout.
			pVirtTree.SuspendLayout();

			// An empty column list that is stored in the tree's Tag at the end, replacing whatever
			// Tag held before; nothing is added to it here.
			List<Infralution.Controls.VirtualTree.Column> eventHandlerBackup = new List<Infralution.Controls.VirtualTree.Column>();

			// Old row bindings are removed first so the bindings from an earlier call, possibly
			// for the grouped layout, do not stay in the collection next to the new ones.
			pVirtTree.RowBindings.Clear();


			// Both bindings identify their table by the name TBL_INVENTAR, so the bound data must
			// contain a table with exactly that name.
			DataViewRowBinding tableViewBindingTBL_INVENTAR = new DataViewRowBinding();
			DataRowRowBinding tableRowBindingTBL_INVENTAR = new DataRowRowBinding();

			//Cell Bindings
			tableRowBindingTBL_INVENTAR.CellBindings.Clear();

			//Columns:
			pVirtTree.Columns.Clear();

			//Cell Bindings

			tableViewBindingTBL_INVENTAR.Name = "viewBindingTBL_INVENTAR";
			tableViewBindingTBL_INVENTAR.Table = "TBL_INVENTAR";

			tableRowBindingTBL_INVENTAR.Name = "rowBindingTBL_INVENTAR";
			tableRowBindingTBL_INVENTAR.Table = "TBL_INVENTAR";


			//Setze: tbl_inventar
			Infralution.Controls.VirtualTree.Column columnInventar = new Infralution.Controls.VirtualTree.Column();
			columnInventar.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
			// Unlike every other column, the heading comes from the constructor argument instead
			// of a fixed string.
			columnInventar.Caption = this.mSTDInventarnummer;
			columnInventar.DataField = "Inventarnummer";
			columnInventar.Name = "Inventarnummer";
			// Every column in both layouts uses the same AlphaBlend of 55; the widths of 120 or
			// 100 are starting values, and AutoSize columns are sized by the control.
			columnInventar.CellStyle.AlphaBlend = 55;
			columnInventar.Width = 120;
			// Inventarnummer and Status are the only columns with Movable false; all others can be
			// dragged to a new position.
			columnInventar.Movable = false;
			columnInventar.Resizable = true;
			columnInventar.HeaderStyle.HorzAlignment = StringAlignment.Near;

			// Each cell binding uses the column's DataField as its Field. It is added to the row
			// binding even when the column is later left out for lack of rights, so rights affect
			// only what is displayed.
			DataRowCellBinding tableCellBindingTBL_INVENTAR = new DataRowCellBinding();
			tableCellBindingTBL_INVENTAR.Column = columnInventar;
			tableCellBindingTBL_INVENTAR.Field = columnInventar.DataField;
			tableCellBindingTBL_INVENTAR.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellBindingTBL_INVENTAR);

			//Setze status
			Infralution.Controls.VirtualTree.Column columnStatus = new Infralution.Controls.VirtualTree.Column();
			columnStatus.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
			columnStatus.Caption = "Status";
			columnStatus.DataField = "StatusBezeichnung";
			columnStatus.Name = "StatusBezeichnung";
			columnStatus.CellStyle.AlphaBlend = 55;
			columnStatus.Width = 120;
			columnStatus.Movable = false;
			columnStatus.Resizable = true;
			columnStatus.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellBindingStatus = new DataRowCellBinding();
			tableCellBindingStatus.Column = columnStatus;
			tableCellBindingStatus.Field = columnStatus.DataField;
			tableCellBindingStatus.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellBindingStatus);

			//Setze: Bezeichnung
			Infralution.Controls.VirtualTree.Column columnBezeichnung = new Infralution.Controls.VirtualTree.Column();
			// Manual sizing keeps the set width of 120 instead of fitting the content, as for the
			// other Manual columns below.
			columnBezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
			columnBezeichnung.Caption = "Bezeichnung";
			columnBezeichnung.DataField = "Bezeichnung";
			columnBezeichnung.Name = "Bezeichnung";
			columnBezeichnung.CellStyle.AlphaBlend = 55;
			columnBezeichnung.Width = 120;
			columnBezeichnung.Movable = true;
			columnBezeichnung.Resizable = true;
						
			columnBezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellBeziechnung = new DataRowCellBinding();
			tableCellBeziechnung.Column = columnBezeichnung;
			tableCellBeziechnung.Field = columnBezeichnung.DataField;
			tableCellBeziechnung.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellBeziechnung);


			//Setze: Warengruppe
			Infralution.Controls.VirtualTree.Column columnWarengruppe = new Infralution.Controls.VirtualTree.Column();
			columnWarengruppe.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
			columnWarengruppe.Caption = "Warengruppe";
			columnWarengruppe.DataField = "WarengruppenBezeichnung";
			columnWarengruppe.Name = "WarengruppenBezeichnung";
			columnWarengruppe.CellStyle.AlphaBlend = 55;
			columnWarengruppe.Width = 120;
			columnWarengruppe.Movable = true;
			columnWarengruppe.Resizable = true;

			columnWarengruppe.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellWarengruppe = new DataRowCellBinding();
			tableCellWarengruppe.Column = columnWarengruppe;
			tableCellWarengruppe.Field = columnWarengruppe.DataField;
			tableCellWarengruppe.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellWarengruppe);

			//Setze: Abteilung
			Infralution.Controls.VirtualTree.Column columnAbteilung = new Infralution.Controls.VirtualTree.Column();
			columnAbteilung.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
			columnAbteilung.Caption = "Abteilung";
			columnAbteilung.DataField = "AbteilungsBezeichnung";
			columnAbteilung.Name = "AbteilungsBezeichnung";
			columnAbteilung.CellStyle.AlphaBlend = 55;
			columnAbteilung.Width = 100;
			columnAbteilung.Movable = true;
			columnAbteilung.Resizable = true;

						
			columnAbteilung.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellAbteilung= new DataRowCellBinding();
			tableCellAbteilung.Column = columnAbteilung;
			tableCellAbteilung.Field = columnAbteilung.DataField;
			tableCellAbteilung.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellAbteilung);

			//Setze: Kostenstelle
			Infralution.Controls.VirtualTree.Column columnKostenstelle = new Infralution.Controls.VirtualTree.Column();
			columnKostenstelle.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
			columnKostenstelle.Caption = "Kostenstelle";
			columnKostenstelle.DataField = "KostenstellenBezeichnung";
			columnKostenstelle.Name = "KostenstellenBezeichnung";
			columnKostenstelle.CellStyle.AlphaBlend = 55;
			columnKostenstelle.Width = 100;
			columnKostenstelle.Movable = true;
			columnKostenstelle.Resizable = true;

						
			columnKostenstelle.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellKostenstelle = new DataRowCellBinding();
			tableCellKostenstelle.Column = columnKostenstelle;
			tableCellKostenstelle.Field = columnKostenstelle.DataField;
			tableCellKostenstelle.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellKostenstelle);
		
			//Setze: Standort

			Infralution.Controls.VirtualTree.Column columnStandort = new Infralution.Controls.VirtualTree.Column();

			columnStandort.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
			columnStandort.Caption = "Standort";
			columnStandort.DataField = "StandortBezeichnung";
			columnStandort.Name = "StandortBezeichnung";
			// Standort and Menge are the only columns with a SteelBlue background and with sorting
			// switched off.
			columnStandort.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			columnStandort.CellStyle.AlphaBlend = 55;
			columnStandort.Width = 120;
			columnStandort.Movable = true;
			columnStandort.Resizable = true;
			columnStandort.Sortable = false;
						
			columnStandort.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellStandort = new DataRowCellBinding();
			tableCellStandort.Column = columnStandort;
			tableCellStandort.Field = columnStandort.DataField;
			tableCellStandort.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellStandort);

			//Setze: Menge

			Infralution.Controls.VirtualTree.Column columnMenge = new Infralution.Controls.VirtualTree.Column();

			// No Width is set for Menge, so with AutoSize its width is left to the control.
			columnMenge.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
			columnMenge.Caption = "Menge";
			columnMenge.DataField = "Menge";
			columnMenge.Name = "Menge";
			columnMenge.Sortable = false;
			columnMenge.Resizable = true;
			columnMenge.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			columnMenge.CellStyle.AlphaBlend = 55;
			columnMenge.Movable = true;
			columnMenge.Resizable = true;
			columnMenge.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellMenge = new DataRowCellBinding();
			tableCellMenge.Column = columnMenge;
			tableCellMenge.Field = columnMenge.DataField;
			tableCellMenge.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellMenge);

			// A guarded column is shown when userRights is null or grants read on the matching fld
			// name. Example: rights granting only fldInventarnummer and fldKostenstelle give the
			// columns Inventarnummer, Kostenstelle, Standort and Menge, then Status.
			if ((userRights == null) || (userRights.hasObjectRight("Feld", "read", "fldInventarnummer")))
				pVirtTree.Columns.Add(columnInventar);


			if ((userRights == null) || (userRights.hasObjectRight("Feld", "read", "fldBezeichnung")))
				pVirtTree.Columns.Add(columnBezeichnung);


			if ((userRights == null) || (userRights.hasObjectRight("Feld", "read", "fldWarengruppe")))
			{
				pVirtTree.Columns.Add(columnWarengruppe);

			}

			if ((userRights == null) || (userRights.hasObjectRight("Feld", "read", "fldAbteilung")))
			{
				pVirtTree.Columns.Add(columnAbteilung);
			}

			if ((userRights == null) || (userRights.hasObjectRight("Feld", "read", "fldKostenstelle")))
			{
				pVirtTree.Columns.Add(columnKostenstelle);
			}

			// Standort and Menge have no rights check and are added in every case.
			pVirtTree.Columns.Add(columnStandort);
			pVirtTree.Columns.Add(columnMenge);

			// The view binding goes in before the row binding; the grouped layout keeps this same
			// order for both of its tables.
			pVirtTree.RowBindings.Add(tableViewBindingTBL_INVENTAR);
			pVirtTree.RowBindings.Add(tableRowBindingTBL_INVENTAR);

			// Tag is overwritten with the empty list created at the start of the method.
			pVirtTree.Tag = eventHandlerBackup;

			//Setze Mainspalte
			if (pVirtTree.Columns.Count > 0)
			{
				pVirtTree.MainColumn = columnInventar;
			}
			else
			{
				pVirtTree.MainColumn = null;
			}

			// Added after the main column is set and after Standort and Menge, so Status is always
			// the rightmost column in this layout.
			pVirtTree.Columns.Add(columnStatus);

			// Pairs with the SuspendLayout call at the top of the method.
			pVirtTree.ResumeLayout();
		}

		/// <summary>
		/// Builds a two-level tree in which each TBL_INVENTAR row has TBL_INVENTAR_STANDORTE rows
		/// beneath it. Standort and Menge bind to the child rows, and all other columns bind to the
		/// parent rows. Rights are checked as in the flat layout. Columns listed in
		/// tblInventarSpalten are added inactive after Standort and Menge, and Status comes last.
		/// If the user may not read Inventarnummer, the first column added becomes the main column.
		/// </summary>
		public void SetColumnsGroupedView(ref ZenraVo.CTR.InventarTree.InventarTree pVirtTree, DataTable tblInventarSpalten, bool pShowPruefungen, ZenraVo.BLL.Rights userRights)
		{
			// Empty list that becomes the tree's Tag near the end of the method, replacing any
			// earlier value.
			List<Infralution.Controls.VirtualTree.Column> eventHandlerBackup = new List<Infralution.Controls.VirtualTree.Column>();

			pVirtTree.RowBindings.Clear();
			pVirtTree.Columns.Clear();

			DataViewRowBinding tableViewBindingTBL_INVENTAR = new DataViewRowBinding();
			DataRowRowBinding tableRowBindingTBL_INVENTAR = new DataRowRowBinding();
			// The second pair of bindings serves TBL_INVENTAR_STANDORTE, which supplies the child
			// rows under each inventory row.
			DataViewRowBinding tableViewBindingTBL_INVENTAR_STANDORTE = new DataViewRowBinding();
			DataRowRowBinding tableRowBindingTBL_INVENTAR_STANDORTE = new DataRowRowBinding();

			//Cell Bindings
			tableRowBindingTBL_INVENTAR.CellBindings.Clear();
			tableRowBindingTBL_INVENTAR_STANDORTE.CellBindings.Clear();


			//Columns:
			pVirtTree.Columns.Clear();

			//Neue RowBindings:
			//ViewBindings für die Tabellen machen
			tableViewBindingTBL_INVENTAR.Name = "viewBindingTBL_INVENTAR";
			tableViewBindingTBL_INVENTAR.Table = "TBL_INVENTAR";
			tableViewBindingTBL_INVENTAR_STANDORTE.Name = "viewBindingTBL_INVENTAR_STANDORTE";
			tableViewBindingTBL_INVENTAR_STANDORTE.Table = "TBL_INVENTAR_STANDORTE";
			tableRowBindingTBL_INVENTAR.Name = "rowBindingTBL_INVENTAR";
			tableRowBindingTBL_INVENTAR.Table = "TBL_INVENTAR";
			tableRowBindingTBL_INVENTAR_STANDORTE.Name = "rowBindingTBL_INVENTAR_STANDORTE";
			tableRowBindingTBL_INVENTAR_STANDORTE.Table = "TBL_INVENTAR_STANDORTE";


			//Setze: tbl_inventar_standorte.StandortBezeichnung
			Infralution.Controls.VirtualTree.Column columnStandort = new Infralution.Controls.VirtualTree.Column();
			// In this layout Standort is set to manual sizing and has no fixed width.
			columnStandort.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
			columnStandort.Caption = "Standort";
			columnStandort.DataField = "StandortBezeichnung";
			columnStandort.Name = "StandortBezeichnung";
			columnStandort.Resizable = true;
			columnStandort.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			columnStandort.CellStyle.AlphaBlend = 55;
			columnStandort.Movable = true;
			columnStandort.Sortable = false;
			columnStandort.Resizable = true;
			
			
			columnStandort.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellStandort = new DataRowCellBinding();
			tableCellStandort.Column = columnStandort;
			tableCellStandort.Field = columnStandort.DataField;
			tableCellStandort.LookupField = null;
			// Standort and Menge cell bindings belong to the TBL_INVENTAR_STANDORTE row binding
			// rather than the TBL_INVENTAR one, so their values come from the child rows.
			tableRowBindingTBL_INVENTAR_STANDORTE.CellBindings.Add(tableCellStandort);

			//Setze: tbl_inventar_standorte.Menge

			Infralution.Controls.VirtualTree.Column columnMenge = new Infralution.Controls.VirtualTree.Column();

			columnMenge.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
			// This reads the same Menge field as the flat layout but is captioned Bestand here.
			columnMenge.Caption = "Bestand";
			columnMenge.DataField = "Menge";
			columnMenge.Name = "Menge";
			columnMenge.Sortable = false;
			columnStandort.Resizable = true;
			columnMenge.CellStyle.BackColor = System.Drawing.Color.SteelBlue;
			columnMenge.CellStyle.AlphaBlend = 55;
			columnMenge.Movable = true;
			columnMenge.Resizable = true;
			columnMenge.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellMenge = new DataRowCellBinding();
			tableCellMenge.Column = columnMenge;
			tableCellMenge.Field = columnMenge.DataField;
			tableCellMenge.LookupField = null;
			tableRowBindingTBL_INVENTAR_STANDORTE.CellBindings.Add(tableCellMenge);

			//Setze: tbl_inventar.Inventarnummer
			Infralution.Controls.VirtualTree.Column columnInventar = new Infralution.Controls.VirtualTree.Column();

			columnInventar.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
			columnInventar.Caption = this.mSTDInventarnummer;
			columnInventar.DataField = "Inventarnummer";
			columnInventar.Name = "Inventarnummer";
			columnInventar.CellStyle.AlphaBlend = 55;
			columnInventar.Width = 120;
			columnInventar.Movable = false;
			columnInventar.Resizable = true;
			columnInventar.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellBindingTBL_INVENTAR = new DataRowCellBinding();
			tableCellBindingTBL_INVENTAR.Column = columnInventar;
			tableCellBindingTBL_INVENTAR.Field = columnInventar.DataField;
			tableCellBindingTBL_INVENTAR.LookupField = null;
			// From here on, each cell binding attaches to the TBL_INVENTAR row binding, so these
			// columns take their values from the parent rows.
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellBindingTBL_INVENTAR);

			//Setze: tbl_inventar.Status
			Infralution.Controls.VirtualTree.Column columnStatus = new Infralution.Controls.VirtualTree.Column();
			columnStatus.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
			columnStatus.Caption = "Status";
			columnStatus.DataField = "StatusBezeichnung";
			columnStatus.Name = "StatusBezeichnung";
			columnStatus.CellStyle.AlphaBlend = 55;
			columnStatus.Width = 120;
			columnStatus.Movable = false;
			columnStatus.Resizable = true;
			columnStatus.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellBindingStatus = new DataRowCellBinding();
			tableCellBindingStatus.Column = columnStatus;
			tableCellBindingStatus.Field = columnStatus.DataField;
			tableCellBindingStatus.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellBindingStatus);

			//Setze: Bezeichnung
			Infralution.Controls.VirtualTree.Column columnBezeichnung = new Infralution.Controls.VirtualTree.Column();
			columnBezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
			columnBezeichnung.Caption = "Bezeichnung";
			columnBezeichnung.DataField = "Bezeichnung";
			columnBezeichnung.Name = "Bezeichnung";
			columnBezeichnung.CellStyle.AlphaBlend = 55;
			columnBezeichnung.Width = 120;
			columnBezeichnung.Movable = true;
			columnBezeichnung.Resizable = true;
			columnBezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellBeziechnung = new DataRowCellBinding();
			tableCellBeziechnung.Column = columnBezeichnung;
			tableCellBeziechnung.Field = columnBezeichnung.DataField;
			tableCellBeziechnung.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellBeziechnung);


			//Setze: Warengruppe
			Infralution.Controls.VirtualTree.Column columnWarengruppe = new Infralution.Controls.VirtualTree.Column();
			columnWarengruppe.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
			columnWarengruppe.Caption = "Warengruppe";
			columnWarengruppe.DataField = "WarengruppenBezeichnung";
			columnWarengruppe.Name = "WarengruppenBezeichnung";
			columnWarengruppe.CellStyle.AlphaBlend = 55;
			columnWarengruppe.Width = 120;
			columnWarengruppe.Movable = true;
			columnWarengruppe.Resizable = true;
			columnWarengruppe.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellWarengruppe = new DataRowCellBinding();
			tableCellWarengruppe.Column = columnWarengruppe;
			tableCellWarengruppe.Field = columnWarengruppe.DataField;
			tableCellWarengruppe.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellWarengruppe);

			//Setze: AbteilungsID

			Infralution.Controls.VirtualTree.Column columnAbteilungsID = new Infralution.Controls.VirtualTree.Column();
			columnAbteilungsID.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
			columnAbteilungsID.Caption = "AbteilungsID";
			columnAbteilungsID.DataField = "AbteilungsID";
			columnAbteilungsID.Name = "AbteilungsID";
			columnAbteilungsID.CellStyle.AlphaBlend = 55;
			columnAbteilungsID.Width = 100;
			columnAbteilungsID.Movable = true;
			columnAbteilungsID.Resizable = true;
			columnAbteilungsID.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellAbteilungsID = new DataRowCellBinding();
			tableCellAbteilungsID.Column = columnAbteilungsID;
			tableCellAbteilungsID.Field = columnAbteilungsID.DataField;
			tableCellAbteilungsID.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellAbteilungsID);


			//Setze: Abteilung
			Infralution.Controls.VirtualTree.Column columnAbteilung = new Infralution.Controls.VirtualTree.Column();
			columnAbteilung.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
			columnAbteilung.Caption = "Abteilung";
			columnAbteilung.DataField = "AbteilungsBezeichnung";
			columnAbteilung.Name = "AbteilungsBezeichnung";
			columnAbteilung.CellStyle.AlphaBlend = 55;
			columnAbteilung.Width = 100;
			columnAbteilung.Movable = true;
			columnAbteilung.Resizable = true;
			columnAbteilung.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellAbteilung = new DataRowCellBinding();
			tableCellAbteilung.Column = columnAbteilung;
			tableCellAbteilung.Field = columnAbteilung.DataField;
			tableCellAbteilung.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellAbteilung);

			//Setze: Kostenstelle
			Infralution.Controls.VirtualTree.Column columnKostenstelle = new Infralution.Controls.VirtualTree.Column();
			columnKostenstelle.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
			columnKostenstelle.Caption = "Kostenstelle";
			columnKostenstelle.DataField = "KostenstellenBezeichnung";
			columnKostenstelle.Name = "KostenstellenBezeichnung";
			columnKostenstelle.CellStyle.AlphaBlend = 55;
			columnKostenstelle.Width = 100;
			columnKostenstelle.Movable = true;
			columnKostenstelle.Resizable = true;
			columnKostenstelle.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding tableCellKostenstelle = new DataRowCellBinding();
			tableCellKostenstelle.Column = columnKostenstelle;
			tableCellKostenstelle.Field = columnKostenstelle.DataField;
			tableCellKostenstelle.LookupField = null;
			tableRowBindingTBL_INVENTAR.CellBindings.Add(tableCellKostenstelle);

		

			// The rights checks and the order of the guarded columns match the flat layout.
			if ((userRights == null) || (userRights.hasObjectRight("Feld", "read", "fldInventarnummer")))
				pVirtTree.Columns.Add(columnInventar);


			if ((userRights == null) || (userRights.hasObjectRight("Feld", "read", "fldBezeichnung")))
				pVirtTree.Columns.Add(columnBezeichnung);


			if ((userRights == null) || (userRights.hasObjectRight("Feld", "read", "fldWarengruppe")))
			{
				pVirtTree.Columns.Add(columnWarengruppe);

			}

			if ((userRights == null) || (userRights.hasObjectRight("Feld", "read", "fldAbteilung")))
			{
				pVirtTree.Columns.Add(columnAbteilung);
			}

			if ((userRights == null) || (userRights.hasObjectRight("Feld", "read", "fldKostenstelle")))
			{
				pVirtTree.Columns.Add(columnKostenstelle);
			}

			// As in the flat layout, Standort and Menge are added without a rights check.
			pVirtTree.Columns.Add(columnStandort);
			pVirtTree.Columns.Add(columnMenge);

			// Both bindings name the same relation, TBL_INVENTARTBL_INVENTAR_STANDORT. The bound
			// data must define a relation with exactly that name between the two tables for child
			// rows to appear under each inventory row.
			tableRowBindingTBL_INVENTAR.ChildRelation = "TBL_INVENTARTBL_INVENTAR_STANDORT";
			tableRowBindingTBL_INVENTAR_STANDORTE.ParentRelation = "TBL_INVENTARTBL_INVENTAR_STANDORT";

			// The parent's view and row bindings come first, then the child's, so the bindings run
			// in hierarchy order.
			pVirtTree.RowBindings.Add(tableViewBindingTBL_INVENTAR);
			pVirtTree.RowBindings.Add(tableRowBindingTBL_INVENTAR);
			pVirtTree.RowBindings.Add(tableViewBindingTBL_INVENTAR_STANDORTE);
			pVirtTree.RowBindings.Add(tableRowBindingTBL_INVENTAR_STANDORTE);

			// One extra column is added for each row of tblInventarSpalten. A null table skips
			// this step, and an empty table adds no columns.
			if (tblInventarSpalten != null)
			{
				foreach (DataRow tblInventarSpalteRow in tblInventarSpalten.Rows)
				{
					Infralution.Controls.VirtualTree.Column columnSpalte = new Infralution.Controls.VirtualTree.Column();

					columnSpalte.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
					// The Name value serves at once as caption, data field and column name, so it
					// must also be a field name in TBL_INVENTAR for the cell to get data.
					columnSpalte.Caption = tblInventarSpalteRow["Name"].ToString();
					columnSpalte.DataField = tblInventarSpalteRow["Name"].ToString();
					columnSpalte.Name = tblInventarSpalteRow["Name"].ToString();

					columnSpalte.CellStyle.AlphaBlend = 55;
					// MinWidth equals the starting Width, so the column cannot be narrowed below
					// 120.
					columnSpalte.MinWidth = 120;
					columnSpalte.Width = 120;
					// Each of these columns is created inactive, so it starts out hidden and
					// unlike the fixed columns can be sorted.
					columnSpalte.Active = false;
					columnSpalte.Sortable = true;
					

					DataRowCellBinding tableSpalte = new DataRowCellBinding();
					tableSpalte.Column = columnSpalte;
					tableSpalte.Field = columnSpalte.DataField;
					tableSpalte.LookupField = null;
					// These bindings go on the TBL_INVENTAR row binding, so the values come from
					// the parent rows.
					tableRowBindingTBL_INVENTAR.CellBindings.Add(tableSpalte);

					// The columns are added in the order of the rows in tblInventarSpalten, after
					// Standort and Menge.
					pVirtTree.Columns.Add(columnSpalte); 
				}
			}

			// Status comes after the columns from tblInventarSpalten, so it is last in this layout
			// too.
			pVirtTree.Columns.Add(columnStatus);

			// Tag is overwritten with the empty list created at the start of the method.
			pVirtTree.Tag = eventHandlerBackup;

			//Setze Mainspalte
			if (pVirtTree.Columns.Count > 0)
			{
				// Inventarnummer becomes the main column when the user may read it; otherwise the
				// first column added is used. Example: rights lacking fldInventarnummer and
				// fldBezeichnung but granting fldWarengruppe make Warengruppe the main column.
				// With none of the five rights it is Standort.
				if ((userRights == null) || (userRights.hasObjectRight("Feld", "read", "fldInventarnummer")))
					pVirtTree.MainColumn = columnInventar;
				else
					pVirtTree.MainColumn = pVirtTree.Columns[0];
			}
			else
			{
				pVirtTree.MainColumn = null;
			}
		}
	}
}
