/*
 * Lists the inventory of one Personal in a MiroVex grid and lets the user export it to Excel. The
 * constructor binds the grid to viewInventar, picks the first column as sort column and loads
 * through aktualisiere. A later reload is triggered either by a change of sort column or by an
 * IContentNotifier call reporting a changed Inventar object. Every load queries
 * getInventar_forPersonal and swaps the view's table. The export works on a copy of the last
 * loaded table. A double-click opens the selected item's details through GlobalData.Host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.ITF;
using ZenraVo.BLL.Export;

namespace EvriRo.Forms.P_Details
{
    public partial class Personal_Inventar : UserControl, IContentNotifier
    {
        /// <summary>
        /// Person whose inventory is shown; the whole object is passed to the query.
        /// </summary>
        private Personal Personal;

        private DataSet dsInventar = null;
        private System.Data.DataView viewInventar = new System.Data.DataView();
        private System.Data.DataView viewInventarStandorte = new System.Data.DataView();

        public delegate void Personal_Details_Closed(object sender, EventArgs e);
        public event Personal_Details_Closed On_PersonalDetails_Closed;

        public Personal_Inventar(Personal pPersonal)
        {
            this.Personal = pPersonal;
            InitializeComponent();

            setInventarColumns();
            // The load below writes SortDirection on this column, so it has to be set first.
            // dsInventar is still null at this point, which makes getOrderBy return
            // INVENTARNUMMER.
            VirtualTree1.SortColumn = VirtualTree1.Columns[0];
            aktualisiere();
        }

        /// <summary>
        /// Called through IContentNotifier when a business object changes. Only Inventar objects
        /// cause a reload, whatever pAction is.
        /// </summary>
        public void ObjectDataRefreshed(object sender, object businessObject, string pAction)
        {
            if (businessObject is ZenraVo.BLL.Inventar)
            {
                aktualisiere();
            }
        }

        /// <summary>
        /// Shared reload path for the constructor and for change notifications.
        /// </summary>
        private void aktualisiere()
        {
            fillListViewInventar("", 1, getOrderBy(), getOrderByDirection());
        }

        private void setInventarColumns()
        {
            DataTable dt = null;

            viewInventar.Table = null;
            viewInventarStandorte.Table = null;
            
            // Fills the grid's columns from the shared builder. Unlike the Anwender view, no
            // column is removed here.
            VirtualTreeBuilder.setColumns(ref VirtualTree1); 
            VirtualTree1.DataSource = viewInventar;
        }

        private void fillListViewInventar(string pBezeichnung, int pPageIndex, string pOrderBy, string pOrderDirection)
        {
            GlobalData.frmWait.setMessage("Bereite Daten vor...");
            GlobalData.frmWait.Show();
            try
            {
                // Detaches the sort handler so that setting the direction and rebinding cannot
                // re-enter this method. It is reattached after the new data is bound.
                VirtualTree1.SortColumnChanged -= new EventHandler(VirtualTree1_SortColumnChanged);
                VirtualTree1.SuspendLayout();
                VirtualTree1.SuspendDataUpdate();
                GlobalData.frmWait.setMessage("Hole Daten ...");
                // Any value other than exactly ASC sets descending.
                if (pOrderDirection.Equals("ASC")) VirtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Ascending;
                else VirtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Descending;
                dsInventar = GlobalData.personalDB.getInventar_forPersonal(this.Personal);

                GlobalData.frmWait.setMessage("Binde Daten ...");
                // The first table of the fresh DataSet becomes the grid's rows. The view object
                // itself stays bound.
                viewInventar.Table = dsInventar.Tables[0];
                VirtualTree1.ResumeDataUpdate();
                VirtualTree1.ResumeLayout();
                VirtualTree1.SortColumnChanged += new EventHandler(VirtualTree1_SortColumnChanged);
            }
            finally
            {
                // Hides the wait window even when loading throws.
                GlobalData.frmWait.setMessage("");
                GlobalData.frmWait.Hide();
            }

        }



        private string getOrderBy()
        {
            string strOrderBy = "INVENTARNUMMER";
            if (VirtualTree1.SortColumn != null)
            {
                if (dsInventar != null)
                {
                    // Example: a sort field present in TBL_INVENTAR is returned as is, and one
                    // absent from the table keeps INVENTARNUMMER.
                    if (dsInventar.Tables["TBL_INVENTAR"].Columns.Contains(VirtualTree1.SortColumn.DataField)) strOrderBy = VirtualTree1.SortColumn.DataField;

                    // The three test-date fields fall back to INVENTARNUMMER.
                    if (strOrderBy.Equals("PruefDatum") || strOrderBy.Equals("PruefDefinition") || strOrderBy.Equals("LastPruefDatum")) strOrderBy = "INVENTARNUMMER";
                }
            }
            return strOrderBy;
        }

        private string getOrderByDirection()
        {
            string strDirection = "ASC";
            if (VirtualTree1.SortColumn != null)
            {
                // Matches the enum name, so only Descending yields DESC.
                if (VirtualTree1.SortColumn.SortDirection.ToString().Equals("Descending")) strDirection = "DESC";
            }
            return strDirection;
        }

        private void VirtualTree1_SortColumnChanged(object sender, EventArgs e)
        {
            fillListViewInventar("", 1, getOrderBy(), getOrderByDirection());
        }
        #region Events


        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            // Notifies a host, if any handler is attached, that this control should close.
            if (On_PersonalDetails_Closed!= null) On_PersonalDetails_Closed(this, new EventArgs());
        }
        #endregion

        
        #region Daten-Auswahl Table
        
        private void VirtualTree1_DoubleClick(object sender, EventArgs e)
        {
            if (VirtualTree1.SelectedItems.Count > 0)
            {
                // Grid rows are DataRows of the bound table. The ID is parsed from its string
                // form.
                System.Data.DataRow dr = (System.Data.DataRow)this.VirtualTree1.SelectedItem;
                int id = Convert.ToInt32(dr["ID"].ToString());
                GlobalData.Host.newInventarDetails(id);
            }
        }
        #endregion

        private void tsbtnExport_Click(object sender, EventArgs e)
        {
            // Exports the data from the last load, not a fresh query. Nothing happens when the
            // DataSet has no tables.
            if (dsInventar.Tables.Count > 0)
            {
                // Works on a copy, so renaming and removing columns leaves the grid's bound table
                // untouched.
                System.Data.DataTable table = dsInventar.Tables[0].Copy();
                if (table.Columns.Contains("WarengruppenName"))
                {
                    table.Columns["WarengruppenName"].ColumnName = "Warengruppe";
                }
                if (table.Columns.Contains("AbteilungsName"))
                {
                    table.Columns["AbteilungsName"].ColumnName = "Abteilung";
                }

                if (table.Columns.Contains("ID"))
                {
                    // ID is dropped only from the exported copy. The grid still needs it for
                    // double-click.
                    table.Columns.Remove("ID");
                }
                try
                {
                    GlobalData.frmWait.Show();
                    // Lets the wait window paint before the export occupies the UI thread.
                    Application.DoEvents();
                    if (table != null)
                    {
                        Export.DataTabletoExcel(table);
                    }
                    GlobalData.frmWait.Hide();
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    // Hides the wait window before passing the exception on to the caller.
                    GlobalData.frmWait.Hide();
                    Application.DoEvents();
                    throw ex;
                }
            }
        }


    }
   
}
