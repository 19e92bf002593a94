/*
 * A user control lists the ranks assigned to one Personal object as a two-level tree: rank groups,
 * with their assigned ranks beneath them. setColumns rebuilds the tree's columns and row bindings
 * and then starts a load. fillListViewDienstgrade fetches a DataSet for the current Personal from
 * GlobalData.personalDB and binds its first table through the shared DataView. The toolbar and
 * context-menu actions open the Dienstgrad_zuweisen dialog or delete an assignment, then reload
 * and raise On_Dienstgrade_Changed. During painting, each rank row whose assignment period
 * includes today is drawn in bold.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace EvriRo.Forms.P_Details
{
    #region Delegates
    public class PersonalDienstgrade : UserControl
    {
        
        public delegate void Personal_Details_Closed(object sender, System.EventArgs e);
        /// <summary>
        /// Raised only from tsbtnClose_Click, so a hosting form can close or remove this control.
        /// </summary>
        public event Personal_Details_Closed On_PersonalDetails_Closed;

        public delegate void Personal_Details_dienstgrade_Changed(object sender, System.EventArgs e);
        /// <summary>
        /// Raised after an assignment is added, edited or deleted, always after the tree has been
        /// reloaded.
        /// </summary>
        public event Personal_Details_dienstgrade_Changed On_Dienstgrade_Changed;
        #endregion
        #region private Member-Variablen
        /// <summary>
        /// The person whose ranks are shown; it is passed to the database call and to both dialogs.
        /// </summary>
        Personal Personal = null;
        /// <summary>
        /// A single DataView is kept for the life of the control. Each load swaps its Table, and
        /// setColumns detaches the table while the bindings are rebuilt.
        /// </summary>
        private DataView viewDienstgrade = new DataView();
        /// <summary>
        /// The table from the most recent load. getOrderBy checks its columns, and it is null until
        /// the first load.
        /// </summary>
        private DataTable table;
        private int DienstgradCount = 0;
        private int DienstgradPages = 0;
        private int currentDienstgradPageIndex = 1;
        private DataRow[] Rows_abteilungen;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbtnDienstgrad_zuweisen;
        private System.Windows.Forms.ToolStripButton tsbtnDienstgrad_entfernen;
        private EvriRo.Controls.MiroVex virtualTree1;
        private System.Windows.Forms.ToolStripButton tsbtn_Dienstgrade_bearbeiten;
        private System.Windows.Forms.ContextMenuStrip cmsDienstgrade;
        private System.Windows.Forms.ToolStripMenuItem dienstgradeBearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dienstgradeEntfernenToolStripMenuItem;
        #endregion

        #region Konstruktor
        /// <summary>
        /// The constructor only stores the person. Columns and data are built later by the Load
        /// event or by setPersonal.
        /// </summary>
        public PersonalDienstgrade(Personal pPersonal)
        {
            InitializeComponent();
            Personal = pPersonal;
        }
        #endregion

        /// <summary>
        /// Switches the control to another person and rebuilds columns and bindings, which also
        /// reloads the data.
        /// </summary>
        public void setPersonal(Personal pPersonal)
        {
            Personal = pPersonal;
            setColumns();
        }

        #region Form-Events
        private void PersonalDienstgrade_Load(object sender, EventArgs e)
        {
            setColumns();
        }
        #endregion
        #region methods
        /// <summary>
        /// Adds a column to the tree and returns a cell binding for it, which the caller must
        /// attach to a row binding. The column Name equals the data field, so later lookups such as
        /// Columns["Gruppenname"] or Columns[pOrderBy] find it by field name.
        /// </summary>
        private Infralution.Controls.VirtualTree.DataRowCellBinding createColumn(string sCaption, string sDataField )
        {
            
            Infralution.Controls.VirtualTree.Column column = new Infralution.Controls.VirtualTree.Column();
            column.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            column.Caption = sCaption;
            column.DataField = sDataField;
            column.Name = sDataField;
            column.Resizable = true;
            column.Movable = true;
            column.Sortable = true;
            column.Resizable = true;
            column.Width = 120;
            column.HeaderStyle.HorzAlignment = StringAlignment.Near;

            Infralution.Controls.VirtualTree.DataRowCellBinding newColumn = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            newColumn.Column = column;
            newColumn.Field = column.DataField;
            newColumn.LookupField = null;

            virtualTree1.Columns.Add(column);
            return newColumn;
        }
        /// <summary>
        /// Builds a two-level hierarchy. Group rows come from TBL_DIENSTGRADGRUPPEN, and rank rows
        /// come from TBL_DIENSTGRADE through the named relation. The table and relation names must
        /// match those in the DataSet that the load returns.
        /// </summary>
        private void setColumns()
        {
            // Detaches the data before the old bindings and columns are cleared, so the tree is
            // not bound to data while its layout is missing.
            viewDienstgrade.Table = null;
            virtualTree1.RowBindings.Clear();
            virtualTree1.Columns.Clear();

            Infralution.Controls.VirtualTree.DataViewRowBinding viewBindingTBL_DIENSTGRADGRUPPEN = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingTBL_DIENSTGRADGRUPPEN = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            viewBindingTBL_DIENSTGRADGRUPPEN.Name = "viewBindingTBL_DIENSTGRADGRUPPEN";
            viewBindingTBL_DIENSTGRADGRUPPEN.Table = "TBL_DIENSTGRADGRUPPEN";
            rowBindingTBL_DIENSTGRADGRUPPEN.Name = "rowBindingTBL_DIENSTGRADGRUPPEN";
            rowBindingTBL_DIENSTGRADGRUPPEN.Table = "TBL_DIENSTGRADGRUPPEN";
            // The group column is created first, so it becomes Columns[0]. That makes it the main
            // (tree) column and the fallback sort column in fillListViewDienstgrade.
            rowBindingTBL_DIENSTGRADGRUPPEN.CellBindings.Add(createColumn("Dienstgradgruppe", "Gruppenname"));
           

            Infralution.Controls.VirtualTree.DataViewRowBinding viewBindingTBL_DIENSTGRADE = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingTBL_DIENSTGRADE = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            viewBindingTBL_DIENSTGRADE.Name = "viewBindingTBL_DIENSTGRADE";
            viewBindingTBL_DIENSTGRADE.Table = "TBL_DIENSTGRADE";
            rowBindingTBL_DIENSTGRADE.Name = "rowBindingTBL_DIENSTGRADE";
            rowBindingTBL_DIENSTGRADE.Table = "TBL_DIENSTGRADE";
            rowBindingTBL_DIENSTGRADE.CellBindings.Add(createColumn("Bezeichnung", "Bezeichnung"));
            rowBindingTBL_DIENSTGRADE.CellBindings.Add(createColumn("Zugewiesen Ab", "ZugewiesenVon_"));
            rowBindingTBL_DIENSTGRADE.CellBindings.Add(createColumn("Zugewiesen Bis", "ZugewiesenBis_"));
            
            // Links the parent and child row bindings through the same relation name, which nests
            // rank rows under their group row.
            rowBindingTBL_DIENSTGRADGRUPPEN.ChildRelation = "TBL_DIENSTGRADGRUPPEN_TBL_DIENSTGRADE";
            rowBindingTBL_DIENSTGRADE.ParentRelation = "TBL_DIENSTGRADGRUPPEN_TBL_DIENSTGRADE";

            virtualTree1.RowBindings.Add(viewBindingTBL_DIENSTGRADGRUPPEN);
            virtualTree1.RowBindings.Add(rowBindingTBL_DIENSTGRADGRUPPEN);
            virtualTree1.RowBindings.Add(viewBindingTBL_DIENSTGRADE);
            virtualTree1.RowBindings.Add(rowBindingTBL_DIENSTGRADE);

            if (virtualTree1.Columns.Count > 0)
            {
                virtualTree1.MainColumn = virtualTree1.Columns[0];
            }
            else
            {
                virtualTree1.MainColumn = null;
            }
            // Both branches lead to a load. If the group column is already the sort column, the
            // data is loaded directly. Otherwise assigning it raises SortColumnChanged, and
            // virtualTree1_SortColumnChanged performs the load because the new column's field is
            // "Gruppenname".
            if (virtualTree1.SortColumn == virtualTree1.Columns["Gruppenname"])
            {
                fillListViewDienstgrade(null, currentDienstgradPageIndex, getOrderBy(), getOrderByDirection());
            }
            else
            {
                virtualTree1.SortColumn = virtualTree1.Columns["Gruppenname"];
            }

            // The tree gets its data source only after the view's table has been filled by the
            // load above.
            virtualTree1.DataSource = viewDienstgrade;

            if (virtualTree1.RootRow != null)
            {
                virtualTree1.RootRow.ExpandChildren(true);
            }
        }
        /// <summary>
        /// Public refresh that reloads the data while keeping the current sort column and
        /// direction.
        /// </summary>
        public void akutualisiere()
        {
            fillListViewDienstgrade(null, currentDienstgradPageIndex, getOrderBy(), getOrderByDirection());

        }
        /// <summary>
        /// Shows the wait form, loads the person's ranks and rebinds the view. The finally block
        /// hides the wait form even if the load throws. Only pOrderBy and pOrderDirection affect
        /// the result.
        /// </summary>
        private void fillListViewDienstgrade(string pBezeichnung, int pPageIndex, string pOrderBy,
                                     string pOrderDirection)
        {
            
            GlobalData.frmWait.setMessage("Bereite Daten vor...");
            GlobalData.frmWait.Show();
            // DoEvents lets the wait form and its message repaint before the blocking database
            // call.
            System.Windows.Forms.Application.DoEvents();

            try
            {
                // The handler is detached while SortColumn is reassigned below, so that assignment
                // cannot start another load from within this one. It is attached again at the end
                // of the try block.
                virtualTree1.SortColumnChanged -= virtualTree1_SortColumnChanged;
                virtualTree1.SuspendLayout();
                virtualTree1.SuspendDataUpdate();

                GlobalData.frmWait.setMessage("Hole Daten ...");
                System.Windows.Forms.Application.DoEvents();


                // Only the exact string "ASC" gives ascending order, and any other value gives
                // descending. The direction is set on the sort column that is current before the
                // new table is bound.
                if (pOrderDirection.Equals("ASC")) virtualTree1.SortColumn .SortDirection = System.ComponentModel.ListSortDirection.Ascending; 
                else virtualTree1.SortColumn .SortDirection = System.ComponentModel.ListSortDirection.Descending;

                // Only the first table of the returned DataSet is bound to the view.
                table = GlobalData.personalDB.getDienstgradeReferingtoDienstgradgruppeDS(Personal).Tables[0];
                GlobalData.frmWait.setMessage("Binde Daten ...");
                System.Windows.Forms.Application.DoEvents();



                viewDienstgrade.Table = table;
                // The column is looked up by name. If pOrderBy names no column, for example
                // "ZugewiesenVon" when the column is named "ZugewiesenVon_", the lookup yields
                // null and the next line falls back to the first column, "Gruppenname".
                virtualTree1.SortColumn = virtualTree1.Columns[pOrderBy];
                if (virtualTree1.SortColumn == null) virtualTree1.SortColumn = virtualTree1.Columns[0];
           
                virtualTree1.ResumeDataUpdate();
                virtualTree1.ResumeLayout();
             
                virtualTree1.SortColumnChanged += virtualTree1_SortColumnChanged;
                // The root row is hidden (ShowRootRow is false), so expanding it and all its
                // children shows every group with its ranks opened.
                if (virtualTree1.RootRow != null)
                {
                    virtualTree1.RootRow.Expand();
                    virtualTree1.RootRow.ExpandChildren(true);
                }
            }
            finally
            {
             
            GlobalData.frmWait.setMessage("");
            GlobalData.frmWait.Hide();

            }
        } 
        
  
        /// <summary>
        /// Returns the sort field name for a reload. The default is "Bezeichnung", which is used
        /// when there is no sort column or no table has been loaded yet. Otherwise it returns the
        /// sort column's DataField when the loaded table has a column of that name.
        /// </summary>
        private string getOrderBy()
        {
            string sOrderBy = "Bezeichnung";
            if (virtualTree1.SortColumn != null)
            {
                if (table != null)
                {
                    if (table.Columns.Contains(virtualTree1.SortColumn.DataField)) sOrderBy = virtualTree1.SortColumn.DataField;
                    else if (virtualTree1.SortColumn.DataField == "ZugewiesenVon")
                    {
                        sOrderBy = "ZugewiesenVon";
                    }
                    else if (virtualTree1.SortColumn.DataField == "ZugewiesenBis")
                    {
                        sOrderBy = "ZugewiesenBis";
                    }
                }
            }
            return sOrderBy;
        }

        /// <summary>
        /// Converts the sort column's direction into the "ASC" or "DESC" string that
        /// fillListViewDienstgrade expects, with "ASC" when there is no sort column.
        /// </summary>
        private string getOrderByDirection()
        {
            string sOrderByDirection = "ASC";
            if (virtualTree1.SortColumn != null)
            {
                if (virtualTree1.SortColumn.SortDirection.ToString().Equals("Descending"))
                {
                    sOrderByDirection = "DESC";
                }
            }
            return sOrderByDirection;
        }
        #endregion
        #region VT-Events
        /// <summary>
        /// Reloads only when sorting switches to the group column. Sorting by any other column is
        /// left to the tree alone, with no reload.
        /// </summary>
        private void virtualTree1_SortColumnChanged(object sender, System.EventArgs e)
        {
            if (virtualTree1.SortColumn.DataField == "Gruppenname")
                fillListViewDienstgrade(null, currentDienstgradPageIndex, getOrderBy(), getOrderByDirection());
         
        }
        #endregion

        #region Events
        /// <summary>
        /// Opens the assignment dialog for the current person. Only an OK result triggers a reload
        /// and the change event.
        /// </summary>
        private void tsbtnDienstgrad_zuweisen_Click(object sender, System.EventArgs e)
        {
                Dienstgrad_zuweisen ddlg = new Dienstgrad_zuweisen(Personal);
                if (ddlg.ShowDialog() == DialogResult.OK)
                {
                  
                    fillListViewDienstgrade(null, currentDienstgradPageIndex, getOrderBy(), getOrderByDirection());
                    if (On_Dienstgrade_Changed != null) On_Dienstgrade_Changed(this, new System.EventArgs());

                }
        }
      

        /// <summary>
        /// Deletes one assignment, identified by person, rank group, rank ID and start date, after
        /// the user confirms. Both buttons are disabled afterwards whatever the answer, and
        /// SelectionChanged enables them again on the next selection.
        /// </summary>
        private void tsbtnDienstgrad_entfernen_Click(object sender, System.EventArgs e)
        {
            if (virtualTree1.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("Sollen die selektierten Dienstgrade wirklich entfernt werden ?", "Dienstgrade entfernen", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Only the focused SelectedItem is deleted, even when several rows are
                    // selected.
                    DataRow dr = (DataRow)virtualTree1.SelectedItem;
                    // When a group row is selected, the first rank row under it (through the
                    // DataSet's first relation) is used as the row to delete.
                    if (dr.Table.TableName  == "TBL_DIENSTGRADGRUPPEN")
                    {
                        dr = dr.GetChildRows(dr.Table.DataSet.Relations[0])[0];
                    }

                        // The group object is looked up in GlobalData.Dienstgradgruppen by the
                        // row's DienstgradgruppenID. The ID and the ZugewiesenVon start date
                        // together identify the assignment.
                        Dienstgradgruppe dienstgradgruppe = GlobalData.Dienstgradgruppen[Convert.ToInt32(dr["DienstgradgruppenID"].ToString())];
                        int dienstgradID = Convert.ToInt32(dr["ID"].ToString());
                        DateTime zugewiesenVon = Convert.ToDateTime(dr["ZugewiesenVon"].ToString());
                        GlobalData.personalDB.DeleteDienstgrad_FromPersonal(Personal, dienstgradgruppe, dienstgradID, zugewiesenVon);
                    fillListViewDienstgrade(null, currentDienstgradPageIndex, getOrderBy(), getOrderByDirection());
                    if (On_Dienstgrade_Changed != null) On_Dienstgrade_Changed(this, new System.EventArgs());
                }
                tsbtn_Dienstgrade_bearbeiten.Enabled = false;
                tsbtnDienstgrad_entfernen.Enabled = false;
            }
        }

        private void virtualTree1_SelectionChanging(object sender, Infralution.Controls.VirtualTree.SelectionChangingEventArgs e)
        {
            if (virtualTree1.SelectedItems.Count > 0)
            {
                tsbtnDienstgrad_entfernen.Enabled = true;
            }
            else
            {
                tsbtnDienstgrad_entfernen.Enabled = false;
            }
        }

        private void tsbtnClose_Click(object sender, System.EventArgs e)
        {
            if (On_PersonalDetails_Closed != null) On_PersonalDetails_Closed(this, new System.EventArgs());
        }
        /// <summary>
        /// Editing requires exactly one selected item. The selected DataRow is passed to the dialog
        /// so it can open prefilled, and a reload and the change event follow only on an OK result.
        /// </summary>
        private void tsbtn_Dienstgrade_bearbeiten_Click(object sender, System.EventArgs e)
        {
            if (virtualTree1.SelectedItems.Count > 0)
            {
                if (virtualTree1.SelectedItems.Count == 1)
                {
                    if (virtualTree1.SelectedItem != null)
                    {
                        DataRow row = (DataRow)virtualTree1.SelectedItem;
                        Dienstgrad_zuweisen ddlg = new Dienstgrad_zuweisen(Personal,row);
                        if (ddlg.ShowDialog() == DialogResult.OK)
                        {

                            fillListViewDienstgrade(null, currentDienstgradPageIndex, getOrderBy(), getOrderByDirection());
                            if (On_Dienstgrade_Changed != null) On_Dienstgrade_Changed(this, new System.EventArgs());
                        }
                        tsbtn_Dienstgrade_bearbeiten.Enabled = false;
                        tsbtnDienstgrad_entfernen.Enabled = false;
                    }
                }
            }
        }
        #endregion

        #region VirtualTree
        private void virtualTree1_GetCellData(object sender, Infralution.Controls.VirtualTree.GetCellDataEventArgs e)
        {
            
        }

      
        /// <summary>
        /// Keeps the edit and delete buttons in step with the selection: both are enabled when at
        /// least one item is selected, and both are disabled otherwise.
        /// </summary>
        private void virtualTree1_SelectionChanged(object sender, EventArgs e)
        {
            if (virtualTree1.SelectedItems.Count < 1)
            {
                tsbtn_Dienstgrade_bearbeiten.Enabled = false;
                tsbtnDienstgrad_entfernen.Enabled = false;
            }
            else
            {
                tsbtn_Dienstgrade_bearbeiten.Enabled = true;
                tsbtnDienstgrad_entfernen.Enabled = true;
            }
        }

        private void virtualTree1_GetRowData(object sender, Infralution.Controls.VirtualTree.GetRowDataEventArgs e)
        {
           
        }

        /// <summary>
        /// First lets the row binding fill the default cell data, then bolds the cells of rank rows
        /// whose assignment covers today. A row whose start is yesterday and whose ZugewiesenBis is
        /// null is bold. A row whose ZugewiesenBis was yesterday is not. Group rows keep the
        /// default style.
        /// </summary>
        private void virtualTree1_GetCellData_1(object sender, Infralution.Controls.VirtualTree.GetCellDataEventArgs e)
        {
            RowBinding mapping = virtualTree1.GetRowBinding(e.Row);

            if (mapping != null)
            {
                mapping.GetCellData(e.Row, e.Column, e.CellData);
                    if (e.Row.Item.GetType() == typeof(DataRow))
                    {
                        DataRow row = (DataRow)e.Row.Item;
                        if (row.Table.TableName == "TBL_DIENSTGRADE")
                        {
                            DateTime zugewiesenVon = Convert.ToDateTime(row["ZugewiesenVon"].ToString());
                           
                            // A null ZugewiesenBis counts as an open-ended assignment, so then
                            // only the start date is compared with today.
                            if (row["ZugewiesenBis"] != DBNull.Value)
                            {
                                DateTime zugewiesenBis = Convert.ToDateTime(row["ZugewiesenBis"].ToString());
                                if (zugewiesenVon <= System.DateTime.Today && zugewiesenBis >= System.DateTime.Today)
                                {
                                    
                                    // The shared delta's font is replaced on each call, using the
                                    // even-row font as its base. New Style objects combine the
                                    // existing even and odd styles with that delta, so the
                                    // remaining style settings are kept.
                                    boldDelta.Font = new Font(e.CellData.EvenStyle.Font, FontStyle.Bold);
                                    e.CellData.EvenStyle = new Style(e.CellData.EvenStyle,boldDelta);
                                    e.CellData.OddStyle = new Style(e.CellData.OddStyle, boldDelta);
                                }
                            }
                            else
                            {
                                if (zugewiesenVon <= System.DateTime.Today )
                                {
                                    boldDelta.Font = new Font(e.CellData.EvenStyle.Font, FontStyle.Bold);
                                    e.CellData.EvenStyle = new Style(e.CellData.EvenStyle, boldDelta);
                                    e.CellData.OddStyle = new Style(e.CellData.OddStyle, boldDelta);
                                }
                            }
                        }
                    }
                }
        }
        #endregion
        /// <summary>
        /// A single StyleDelta is reused for every bold cell, and its Font is overwritten before
        /// each use.
        /// </summary>
        private Infralution.Controls.StyleDelta boldDelta = new Infralution.Controls.StyleDelta();

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, when the
        /// control is disposed explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The context-menu items reuse the toolbar click handlers, so both routes behave the same.
        /// The edit and delete buttons start disabled until something is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbtnDienstgrad_zuweisen = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_Dienstgrade_bearbeiten = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDienstgrad_entfernen = new System.Windows.Forms.ToolStripButton();
            this.cmsDienstgrade = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dienstgradeBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dienstgradeEntfernenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.virtualTree1 = new EvriRo.Controls.MiroVex();
            this.tsMain.SuspendLayout();
            this.cmsDienstgrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnDienstgrad_zuweisen,
            this.tsbtn_Dienstgrade_bearbeiten,
            this.tsbtnDienstgrad_entfernen});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(748, 25);
            this.tsMain.TabIndex = 12;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbtnDienstgrad_zuweisen
            // 
            this.tsbtnDienstgrad_zuweisen.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtnDienstgrad_zuweisen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDienstgrad_zuweisen.Name = "tsbtnDienstgrad_zuweisen";
            this.tsbtnDienstgrad_zuweisen.Size = new System.Drawing.Size(135, 22);
            this.tsbtnDienstgrad_zuweisen.Text = "Dienstgrad zuweisen";
            this.tsbtnDienstgrad_zuweisen.Click += new System.EventHandler(this.tsbtnDienstgrad_zuweisen_Click);
            // 
            // tsbtn_Dienstgrade_bearbeiten
            // 
            this.tsbtn_Dienstgrade_bearbeiten.Enabled = false;
            this.tsbtn_Dienstgrade_bearbeiten.Image = global::EvriRo.Properties.Resources.edit;
            this.tsbtn_Dienstgrade_bearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_Dienstgrade_bearbeiten.Name = "tsbtn_Dienstgrade_bearbeiten";
            this.tsbtn_Dienstgrade_bearbeiten.Size = new System.Drawing.Size(149, 22);
            this.tsbtn_Dienstgrade_bearbeiten.Text = "Dienstgrade bearbeiten";
            this.tsbtn_Dienstgrade_bearbeiten.Click += new System.EventHandler(this.tsbtn_Dienstgrade_bearbeiten_Click);
            // 
            // tsbtnDienstgrad_entfernen
            // 
            this.tsbtnDienstgrad_entfernen.Enabled = false;
            this.tsbtnDienstgrad_entfernen.Image = global::EvriRo.Properties.Resources.delete;
            this.tsbtnDienstgrad_entfernen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDienstgrad_entfernen.Name = "tsbtnDienstgrad_entfernen";
            this.tsbtnDienstgrad_entfernen.Size = new System.Drawing.Size(138, 22);
            this.tsbtnDienstgrad_entfernen.Text = "Dienstgrad entfernen";
            this.tsbtnDienstgrad_entfernen.Click += new System.EventHandler(this.tsbtnDienstgrad_entfernen_Click);
            // 
            // cmsDienstgrade
            // 
            this.cmsDienstgrade.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dienstgradeBearbeitenToolStripMenuItem,
            this.dienstgradeEntfernenToolStripMenuItem});
            this.cmsDienstgrade.Name = "cmsDienstgrade";
            this.cmsDienstgrade.Size = new System.Drawing.Size(197, 48);
            // 
            // dienstgradeBearbeitenToolStripMenuItem
            // 
            this.dienstgradeBearbeitenToolStripMenuItem.Name = "dienstgradeBearbeitenToolStripMenuItem";
            this.dienstgradeBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.dienstgradeBearbeitenToolStripMenuItem.Text = "Dienstgrade bearbeiten";
            this.dienstgradeBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.tsbtn_Dienstgrade_bearbeiten_Click);
            // 
            // dienstgradeEntfernenToolStripMenuItem
            // 
            this.dienstgradeEntfernenToolStripMenuItem.Name = "dienstgradeEntfernenToolStripMenuItem";
            this.dienstgradeEntfernenToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.dienstgradeEntfernenToolStripMenuItem.Text = "Dienstgrade entfernen";
            this.dienstgradeEntfernenToolStripMenuItem.Click += new System.EventHandler(this.tsbtnDienstgrad_entfernen_Click);
            // 
            // virtualTree1
            // 
            this.virtualTree1.AllowDrop = true;
            this.virtualTree1.AllowIndividualRowResize = false;
            this.virtualTree1.AllowRowResize = false;
            this.virtualTree1.AllowUserPinnedColumns = false;
            this.virtualTree1.AutoFitColumns = true;
            this.virtualTree1.BackColor = System.Drawing.Color.White;
            this.virtualTree1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.virtualTree1.BackgroundImageMode = Infralution.Controls.ImageDrawMode.Center;
            this.virtualTree1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.virtualTree1.ClipboardInsertActive = false;
            this.virtualTree1.ContextMenuStrip = this.cmsDienstgrade;
            this.virtualTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.virtualTree1.Font = new System.Drawing.Font("Arial", 9F);
            this.virtualTree1.LineColor = System.Drawing.Color.Gray;
            this.virtualTree1.Location = new System.Drawing.Point(0, 25);
            this.virtualTree1.Name = "virtualTree1";
            this.virtualTree1.PrintBackgroundImage = false;
            this.virtualTree1.RowOddStyle.BackColor = System.Drawing.Color.White;
            this.virtualTree1.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowOddStyle.BorderWidth = 1;
            this.virtualTree1.RowSelectedStyle.AlphaBlend = 200;
            this.virtualTree1.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.virtualTree1.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowSelectedStyle.BorderWidth = 1;
            this.virtualTree1.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.virtualTree1.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.virtualTree1.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.virtualTree1.RowStyle.BackColor = System.Drawing.Color.White;
            this.virtualTree1.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowStyle.BorderWidth = 1;
            this.virtualTree1.SelektionsSuche = false;
            this.virtualTree1.ShowColumnOptions = false;
            this.virtualTree1.ShowRootRow = false;
            this.virtualTree1.Size = new System.Drawing.Size(748, 527);
            this.virtualTree1.TabIndex = 13;
            this.virtualTree1.GetRowData += new Infralution.Controls.VirtualTree.GetRowDataHandler(this.virtualTree1_GetRowData);
            this.virtualTree1.GetCellData += new Infralution.Controls.VirtualTree.GetCellDataHandler(this.virtualTree1_GetCellData_1);
            this.virtualTree1.SortColumnChanged += new System.EventHandler(this.virtualTree1_SortColumnChanged);
            this.virtualTree1.SelectionChanged += new System.EventHandler(this.virtualTree1_SelectionChanged);
            // 
            // PersonalDienstgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.virtualTree1);
            this.Controls.Add(this.tsMain);
            this.Name = "PersonalDienstgrade";
            this.Size = new System.Drawing.Size(748, 552);
            this.Load += new System.EventHandler(this.PersonalDienstgrade_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.cmsDienstgrade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
