/*
 * Lists bookings of one booking type as a two-level tree, with header rows from the bTBL_Buchungen
 * table and their position rows reached through a data relation, filtered by a date range, an
 * "only open" checkbox and the product groups picked in a docked filter panel. The constructor
 * builds columns and row bindings, adds the date pickers to the tool strip and binds one DataView
 * to the tree; Load then docks the filter and the tree and asks for the first reload. Filter
 * changes, setBuchungsTyp and sort changes all go through aktualisiere, which raises
 * OnBuchungProcessEnded and then calls fillListViewBuchungen with the current sort and filter
 * values. Nothing is loaded until a Buchungstyp has been set, and each reload swaps a freshly
 * queried table into the same DataView. The export button passes the first table of the last
 * loaded DataSet to the Excel export.
 */
using ZenraVo.BLL;
using WeltaZo.BLL;
using System.Data;
using System.Windows.Forms;
using GarbeRa;
using WeifenLuo.WinFormsUI.Docking;
using System;
using WeltaZo.BLL;
using Infralution.Controls.VirtualTree;
using ZenraVo.CTR.Filter;
using ZenraVo.CTR;

namespace WeltaZo.Controls
{
  public partial class Buchungsuebersicht : UserControl
  {
    /// <summary>
    /// Signature of OnBuchungProcessEnded, using the usual sender and EventArgs pair.
    /// </summary>
    public delegate void BuchungProcessEnded(object sender, EventArgs e);
    /// <summary>
    /// Raised at the start of every aktualisiere call, before the reload, so subscribers are
    /// notified even when no Buchungstyp is set and nothing gets loaded.
    /// </summary>
    public event BuchungProcessEnded OnBuchungProcessEnded;
    /// <summary>
    /// Created and bound in the constructor but only shown once createDockingFilters runs on Load;
    /// its SelectedWarengruppen is passed to every reload.
    /// </summary>
    private FilterWarengruppen filterWarengruppen;
    /// <summary>
    /// Start of the date range; the constructor sets it to 90 days before today.
    /// </summary>
    private HudToolsStrip_Datetime datetime_von;
    /// <summary>
    /// End of the date range; the constructor sets it to today.
    /// </summary>
    private HudToolsStrip_Datetime datetime_Bis;
    /// <summary>
    /// The last DataSet loaded, null until the first successful load and replaced as a whole on
    /// each reload; getOrderBy and the export read it.
    /// </summary>
    DataSet ds_Buchungen = null;
    /// <summary>
    /// The one view the tree is bound to. Reloads only change its Table, so the tree's DataSource
    /// never has to be reassigned.
    /// </summary>
    DataView viewBuchungen = new DataView();
    /// <summary>
    /// Booking type whose ID is passed to the query; while it is null, fillListViewBuchungen loads
    /// nothing.
    /// </summary>
    private Buchungstyp Buchungstyp = null;
    /// <summary>
    /// Docked pane that holds filterWarengruppen, created during Load.
    /// </summary>
    private DockContent dcWarengruppen = null;

    /// <summary>
    /// InitializeComponent must run first so tsMain and virtualTree1 exist. The date handlers are
    /// attached last, after the default dates are set, so setting those defaults does not start a
    /// reload.
    /// </summary>
    public Buchungsuebersicht()
    {
      InitializeComponent();

      // Must come before the SortColumn assignment below, which needs Columns[0] to exist.
      setColumns();

      // These items are appended after the designer's checkbox and right-aligned export button, so
      // the labels and pickers follow the checkbox from left to right.
      var _label_von = new ToolStripLabel("Von : ");
      tsMain.Items.Add(_label_von);

      datetime_von = new HudToolsStrip_Datetime();
      datetime_von.Name = "datetime_von";
      tsMain.Items.Add(datetime_von);


      ToolStripSeparator seperator = new ToolStripSeparator();
      tsMain.Items.Add(seperator);

      var _label_bis = new ToolStripLabel("Bis : ");
      tsMain.Items.Add(_label_bis);

      datetime_Bis = new HudToolsStrip_Datetime();
      datetime_Bis.Name = "datetime_Bis";
      tsMain.Items.Add(datetime_Bis);


      // With today as day D the initial range runs from D minus 90 days to D, which satisfies the
      // start-before-end check in datetime_von_ValueChanged.
      datetime_von.Datum = DateTime.Today.AddDays(-90);
      datetime_Bis.Datum = DateTime.Today;




      filterWarengruppen = new FilterWarengruppen();
      filterWarengruppen.Dock = DockStyle.Fill;
      // The filter gets the global data access, the host's product groups, the user rights and the
      // current user; picking a group triggers FilterWarengruppen_WarengruppeSelected and so a
      // reload.
      filterWarengruppen.BindData(GlobalData.DAL, GlobalData.Host.Warengruppen, GlobalData.Host.UserRights, GlobalData.CurrentUser);
      filterWarengruppen.WarengruppeSelected += new FilterWarengruppen.WarengruppeSelectedEventHandler(FilterWarengruppen_WarengruppeSelected);

      // Columns[0] is the ID column from setColumns. This gives the first load a sort column whose
      // direction can be set.
      virtualTree1.SortColumn = virtualTree1.Columns[0];
      // Bound once here; fillListViewBuchungen later changes viewBuchungen.Table rather than the
      // DataSource.
      virtualTree1.DataSource = viewBuchungen;

      // Both pickers share one handler, which compares both dates whatever the sender is.
      datetime_von.OnDatumChanged += datetime_von_ValueChanged;
      datetime_Bis.OnDatumChanged += datetime_von_ValueChanged;
    }

    /// <summary>
    /// Reloads only when the start is strictly earlier than the end. With equal dates, or with the
    /// start after the end, the list keeps its previous contents.
    /// </summary>
    private void datetime_von_ValueChanged(object sender, EventArgs e)
    {
      if (datetime_von.Datum < datetime_Bis.Datum)
        aktualisiere();
    }

    /// <summary>
    /// Stores the type and reloads at once; until this has been called, aktualisiere loads no data.
    /// </summary>
    public void setBuchungsTyp(Buchungstyp newBuchungstyp)
    {
      Buchungstyp = newBuchungstyp;
      this.aktualisiere();
    }

    /// <summary>
    /// Reloads so that the query uses the new product-group selection.
    /// </summary>
    private void FilterWarengruppen_WarengruppeSelected(object sender, EventArgs e)
    {
      this.aktualisiere();
    }

    /// <summary>
    /// Clears and rebuilds all columns and the four row bindings. The two DataView bindings cover
    /// the list level of the header and position tables, and the two DataRow bindings supply the
    /// cells of each row kind. Header and position rows are linked by the relation named at the
    /// end. The method is public and can run again, because it clears the existing columns and
    /// bindings first.
    /// </summary>
    public void setColumns()
    {
      virtualTree1.RowBindings.Clear();

      DataViewRowBinding RowBinding_Header = new DataViewRowBinding();
      DataRowRowBinding RowBinding_Header_Details = new DataRowRowBinding();
      DataViewRowBinding RowBinding_Posittionen = new DataViewRowBinding();
      DataRowRowBinding RowBinding_Position_Details = new DataRowRowBinding();
      RowBinding_Header_Details.CellBindings.Clear();
      RowBinding_Position_Details.CellBindings.Clear();
      // Clearing the columns keeps a repeated call from adding duplicate columns.
      virtualTree1.Columns.Clear();

      RowBinding_Header.Name = "viewBindingTBL_Buchungen";
      RowBinding_Header.Table = "bTBL_Buchungen";

      RowBinding_Posittionen.Name = "viewBindingTBL_POSITIONEN";
      RowBinding_Posittionen.Table = "bTBL_BUCHUNGEN_POSITIONEN";

      RowBinding_Header_Details.Name = "rowBindingTBL_Buchungen";
      RowBinding_Header_Details.Table = "bTBL_Buchungen";

      RowBinding_Position_Details.Name = "rowBindingTBL_POSITIONEN";
      RowBinding_Position_Details.Table = "bTBL_BUCHUNGEN_POSITIONEN";


      // Every column below follows one pattern: a localized caption read by resource key in the
      // host culture, a DataField, and a cell binding to the same field added to the header or the
      // position row binding.
      Column columnBTBL_Buchungen_ID = new Column();
      columnBTBL_Buchungen_ID.AutoSizePolicy = ColumnAutoSizePolicy.GrowHeader;
      columnBTBL_Buchungen_ID.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen24", GlobalData.Host.CultureInfo);
      columnBTBL_Buchungen_ID.DataField = "ID";
      columnBTBL_Buchungen_ID.Name = "ID";
      columnBTBL_Buchungen_ID.CellStyle.AlphaBlend = 55;
      columnBTBL_Buchungen_ID.Width = 80;
      // This is the only column that cannot be moved; it becomes MainColumn at the end of this
      // method.
      columnBTBL_Buchungen_ID.Movable = false;
      columnBTBL_Buchungen_ID.Resizable = true;
      columnBTBL_Buchungen_ID.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
      DataRowCellBinding rowCellBinding_Buchungen_ID = new DataRowCellBinding();
      rowCellBinding_Buchungen_ID.Column = columnBTBL_Buchungen_ID;
      rowCellBinding_Buchungen_ID.Field = columnBTBL_Buchungen_ID.DataField;
      rowCellBinding_Buchungen_ID.LookupField = null;
      RowBinding_Header_Details.CellBindings.Add(rowCellBinding_Buchungen_ID);

      Column columnBTBL_Buchungen_Firmennummer = new Column();
      columnBTBL_Buchungen_Firmennummer.AutoSizePolicy = ColumnAutoSizePolicy.GrowHeader;
      columnBTBL_Buchungen_Firmennummer.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen25", GlobalData.Host.CultureInfo);
      columnBTBL_Buchungen_Firmennummer.DataField = "Firmennummer";
      columnBTBL_Buchungen_Firmennummer.Name = "Firmennummer";
      columnBTBL_Buchungen_Firmennummer.CellStyle.AlphaBlend = 55;
      columnBTBL_Buchungen_Firmennummer.Width = 120;
      columnBTBL_Buchungen_Firmennummer.Movable = true;
      columnBTBL_Buchungen_Firmennummer.Resizable = true;
      columnBTBL_Buchungen_Firmennummer.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
      DataRowCellBinding rowCellBinding_Buchungen_Firmennummer = new DataRowCellBinding();
      rowCellBinding_Buchungen_Firmennummer.Column = columnBTBL_Buchungen_Firmennummer;
      rowCellBinding_Buchungen_Firmennummer.Field = columnBTBL_Buchungen_Firmennummer.DataField;
      rowCellBinding_Buchungen_Firmennummer.LookupField = null;
      RowBinding_Header_Details.CellBindings.Add(rowCellBinding_Buchungen_Firmennummer);


      Column columnBTBL_Buchungen_Firmenname = new Column();
      // Unlike the other columns, the firm name uses GrowColumn as its auto-size policy.
      columnBTBL_Buchungen_Firmenname.AutoSizePolicy = ColumnAutoSizePolicy.GrowColumn;
      columnBTBL_Buchungen_Firmenname.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen26", GlobalData.Host.CultureInfo);
      columnBTBL_Buchungen_Firmenname.DataField = "Firmenname";
      columnBTBL_Buchungen_Firmenname.Name = "Firmenname";
      columnBTBL_Buchungen_Firmenname.CellStyle.AlphaBlend = 55;
      columnBTBL_Buchungen_Firmenname.Width = 120;
      columnBTBL_Buchungen_Firmenname.Movable = true;
      columnBTBL_Buchungen_Firmenname.Resizable = true;
      columnBTBL_Buchungen_Firmenname.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
      DataRowCellBinding rowCellBinding_Buchungen_Firmenname = new DataRowCellBinding();
      rowCellBinding_Buchungen_Firmenname.Column = columnBTBL_Buchungen_Firmenname;
      rowCellBinding_Buchungen_Firmenname.Field = columnBTBL_Buchungen_Firmenname.DataField;
      rowCellBinding_Buchungen_Firmenname.LookupField = null;
      RowBinding_Header_Details.CellBindings.Add(rowCellBinding_Buchungen_Firmenname);

      Column columnBTBL_Buchungen_Buchungstyp_Bezeichnung = new Column();
      columnBTBL_Buchungen_Buchungstyp_Bezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.GrowHeader;
      columnBTBL_Buchungen_Buchungstyp_Bezeichnung.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen27", GlobalData.Host.CultureInfo);
      columnBTBL_Buchungen_Buchungstyp_Bezeichnung.DataField = "Buchungstyp";
      columnBTBL_Buchungen_Buchungstyp_Bezeichnung.Name = "Buchungstyp";
      // Not sortable, so header clicks on this column do not change the sort column.
      columnBTBL_Buchungen_Buchungstyp_Bezeichnung.Sortable = false;
      columnBTBL_Buchungen_Buchungstyp_Bezeichnung.Resizable = true;
      columnBTBL_Buchungen_Buchungstyp_Bezeichnung.CellStyle.AlphaBlend = 55;
      columnBTBL_Buchungen_Buchungstyp_Bezeichnung.Movable = true;
      columnBTBL_Buchungen_Buchungstyp_Bezeichnung.Resizable = true;
      columnBTBL_Buchungen_Buchungstyp_Bezeichnung.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
      DataRowCellBinding rowCellBinding_Buchungen_Buchungstyp_Bezeichnung = new DataRowCellBinding();
      rowCellBinding_Buchungen_Buchungstyp_Bezeichnung.Column = columnBTBL_Buchungen_Buchungstyp_Bezeichnung;
      rowCellBinding_Buchungen_Buchungstyp_Bezeichnung.Field = columnBTBL_Buchungen_Buchungstyp_Bezeichnung.DataField;
      rowCellBinding_Buchungen_Buchungstyp_Bezeichnung.LookupField = null;

      RowBinding_Header_Details.CellBindings.Add(rowCellBinding_Buchungen_Buchungstyp_Bezeichnung);

      Column columnBTBL_Buchungen_AusgabeDatum = new Column();
      columnBTBL_Buchungen_AusgabeDatum.AutoSizePolicy = ColumnAutoSizePolicy.GrowHeader;
      columnBTBL_Buchungen_AusgabeDatum.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen28", GlobalData.Host.CultureInfo);
      columnBTBL_Buchungen_AusgabeDatum.DataField = "AusgabeDatum";
      columnBTBL_Buchungen_AusgabeDatum.Name = "AusgabeDatum";
      columnBTBL_Buchungen_AusgabeDatum.Sortable = true;
      columnBTBL_Buchungen_AusgabeDatum.Resizable = true;
      columnBTBL_Buchungen_AusgabeDatum.CellStyle.AlphaBlend = 55;
      columnBTBL_Buchungen_AusgabeDatum.Movable = true;
      columnBTBL_Buchungen_AusgabeDatum.Resizable = true;
      columnBTBL_Buchungen_AusgabeDatum.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
      DataRowCellBinding rowCellBinding_Buchungen_AusgabeDatum = new DataRowCellBinding();
      rowCellBinding_Buchungen_AusgabeDatum.Column = columnBTBL_Buchungen_AusgabeDatum;
      rowCellBinding_Buchungen_AusgabeDatum.Field = columnBTBL_Buchungen_AusgabeDatum.DataField;
      rowCellBinding_Buchungen_AusgabeDatum.LookupField = null;

      RowBinding_Header_Details.CellBindings.Add(rowCellBinding_Buchungen_AusgabeDatum);
      Column columnBTBL_Buchungen_AusgabeVon = new Column();
      columnBTBL_Buchungen_AusgabeVon.AutoSizePolicy = ColumnAutoSizePolicy.GrowHeader;
      columnBTBL_Buchungen_AusgabeVon.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen29", GlobalData.Host.CultureInfo);
      columnBTBL_Buchungen_AusgabeVon.DataField = "AusgabeVon";
      columnBTBL_Buchungen_AusgabeVon.Name = "AusgabeVon";
      columnBTBL_Buchungen_AusgabeVon.Sortable = true;
      columnBTBL_Buchungen_AusgabeVon.Resizable = true;
      columnBTBL_Buchungen_AusgabeVon.CellStyle.AlphaBlend = 55;
      columnBTBL_Buchungen_AusgabeVon.Movable = true;
      columnBTBL_Buchungen_AusgabeVon.Resizable = true;
      columnBTBL_Buchungen_AusgabeVon.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
      DataRowCellBinding rowCellBinding_Buchungen_AusgabeVon = new DataRowCellBinding();
      rowCellBinding_Buchungen_AusgabeVon.Column = columnBTBL_Buchungen_AusgabeVon;
      rowCellBinding_Buchungen_AusgabeVon.Field = columnBTBL_Buchungen_AusgabeVon.DataField;
      rowCellBinding_Buchungen_AusgabeVon.LookupField = null;

      RowBinding_Header_Details.CellBindings.Add(rowCellBinding_Buchungen_AusgabeVon);





      // The variable name says ID, but the column binds the Inventarnummer field of the position
      // table.
      Column columnBTBL_Posittionen_ID = new Column();
      columnBTBL_Posittionen_ID.AutoSizePolicy = ColumnAutoSizePolicy.GrowHeader;
      columnBTBL_Posittionen_ID.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen30", GlobalData.Host.CultureInfo);
      columnBTBL_Posittionen_ID.DataField = "Inventarnummer";
      columnBTBL_Posittionen_ID.Name = "Inventarnummer";
      columnBTBL_Posittionen_ID.Sortable = false;
      columnBTBL_Posittionen_ID.Resizable = true;
      columnBTBL_Posittionen_ID.CellStyle.AlphaBlend = 55;
      columnBTBL_Posittionen_ID.Movable = true;
      columnBTBL_Posittionen_ID.Resizable = true;
      columnBTBL_Posittionen_ID.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
      DataRowCellBinding rowCellBinding_Posittionen_ID = new DataRowCellBinding();
      rowCellBinding_Posittionen_ID.Column = columnBTBL_Posittionen_ID;
      rowCellBinding_Posittionen_ID.Field = columnBTBL_Posittionen_ID.DataField;
      rowCellBinding_Posittionen_ID.LookupField = null;
      RowBinding_Position_Details.CellBindings.Add(rowCellBinding_Posittionen_ID);


      Column columnBTBL_Posittionen_Bezeichnung = new Column();
      columnBTBL_Posittionen_Bezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.GrowHeader;
      columnBTBL_Posittionen_Bezeichnung.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen31", GlobalData.Host.CultureInfo);
      columnBTBL_Posittionen_Bezeichnung.DataField = "Bezeichnung";
      columnBTBL_Posittionen_Bezeichnung.Name = "Bezeichnung";
      columnBTBL_Posittionen_Bezeichnung.Sortable = false;
      columnBTBL_Posittionen_Bezeichnung.Resizable = true;
      columnBTBL_Posittionen_Bezeichnung.CellStyle.AlphaBlend = 55;
      columnBTBL_Posittionen_Bezeichnung.Movable = true;
      columnBTBL_Posittionen_Bezeichnung.Resizable = true;
      columnBTBL_Posittionen_Bezeichnung.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
      DataRowCellBinding rowCellBinding_Posittionen_Bezeichnung = new DataRowCellBinding();
      rowCellBinding_Posittionen_Bezeichnung.Column = columnBTBL_Posittionen_Bezeichnung;
      rowCellBinding_Posittionen_Bezeichnung.Field = columnBTBL_Posittionen_Bezeichnung.DataField;
      rowCellBinding_Posittionen_Bezeichnung.LookupField = null;

      RowBinding_Position_Details.CellBindings.Add(rowCellBinding_Posittionen_Bezeichnung);

      Column columnBTBL_Posittionen_Preis = new Column();
      columnBTBL_Posittionen_Preis.AutoSizePolicy = ColumnAutoSizePolicy.GrowHeader;
      columnBTBL_Posittionen_Preis.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen32", GlobalData.Host.CultureInfo);
      columnBTBL_Posittionen_Preis.DataField = "Preis";
      columnBTBL_Posittionen_Preis.Name = "Preis";
      columnBTBL_Posittionen_Preis.Sortable = false;
      columnBTBL_Posittionen_Preis.Resizable = true;
      columnBTBL_Posittionen_Preis.CellStyle.AlphaBlend = 55;
      columnBTBL_Posittionen_Preis.Movable = true;
      columnBTBL_Posittionen_Preis.Resizable = true;
      columnBTBL_Posittionen_Preis.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
      DataRowCellBinding rowCellBinding_Posittionen_Preis = new DataRowCellBinding();
      rowCellBinding_Posittionen_Preis.Column = columnBTBL_Posittionen_Preis;
      rowCellBinding_Posittionen_Preis.Field = columnBTBL_Posittionen_Preis.DataField;
      rowCellBinding_Posittionen_Preis.LookupField = null;

      RowBinding_Position_Details.CellBindings.Add(rowCellBinding_Posittionen_Preis);
      // The return date is bound on both levels (see the two Add calls below), so a header row
      // shows it too if its table has the field.
      Column columnBTBL_Posittionen_RueckgabeDatum = new Column();
      columnBTBL_Posittionen_RueckgabeDatum.AutoSizePolicy = ColumnAutoSizePolicy.GrowHeader;
      columnBTBL_Posittionen_RueckgabeDatum.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen33", GlobalData.Host.CultureInfo);
      columnBTBL_Posittionen_RueckgabeDatum.DataField = "RuecknahmeDatum";
      columnBTBL_Posittionen_RueckgabeDatum.Name = "RuecknahmeDatum";
      columnBTBL_Posittionen_RueckgabeDatum.Sortable = false;
      columnBTBL_Posittionen_RueckgabeDatum.Resizable = true;
      columnBTBL_Posittionen_RueckgabeDatum.CellStyle.AlphaBlend = 55;
      columnBTBL_Posittionen_RueckgabeDatum.Movable = true;
      columnBTBL_Posittionen_RueckgabeDatum.Resizable = true;
      columnBTBL_Posittionen_RueckgabeDatum.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
      DataRowCellBinding rowCellBinding_Posittionen_RueckgabeDatum = new DataRowCellBinding();
      rowCellBinding_Posittionen_RueckgabeDatum.Column = columnBTBL_Posittionen_RueckgabeDatum;
      rowCellBinding_Posittionen_RueckgabeDatum.Field = columnBTBL_Posittionen_RueckgabeDatum.DataField;
      rowCellBinding_Posittionen_RueckgabeDatum.LookupField = null;

      // The same cell binding object goes into both the header and the position row binding.
      RowBinding_Header_Details.CellBindings.Add(rowCellBinding_Posittionen_RueckgabeDatum);
      RowBinding_Position_Details.CellBindings.Add(rowCellBinding_Posittionen_RueckgabeDatum);

      Column columnBTBL_Posittionen_RueckgabeVon = new Column();
      columnBTBL_Posittionen_RueckgabeVon.AutoSizePolicy = ColumnAutoSizePolicy.GrowHeader;
      columnBTBL_Posittionen_RueckgabeVon.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen34", GlobalData.Host.CultureInfo);
      columnBTBL_Posittionen_RueckgabeVon.DataField = "RuecknahmeVon";
      columnBTBL_Posittionen_RueckgabeVon.Name = "RuecknahmeVon";
      columnBTBL_Posittionen_RueckgabeVon.Sortable = false;
      columnBTBL_Posittionen_RueckgabeVon.Resizable = true;
      columnBTBL_Posittionen_RueckgabeVon.CellStyle.AlphaBlend = 55;
      columnBTBL_Posittionen_RueckgabeVon.Movable = true;
      columnBTBL_Posittionen_RueckgabeVon.Resizable = true;
      columnBTBL_Posittionen_RueckgabeVon.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
      DataRowCellBinding rowCellBinding_Posittionen_RueckgabeVon = new DataRowCellBinding();
      rowCellBinding_Posittionen_RueckgabeVon.Column = columnBTBL_Posittionen_RueckgabeVon;
      rowCellBinding_Posittionen_RueckgabeVon.Field = columnBTBL_Posittionen_RueckgabeVon.DataField;
      rowCellBinding_Posittionen_RueckgabeVon.LookupField = null;

      RowBinding_Header_Details.CellBindings.Add(rowCellBinding_Posittionen_RueckgabeVon);
      RowBinding_Position_Details.CellBindings.Add(rowCellBinding_Posittionen_RueckgabeVon);

      // The remark is bound only on header rows, so position rows show nothing in this column.
      Column columnBTBL_Posittionen_Bemerkung = new Column();
      columnBTBL_Posittionen_Bemerkung.AutoSizePolicy = ColumnAutoSizePolicy.GrowHeader;
      columnBTBL_Posittionen_Bemerkung.Caption = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen35", GlobalData.Host.CultureInfo);
      columnBTBL_Posittionen_Bemerkung.DataField = "Bemerkung";
      columnBTBL_Posittionen_Bemerkung.Name = "Bemerkung";
      columnBTBL_Posittionen_Bemerkung.Sortable = false;
      columnBTBL_Posittionen_Bemerkung.Resizable = true;
      columnBTBL_Posittionen_Bemerkung.CellStyle.AlphaBlend = 55;
      columnBTBL_Posittionen_Bemerkung.Movable = true;
      columnBTBL_Posittionen_Bemerkung.Resizable = true;
      columnBTBL_Posittionen_Bemerkung.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
      DataRowCellBinding rowCellBinding_Posittionen_Bemerkung = new DataRowCellBinding();
      rowCellBinding_Posittionen_Bemerkung.Column = columnBTBL_Posittionen_Bemerkung;
      rowCellBinding_Posittionen_Bemerkung.Field = columnBTBL_Posittionen_Bemerkung.DataField;
      rowCellBinding_Posittionen_Bemerkung.LookupField = null;

      RowBinding_Header_Details.CellBindings.Add(rowCellBinding_Posittionen_Bemerkung);

      // Display order is the order of adding: six header columns, then six position columns.
      // Columns[0] is therefore ID, the fallback sort column used elsewhere.
      virtualTree1.Columns.Add(columnBTBL_Buchungen_ID);
      virtualTree1.Columns.Add(columnBTBL_Buchungen_Firmennummer);
      virtualTree1.Columns.Add(columnBTBL_Buchungen_Firmenname);
      virtualTree1.Columns.Add(columnBTBL_Buchungen_Buchungstyp_Bezeichnung);
      virtualTree1.Columns.Add(columnBTBL_Buchungen_AusgabeDatum);
      virtualTree1.Columns.Add(columnBTBL_Buchungen_AusgabeVon);
      virtualTree1.Columns.Add(columnBTBL_Posittionen_ID);
      virtualTree1.Columns.Add(columnBTBL_Posittionen_Bezeichnung);
      virtualTree1.Columns.Add(columnBTBL_Posittionen_Preis);
      virtualTree1.Columns.Add(columnBTBL_Posittionen_RueckgabeDatum);
      virtualTree1.Columns.Add(columnBTBL_Posittionen_RueckgabeVon);
      virtualTree1.Columns.Add(columnBTBL_Posittionen_Bemerkung);



      // Header rows reach their positions through ChildRelation, and position rows name the same
      // relation as their ParentRelation. Both names must match a relation in the DataSet returned
      // by GetBuchungen_Dataset.
      RowBinding_Position_Details.ParentRelation = "TBL_BUCHUNGENTBL_POSITIONEN";
      RowBinding_Header_Details.ChildRelation = "TBL_BUCHUNGENTBL_POSITIONEN";


      // The list-level DataView bindings are added before the DataRow bindings of each table.
      virtualTree1.RowBindings.Add(RowBinding_Header);
      virtualTree1.RowBindings.Add(RowBinding_Header_Details);
      virtualTree1.RowBindings.Add(RowBinding_Posittionen);
      virtualTree1.RowBindings.Add(RowBinding_Position_Details);

      if (virtualTree1.Columns.Count > 0)
      {
        // The ID column becomes the main column, the one that shows the tree hierarchy.
        virtualTree1.MainColumn = columnBTBL_Buchungen_ID;
      }
      else
      {
        virtualTree1.MainColumn = null;
      }
    }


    /// <summary>
    /// Reloads with the new sort column and direction; fillListViewBuchungen only attaches this
    /// handler in its finally block.
    /// </summary>
    private void VirtualTree1_SortColumnChanged(object sender, EventArgs e)
    {
      this.aktualisiere();
    }


    /// <summary>
    /// Reads the sort column, its direction, the checkbox and the filters at the moment of the
    /// call, so every trigger reloads with the current state.
    /// </summary>
    public void aktualisiere()
    {
      if (OnBuchungProcessEnded != null)
        OnBuchungProcessEnded(this, new EventArgs());
      // getOrderBy returns a DataField name or "Firmennummer", and getOrderByDirection returns
      // "ASC" or "DESC".
      fillListViewBuchungen(getOrderBy(), getOrderByDirection(), tscbInaktive.Checked, filterWarengruppen.SelectedWarengruppen, datetime_von.Datum, datetime_Bis.Datum);
    }

    /// <summary>
    /// Loads the bookings and restores the sort column; does nothing while Buchungstyp is null.
    /// erledigte_ausblenden is the checkbox state.
    /// </summary>
    private void fillListViewBuchungen(string pOrderBy, string pOrderDirection, bool erledigte_ausblenden, WarengruppeDictionary pWarengruppen, DateTime dtVon, DateTime dtBis)
    {
      if (Buchungstyp != null)
      {
        try
        {
          // Detached so that assigning SortColumn below does not fire
          // VirtualTree1_SortColumnChanged, which would call aktualisiere and reload again from
          // inside this reload. It is attached again only in the finally block, and it is
          // first attached here, since neither the constructor nor the designer wires it.
          this.virtualTree1.SortColumnChanged -= VirtualTree1_SortColumnChanged;
          // Suspending layout and data updates makes the table swap and the sort change show up as
          // one refresh; both are resumed in the finally block even on failure.
          this.virtualTree1.SuspendLayout();
          this.virtualTree1.SuspendDataUpdate();

          // Any value other than "ASC" gives a descending sort.
          if (pOrderDirection.Equals("ASC"))
            this.virtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Ascending;
          else
            this.virtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Descending;

          // The new DataSet replaces the previous one; if the query throws, ds_Buchungen and the
          // view keep what they had before.
          ds_Buchungen = GlobalData.buchungsDB.GetBuchungen_Dataset(erledigte_ausblenden, pWarengruppen, this.Buchungstyp.ID, dtVon, dtBis);
          // Table 0 becomes the view's table; the view object itself stays the same, so the tree's
          // binding survives the reload.
          viewBuchungen.Table = ds_Buchungen.Tables[0];

          // setColumns gives every column the same Name as its DataField, so the name from
          // getOrderBy finds its column. If the lookup yields null, ID is used instead. Example:
          // on the first load ds_Buchungen is still null, getOrderBy returns "Firmennummer", and
          // the tree is sorted by that column rather than by ID.
          this.virtualTree1.SortColumn = virtualTree1.Columns[pOrderBy];
          if (this.virtualTree1.SortColumn == null)
            this.virtualTree1.SortColumn = this.virtualTree1.Columns[0];
          
        }
        catch (Exception eX)
        {
          // Failures are wrapped at Error level with the call parameters in Data and passed to the
          // handler, not rethrown, so the control stays usable.
          GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(eX.Message, GarbeRa.GarbeRaLevel.Error, eX);
          // Only parameters that are not null are recorded; the bool flag is always added.
          if (pOrderBy != null)
            ex.Data.Add("pOrderBy", pOrderBy);
          if (pOrderDirection != null)
            ex.Data.Add("pOrderDirection", pOrderDirection);
          ex.Data.Add("erledigte_ausblenden", erledigte_ausblenden);
          new GarbeRaHandler().Handle(ex);
        }
        finally
        {
          // Runs after both success and failure: it resumes updates in reverse order and attaches
          // the sort handler again.
          this.virtualTree1.ResumeDataUpdate();
          this.virtualTree1.ResumeLayout();
          this.virtualTree1.SortColumnChanged += VirtualTree1_SortColumnChanged;
        }
      }
    }

    /// <summary>
    /// Defaults to "Firmennummer". The current sort column's DataField is used only when a DataSet
    /// is loaded and its bTBL_BUCHUNGEN table has that column. Example: sorted by AusgabeDatum it
    /// returns "AusgabeDatum"; sorted by Inventarnummer, a field the header table lacks, it falls
    /// back to "Firmennummer"; before the first load it always returns "Firmennummer".
    /// </summary>
    private string getOrderBy()
    {
      string orderBy = "Firmennummer";
      if (this.virtualTree1.SortColumn != null)
      {
        if (ds_Buchungen != null)
          if (ds_Buchungen.Tables["bTBL_BUCHUNGEN"].Columns.Contains(virtualTree1.SortColumn.DataField))
            orderBy = virtualTree1.SortColumn.DataField;
      }
      return orderBy;
    }

    /// <summary>
    /// Maps the enum name "Descending" to "DESC"; anything else, or no sort column at all, gives
    /// "ASC".
    /// </summary>
    private string getOrderByDirection()
    {
      string orderByDirection = "ASC";
      if (this.virtualTree1.SortColumn != null)
      {
        if (this.virtualTree1.SortColumn.SortDirection.ToString().Equals("Descending"))
          orderByDirection = "DESC";
      }
      return orderByDirection;
    }

    /// <summary>
    /// The designer starts the checkbox as checked, so the first load hides completed bookings;
    /// every toggle reloads with the new state.
    /// </summary>
    private void tscbInaktive_OnCheckedChanged(object sender, EventArgs e)
    {
      this.aktualisiere();
    }

    /// <summary>
    /// The panes must be docked before the first reload; that reload loads nothing unless
    /// setBuchungsTyp was called before Load.
    /// </summary>
    private void Buchungsuebersicht_Load(object sender, EventArgs e)
    {
      createDockingFilters();
      this.aktualisiere();
    }
    /// <summary>
    /// Puts the filter into a left-docked pane and moves the tree into the document pane of
    /// dockPanel1. Adding virtualTree1 to dcGrid takes it out of this control's Controls, where the
    /// designer had placed it.
    /// </summary>
    private void createDockingFilters()
    {
      dcWarengruppen = new DockContent();
      dcWarengruppen.Controls.Add(filterWarengruppen);
      dcWarengruppen.DockAreas = DockAreas.DockLeft;
      dcWarengruppen.AllowEndUserDocking = false;
      // Tab caption read by resource key in the host culture.
      dcWarengruppen.TabText = GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen12", GlobalData.Host.CultureInfo);
      // The tab icon is created from a bitmap resource through its icon handle.
      this.dcWarengruppen.Icon = System.Drawing.Icon.FromHandle(Properties.Resources.f_chart_organisation.GetHicon());
      dcWarengruppen.Show(this.dockPanel1, DockState.DockLeft);
      this.dcWarengruppen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
      // Together with AllowEndUserDocking set to false, the user can neither close nor move the
      // filter pane.
      this.dcWarengruppen.CloseButton = false;
      // Kept only as a local; once shown, the dock panel holds the pane.
      DockContent dcGrid = new DockContent();
      dcGrid.Controls.Add(this.virtualTree1);
      dcGrid.DockAreas = DockAreas.Document;
      this.virtualTree1.Dock = DockStyle.Fill;
      dcGrid.AllowEndUserDocking = false;
      dcGrid.Show(this.dockPanel1, DockState.Document);




    }

    /// <summary>
    /// Exports the first table of the last loaded DataSet, the header table the view shows. Nothing
    /// happens before a successful load, and export errors go to the caller.
    /// </summary>
    private void tsbExport_Click(object sender, EventArgs e)
    {
      if (ds_Buchungen != null && ds_Buchungen.Tables.Count > 0)
      {
        DataTable tbl = ds_Buchungen.Tables[0];
        try
        {
          if (tbl != null)
          {
            ZenraVo.BLL.Export.Export.DataTabletoExcel(tbl);
          }
        }
        catch (Exception ex)
        {
          throw ex;
        }
      }
    }


  }
}
