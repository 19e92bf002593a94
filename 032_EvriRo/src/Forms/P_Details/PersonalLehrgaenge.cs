/*
 * Shows the courses assigned to one person in a sortable grid and lets the user add, edit and
 * remove them. On Load, setColumns rebuilds the columns and bindings, then calls
 * fillListViewLehrgaenge, which loads the person's rows from GlobalData.personalDB into the
 * DataView bound to the tree. Sorting, and any add, local edit or removal that goes through, end
 * in that same reload. The sort column and direction are read back from the tree by getOrderBy and
 * getOrderByDirection and written back during the reload, with the sort-change handler detached
 * meanwhile. Rows with a LehrgangverwaltungID open in a separate editor tab, and removal leaves
 * them out. The others are edited in a local dialog and can be deleted, and each change raises
 * On_PersonalLehrgaengeChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using EvriRo.Controls;
using ZenraVo.BLL;


namespace EvriRo.Forms.P_Details 
{
    public partial class PersonalLehrgaenge :  UserControl
    {
        /// <summary>
        /// Person whose courses are shown; its ID selects the rows on each reload, and it is handed
        /// to the add and edit dialogs.
        /// </summary>
        private ZenraVo.BLL.Personal Personal;
        /// <summary>
        /// Two row bindings name the same table TBL_LEHRGAENGE; setColumns adds the view binding
        /// first and then the row binding, which carries every cell binding.
        /// </summary>
        private DataViewRowBinding viewBinding = new DataViewRowBinding();
        private DataRowRowBinding rowBinding = new DataRowRowBinding();
        /// <summary>
        /// Stays the tree's data source for the control's whole life; each reload only swaps its
        /// Table, so the tree keeps the same source object.
        /// </summary>
        private DataView viewLehrgaenge = new DataView();
        /// <summary>
        /// Last table loaded; getOrderBy checks the requested sort field against its columns and
        /// falls back to Bezeichnung while this is still null.
        /// </summary>
        private DataTable table;
        /// <summary>
        /// Passed to every reload as the page index; starts at 1.
        /// </summary>
        private int currentLehrgangPageIndex = 1;
        private int LehrgangCount;
        private int LehrgangPages;

        /// <summary>
        /// Raised after the add dialog returns OK, after a removal, and whenever the local edit
        /// dialog closes, so the hosting form can react to changed course data.
        /// </summary>
        public delegate void PersonalLehrgaengeChanged(object sender , EventArgs e);
        public event PersonalLehrgaengeChanged On_PersonalLehrgaengeChanged;
        /// <summary>
        /// Raised by tsbtnClose_Click to tell subscribers that the details view is closing.
        /// </summary>
        public delegate void Personal_Details_Closed(object sender , EventArgs e);
        public event Personal_Details_Closed On_PersonalDetails_Closed;


        /// <summary>
        /// The person must not be null by the time Load fires, because the first reload reads its
        /// ID.
        /// </summary>
        public PersonalLehrgaenge(ZenraVo.BLL.Personal pPersonal)
        {
            InitializeComponent();
            Personal = pPersonal;
        }

        /// <summary>
        /// Load runs before the control is first shown, so building the columns here also triggers
        /// the first data load at that point.
        /// </summary>
        private void PersonalLehrgaenge_Load(object sender, EventArgs e)
        {
            setColumns();
        }

        #region Spalten initialisieren

        /// <summary>
        /// Spalten fuer den virtuellen Tree definieren und zuaddieren
        /// </summary>
        private void setColumns()
        {
            // Detaches the data and clears the bindings, the cell bindings and the columns first,
            // so a repeated call rebuilds from scratch instead of adding duplicates.
            viewLehrgaenge.Table = null;
            this.virtualTree1.RowBindings.Clear();
            this.rowBinding.CellBindings.Clear();
            this.virtualTree1.Columns.Clear();
            
            // Both bindings point at the same table name; the tree gets its DataRows from
            // viewLehrgaenge, whose table is filled later.
            this.viewBinding.Name = "viewBindingTBL_LEHRGAENGE";
            this.viewBinding.Table = "TBL_LEHRGAENGE";

            this.rowBinding.Name = "viewBindingTBL_LEHRGAENGE";
            this.rowBinding.Table = "TBL_LEHRGAENGE";

            #region Spalten fuer den Virtuellen Tree

            // Each column is paired with a DataRowCellBinding whose Field equals the column's
            // DataField, so a cell shows the same-named field of the DataRow. All columns are
            // fixed at 100 pixels and cannot be moved, and only this first one is pinned and
            // explicitly marked sortable.
            Column column = new Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.FixedSize;
            column.Caption = "Bezeichnung";
            column.DataField = "Bezeichnung";
            column.Name = "Bezeichnung";
            column.Width = 100;
            column.Pinned = true;
            column.CellStyle.AlphaBlend = 55;
            column.Sortable = true;
            column.Movable = false;

            DataRowCellBinding dataRowCellBinding1 = new DataRowCellBinding();
            dataRowCellBinding1.Column = column;
            dataRowCellBinding1.Field = column.DataField;
            dataRowCellBinding1.LookupField = null;
            this.rowBinding.CellBindings.Add(dataRowCellBinding1);

            Column column1 = new Column();
            column1.AutoSizePolicy = ColumnAutoSizePolicy.FixedSize;
            column1.Caption = "Teilgenommen Am";
            column1.DataField = "Datum";
            column1.Name = "Datum";
            column1.Width = 100;
            column1.Movable = true;
            column1.CellStyle.AlphaBlend = 55;
            column1.Movable = false;

            DataRowCellBinding dataRowCellBinding2 = new DataRowCellBinding();
            dataRowCellBinding2.Column = column1;
            dataRowCellBinding2.Field = column1.DataField;
            dataRowCellBinding2.LookupField = null;
            this.rowBinding.CellBindings.Add(dataRowCellBinding2);

            Column column5 = new Column();
            column5.AutoSizePolicy = ColumnAutoSizePolicy.FixedSize;
            column5.Caption = "Ergebnis";
            column5.DataField = "Ergebnis";
            column5.Name = "Ergebnis";
            column5.Width = 100;
            column5.Movable = true;
            column5.CellStyle.AlphaBlend = 55;
            column5.Movable = false;

            DataRowCellBinding dataRowCellBinding6 = new DataRowCellBinding();
            dataRowCellBinding6.Column = column5;
            dataRowCellBinding6.Field = column5.DataField;
            dataRowCellBinding6.LookupField = null;
            this.rowBinding.CellBindings.Add(dataRowCellBinding6);

            Column column2 = new Column();
            column2.AutoSizePolicy = ColumnAutoSizePolicy.FixedSize;
            column2.Caption = "Schriftlich";
            column2.DataField = "Schriftlich";
            column2.Name = "Schriftlich";
            column2.Width = 100;
            column2.Movable = true;
            column2.CellStyle.AlphaBlend = 55;
            column2.Movable = false;

            DataRowCellBinding dataRowCellBinding3 = new DataRowCellBinding();
            dataRowCellBinding3.Column = column2;
            dataRowCellBinding3.Field = column2.DataField;
            dataRowCellBinding3.LookupField = null;
            this.rowBinding.CellBindings.Add(dataRowCellBinding3);

            Column column3 = new Column();
            column3.AutoSizePolicy = ColumnAutoSizePolicy.FixedSize;
            column3.Caption = "Mündlich";
            column3.DataField = "Muendlich";
            column3.Name = "Muendlich";
            column3.Width = 100;
            column3.Movable = true;
            column3.CellStyle.AlphaBlend = 55;
            column3.Movable = false;

            DataRowCellBinding dataRowCellBinding4 = new DataRowCellBinding();
            dataRowCellBinding4.Column = column3;
            dataRowCellBinding4.Field = column3.DataField;
            dataRowCellBinding4.LookupField = null;
            this.rowBinding.CellBindings.Add(dataRowCellBinding4);

            Column column4 = new Column();
            column4.AutoSizePolicy = ColumnAutoSizePolicy.FixedSize;
            column4.Caption = "Praktisch";
            column4.DataField = "Praktisch";
            column4.Name = "Praktisch";
            column4.Width = 100;
            column4.Movable = true;
            column4.CellStyle.AlphaBlend = 55;
            column4.Movable = false;

            DataRowCellBinding dataRowCellBinding5 = new DataRowCellBinding();
            dataRowCellBinding5.Column = column4;
            dataRowCellBinding5.Field = column4.DataField;
            dataRowCellBinding5.LookupField = null;
            this.rowBinding.CellBindings.Add(dataRowCellBinding5);

            Column column6 = new Column();
            column6.AutoSizePolicy = ColumnAutoSizePolicy.FixedSize;
            column6.Caption = "Gesamt";
            column6.DataField = "Gesamt";
            column6.Name = "Gesamt";
            column6.Width = 100;
            column6.Movable = true;
            column6.CellStyle.AlphaBlend = 55;
            column6.Movable = false;

            DataRowCellBinding dataRowCellBinding7 = new DataRowCellBinding();
            dataRowCellBinding7.Column = column6;
            dataRowCellBinding7.Field = column6.DataField;
            dataRowCellBinding7.LookupField = null;
            this.rowBinding.CellBindings.Add(dataRowCellBinding7);

            Column column7 = new Column();
            column7.AutoSizePolicy = ColumnAutoSizePolicy.FixedSize;
            column7.Caption = "Gültig Bis";
            column7.DataField = "GueltigBis";
            column7.Name = "GueltigBis";
            column7.Width = 100;
            column7.Movable = true;
            column7.CellStyle.AlphaBlend = 55;
            column7.Movable = false;

            DataRowCellBinding dataRowCellBinding8 = new DataRowCellBinding();
            dataRowCellBinding8.Column = column7;
            dataRowCellBinding8.Field = column7.DataField;
            dataRowCellBinding8.LookupField = null;
            this.rowBinding.CellBindings.Add(dataRowCellBinding8);
            
            #endregion

            #region neue Spalten zum tree hinzufuegen

            // Display order comes from this Add order, not from the order of creation: Ergebnis
            // (column5) is shown after Gesamt (column6).
            this.virtualTree1.Columns.Add(column);
            this.virtualTree1.Columns.Add(column1);
            this.virtualTree1.Columns.Add(column2);
            this.virtualTree1.Columns.Add(column3);
            this.virtualTree1.Columns.Add(column4);
            this.virtualTree1.Columns.Add(column6);
            this.virtualTree1.Columns.Add(column5);
            this.virtualTree1.Columns.Add(column7);

            #endregion

            this.virtualTree1.RowBindings.Add(this.viewBinding);
            this.virtualTree1.RowBindings.Add(this.rowBinding);

            // With eight columns just added, the Bezeichnung column becomes the main column.
            if (this.virtualTree1.Columns.Count > 0)
            {
                this.virtualTree1.MainColumn = column;
            }

            else
            {
                this.virtualTree1.MainColumn = null;
            }
                        
            // SortColumn must be set before the first reload, because fillListViewLehrgaenge
            // writes SortDirection on it without a null check. On this first call table is still
            // null, so getOrderBy yields Bezeichnung.
            this.virtualTree1.SortColumn = this.virtualTree1.Columns[ "Bezeichnung" ];
            this.virtualTree1.DataSource = this.viewLehrgaenge;
            fillListViewLehrgaenge(null, currentLehrgangPageIndex, getOrderBy(), getOrderByDirection());
        }

        /// <summary>
        /// Ermittelt die Sortierfolge
        /// </summary>
        /// <returns></returns>
        private string getOrderBy()
        {
            // Falls back to Bezeichnung when there is no sort column, no table has been loaded
            // yet, or the column's DataField is not in the table. Example: sorting by Gültig Bis
            // gives DataField GueltigBis, which is returned if the loaded table has that column.
            string strOrderBy = "Bezeichnung";

            if (this.virtualTree1.SortColumn != null)
            {
                if (this.table != null)
                {
                    if (this.table.Columns.Contains(this.virtualTree1.SortColumn.DataField))
                        strOrderBy = this.virtualTree1.SortColumn.DataField;
                }
            }

            return strOrderBy;
        }

        /// <summary>
        /// Ermittelt die Sortierungsrichtung
        /// </summary>
        /// <returns></returns>
        private string getOrderByDirection()
        {
            // Compares the enum's name as text: a column sorted Descending yields DESC, while
            // Ascending, or no sort column at all, yields ASC.
            string strDirection = "ASC";

            if (this.virtualTree1.SortColumn != null)
            {
                if (this.virtualTree1.SortColumn.SortDirection.ToString().Equals("Descending"))
                    strDirection = "DESC";
            }

            return strDirection;
        }
        #endregion

        /// <summary>
        /// Fuellt die ListView mit den Lehrgaengen
        /// </summary>
        private void fillListViewLehrgaenge(string pBezeichnung, int pPageIndex, string pOrderBy, string pOrderDirection)
        {
            // The wait window is shown for the whole load and hidden in finally, so it goes away
            // even when loading throws.
            GlobalData.frmWait.setMessage("Bereite Daten vor...");
            GlobalData.frmWait.Show();
            try
            {
                // The handler is detached so that the sort writes below cannot re-enter this
                // method through SortColumnChanged; it is attached again at the end of the try
                // block.
                this.virtualTree1.SortColumnChanged -= new EventHandler(virtualTree1_SortColumnChanged);
                this.virtualTree1.SuspendLayout();
                // Data updates stay suspended while the table is swapped and the sort is set, and
                // are resumed before layout.
                this.virtualTree1.SuspendDataUpdate();
                GlobalData.frmWait.setMessage("Hole Daten ...");

                // Any value other than exactly ASC is treated as descending.
                if (pOrderDirection.Equals("ASC"))
                    this.virtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Ascending;
                else
                    this.virtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Descending;

                // Fetches the person's courses by Personal.ID and swaps them into the bound view.
                table = GlobalData.personalDB.getLehrgaenge_for_Personal_Datatable(this.Personal.ID);
                GlobalData.frmWait.setMessage("Binde Daten ...");
                this.viewLehrgaenge.Table = table;
                // The null check covers a name with no matching column; then the first column,
                // Bezeichnung, becomes the sort column.
                this.virtualTree1.SortColumn = this.virtualTree1.Columns[pOrderBy];

                if (this.virtualTree1.SortColumn == null)
                    this.virtualTree1.SortColumn = this.virtualTree1.Columns[0];

                this.virtualTree1.ResumeDataUpdate();

                this.virtualTree1.ResumeLayout();
                this.virtualTree1.SortColumnChanged += new EventHandler(virtualTree1_SortColumnChanged);
            }
            finally
            {
                GlobalData.frmWait.setMessage("");
                GlobalData.frmWait.Hide();
            }   
        }

        /// <summary>
        /// Methode wird ausgefuert wenn sich die Sortierspalte des virtuellen Trees aendert
        /// </summary>
        private void virtualTree1_SortColumnChanged(object sender, EventArgs e)
        {
            // The tree already holds the new sort state, which getOrderBy and getOrderByDirection
            // read back before the reload.
            fillListViewLehrgaenge(null, this.currentLehrgangPageIndex, getOrderBy(), getOrderByDirection());
        }

        /// <summary>
        /// Lehrgang neu zuordnen
        /// </summary>
        private void tsbtn_Lehrgang_zuweisen_Click(object sender, EventArgs e)
        {
            // Opens the add dialog in Neu mode; only a result of OK reloads the list and notifies
            // subscribers.
            Lehrganghinzufuegen lehrgang = new Lehrganghinzufuegen(Personal, Lehrganghinzufuegen.Status.Neu);

            if (lehrgang.ShowDialog() == DialogResult.OK)
            {
                fillListViewLehrgaenge(null, this.currentLehrgangPageIndex, getOrderBy(), getOrderByDirection());
                if (On_PersonalLehrgaengeChanged != null)
                    On_PersonalLehrgaengeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Test auf leere Selektion
        /// </summary>
        private void virtualTree1_SelectionChanged(object sender, EventArgs e)
        {
            // Edit is enabled for any non-empty selection, while remove depends on the focused row
            // SelectedItem. A row whose LehrgangverwaltungID parses to a nonzero number disables
            // remove; for example, 17 disables it. A value that does not parse, such as a database
            // null, leaves istLehrgang at 0 and enables it.
            if (this.virtualTree1.SelectedItems.Count == 0)
            {
                this.tsbtnAendern.Enabled = false;
                this.tsbtn_entfernen.Enabled = false;
            }
            else
            {
                this.tsbtnAendern.Enabled = true;
                DataRow selektierterLehrgang = (DataRow)this.virtualTree1.SelectedItem;
                int istLehrgang = 0;
                int.TryParse(selektierterLehrgang["LehrgangverwaltungID"].ToString(), out istLehrgang);
                if (istLehrgang == 0)
                {
                    this.tsbtn_entfernen.Enabled = true;
                }
                else
                {
                    this.tsbtn_entfernen.Enabled = false;
                }
            }
        }

        private void tsbtnAendern_Click(object sender, EventArgs e)
        {
            // Acts only on a single selection. The designer also wires cell double-click to this
            // handler, so the selection is checked here regardless of the button's Enabled state.
            if (this.virtualTree1.SelectedItems.Count > 0)
            {
                if (this.virtualTree1.SelectedItems.Count == 1)
                {
                    DataRow selektierterLehrgang = (DataRow)this.virtualTree1.SelectedItem;
                    int istLehrgang = 0;
                    int.TryParse(selektierterLehrgang["LehrgangverwaltungID"].ToString(), out istLehrgang);

                    // A positive LehrgangverwaltungID opens the course in the separate editor as a
                    // tab, after checking the EditLehrgang right; zero or a value that does not
                    // parse goes to the local dialog.
                    if (istLehrgang > 0)
                    {
                        bool neu = GlobalData.Host.UserRights.hasObjectRight("Function", "open", "EditLehrgang");
                        if (neu == false)
                        {
                            MessageBox.Show("Sie haben keine Berechtigung Lehrgänge zu bearbeiten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        RalnoNix.Forms.LehrgangNeuBearbeiten LehrgangBearb = new RalnoNix.Forms.LehrgangNeuBearbeiten(istLehrgang.ToString(), RalnoNix.Global.Status.Bearbeiten, null, null);
                        // The tab name carries the ID, for example Lehrgang#17.
                        LehrgangBearb.Name = "Lehrgang#" + istLehrgang.ToString();
                        GlobalData.Host.newTab(LehrgangBearb, true);
                    }
                    else
                    {
                        // Looks up the course by LehrgangsID in GlobalData.Lehrgaenge and passes
                        // the row's own ID, so the dialog edits this assignment. The list reloads
                        // only on OK, but the change event is raised whenever the dialog closes.
                        int lehrgand_id = Convert.ToInt32(selektierterLehrgang["LehrgangsID"]);
                        int id = Convert.ToInt32(selektierterLehrgang["ID"]);
                        Lehrgang lehrgang = GlobalData.Lehrgaenge[lehrgand_id];
                        Lehrganghinzufuegen frm = new Lehrganghinzufuegen(Personal, lehrgang, id);
                        if (frm.ShowDialog() == DialogResult.OK)
                            fillListViewLehrgaenge(null, this.currentLehrgangPageIndex, getOrderBy(), getOrderByDirection());
                        if (On_PersonalLehrgaengeChanged != null)
                            On_PersonalLehrgaengeChanged(this, new EventArgs());
                    }
                }
            }
        }

        private void tsbtn_entfernen_Click(object sender, EventArgs e)
        {
            if (this.virtualTree1.SelectedItems.Count > 0)
            {
                // One confirmation covers the whole selection.
                if (MessageBox.Show("Sollen die selektierten Lehrgänge wirklich entfernt werden ?", "Lehrgänge entfernen", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (this.virtualTree1.SelectedItems.Count > 1)
                    {
                        // Copies the selection into an array first, so the loop works on a fixed
                        // snapshot while rows are deleted.
                        DataRow[] selektierteLehrgaenge = new DataRow[this.virtualTree1.SelectedItems.Count];
                        this.virtualTree1.SelectedItems.CopyTo(selektierteLehrgaenge, 0);

                        foreach (DataRow drLehrgang in selektierteLehrgaenge)
                        {
                            int istLehrgang = 0;
                            int.TryParse(drLehrgang["LehrgangverwaltungID"].ToString(), out istLehrgang);
                            // Only entries that do not come from the course management are removed.
                            if (istLehrgang != 0)
                                continue;
                            int id = Convert.ToInt32(drLehrgang["ID"]);
                            GlobalData.personalDB.removeLehrgang_FromPersonal(id);
                        }
                    }

                    else
                    {
                        // A single row is removed directly by its ID; the remove button is enabled
                        // for such a row only when its LehrgangverwaltungID is 0.
                        DataRow selektierterLehrgang = (DataRow)this.virtualTree1.SelectedItem;
                        int id = Convert.ToInt32(selektierterLehrgang["ID"]);
                        GlobalData.personalDB.removeLehrgang_FromPersonal(id);
                    }

                    // Reloads and notifies once after all removals, not once per row.
                    fillListViewLehrgaenge(null, this.currentLehrgangPageIndex, getOrderBy(), getOrderByDirection());
                    if (On_PersonalLehrgaengeChanged != null)
                        On_PersonalLehrgaengeChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Only notifies subscribers; the control does not close or dispose itself.
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (On_PersonalDetails_Closed != null)
                On_PersonalDetails_Closed(this, new EventArgs());
        }
    }
}
