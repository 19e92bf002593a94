/*
 * Shows the qualifications of one Personal object in a virtual tree and lets the user assign,
 * change or remove them. When the control loads, setColumns builds the columns and bindings, and
 * then fillListViewQualifikationen fetches a DataTable from GlobalData.personalDB and puts it into
 * the shared DataView that the tree uses as its data source. A click on a column header triggers a
 * new fetch with the new ordering. After the assign dialog or a removal succeeds, the list is
 * fetched again and On_PersonalQualifikationenChanged is raised. Selection changes turn the change
 * and remove buttons on or off.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZenraVo.BLL;
// using ZenraVo.Constants; (a namespace no part has)

using WeifenLuo.WinFormsUI.Docking;

namespace EvriRo.Forms.P_Details
{
    public partial class PersonalQualifikationen : UserControl
    {

        #region Members

        /// <summary>
        /// Set by the constructor. Its value is passed to the data fetch and both dialogs, and its
        /// ID is used when removing a qualification.
        /// </summary>
        private ZenraVo.BLL.Personal Personal;
        /// <summary>
        /// Binds the root DataView in the tree. rowBinding then maps each DataRow's fields to
        /// cells.
        /// </summary>
        private Infralution.Controls.VirtualTree.DataViewRowBinding viewBinding = new Infralution.Controls.VirtualTree.DataViewRowBinding();
        private Infralution.Controls.VirtualTree.DataRowRowBinding rowBinding = new Infralution.Controls.VirtualTree.DataRowRowBinding();
        /// <summary>
        /// The tree's DataSource is always this one DataView instance. Each fetch swaps only its
        /// Table.
        /// </summary>
        private DataView viewQualifikationen = new DataView();
        /// <summary>
        /// The table from the most recent fetch. It is null until the first fetch, and getOrderBy
        /// checks it, so the first ordering always falls back to "Bezeichnung".
        /// </summary>
        private DataTable table = null;
        private int currentQualifikationPageIndex = 1;
        private int QualifikationCount = 0;
        private int QualifikationPages = 0;

        #endregion

        #region Constructors

        /// <summary>
        /// No data is loaded here. The first fetch happens in the Load handler, after the designer
        /// controls exist.
        /// </summary>
        public PersonalQualifikationen(ZenraVo.BLL.Personal pPersonal)
        {
            InitializeComponent();
            this.Personal = pPersonal;
        }

        #endregion

        #region public Events

        /// <summary>
        /// Raised after a qualification is assigned, changed or removed, so a parent form can
        /// refresh.
        /// </summary>
        public event PersonalQualifikationenChanged On_PersonalQualifikationenChanged;
        public delegate void PersonalQualifikationenChanged(object sender, EventArgs e);

        public event Personal_Details_Closed On_PersonalDetails_Closed;
        public delegate void Personal_Details_Closed(object sender, EventArgs e);


        #endregion

        #region private Events
        /// <summary>
        /// Columns and data are set up only once the control loads, not in the constructor.
        /// </summary>
        private void PersonalQualifikationen_Load(object sender, EventArgs e)
        {
            setColumns();
        }

        #endregion

        #region private methodes

        
        /// <summary>
        /// Clears the existing bindings and columns first, so calling this again does not add
        /// duplicates. It then builds four columns, each with a cell binding whose Field equals the
        /// column's DataField. These field names must match the column names of the DataTable that
        /// the fetch returns.
        /// </summary>
        private void setColumns()
        {

            // Detaching the table empties the view while the columns are rebuilt.
            // fillListViewQualifikationen assigns a table again at the end.
            viewQualifikationen.Table = null;

            this.virtualTree1.RowBindings.Clear();
            this.rowBinding.CellBindings.Clear();
            this.virtualTree1.Columns.Clear();

            this.viewBinding.Name = "viewBindingTBL_QUALIFIKATIONEN";
            this.viewBinding.Table = "TBL_QUALIFIKATIONEN";

            this.rowBinding.Name = "viewBindingTBL_QUALIFIKATIONEN";
            this.rowBinding.Table = "TBL_QUALIFIKATIONEN";

            // Bezeichnung is the only pinned column that is explicitly sortable. It also becomes
            // the main column and the default sort, and its Name is the key used by the sort
            // lookup below.
            Infralution.Controls.VirtualTree.Column columnBEZEICHNUNG = new Infralution.Controls.VirtualTree.Column();
            columnBEZEICHNUNG.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoIncrease;
            columnBEZEICHNUNG.Caption = "Bezeichnung";
            columnBEZEICHNUNG.DataField = "Bezeichnung";
            columnBEZEICHNUNG.Name = "Bezeichnung";
            columnBEZEICHNUNG.Width = 100;
            columnBEZEICHNUNG.Pinned = true;
            columnBEZEICHNUNG.CellStyle.AlphaBlend = 55;
            columnBEZEICHNUNG.Sortable = true;
            columnBEZEICHNUNG.Movable = false;
            columnBEZEICHNUNG.HeaderStyle.HorzAlignment = StringAlignment.Near;

            // Connects the column to the DataRow field of the same name.
            Infralution.Controls.VirtualTree.DataRowCellBinding Cell_Binding_Descripto = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            Cell_Binding_Descripto.Column = columnBEZEICHNUNG;
            Cell_Binding_Descripto.Field = columnBEZEICHNUNG.DataField;
            Cell_Binding_Descripto.LookupField = null;
            this.rowBinding.CellBindings.Add(Cell_Binding_Descripto);

            // The date columns use the same width, alpha blend and header alignment as the first
            // column, but they are not pinned. Movable is set twice, and the last value, false, is
            // the one that applies.
            Infralution.Controls.VirtualTree.Column columnERWORBENAM = new Infralution.Controls.VirtualTree.Column();
            columnERWORBENAM.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoIncrease;
            columnERWORBENAM.Caption = "Erworben Am";
            columnERWORBENAM.DataField = "ErworbenAm";
            columnERWORBENAM.Name = "ErworbenAm";
            columnERWORBENAM.Width = 100;
            columnERWORBENAM.Movable = true;
            columnERWORBENAM.CellStyle.AlphaBlend = 55;
            columnERWORBENAM.Movable = false;
            columnERWORBENAM.HeaderStyle.HorzAlignment = StringAlignment.Near;


            Infralution.Controls.VirtualTree.DataRowCellBinding Cell_Binding_ErworbenAm = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            Cell_Binding_ErworbenAm.Column = columnERWORBENAM;
            Cell_Binding_ErworbenAm.Field = columnERWORBENAM.DataField;
            Cell_Binding_ErworbenAm.LookupField = null;
            this.rowBinding.CellBindings.Add(Cell_Binding_ErworbenAm);



            Infralution.Controls.VirtualTree.Column columnERNEUERTAM = new Infralution.Controls.VirtualTree.Column();
            columnERNEUERTAM.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoIncrease;
            columnERNEUERTAM.Caption = "Erneuert Am";
            columnERNEUERTAM.DataField = "ErneuertAm";
            columnERNEUERTAM.Name = "ErneuertAm";
            columnERNEUERTAM.Width = 100;
            columnERNEUERTAM.Movable = true;
            columnERNEUERTAM.CellStyle.AlphaBlend = 55;
            columnERNEUERTAM.Movable = false;
            columnERNEUERTAM.HeaderStyle.HorzAlignment = StringAlignment.Near;



            Infralution.Controls.VirtualTree.DataRowCellBinding Cell_Binding_ErneuertAm = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            Cell_Binding_ErneuertAm.Column = columnERNEUERTAM;
            Cell_Binding_ErneuertAm.Field = columnERNEUERTAM.DataField;
            Cell_Binding_ErneuertAm.LookupField = null;
            this.rowBinding.CellBindings.Add(Cell_Binding_ErneuertAm);



            //######################################

            Infralution.Controls.VirtualTree.Column columnGUELTIGBIS  = new Infralution.Controls.VirtualTree.Column();
            columnGUELTIGBIS.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoIncrease;
            columnGUELTIGBIS.Caption = "Gültig Bis";
            columnGUELTIGBIS.DataField = "GueltigBis";
            columnGUELTIGBIS.Name = "GueltigBis";
            columnGUELTIGBIS.Width = 100;
            columnGUELTIGBIS.Movable = true;
            columnGUELTIGBIS.CellStyle.AlphaBlend = 55;
            columnGUELTIGBIS.Movable = false;
            columnGUELTIGBIS.HeaderStyle.HorzAlignment = StringAlignment.Near;

            Infralution.Controls.VirtualTree.DataRowCellBinding Cell_Binding_GueltigBis = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            Cell_Binding_GueltigBis.Column = columnGUELTIGBIS;
            Cell_Binding_GueltigBis.Field = columnGUELTIGBIS.DataField;
            Cell_Binding_GueltigBis.LookupField = null;
            this.rowBinding.CellBindings.Add(Cell_Binding_GueltigBis);



            //######################################


            this.virtualTree1.Columns.Add(columnBEZEICHNUNG);
            // The order of Columns.Add sets the display order, and Columns[0] is used as the sort
            // fallback during a fetch.
            this.virtualTree1.Columns.Add(columnERWORBENAM);
            this.virtualTree1.Columns.Add(columnERNEUERTAM);
            this.virtualTree1.Columns.Add(columnGUELTIGBIS);

            // The view binding goes in first for the DataView root, then the row binding for its
            // rows.
            this.virtualTree1.RowBindings.Add(this.viewBinding);
            this.virtualTree1.RowBindings.Add(this.rowBinding);

            // Four columns were just added, so this branch makes Bezeichnung the main column.
            if (this.virtualTree1.Columns.Count > 0)
            {
                this.virtualTree1.MainColumn = columnBEZEICHNUNG;
            }
            else
            {
                this.virtualTree1.MainColumn = null;
            }

            // A sort column must exist before the fetch, because fillListViewQualifikationen sets
            // its SortDirection before it assigns a new one.
            this.virtualTree1.SortColumn = this.virtualTree1.Columns["Bezeichnung"];

            // The view is still empty here. The fetch below fills it and assigns it again.
            this.virtualTree1.DataSource = viewQualifikationen;

            // The first fetch: no name filter, the current page index, and the ordering from the
            // helpers. At this point the ordering is always "Bezeichnung" and "ASC", because table
            // is still null and the default direction is not "Descending".
            fillListViewQualifikationen(null, this.currentQualifikationPageIndex,getOrderBy(), getOrderByDirection());

        }

        /// <summary>
        /// Returns the sort column's DataField only if the loaded table has a column of that name;
        /// otherwise it returns "Bezeichnung". For example, a sort on "GueltigBis" after a fetch
        /// gives "GueltigBis", but the same sort before any fetch gives "Bezeichnung".
        /// </summary>
        private string getOrderBy()
        {
            string orderBy = "Bezeichnung";

            if (this.virtualTree1.SortColumn != null)
            {
                if (table != null)
                {
                    if (table.Columns.Contains(this.virtualTree1.SortColumn.DataField))
                        orderBy = this.virtualTree1.SortColumn.DataField;
                }
            }
            return orderBy;
        }

        /// <summary>
        /// Compares the name of the enum value: "Descending" gives "DESC". Any other direction, or
        /// no sort column at all, gives "ASC".
        /// </summary>
        private string getOrderByDirection()
        {
            string orderBy = "ASC";

            if (this.virtualTree1.SortColumn != null)
            {
                if (this.virtualTree1.SortColumn.SortDirection.ToString().Equals("Descending"))
                    orderBy = "DESC";
            }

            return orderBy;
        }

        /// <summary>
        /// Fetches the full table for Personal and binds it, using pOrderBy and pOrderDirection for
        /// the tree's sorting. The wait form stays visible for the whole call. The finally block
        /// restores only the wait form; the handler is re-attached and data updates resumed only
        /// when the try body completes.
        /// </summary>
        private void fillListViewQualifikationen(string pBezeichnung, int pPageIndex , String pOrderBy,String pOrderDirection)
        {

            GlobalData.frmWait.setMessage("Bereite Daten vor...");
            GlobalData.frmWait.Show();


            try {

                // Detached so that the sort column and direction changes made below do not
                // re-enter this method through virtualTree1_SortColumnChanged.
                this.virtualTree1.SortColumnChanged -= new EventHandler(virtualTree1_SortColumnChanged);
                this.virtualTree1.SuspendLayout();
                this.virtualTree1.SuspendDataUpdate();

                GlobalData.frmWait.setMessage("Hole Daten ...");
              
                if (pOrderDirection.Equals("ASC"))
                    this.virtualTree1.SortColumn.SortDirection = ListSortDirection.Ascending;
                else
                    this.virtualTree1.SortColumn.SortDirection = ListSortDirection.Descending;

                // Every call fetches the whole table for this Personal again. No paging or name
                // filter is applied here.
                table = GlobalData.personalDB.getQualifikationen_for_Personal_Datatable(Personal);

                GlobalData.frmWait.setMessage("Binde Daten ...");

                this.viewQualifikationen.Table = table;
                // If no column has the name pOrderBy, the indexer result is null, and the first
                // column, Bezeichnung, is used instead.
                this.virtualTree1.SortColumn = this.virtualTree1.Columns[pOrderBy];
                if (this.virtualTree1.SortColumn == null)
                    this.virtualTree1.SortColumn = this.virtualTree1.Columns[0];

                this.virtualTree1.DataSource = viewQualifikationen;

                this.virtualTree1.ResumeDataUpdate();
                this.virtualTree1.ResumeLayout(true);

                // Re-attached last, so only header clicks made by the user after binding trigger
                // another fetch.
                this.virtualTree1.SortColumnChanged += new EventHandler(virtualTree1_SortColumnChanged);

            } 
            finally
            {
                GlobalData.frmWait.setMessage("");
                GlobalData.frmWait.Hide();
            }

        }

        /// <summary>
        /// A header click changes SortColumn or its direction. The helpers read the new state, so
        /// the fetch uses the new ordering.
        /// </summary>
        private void virtualTree1_SortColumnChanged(object sender, EventArgs e)
        {
            this.fillListViewQualifikationen(null, this.currentQualifikationPageIndex, getOrderBy(), getOrderByDirection());
        }


        /// <summary>
        /// Opens the dialog for Personal. Only an OK result fetches the list again and raises the
        /// changed event; a cancel leaves everything as it was.
        /// </summary>
        private void tsbtn_Qualifikation_zuweisen_Click(object sender, EventArgs e)
        {
            Qualifikation_Zuweisen frmQualifikation = new Qualifikation_Zuweisen(this.Personal);
            if (frmQualifikation.ShowDialog() == DialogResult.OK)
            {
                this.fillListViewQualifikationen(null, this.currentQualifikationPageIndex, getOrderBy(), getOrderByDirection());
                if (this.On_PersonalQualifikationenChanged != null)
                    this.On_PersonalQualifikationenChanged(this, new EventArgs());
            }

        }

        /// <summary>
        /// Asks for confirmation, then removes each selected qualification by its "ID" for this
        /// Personal, recording the current user ID. A single fetch and one changed event follow,
        /// however many rows were removed.
        /// </summary>
        private void tsbtnQualifikation_entfernen_Click(object sender, EventArgs e)
        {

            if (this.virtualTree1.SelectedItems.Count > 0)
            {

                if (MessageBox.Show("Sollen die selektierten Qualifikationen wirdklich entfernt werden ?"
                                                                    , "Qualifikationen entfernen",
                                                                      MessageBoxButtons.YesNo) == DialogResult.Yes)
                {

                    if (this.virtualTree1.SelectedItems.Count > 1)
                    {

                        // CopyTo into a DataRow array requires every selected item to be a
                        // DataRow. The same cast is used in the single-selection branch.
                        DataRow[] selectedRows = new DataRow[this.virtualTree1.SelectedItems.Count];
                        this.virtualTree1.SelectedItems.CopyTo(selectedRows, 0);
                        foreach (DataRow row in selectedRows)
                        {
                            int QualifikationID = Convert.ToInt32(row["ID"]);
                            GlobalData.personalDB.removeQualifikation_FromPersonal(QualifikationID, this.Personal.ID, GlobalData.CurrentUserID);
                        }

                    }
                    else
                    {
                        DataRow selectedRow = (DataRow)this.virtualTree1.SelectedItem;
                        int QualifikationID = Convert.ToInt32(selectedRow["ID"]);
                        GlobalData.personalDB.removeQualifikation_FromPersonal(QualifikationID, this.Personal.ID, GlobalData.CurrentUserID);
                    }
                    this.fillListViewQualifikationen(null, this.currentQualifikationPageIndex, getOrderBy(), getOrderByDirection());
                    if (this.On_PersonalQualifikationenChanged != null)
                        this.On_PersonalQualifikationenChanged(this, new EventArgs());
                }

            }

        }

        /// <summary>
        /// Also wired to CellDoubleClick in the designer. It acts only when exactly one item is
        /// selected, so with two or more selected nothing happens.
        /// </summary>
        private void tsbtnAendern_Click(object sender, EventArgs e)
        {
            
            if (this.virtualTree1.SelectedItems.Count > 0) {

                if (this.virtualTree1.SelectedItems.Count == 1)
                {
                    if (this.virtualTree1.SelectedItem != null)
                    {
                        DataRow selectedRow = (DataRow)this.virtualTree1.SelectedItem;
                        int QualifikationID = Convert.ToInt32(selectedRow["ID"]);
                        // The row's "ID" is the key into GlobalData.Qualifikationen, which
                        // supplies the Qualifikation object for the dialog.
                        Qualifikation selectedQualifikation = GlobalData.Qualifikationen[QualifikationID];
                        Qualifikation_Zuweisen frmQualifikation = new Qualifikation_Zuweisen(this.Personal,selectedQualifikation);
                        // Only an OK result fetches the list again. The changed event below is
                        // raised whatever the dialog returns.
                        if (frmQualifikation.ShowDialog() == DialogResult.OK)
                            this.fillListViewQualifikationen(null, this.currentQualifikationPageIndex, getOrderBy(), getOrderByDirection());
                        if (this.On_PersonalQualifikationenChanged != null)
                            this.On_PersonalQualifikationenChanged(this, new EventArgs());
                    }
                }
            }
        }
    

        #endregion

        /// <summary>
        /// Both buttons are enabled as soon as at least one item is selected. The change handler
        /// still requires exactly one.
        /// </summary>
        private void virtualTree1_SelectionChanged(object sender, EventArgs e)
        {

            if (this.virtualTree1.SelectedItems.Count == 0)
            {
                this.tsbtnAendern.Enabled = false;
                this.tsbtnQualifikation_entfernen.Enabled = false;
            }
            else
            {
                this.tsbtnAendern.Enabled = true;
                this.tsbtnQualifikation_entfernen.Enabled = true;
            }
        }


        /// <summary>
        /// Raises On_PersonalDetails_Closed for any subscribers.
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (this.On_PersonalDetails_Closed != null)
                this.On_PersonalDetails_Closed(this, new EventArgs());
        }

    }
}
