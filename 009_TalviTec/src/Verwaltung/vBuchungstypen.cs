/*
 * A user control that lists booking types from the database in a searchable list view and lets the
 * user create, edit or delete them through the BuchungstypenVerwalten dialog. setDAL has to run
 * before the control loads, because the Load handler calls filterListView, which reads through db.
 * Each list item carries its DataRow in Tag, and the selection handler copies that row into
 * selectedBuchungstypen for the edit and delete actions. After a dialog returns OK or a delete is
 * confirmed, the list is reloaded with an empty filter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TalviTec.BLL;

namespace TalviTec.Verwaltung
{
    public partial class vBuchungstypen : UserControl
    {
        ZenraVo.DAL.DataAccessSQLClient dal = null;
        TalviTec.BLL.ArbeitsberichteDB db = null;
        private DataTable dtBuchungstyp = null; 
        
        /// <summary>
        /// Row of the most recently selected item; it is not reset when the selection empties or
        /// the list reloads, so the delete and edit paths also check SelectedItems.
        /// </summary>
        private DataRow selectedBuchungstypen = null;

        private ZenraVo.ITF.IPluginHost host = null;

        #region Initialisierung
        public vBuchungstypen()
        {
            InitializeComponent();                 
        }

        /// <summary>
        /// Builds the ArbeitsberichteDB over the given connection; every query and change in this
        /// control goes through db, so this must be called before Load or any filter call.
        /// </summary>
        public void setDAL(ZenraVo.DAL.DataAccessSQLClient dal)
        {
            this.dal = dal;
            this.db = new ArbeitsberichteDB(this.dal);
        }

        public void set_HOST(ZenraVo.ITF.IPluginHost pHost)
        {
            this.host = pHost;
        }

        private void Buchungstypen_Verwaltung_Load(object sender, EventArgs e)
        {
            filterListView("");
        }

        public void SetControl()
        {
            this.toolStripBuchungstyp.Visible = true;  
            this.lvBuchungstypen.Dock = DockStyle.Fill;          
        }

        #endregion

        #region Merkmale auflisten und Suchfunktion

        /// <summary>
        /// Re-reads all booking types from the database on every call and filters in memory. A
        /// filter starting with "%" keeps names that contain the rest, ignoring case, e.g. "%wart"
        /// keeps "Fernwartung"; any other filter keeps names that start with it, so "wart" keeps
        /// only names beginning with "Wart" and "" keeps every row.
        /// </summary>
        public void filterListView(string filter)
        {
            this.lvBuchungstypen.Items.Clear();

            dtBuchungstyp = db.getBuchungstypen();

            foreach (DataRow dr in dtBuchungstyp.Rows) 
            {
                ZenraVo.CTR.ElnoNoListViewItem lvItem = new ZenraVo.CTR.ElnoNoListViewItem(dr["Name"].ToString());
                // The row is kept in Tag so the selection handler can get it back without another
                // query.
                lvItem.Tag = dr;
                lvItem.SubItems.Add(new ListViewItem.ListViewSubItem(lvItem, dr["IsFremdinstandsetzung"].ToString()));
                lvItem.SubItems.Add(new ListViewItem.ListViewSubItem(lvItem, dr["IsStandardbuchungsart"].ToString()));

                if (filter.StartsWith("%"))
                {
                    if (dr["Name"].ToString().ToUpper().Contains(filter.TrimStart('%').ToUpper()))
                    {
                        lvItem.ImageIndex = 0;
                        lvItem.StateImageIndex = 0;

                        this.lvBuchungstypen.Items.Add(lvItem);
                    }
                }
                else
                {
                    if (dr["Name"].ToString().ToUpper().StartsWith(filter.ToUpper()))
                    {
                        lvItem.ImageIndex = 0;
                        lvItem.StateImageIndex = 0;

                        this.lvBuchungstypen.Items.Add(lvItem);
                    }
                }
                
            }

            // Clearing the items drops any selection, so both buttons stay disabled until an item
            // is selected again.
            this.tsbtnBuchungstypAendern.Enabled = false;
            this.tsbtnBuchungstypLoeschen.Enabled = false;

        }

        private void DisposeEventHandler()
        {
            
        }

        #endregion

        private void lvBuchungstypen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvBuchungstypen.SelectedItems.Count > 0)
            {
                // With several items selected, only the first one's row is kept.
                this.selectedBuchungstypen = (DataRow)this.lvBuchungstypen.SelectedItems[0].Tag;

                this.tsbtnBuchungstypAendern.Enabled = true;
                this.tsbtnBuchungstypLoeschen.Enabled = true;
            }
            else
            {
                this.tsbtnBuchungstypAendern.Enabled = false;
                this.tsbtnBuchungstypLoeschen.Enabled = false;
            }
        }

        private void tsbtnBuchungstypNeu_Click(object sender, EventArgs e)
        {
            NeuerBuchungstyp();
        }

        private void tsbtnBuchungstypAendern_Click(object sender, EventArgs e)
        {
            BuchungstypAendern();
        }

        private void tsbtnBuchungstypLoeschen_Click(object sender, EventArgs e)
        {
            BuchungstypLoeschen();
        }

        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            // Text made only of whitespace counts as empty: the box turns white and the list is
            // filtered with the untrimmed text.
            if (this.tstxtSuchen.Text.Trim().Length > 0)
            {
                // Text containing an apostrophe only switches the colour to ColorSelection_2 and
                // leaves the list as it was.
                if (!this.tstxtSuchen.Text.Contains("'"))
                {
                    this.tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    filterListView(this.tstxtSuchen.Text);
                }
                else
                {
                    this.tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                this.tstxtSuchen.BackColor = System.Drawing.Color.White;
                filterListView(this.tstxtSuchen.Text);
            }
        }

        #region Methoden
        void NeuerBuchungstyp()
        {
            // The constructor without a row opens the dialog for a new booking type; the list
            // refreshes only when it returns OK.
            BuchungstypenVerwalten frmBuchungstyp = new BuchungstypenVerwalten(host, db);
            frmBuchungstyp.ShowDialog();

            if (frmBuchungstyp.DialogResult == DialogResult.OK)
            {
                filterListView("");
            }
        }

        void BuchungstypLoeschen()
        {
            if (this.lvBuchungstypen.SelectedItems.Count > 0)
            {
                // With more than one item selected, nothing is deleted.
                if (this.lvBuchungstypen.SelectedItems.Count == 1)
                {
                    if (this.selectedBuchungstypen != null)
                    {
                        Int32 buchungsartID = System.Convert.ToInt32(this.selectedBuchungstypen["ID"].ToString());

                        // Deletion is refused when the booking type is reported as in use;
                        // otherwise the user must answer Yes before deleteBuchungstyp runs.
                        if (db.getCountBuchungsartInVerwendungByID(buchungsartID) > 0)
                        {
                            MessageBox.Show("Die Buchungsart ist bereits in Verwendung und kann daher nicht gelöscht werden.", 
                                "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            if (MessageBox.Show("Soll der Buchungstyp '" + this.selectedBuchungstypen["Name"].ToString() + "' endgültig gelöscht werden?",
                                                "Buchungstyp löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                this.db.deleteBuchungstyp(System.Convert.ToInt32(this.selectedBuchungstypen["ID"].ToString()));

                                this.filterListView("");
                            }
                        }
                    }

                }
            }
        }

        void BuchungstypAendern()
        {
            if (this.lvBuchungstypen.SelectedItems.Count > 0)
            {
                // The dialog receives the selected row and the same db instance this control uses.
                BuchungstypenVerwalten frmBuchungstyp = new BuchungstypenVerwalten(selectedBuchungstypen, host, db);
                frmBuchungstyp.ShowDialog();

                if (frmBuchungstyp.DialogResult == DialogResult.OK)
                {
                    filterListView("");
                }            
            }
        }

        #endregion
    }
}
