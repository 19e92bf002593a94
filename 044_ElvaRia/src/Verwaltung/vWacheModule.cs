/*
 * Lists the watch modules with their type name and lets the user create, edit and delete them.
 * setDAL must run before the control loads, because it builds the WacheDB that loading and every
 * button use. fillListview reloads the whole list from the database and stores each row in its
 * item's Tag. The create and edit buttons open the WacheModul dialog and refresh the list only
 * when it returns OK. Deleting is refused while the module is still in use, and otherwise it asks
 * for confirmation first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.DAL;
using ElvaRia.BLL;
using ZenraVo.CTR;

namespace ElvaRia.Verwaltung
{
    /// <summary>
    /// Auflistung der Module der Wachen mit ihrem Modultyp; legt sie mit dem Dialog WacheModul an und
    /// bearbeitet sie. Die Module eines Typs sind die Spalten dieses Typs im Dienstplan.
    /// </summary>
    public partial class vWacheModule : UserControl
    {
        DataAccessSQLClient dal;
        WacheDB db;
        /// <summary>
        /// Tabelle mit den aktuellen Modulen
        /// </summary>
        DataTable dtModule = new DataTable();

        public vWacheModule()
        {
            InitializeComponent();
            this.elnoNoListView1.Columns.Add(new ElnoNoColumnHeader("Name", 200));
            this.elnoNoListView1.Columns.Add(new ElnoNoColumnHeader("Modultyp", 200));
        }

        /// <summary>
        /// Must be called before the control loads, because Load and every handler use db and dal.
        /// </summary>
        public void setDAL(DataAccessSQLClient dal)
        {
            this.dal = dal;
            this.db = new WacheDB(this.dal);
        }

        private void vWacheModule_Load(object sender, EventArgs e)
        {
            fillListview();
        }

        private void fillListview()
        {
            this.elnoNoListView1.Items.Clear();
            // Each refresh replaces dtModule, so the rows in the items' Tags and the table handed
            // to the dialogs always come from the same load.
            dtModule = db.GetModule();
            // When the query yields no table, the list stays empty after the Clear above.
            if (dtModule == null)
                return;
            foreach (DataRow dr in dtModule.Rows)
            {
                ElnoNoListViewItem item = new ElnoNoListViewItem(dr["Name"].ToString());
                item.SubItems.Add(dr["ModulTypName"].ToString());
                // Keeping the DataRow in Tag lets edit and delete read the ID and the values
                // without another query.
                item.Tag = dr;
                this.elnoNoListView1.Items.Add(item);
            }
            checkControlStatus();
        }

        private void tsbtnModulAnlegen_Click(object sender, EventArgs e)
        {
            // A new module has no row yet, so null is passed; the current module table goes along
            // in both create and edit.
            WacheModul wm = new WacheModul(WacheModul.Status.Neu, null, dal, dtModule);
            if (wm.ShowDialog() == DialogResult.OK)
            {
                fillListview();
            }
        }

        private void tsbtnModulBearbeiten_Click(object sender, EventArgs e)
        {
            // Only the first selected item is used, even if several are selected.
            if (this.elnoNoListView1.SelectedIndices.Count > 0)
            {
                DataRow dr = (DataRow)this.elnoNoListView1.SelectedItems[0].Tag;
                WacheModul wm = new WacheModul(WacheModul.Status.Aktualisieren, dr, dal, dtModule);
                if (wm.ShowDialog() == DialogResult.OK)
                {
                    fillListview();
                }
            }
        }

        private void tsbtnModulLoeschen_Click(object sender, EventArgs e)
        {
            if (this.elnoNoListView1.SelectedIndices.Count > 0)
            {
                DataRow dr = (DataRow)this.elnoNoListView1.SelectedItems[0].Tag;
                // Convert.ToInt32 throws if the row's ID is DBNull.
                int iModulID = Convert.ToInt32(dr["ID"]);
                //prüfen, ob das Modul schon im Dienstplan verwendet wird; dann kann es nicht gelöscht werden
                if (db.IstInBenutzung(iModulID, 2))
                {
                    MessageBox.Show("Es existieren noch Zuordnungen, die dieses Modul verwenden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (MessageBox.Show("Wirklich löschen?", "Löschen bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    db.DeleteModul(iModulID);
                    fillListview();
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkControlStatus();
        }

        /// <summary>
        /// Called after every refresh as well, because clearing the items also drops the selection.
        /// </summary>
        private void checkControlStatus()
        {
            bool ausgewaehlt = this.elnoNoListView1.SelectedIndices.Count > 0;
            this.tsbtnModulBearbeiten.Enabled = ausgewaehlt;
            this.tsbtnModulLoeschen.Enabled = ausgewaehlt;
        }
    }
}
