/*
 * Lists report statuses from ArbeitsberichteDB in a list view and lets the user create, edit and
 * delete them through toolbar buttons and a search box. setDAL must run before the control loads,
 * because the Load handler calls filterListView, which reads through db. Each list item keeps its
 * source DataRow in Tag; a selection copies that row into selectedBerichtsstatus, which the edit
 * and delete paths then use. After a confirmed dialog or a delete, the list is reloaded with an
 * empty filter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.DAL;
using TalviTec.BLL;
using ZenraVo.GlobalVar;
using ZenraVo.CTR;
using ZenraVo.ITF;

namespace TalviTec.Verwaltung
{
    public partial class vBerichtsstatus : UserControl
    {
        public vBerichtsstatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the data object from the given connection; every later read and write goes
        /// through db.
        /// </summary>
        public void setDAL(DataAccessSQLClient dal)
        {
            this.dal = dal;
            db = new ArbeitsberichteDB(this.dal);
        }

        public void set_HOST(IPluginHost pHost)
        {
            this.host = pHost;
        }

        private void Berichtsstatus_Verwaltung_Load(object sender, EventArgs e)
        {
            filterListView("");
        }

        public void SetControl()
        {
            toolStripBerichtsstatus.Visible = true;
            lvBerichtsstatus.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Fetches all rows again on every call and filters them in memory, ignoring case. Without
        /// a leading % the name must start with the filter, so "ab" keeps "Abgeschlossen"; with a
        /// leading % the rest must occur anywhere, so "%ab" also keeps "Laborbericht". An empty
        /// filter keeps every row.
        /// </summary>
        public void filterListView(string filter)
        {
            lvBerichtsstatus.Items.Clear();
            dtBerichtsstatus = db.getBerichtsstatus();
            foreach (DataRow dr in dtBerichtsstatus.Rows)
            {
                ElnoNoListViewItem item = new ElnoNoListViewItem(dr["Name"].ToString());
                // The row is read back from Tag when the selection changes.
                item.Tag = dr;
                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, dr["Systemstatus"].ToString()));
                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, dr["Standardstatus"].ToString()));
                if (!filter.StartsWith("%"))
                {
                    if (dr["Name"].ToString().ToUpper().StartsWith(filter.ToUpper()))
                    {
                        item.ImageIndex = 0;
                        item.StateImageIndex = 0;
                        lvBerichtsstatus.Items.Add(item);
                    }
                }
                else
                {
                    if (dr["Name"].ToString().ToUpper().Contains(filter.Substring(1).ToUpper()))
                    {
                        item.ImageIndex = 0;
                        item.StateImageIndex = 0;
                        lvBerichtsstatus.Items.Add(item);
                    }
                }
            }
            // The rebuilt list has no selection, so edit and delete start disabled again.
            tsbtnBerichtsstatusAendern.Enabled = false;
            tsbtnBerichtsstatusLoeschen.Enabled = false;
        }

        private void DisposeEventHandler()
        {
        }

        private void lvBerichtsstatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvBerichtsstatus.SelectedItems.Count > 0)
            {
                // With several items selected, only the first one's row is kept.
                selectedBerichtsstatus = (DataRow)lvBerichtsstatus.SelectedItems[0].Tag;
                tsbtnBerichtsstatusAendern.Enabled = true;
                tsbtnBerichtsstatusLoeschen.Enabled = true;
            }
            else
            {
                tsbtnBerichtsstatusAendern.Enabled = false;
                tsbtnBerichtsstatusLoeschen.Enabled = false;
            }
        }

        private void tsbtnBerichtsstatusNeu_Click(object sender, EventArgs e)
        {
            NeuerBerichtsstatus();
        }

        private void tsbtnBerichtsstatusAendern_Click(object sender, EventArgs e)
        {
            BerichtsstatusAendern();
        }

        private void tsbtnBerichtsstatusLoeschen_Click(object sender, EventArgs e)
        {
            BerichtsstatusLoeschen();
        }

        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            // Text containing an apostrophe is not applied: the box gets the second colour and the
            // list keeps its current contents.
            if (tstxtSuchen.Text.Trim().Length > 0)
            {  
                if (!tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    string strfilter = tstxtSuchen.Text;
                    filterListView(strfilter);
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                // Empty or blank text resets the colour and reloads using the text as it stands,
                // untrimmed.
                tstxtSuchen.BackColor = Color.White;
                string strfilter = tstxtSuchen.Text;
                filterListView(strfilter);
            }
        }

        private void NeuerBerichtsstatus()
        {
            // Called without a row, the dialog creates a new status; the list is reloaded only on
            // OK.
            BerichtsstatusVerwalten aDlg = new BerichtsstatusVerwalten(host, db, dal);
            aDlg.ShowDialog();
            if (aDlg.DialogResult == DialogResult.OK)
            {
                this.filterListView("");
            }
        }

        private void BerichtsstatusLoeschen()
        {
            if (lvBerichtsstatus.SelectedItems.Count > 0)
            {
                // Deletion proceeds only when exactly one item is selected, and only after the
                // user confirms.
                if (lvBerichtsstatus.SelectedItems.Count == 1)
                {
                    if (selectedBerichtsstatus != null)
                    {
                        int id = Convert.ToInt32(selectedBerichtsstatus["ID"].ToString());

                        if (MessageBox.Show("Soll der Berichtsstatus '" + selectedBerichtsstatus["Name"].ToString() + "' endgültig gelöscht werden?", "Berichtsstatus löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            db.deleteBerichtsstatus(Convert.ToInt32(selectedBerichtsstatus["ID"].ToString()));
                            // Reloads unfiltered, so any search text still in the box no longer
                            // matches the list.
                            this.filterListView("");
                        }
                    }
                }
            }
        }

        private void BerichtsstatusAendern()
        {
            if (lvBerichtsstatus.SelectedItems.Count > 0)
            {
                // Passes the stored row so the dialog edits that status.
                BerichtsstatusVerwalten aDlg = new BerichtsstatusVerwalten(selectedBerichtsstatus, host, db, dal);
                aDlg.ShowDialog();
                if (aDlg.DialogResult == DialogResult.OK)
                {
                    this.filterListView("");
                }
            }
        }

    }
}
