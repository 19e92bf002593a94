/*
 * Shows the inventory items linked to one Personal in a MiroVex grid inside a user control. The
 * constructor sets up the shared columns, drops the Menge column, binds the grid to viewInventar
 * and loads once. Each later change of sort column runs the same fillListViewInventar path, which
 * queries getInventar_forAnwender with the person's ID and swaps the view's table. Column setup
 * must come before the first load, because the load needs both the bound view and a sort column. A
 * double-click opens the selected item's details through GlobalData.Host.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using ZenraVo.CTR;
using ZenraVo.ITF;
using ZenraVo.BLL;

namespace EvriRo.Forms.P_Details
{
    public partial class Anwender_Inventar : UserControl
    {
        /// <summary>
        /// Person whose inventory is listed; only its ID reaches the query.
        /// </summary>
        private ZenraVo.BLL.Personal Personal;

        private DataSet dsInventar = null;
        /// <summary>
        /// Bound to the grid once in setInventarColumns; each reload only replaces its Table, so
        /// the grid keeps the same data source.
        /// </summary>
        private System.Data.DataView viewInventar = new System.Data.DataView();
        private System.Data.DataView viewInventarStandorte = new System.Data.DataView();

        public delegate void Personal_Details_Closed(object sender, EventArgs e);
        public event Personal_Details_Closed On_PersonalDetails_Closed;

        public Anwender_Inventar(ZenraVo.BLL.Personal pPersonal)
        {
            InitializeComponent();

            this.Personal = pPersonal;

            setInventarColumns();
            // Gives the grid a sort column before the first load, since fillListViewInventar
            // writes SortDirection on it. dsInventar is still null here, so getOrderBy yields
            // INVENTARNUMMER.
            VirtualTree1.SortColumn = VirtualTree1.Columns[0];
            fillListViewInventar("", 1, getOrderBy(), getOrderByDirection());
        }

        private void setInventarColumns()
        {
            DataTable dt = null;

            viewInventar.Table = null;
            viewInventarStandorte.Table = null;
            
            // Builds the shared column set into the grid; the Menge column it may contain is
            // removed afterwards for this view.
            VirtualTreeBuilder.setColumns(ref VirtualTree1); 

            Infralution.Controls.VirtualTree.Column removeColumn = null;
            foreach (Infralution.Controls.VirtualTree.Column c in this.VirtualTree1.Columns)
            {
                if (c.DataField== "Menge")
                {
                    removeColumn = c;
                    // Only the first Menge column is removed, and stopping here keeps Columns from
                    // being changed while foreach still enumerates it.
                    break;
                }
            }

            if (removeColumn != null) this.VirtualTree1.Columns.Remove(removeColumn);
            VirtualTree1.DataSource = viewInventar;
        }

        private void fillListViewInventar(string pBezeichnung, int pPageIndex, string pOrderBy, string pOrderDirection)
        {
            GlobalData.frmWait.setMessage("Bereite Daten vor...");
            GlobalData.frmWait.Show();
            try
            {
                // Detaches the sort handler while direction and data change, so these steps cannot
                // call back into this method. -= with a new delegate matches the existing one by
                // target and method, and does nothing on the first call.
                VirtualTree1.SortColumnChanged -= new EventHandler(VirtualTree1_SortColumnChanged);
                VirtualTree1.SuspendLayout();
                VirtualTree1.SuspendDataUpdate();
                GlobalData.frmWait.setMessage("Hole Daten ...");
                // Any value other than exactly ASC, such as DESC, sets descending.
                if (pOrderDirection.Equals("ASC")) VirtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Ascending;
                else VirtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Descending;
                dsInventar = GlobalData.personalDB.getInventar_forAnwender(this.Personal.ID);


                GlobalData.frmWait.setMessage("Binde Daten ...");
                // Each reload replaces the whole DataSet, and its first table becomes the grid's
                // rows.
                viewInventar.Table = dsInventar.Tables[0];
                VirtualTree1.ResumeDataUpdate();
                VirtualTree1.ResumeLayout();
                VirtualTree1.SortColumnChanged += new EventHandler(VirtualTree1_SortColumnChanged);
            }
            finally
            {
                // Runs even when loading throws, so the shared wait window is hidden.
                GlobalData.frmWait.setMessage("");
                GlobalData.frmWait.Hide();
            }

        }



        private string getOrderBy()
        {
            string s = "INVENTARNUMMER";
            if (VirtualTree1.SortColumn != null)
            {
                if (dsInventar != null)
                {
                    // Example: a sort column bound to a field of TBL_INVENTAR returns that field
                    // name, while a field missing from the table keeps INVENTARNUMMER.
                    if (dsInventar.Tables["TBL_INVENTAR"].Columns.Contains(VirtualTree1.SortColumn.DataField)) s = VirtualTree1.SortColumn.DataField;

                    // The three test-date columns are mapped back to INVENTARNUMMER.
                    if (s.Equals("PruefDatum") || s.Equals("PruefDefinition") || s.Equals("LastPruefDatum")) s = "INVENTARNUMMER";
                }
            }
            return s;
        }

        private string getOrderByDirection()
        {
            string s = "ASC";
            if (VirtualTree1.SortColumn != null)
            {
                // Compares the enum's name, so only Descending gives DESC.
                if (VirtualTree1.SortColumn.SortDirection.ToString().Equals("Descending")) s = "DESC";
            }
            return s;
        }

        private void VirtualTree1_SortColumnChanged(object sender, EventArgs e)
        {
            // Every change of sort column reloads all data from the database with the new
            // direction.
            fillListViewInventar("", 1, getOrderBy(), getOrderByDirection());
        }
        #region Events


        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (On_PersonalDetails_Closed!= null) On_PersonalDetails_Closed(this, new EventArgs());
        }
        #endregion

        
        #region Daten-Auswahl Table
        
        private void VirtualTree1_DoubleClick(object sender, EventArgs e)
        {
            if (VirtualTree1.SelectedItems.Count > 0)
            {
                System.Data.DataRow dr = (System.Data.DataRow)VirtualTree1.SelectedItem;
                // The row's ID is read through its string form and parsed to an int for the
                // details view.
                int id = Convert.ToInt32(dr["ID"].ToString());
                GlobalData.Host.newInventarDetails(id);
            }
        }
        #endregion

    }
   
}
