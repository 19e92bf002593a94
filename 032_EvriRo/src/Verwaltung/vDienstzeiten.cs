/*
 * Provides a three-tab control: two lists of master records (Dienstarten and Feuerwehren) with
 * new, edit and delete buttons, and three text fields that hold SQL statements stored under fixed
 * keys. setDAL has to run before the control loads, because the Load handler reads from db and db
 * is only created there. The lists are rebuilt from the database on load, after a dialog closes
 * with OK and after a delete. The list selection decides which toolbar buttons are enabled. Edits
 * in the text fields enable the Save button, and Save writes back only the fields that report a
 * change.
 */
using ZenraVo.BLL;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvriRo.Verwaltung
{
    public partial class vDienstzeiten : UserControl
    {
        /// <summary>
        /// Kept so it can be handed to the Dienstart and Feuerwehr dialogs, which get the
        /// connection object rather than db.
        /// </summary>
        ZenraVo.DAL.DataAccessSQLClient dal;
        ZenraVo.BLL.PersonalDB db;

        public vDienstzeiten()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call replaces db with a new PersonalDB on the given connection, so later list
        /// refreshes and saves use the latest connection.
        /// </summary>
        public void setDAL(ZenraVo.DAL.DataAccessSQLClient dal)
        {
            this.dal = dal;
            this.db = new ZenraVo.BLL.PersonalDB(this.dal);
        }

        /// <summary>
        /// The empty filter text makes both lists show every row, because StartsWith("") is true
        /// for any string.
        /// </summary>
        private void vDienstzeiten_Load(object sender, EventArgs e)
        {
            fillListViewDienstarten("");
            fillListViewFeuerwehren("");

            //Berechnungen######################################
            fillFelderBerechnungen();
        }

        #region Dienstart

        /// <summary>
        /// Rebuilds the list from getDienstarten, keeping rows whose Bezeichnung starts with
        /// psuchtext, ignoring case. For example, "feu" keeps "Feuerwehrdienst" but not
        /// "Brandschutz". Edit and delete are disabled because the rebuilt list has no selection
        /// yet.
        /// </summary>
        private void fillListViewDienstarten(string psuchtext)
        {
            DataTable dt = this.db.getDienstarten();

            lvDienstarten.Items.Clear();
            this.tsbtnBearbeitenDienstart.Enabled = false;
            this.tsbtnLoeschenDienstart.Enabled = false;

            foreach (DataRow dr in dt.Rows)
            {
                if (dr["Bezeichnung"].ToString().ToUpper().StartsWith(psuchtext.ToUpper()))
                {
                    ListViewItem li = new ListViewItem();
                    // A missing or non-numeric ID column makes Convert.ToInt32 throw, which aborts
                    // the rest of the fill.
                    ZenraVo.BLL.Dienstart da = new ZenraVo.BLL.Dienstart(Convert.ToInt32(dr["ID"].ToString()), dr["Bezeichnung"].ToString());
                    li.Text = da.Bezeichnung;
                    // The BLL object is stored in Tag so the edit and delete handlers can read ID
                    // and Bezeichnung without going back to the database.
                    li.Tag = da;
                    lvDienstarten.Items.Add(li);
                }
            }
        }
        /// <summary>
        /// Works the same way as fillListViewDienstarten, using getFeuerwehren and the Feuerwehr
        /// buttons.
        /// </summary>
        private void fillListViewFeuerwehren(string psuchtext)
        {
            DataTable dt = this.db.getFeuerwehren();

            lvFeuerwehren.Items.Clear();
            this.tsbtnBearbeitenFeuerwehr.Enabled = false;
            this.tsbtnLoeschenFeuerwehr.Enabled = false;

            foreach (DataRow dr in dt.Rows)
            {
                if (dr["Bezeichnung"].ToString().ToUpper().StartsWith(psuchtext.ToUpper()))
                {
                    ListViewItem li = new ListViewItem();
                    ZenraVo.BLL.Feuerwehr feuerwehr = new ZenraVo.BLL.Feuerwehr(Convert.ToInt32(dr["ID"].ToString()), dr["Bezeichnung"].ToString());
                    li.Text = feuerwehr.Bezeichnung;
                    li.Tag = feuerwehr;
                    lvFeuerwehren.Items.Add(li);
                }
            }
        }

        private void lvDienstarten_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkControlStatusDienstarten();
        }

        private void lvFeuerwehren_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkControlStatusFeuerwehren();
        }


        /// <summary>
        /// Edit and delete need exactly the one item that MultiSelect = false allows. With no
        /// selection both buttons stay off, which keeps SelectedItems[0] in the click handlers from
        /// being read on an empty selection.
        /// </summary>
        private void checkControlStatusDienstarten()
        {
            if (lvDienstarten.SelectedIndices.Count > 0)
            {
                this.tsbtnBearbeitenDienstart.Enabled = true;
                this.tsbtnLoeschenDienstart.Enabled = true;
            }
            else
            {
                this.tsbtnBearbeitenDienstart.Enabled = false;
                this.tsbtnLoeschenDienstart.Enabled = false;
            }

        }

        /// <summary>
        /// Does for the Feuerwehren list what checkControlStatusDienstarten does for Dienstarten.
        /// </summary>
        private void checkControlStatusFeuerwehren()
        {
            if (lvFeuerwehren.SelectedIndices.Count > 0)
            {
                this.tsbtnBearbeitenFeuerwehr.Enabled = true;
                this.tsbtnLoeschenFeuerwehr.Enabled = true;
            }
            else
            {
                this.tsbtnBearbeitenFeuerwehr.Enabled = false;
                this.tsbtnLoeschenFeuerwehr.Enabled = false;
            }

        }

        private void tsbtnNeuDienstart_Click(object sender, EventArgs e)
        {
            // The unqualified Dienstart here is the dialog in this namespace, which takes
            // precedence over the imported ZenraVo.BLL type. That is why the BLL type is fully
            // qualified elsewhere.
            Dienstart dart = new Dienstart(Dienstart.Status.Neu, null, this.dal);
            if (dart.ShowDialog() == DialogResult.OK)
            {
                fillListViewDienstarten("");
            }
        }

        /// <summary>
        /// Relies on the button being enabled only while an item is selected, since
        /// SelectedItems[0] needs one. The dialog gets the stored BLL object in update mode, and
        /// the list is refreshed only when the dialog returns OK.
        /// </summary>
        private void tsbtnBearbeitenDienstart_Click(object sender, EventArgs e)
        {
            if (lvDienstarten.SelectedItems != null)
            {
                ZenraVo.BLL.Dienstart da = (ZenraVo.BLL.Dienstart)lvDienstarten.SelectedItems[0].Tag;
                Dienstart dart = new Dienstart(Dienstart.Status.Aktualisieren, da, this.dal);
                if (dart.ShowDialog() == DialogResult.OK)
                {
                    fillListViewDienstarten("");
                }
            }
        }

        /// <summary>
        /// The steps run in order: confirm with the user, then ask Check_Dienstart_OnUse, and
        /// delete and refresh only when no person uses the record. If the record is in use, the
        /// list stays unchanged and a message is shown.
        /// </summary>
        private void tsbtnLoeschenDienstart_Click(object sender, EventArgs e)
        {
            if (lvDienstarten.SelectedIndices.Count > 0)
            {
                ZenraVo.BLL.Dienstart da = (ZenraVo.BLL.Dienstart)lvDienstarten.SelectedItems[0].Tag;
                // The ID is read before the confirmation box so the usage check and the delete use
                // the same value.
                int id = da.ID;
                if (MessageBox.Show("Soll die Dienstart '" + da.Bezeichnung + "' sicher gelöscht werden?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!this.db.Check_Dienstart_OnUse(id))
                    {
                        this.db.DeleteDienstart(id);
                        fillListViewDienstarten("");
                    }
                    else
                    {
                        MessageBox.Show("Dieser Dienstart sind bereits Personen zugewiesen. Löschen nicht möglich");
                    }

                }
            }
        }

        private void tsbtnNeuFeuerwehr_Click(object sender, EventArgs e)
        {
            Feuerwehr fw = new Feuerwehr(Feuerwehr.Status.Neu, null, this.dal);
            if (fw.ShowDialog() == DialogResult.OK)
            {
                fillListViewFeuerwehren("");
            }
        }

        /// <summary>
        /// Follows the same selection rule as the Dienstart edit handler, opening the Feuerwehr
        /// dialog in update mode.
        /// </summary>
        private void tsbtnBearbeitenFeuerwehr_Click(object sender, EventArgs e)
        {
            if (lvFeuerwehren.SelectedItems != null)
            {
                ZenraVo.BLL.Feuerwehr feuerwehr = (ZenraVo.BLL.Feuerwehr)lvFeuerwehren.SelectedItems[0].Tag;
                Feuerwehr fw = new Feuerwehr(Feuerwehr.Status.Aktualisieren, feuerwehr, this.dal);
                if (fw.ShowDialog() == DialogResult.OK)
                {
                    fillListViewFeuerwehren("");
                }
            }
        }

        /// <summary>
        /// Uses the same confirm, check, delete and refresh order as the Dienstart delete, with
        /// Check_Feuerwehr_OnUse guarding DeleteFeuerwehr.
        /// </summary>
        private void tsbtnLoeschenFeuerwehr_Click(object sender, EventArgs e)
        {
            if (lvFeuerwehren.SelectedIndices.Count > 0)
            {
                ZenraVo.BLL.Feuerwehr fw = (ZenraVo.BLL.Feuerwehr)lvFeuerwehren.SelectedItems[0].Tag;
                int id = fw.ID;
                if (MessageBox.Show("Soll die Feuerwehr '" + fw.Bezeichnung + "' sicher gelöscht werden?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!this.db.Check_Feuerwehr_OnUse(id))
                    {
                        this.db.DeleteFeuerwehr(id);
                        fillListViewFeuerwehren("");
                    }
                    else
                    {
                        MessageBox.Show("Dieser Feuerwehr sind bereits Personen zugewiesen. Löschen nicht möglich");
                    }

                }
            }
        }

        /// <summary>
        /// Clearing the selection when the tab loses focus means coming back to it does not show
        /// edit or delete buttons enabled for an item that is no longer highlighted.
        /// </summary>
        private void tpDienstart_Leave(object sender, EventArgs e)
        {
            this.lvDienstarten.SelectedItems.Clear();
            this.tsbtnLoeschenDienstart.Enabled = false;
            this.tsbtnBearbeitenDienstart.Enabled = false;
        }

        private void tpFeuerwehren_Leave(object sender, EventArgs e)
        {
            this.lvFeuerwehren.SelectedItems.Clear();
            this.tsbtnLoeschenFeuerwehr.Enabled = false;
            this.tsbtnBearbeitenFeuerwehr.Enabled = false;
        }

        #endregion

        #region Berechnungen
        /// <summary>
        /// Loads the stored SQL for each of the three keys into its field. A null or empty result
        /// is passed on as null. The same key strings are used in tsbtnSave_Click, so a change to
        /// one must be made in both places.
        /// </summary>
        private void fillFelderBerechnungen()
        {
            string sql = this.db.GetSQLBerechnungDienstzeit("PERSONAL.BERECHNUNG.EHRUNGEN");
            if (string.IsNullOrEmpty(sql))
            {
                feld_Ehrungen.bindControl(null);
            }
            else
            {
                feld_Ehrungen.bindControl(sql);
            }

            sql = this.db.GetSQLBerechnungDienstzeit("PERSONAL.BERECHNUNG.BEFOERDERUNGEN");
            if (string.IsNullOrEmpty(sql))
            {
                feld_Befoerderungen.bindControl(null);
            }
            else
            {
                feld_Befoerderungen.bindControl(sql);
            }

            sql = this.db.GetSQLBerechnungDienstzeit("PERSONAL.BERECHNUNG.DIENSTZEIT");
            if (string.IsNullOrEmpty(sql))
            {
                feld_Dienstzeit.bindControl(null);
            }
            else
            {
                feld_Dienstzeit.bindControl(sql);
            }
        }

        private void feld_Ehrungen_HasChanged(object sender, EventArgs e)
        {
            this.HasChanged();
        }

        private void feld_Befoerderungen_HasChanged(object sender, EventArgs e)
        {
            this.HasChanged();
        }

        /// <summary>
        /// Save is enabled while at least one of the three fields reports WurdeGeaendert, and
        /// disabled when none does. This is re-evaluated on every change event from any field.
        /// </summary>
        public void HasChanged()
        {
            if (feld_Ehrungen.WurdeGeaendert || feld_Befoerderungen.WurdeGeaendert || feld_Dienstzeit.WurdeGeaendert)
            {
                this.tsbtnSave.Enabled = true;
            }
            else
            {
                this.tsbtnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Each changed field is written under the same key it was loaded from, and unchanged
        /// fields are skipped. Save is disabled afterwards whether or not anything was written.
        /// </summary>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            if (feld_Ehrungen.WurdeGeaendert)
            {
                this.db.AddBerechnungDienstzeit(feld_Ehrungen.Wert.ToString(), "PERSONAL.BERECHNUNG.EHRUNGEN");
            }
            if (feld_Befoerderungen.WurdeGeaendert)
            {
                this.db.AddBerechnungDienstzeit(feld_Befoerderungen.Wert.ToString(), "PERSONAL.BERECHNUNG.BEFOERDERUNGEN");
            }
            if (feld_Dienstzeit.WurdeGeaendert)
            {
                this.db.AddBerechnungDienstzeit(feld_Dienstzeit.Wert.ToString(), "PERSONAL.BERECHNUNG.DIENSTZEIT");
            }
            this.tsbtnSave.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Wired to the Dienstzeit field so that it feeds the same check as the other two fields.
        /// </summary>
        private void feld_Dienstzeit_HasChanged(object sender, EventArgs e)
        {
            this.HasChanged();
        }
    }

}
