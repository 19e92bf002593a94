/*
 * Shows the bookings of one inventory item as a two-level tree, with each booking and its
 * positions beneath it, and warns about booking types that have reached their maximum count. On
 * load the control takes the item's ID, builds the tree's columns and row bindings, picks the
 * first column for sorting, binds the tree to a DataView and fills the warning list. aktualisiere
 * reloads the bookings from GlobalData.buchungsDB into that same DataView. It runs when the sort
 * column changes and when a Buchung business object reports a refresh. After each reload,
 * subscribers are told whether any booking is still open, meaning it has no return date.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using ZenraVo.BLL;
// using ZenraVo.ExceptionFilter; (no such namespace in the project, and nothing here needs it)
using ZenraVo.ITF;

namespace WeltaZo.Controls
{
    public partial class Buchungen : InventarExtension, IContentNotifier
    {
        /// <summary>
        /// Copied from oInventar.ID in the load handler. Until then it holds 0, so a reload before
        /// load queries bookings for ID 0.
        /// </summary>
        int inventarID;
        /// <summary>
        /// Null until the first reload; getOrderBy checks for that and falls back to its default
        /// column.
        /// </summary>
        private DataSet ds_Buchungen = null;
        /// <summary>
        /// Created once and kept as the tree's data source. Each reload swaps its Table, so the
        /// tree sees new data without being rebound.
        /// </summary>
        private DataView viewBuchungen = new DataView();
        private IPluginHost Host = null;


        /// <summary>
        /// Raised after every reload with true when at least one booking row has no
        /// RuecknahmeDatum.
        /// </summary>
        public event OffeneBuchunghandler offeneBuchunghandled;
        public override event EventHandler Close;
        public event InventarDetailClosedEventHandler InventarDetailsClosed;

        public delegate void OffeneBuchunghandler(bool offeneBuchungFound);

        public delegate void InventarDetailClosedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Only the designer controls are created here. The inventory ID, tree columns and data
        /// binding are set up in the load handler.
        /// </summary>
        public Buchungen(IPluginHost Host)
        {
            //Designer
            InitializeComponent();
            this.Host = Host;
        }

        /// <summary>
        /// IContentNotifier callback: any refresh of a Buchung object reloads the tree, whatever
        /// pAction says. Other business objects are ignored.
        /// </summary>
        public void ObjectDataRefreshed(object sender, object businessObject, string pAction)
        {
            if (businessObject is WeltaZo.BLL.Buchung)
            {
                aktualisiere();
            }
        }

        /// <summary>
        /// Rebuilds the tree's layout from scratch. It clears the existing row bindings and columns
        /// first, so a second call leaves no duplicates. Booking rows come from table
        /// bTBL_Buchungen and position rows from bTBL_BUCHUNGEN_POSITIONEN. Each column gets a cell
        /// binding on the row binding of the level, or levels, whose rows supply its field.
        /// </summary>
        public void setColumns()
        {
            VirtualTree1.RowBindings.Clear();
            // View bindings and row bindings are created in pairs, one pair per table, and are
            // added to the tree in that order further down.
            DataViewRowBinding invB_View_Binding = new DataViewRowBinding();
            DataRowRowBinding bstBinding = new DataRowRowBinding();

            DataViewRowBinding invB_View_Binding_bstp = new DataViewRowBinding();
            DataRowRowBinding bstBinding_bstp = new DataRowRowBinding();

            bstBinding.CellBindings.Clear();
            bstBinding_bstp.CellBindings.Clear();
            VirtualTree1.Columns.Clear();

            invB_View_Binding.Name = "viewBindingTBL_Buchungen";
            invB_View_Binding.Table = "bTBL_Buchungen";

            invB_View_Binding_bstp.Name = "viewBindingTBL_POSITIONEN";
            invB_View_Binding_bstp.Table = "bTBL_BUCHUNGEN_POSITIONEN";

            bstBinding.Name = "rowBindingTBL_Buchungen";
            bstBinding.Table = "bTBL_Buchungen";

            bstBinding_bstp.Name = "rowBindingTBL_POSITIONEN";
            bstBinding_bstp.Table = "bTBL_BUCHUNGEN_POSITIONEN";

            //Binding der Spalten zu den Rows
            Column column_Firmennummer = new Column();
            // Firmennummer is the first column and becomes MainColumn below. It is the only column
            // set to Movable false, so it keeps its place in front.
            column_Firmennummer.AutoSizePolicy = ColumnAutoSizePolicy.FitToData;
            column_Firmennummer.Caption = "Firmennummer";
            column_Firmennummer.DataField = "Firmennummer";
            column_Firmennummer.Name = "Firmennummer";
            column_Firmennummer.CellStyle.AlphaBlend = 55;
            column_Firmennummer.Width = 120;
            column_Firmennummer.Movable = false;
            column_Firmennummer.Resizable = true;
            column_Firmennummer.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
            // The cell binding reuses the column's DataField as its field name, so the column name
            // in the loaded table must match it. Every column below follows this pattern.
            DataRowCellBinding cb_Firmennummer = new DataRowCellBinding();
            cb_Firmennummer.Column = column_Firmennummer;
            cb_Firmennummer.Field = column_Firmennummer.DataField;
            cb_Firmennummer.LookupField = null;
            bstBinding.CellBindings.Add(cb_Firmennummer);

            Column column_Firmenname = new Column();
            // Maximum auto-size policy, unlike the FitToData used by the other eight columns.
            column_Firmenname.AutoSizePolicy = ColumnAutoSizePolicy.Maximum;
            column_Firmenname.Caption = "Firmenname";
            column_Firmenname.DataField = "Firmenname";
            column_Firmenname.Name = "Firmenname";
            column_Firmenname.CellStyle.AlphaBlend = 55;
            column_Firmenname.Width = 120;
            column_Firmenname.Movable = true;
            column_Firmenname.Resizable = true;
            column_Firmenname.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
            DataRowCellBinding cb_Firmenname = new DataRowCellBinding();
            cb_Firmenname.Column = column_Firmenname;
            cb_Firmenname.Field = column_Firmenname.DataField;
            cb_Firmenname.LookupField = null;
            bstBinding.CellBindings.Add(cb_Firmenname);

            Column column_BuchungsTyp = new Column();
            column_BuchungsTyp.AutoSizePolicy = ColumnAutoSizePolicy.FitToData;
            column_BuchungsTyp.Caption = "Buchungstyp";
            column_BuchungsTyp.DataField = "Buchungstyp";
            column_BuchungsTyp.Name = "Buchungstyp";
            // From here on every column sets Sortable to false. Only Firmennummer and Firmenname
            // leave it unset, so only they can become the sort column by header click.
            column_BuchungsTyp.Sortable = false;
            column_BuchungsTyp.Resizable = true;
            column_BuchungsTyp.CellStyle.AlphaBlend = 55;
            column_BuchungsTyp.Movable = true;
            column_BuchungsTyp.Resizable = true;
            column_BuchungsTyp.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
            DataRowCellBinding cb_Buchungstyp = new DataRowCellBinding();
            cb_Buchungstyp.Column = column_BuchungsTyp;
            cb_Buchungstyp.Field = column_BuchungsTyp.DataField;
            cb_Buchungstyp.LookupField = null;
            bstBinding.CellBindings.Add(cb_Buchungstyp);

            Column column_AusgabeDatum = new Column();
            column_AusgabeDatum.AutoSizePolicy = ColumnAutoSizePolicy.FitToData;
            column_AusgabeDatum.Caption = "Ausgegeben am";
            column_AusgabeDatum.DataField = "AusgabeDatum";
            column_AusgabeDatum.Name = "AusgabeDatum";
            column_AusgabeDatum.Sortable = false;
            column_AusgabeDatum.Resizable = true;
            column_AusgabeDatum.CellStyle.AlphaBlend = 55;
            column_AusgabeDatum.Movable = true;
            column_AusgabeDatum.Resizable = true;
            column_AusgabeDatum.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
            DataRowCellBinding cb_AusgabeDatum = new DataRowCellBinding();
            cb_AusgabeDatum.Column = column_AusgabeDatum;
            cb_AusgabeDatum.Field = column_AusgabeDatum.DataField;
            cb_AusgabeDatum.LookupField = null;
            bstBinding.CellBindings.Add(cb_AusgabeDatum);

            Column column_AusgabeVon = new Column();
            column_AusgabeVon.AutoSizePolicy = ColumnAutoSizePolicy.FitToData;
            column_AusgabeVon.Caption = "Ausgegeben von";
            column_AusgabeVon.DataField = "AusgabeVon";
            column_AusgabeVon.Name = "AusgabeVon";
            column_AusgabeVon.Sortable = false;
            column_AusgabeVon.Resizable = true;
            column_AusgabeVon.CellStyle.AlphaBlend = 55;
            column_AusgabeVon.Movable = true;
            column_AusgabeVon.Resizable = true;
            column_AusgabeVon.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
            DataRowCellBinding cb_AusgabeVon = new DataRowCellBinding();
            cb_AusgabeVon.Column = column_AusgabeVon;
            cb_AusgabeVon.Field = column_AusgabeVon.DataField;
            cb_AusgabeVon.LookupField = null;
            bstBinding.CellBindings.Add(cb_AusgabeVon);

            Column column_Inventarnummer = new Column();
            column_Inventarnummer.AutoSizePolicy = ColumnAutoSizePolicy.FitToData;
            column_Inventarnummer.Caption = "Inventarnummer";
            column_Inventarnummer.DataField = "Inventarnummer";
            column_Inventarnummer.Name = "Inventarnummer";
            column_Inventarnummer.Sortable = false;
            column_Inventarnummer.Resizable = true;
            column_Inventarnummer.CellStyle.AlphaBlend = 55;
            column_Inventarnummer.Movable = true;
            column_Inventarnummer.Resizable = true;
            column_Inventarnummer.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
            DataRowCellBinding cb_Inventarnummer = new DataRowCellBinding();
            cb_Inventarnummer.Column = column_Inventarnummer;
            cb_Inventarnummer.Field = column_Inventarnummer.DataField;
            cb_Inventarnummer.LookupField = null;
            // Inventarnummer and Bezeichnung go on the position row binding only, so they are
            // filled from the child rows, not the booking rows.
            bstBinding_bstp.CellBindings.Add(cb_Inventarnummer);

            Column column_Bezeichnung = new Column();
            column_Bezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.FitToData;
            column_Bezeichnung.Caption = "Bezeichnung";
            column_Bezeichnung.DataField = "Bezeichnung";
            column_Bezeichnung.Name = "Bezeichnung";
            column_Bezeichnung.Sortable = false;
            column_Bezeichnung.Resizable = true;
            column_Bezeichnung.CellStyle.AlphaBlend = 55;
            column_Bezeichnung.Movable = true;
            column_Bezeichnung.Resizable = true;
            column_Bezeichnung.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
            DataRowCellBinding cb_Bezeichnung = new DataRowCellBinding();
            cb_Bezeichnung.Column = column_Bezeichnung;
            cb_Bezeichnung.Field = column_Bezeichnung.DataField;
            cb_Bezeichnung.LookupField = null;
            bstBinding_bstp.CellBindings.Add(cb_Bezeichnung);

            Column column_RuecknahmeDatum = new Column();
            column_RuecknahmeDatum.AutoSizePolicy = ColumnAutoSizePolicy.FitToData;
            column_RuecknahmeDatum.Caption = "Rücknahme am";
            column_RuecknahmeDatum.DataField = "RuecknahmeDatum";
            column_RuecknahmeDatum.Name = "RuecknahmeDatum";
            column_RuecknahmeDatum.Sortable = false;
            column_RuecknahmeDatum.Resizable = true;
            column_RuecknahmeDatum.CellStyle.AlphaBlend = 55;
            column_RuecknahmeDatum.Movable = true;
            column_RuecknahmeDatum.Resizable = true;
            column_RuecknahmeDatum.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
            DataRowCellBinding cb_RuecknahmeDatum = new DataRowCellBinding();
            cb_RuecknahmeDatum.Column = column_RuecknahmeDatum;
            cb_RuecknahmeDatum.Field = column_RuecknahmeDatum.DataField;
            cb_RuecknahmeDatum.LookupField = null;
            // The return date is bound at both levels: the same cell binding object is added to
            // the booking and to the position row binding.
            bstBinding.CellBindings.Add(cb_RuecknahmeDatum);
            bstBinding_bstp.CellBindings.Add(cb_RuecknahmeDatum);

            Column column_RuecknahmeVon = new Column();
            column_RuecknahmeVon.AutoSizePolicy = ColumnAutoSizePolicy.FitToData;
            column_RuecknahmeVon.Caption = "Rücknahme von";
            column_RuecknahmeVon.DataField = "RuecknahmeVon";
            column_RuecknahmeVon.Name = "RuecknahmeVon";
            column_RuecknahmeVon.Sortable = false;
            column_RuecknahmeVon.Resizable = true;
            column_RuecknahmeVon.CellStyle.AlphaBlend = 55;
            column_RuecknahmeVon.Movable = true;
            column_RuecknahmeVon.Resizable = true;
            column_RuecknahmeVon.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
            DataRowCellBinding cb_RuecknahmeVon = new DataRowCellBinding();
            cb_RuecknahmeVon.Column = column_RuecknahmeVon;
            cb_RuecknahmeVon.Field = column_RuecknahmeVon.DataField;
            cb_RuecknahmeVon.LookupField = null;
            // Same as above for the returning user: one binding object shared by both levels.
            bstBinding.CellBindings.Add(cb_RuecknahmeVon);
            bstBinding_bstp.CellBindings.Add(cb_RuecknahmeVon);



            //Columns an der VT anhängen
            VirtualTree1.Columns.Add(column_Firmennummer);
            VirtualTree1.Columns.Add(column_Firmenname);
            VirtualTree1.Columns.Add(column_BuchungsTyp);
            VirtualTree1.Columns.Add(column_AusgabeDatum);
            VirtualTree1.Columns.Add(column_AusgabeVon);
            VirtualTree1.Columns.Add(column_Inventarnummer);
            VirtualTree1.Columns.Add(column_Bezeichnung);
            VirtualTree1.Columns.Add(column_RuecknahmeDatum);
            VirtualTree1.Columns.Add(column_RuecknahmeVon);

            // Both bindings name the same relation, which has to exist in the DataSet loaded by
            // fillListViewBuchungen to link each booking row to its position rows.
            bstBinding.ChildRelation = "TBL_BUCHUNGENTBL_POSITIONEN";
            bstBinding_bstp.ParentRelation = "TBL_BUCHUNGENTBL_POSITIONEN";

            //Rows der VT zuweisen
            VirtualTree1.RowBindings.Add(invB_View_Binding);
            VirtualTree1.RowBindings.Add(bstBinding);
            VirtualTree1.RowBindings.Add(invB_View_Binding_bstp);
            VirtualTree1.RowBindings.Add(bstBinding_bstp);

            // Nine columns were just added, so this branch is taken and Firmennummer becomes
            // MainColumn.
            if (VirtualTree1.Columns.Count > 0)
            {
                VirtualTree1.MainColumn = column_Firmennummer;
            }
            else
            {
                VirtualTree1.MainColumn = null;
            }

        }

        /// <summary>
        /// A header click that changes the sort reloads the data. fillListViewBuchungen detaches
        /// this handler while it runs.
        /// </summary>
        private void VirtualTree1_SortColumnChanged(object sender, EventArgs e)
        {
            aktualisiere();
        }

        /// <summary>
        /// Public reload entry used by the sort handler and by ObjectDataRefreshed. It reads the
        /// current sort column and direction and passes them on.
        /// </summary>
        public void aktualisiere()
        {
            fillListViewBuchungen(getOrderBy(), getOrderByDirection());
        }


        /// <summary>
        /// Reloads all bookings of inventarID and replaces the table behind viewBuchungen. Tree
        /// layout and data updates stay suspended for the whole load. The finally block resumes
        /// them and reattaches the sort handler, so an exception from the database call does not
        /// leave the tree suspended.
        /// </summary>
        private void fillListViewBuchungen(string pOrderBy, string pOrderDirection)
        {
            try
            {
                // The handler is detached while SortDirection is written back, so a sort change
                // raised by that write does not start a second refresh. It is attached again in
                // the finally block.
                VirtualTree1.SortColumnChanged -= new EventHandler(VirtualTree1_SortColumnChanged);
                VirtualTree1.SuspendLayout();
                VirtualTree1.SuspendDataUpdate();
                // The direction string came from getOrderByDirection, which read it from this same
                // column, so this writes back the value it already had: Descending gives DESC,
                // which gives Descending again.
                if (VirtualTree1.SortColumn != null)
                {
                    if (pOrderDirection.Equals("ASC")) VirtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Ascending;
                    else VirtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Descending;
                }

                // Each call replaces the previous DataSet; getOrderBy looks into whichever one was
                // loaded last.
                ds_Buchungen = GlobalData.buchungsDB.GetBuchungen_Dataset_ForInventar(inventarID);

                bool offeneBuchungFound = false;

                // A booking counts as open when its RuecknahmeDatum is DBNull. One such row sets
                // the flag, and with no rows the flag stays false.
                foreach (DataRow row in ds_Buchungen.Tables["bTBL_BUCHUNGEN"].Rows)
                {
                    if (row["RuecknahmeDatum"].Equals(DBNull.Value))
                    {
                        offeneBuchungFound = true;
                    }
                }

                // Subscribers get the result on every reload, false included, so an earlier open
                // state can be cleared.
                if (this.offeneBuchunghandled != null) this.offeneBuchunghandled(offeneBuchungFound);

                // The first table of the DataSet becomes the view's table, and the tree bound to
                // viewBuchungen shows the new rows.
                viewBuchungen.Table = ds_Buchungen.Tables[0];
            }

            finally
            {
                VirtualTree1.ResumeDataUpdate();
                VirtualTree1.ResumeLayout();
                VirtualTree1.SortColumnChanged += new EventHandler(VirtualTree1_SortColumnChanged);
            }
            

        }
        /// <summary>
        /// Returns the sort column's DataField when a DataSet has been loaded and its
        /// bTBL_BUCHUNGEN table has a column of that name; otherwise it returns Firmennummer.
        /// Before the first reload ds_Buchungen is null, so the result is Firmennummer even with a
        /// sort column set.
        /// </summary>
        private string getOrderBy()
        {
            string firstorderby = "Firmennummer";
            if (VirtualTree1.SortColumn != null)
            {
                if (ds_Buchungen != null)
                {
                    if (ds_Buchungen.Tables["bTBL_BUCHUNGEN"].Columns.Contains(VirtualTree1.SortColumn.DataField)) firstorderby = VirtualTree1.SortColumn.DataField;
                }
            }
            return firstorderby;
        }

        /// <summary>
        /// Maps the tree's ListSortDirection to text: Descending gives DESC, while Ascending, or no
        /// sort column at all, gives ASC.
        /// </summary>
        private string getOrderByDirection()
        {
            string orderbydirection = "ASC";
            if (VirtualTree1.SortColumn != null)
            {
                if (VirtualTree1.SortColumn.SortDirection.ToString().Equals("Descending")) orderbydirection = "DESC";
            }
            return orderbydirection;
        }


        /// <summary>
        /// Order matters here. setColumns must add the columns before Columns[0] can be picked as
        /// the sort column, and the DataView is handed to the tree after its bindings exist.
        /// </summary>
        private void Buchungen_Load(object sender, EventArgs e)
        {

            // The ID is stored here so that every later reload queries this item.
            inventarID = oInventar.ID;
            //Spalten zuweisen
            setColumns();
            VirtualTree1.SortColumn = VirtualTree1.Columns[0];

            VirtualTree1.DataSource = viewBuchungen;

            checkOnMaximalePositionen();
        }

        /// <summary>
        /// Fills the warning list and decides whether the upper panel with the list and warning
        /// label is shown. aktualisiere does not call it, so reloads leave the list as it is.
        /// </summary>
        private void checkOnMaximalePositionen()
        {
            bool ShowMaxPositionen = true;

            // Cleared first, so a repeat call does not duplicate entries.
            lvErreichteBuchungspositionen.Items.Clear();
            DataTable buchungstypen = global::WeltaZo.GlobalData.buchungsDB.getBuchungstypenByInventar(oInventar.ID);
            // With no booking types the loop is skipped, ShowMaxPositionen stays true and the
            // panel ends up collapsed.
            if (buchungstypen.Rows.Count > 0)
            {
                foreach (DataRow row in buchungstypen.Rows)
                {
                    int maxPositionen;
                    // A MaximalePositionen value that does not parse as an integer, such as an
                    // empty field, leaves that type without a limit and skips its count query.
                    if (Int32.TryParse(row["MaximalePositionen"].ToString(), out maxPositionen))
                    {
                        // One count query runs per limited type. The ID goes through ToString and
                        // Convert.ToInt32, so a non-numeric BuchungstypID throws a FormatException
                        // here.
                        int anzPositionen = global::WeltaZo.GlobalData.buchungsDB.getBuchungenAnzahlByInventarAndBuchungsTyp(oInventar.ID, Convert.ToInt32(row["BuchungstypID"].ToString()));

                        // Reaching the limit already counts, not only exceeding it. For example,
                        // max 3 with 3 bookings is listed as 3 and 3, while max 5 with 2 bookings
                        // is not listed.
                        if (anzPositionen >= maxPositionen)
                        {
                            ShowMaxPositionen = false;
                            ListViewItem item = new ListViewItem(row["Buchungstyp"].ToString());
                            item.SubItems.Add(anzPositionen.ToString());
                            item.SubItems.Add(maxPositionen.ToString());

                            lvErreichteBuchungspositionen.Items.Add(item);
                        }

                    }
                }
            }
            // The flag starts true and the first listed type sets it to false. Because it is
            // assigned to Panel1Collapsed, true hides the panel, so the warning shows only when at
            // least one type is listed.
            this.splitContainer1.Panel1Collapsed = ShowMaxPositionen;
        }
    }
}
