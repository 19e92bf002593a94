/*
 * Lists the Dringlichkeiten read through ArbeitsberichteDB in a details view, with each item's Tag
 * holding its DataRow. Selecting an item stores that row in selectedDringlichkeit and enables edit
 * and delete. New and edit open frmDringlichkeit and reload the list after OK, while delete first
 * asks the database how often the entry is used. Every change ends in filterListView, which
 * rebuilds the items and clears the selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.DAL;
using ZenraVo.ITF;
using TalviTec.BLL;

namespace TalviTec.Verwaltung
{
    /// <summary>
    /// Verwaltungsbereich der Dringlichkeiten (MOD_AB_DRINGLICHKEITEN) in ihrer Reihenfolge:
    /// anlegen und bearbeiten mit frmDringlichkeit, löschen nur, solange kein Arbeitsbericht sie
    /// verwendet. Der Host zeigt den Bereich nur bei aktiver Störung.
    /// </summary>
    public class vDringlichkeiten : UserControl
    {
        /// <summary>
        /// dal and db stay null until setDAL is called.
        /// </summary>
        private DataAccessSQLClient dal;
        private IPluginHost host;
        private ArbeitsberichteDB db;
        /// <summary>
        /// The DataRow behind the selected item, or null. It belongs to the table of the last load,
        /// so filterListView drops it.
        /// </summary>
        private DataRow selectedDringlichkeit = null;

        private ToolStrip toolStripDringlichkeiten = new ToolStrip();
        private ToolStripButton tsbtnDringlichkeitAnlegen = new ToolStripButton("Dringlichkeit anlegen");
        private ToolStripButton tsbtnDringlichkeitAendern = new ToolStripButton("Dringlichkeit bearbeiten");
        private ToolStripButton tsbtnDringlichkeitLoeschen = new ToolStripButton("Dringlichkeit löschen");
        private ListView lvDringlichkeiten = new ListView();

        public vDringlichkeiten()
        {
            tsbtnDringlichkeitAnlegen.Image = Properties.Resources.GlobalNew;
            tsbtnDringlichkeitAendern.Image = Properties.Resources.GlobalEdit;
            tsbtnDringlichkeitLoeschen.Image = Properties.Resources.GlobalDelete;
            toolStripDringlichkeiten.Items.AddRange(new ToolStripItem[] { tsbtnDringlichkeitAnlegen, tsbtnDringlichkeitAendern, tsbtnDringlichkeitLoeschen });
            lvDringlichkeiten.Name = "lvDringlichkeiten";
            lvDringlichkeiten.View = View.Details;
            lvDringlichkeiten.FullRowSelect = true;
            lvDringlichkeiten.MultiSelect = false;
            lvDringlichkeiten.HideSelection = false;
            lvDringlichkeiten.Columns.Add("Bezeichnung", 250);
            lvDringlichkeiten.Columns.Add("Aktiv", 80);
            lvDringlichkeiten.Dock = DockStyle.Fill;
            // The Fill list is added before the ToolStrip, which docks at the top by default.
            // Docking lays out the later-added strip first, so the list takes the remaining space.
            Controls.Add(lvDringlichkeiten);
            Controls.Add(toolStripDringlichkeiten);

            tsbtnDringlichkeitAnlegen.Click += delegate { DringlichkeitBearbeiten(null); };
            // Edit and double-click do nothing without a selection, which backs up the disabled
            // button.
            tsbtnDringlichkeitAendern.Click += delegate { if (selectedDringlichkeit != null) DringlichkeitBearbeiten(selectedDringlichkeit); };
            tsbtnDringlichkeitLoeschen.Click += delegate { DringlichkeitLoeschen(); };
            lvDringlichkeiten.SelectedIndexChanged += lvDringlichkeiten_SelectedIndexChanged;
            lvDringlichkeiten.DoubleClick += delegate { if (selectedDringlichkeit != null) DringlichkeitBearbeiten(selectedDringlichkeit); };
            // Fills the list when the control first loads; until then it is empty.
            Load += delegate { filterListView(); };
        }

        /// <summary>Muss vor dem Laden gerufen werden: Load liest die Liste über db.</summary>
        public void setDAL(DataAccessSQLClient pDal)
        {
            dal = pDal;
            db = new ArbeitsberichteDB(dal);
        }

        public void set_HOST(IPluginHost pHost)
        {
            host = pHost;
        }

        public void filterListView()
        {
            // Clearing first means each call replaces the whole list; a null table leaves it
            // empty.
            lvDringlichkeiten.Items.Clear();
            DataTable dt = db.getDringlichkeiten();
            if (dt != null)
                foreach (DataRow dr in dt.Rows)
                {
                    ListViewItem item = new ListViewItem(dr["Bezeichnung"].ToString());
                    item.Tag = dr;
                    // Shows the Aktiv value as its plain text conversion, with no formatting.
                    item.SubItems.Add(dr["Aktiv"].ToString());
                    lvDringlichkeiten.Items.Add(item);
                }
            // The old rows are gone, so the selection and the two buttons that depend on it are
            // reset.
            selectedDringlichkeit = null;
            tsbtnDringlichkeitAendern.Enabled = false;
            tsbtnDringlichkeitLoeschen.Enabled = false;
        }

        private void lvDringlichkeiten_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one item is selected. With none selected, the row
            // becomes null and both buttons are disabled.
            selectedDringlichkeit = lvDringlichkeiten.SelectedItems.Count > 0 ? (DataRow)lvDringlichkeiten.SelectedItems[0].Tag : null;
            tsbtnDringlichkeitAendern.Enabled = selectedDringlichkeit != null;
            tsbtnDringlichkeitLoeschen.Enabled = selectedDringlichkeit != null;
        }

        /// <summary>Neue (null) oder vorhandene Dringlichkeit im Dialog; die Liste lädt nur nach OK neu.</summary>
        private void DringlichkeitBearbeiten(DataRow pDringlichkeit)
        {
            // A null row picks the constructor for a new entry; both constructors receive the same
            // db.
            frmDringlichkeit dlg = pDringlichkeit == null ? new frmDringlichkeit(db) : new frmDringlichkeit(pDringlichkeit, db);
            // Cancel or any other result leaves the list unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
                filterListView();
        }

        private void DringlichkeitLoeschen()
        {
            // Guards against calls without a selection; the button is normally disabled in that
            // case.
            if (selectedDringlichkeit == null) return;
            int id = Convert.ToInt32(selectedDringlichkeit["ID"]);
            // An entry still referenced by any Arbeitsbericht (a count above 0) only gets a
            // notice. Otherwise the user must confirm with Yes before the entry is deleted.
            if (db.getCountDringlichkeitInVerwendungByID(id) > 0)
            {
                MessageBox.Show("Die Dringlichkeit ist bereits in Verwendung und kann daher nicht gelöscht werden.",
                    "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (MessageBox.Show("Soll die Dringlichkeit '" + selectedDringlichkeit["Bezeichnung"] + "' endgültig gelöscht werden?",
                         "Dringlichkeit löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Reloads after deleting, which also clears the now stale selection.
                db.deleteDringlichkeit(id);
                filterListView();
            }
        }
    }
}
