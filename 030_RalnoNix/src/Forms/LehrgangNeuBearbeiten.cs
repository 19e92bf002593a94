/*
 * Runs a docked tab that creates or edits a course. The constructor fills the selection lists,
 * then either prepares an empty new course with the detail tabs disabled or calls loadLehrgang,
 * which fills the header and reloads every detail list. setRechte then enables the controls
 * according to the global rights and the closed flag. Saving the header inserts or updates the
 * course, switches to EDIT, reloads everything and raises Saved. The detail buttons write directly
 * through the data classes and reload their own list. Each list item's Tag holds the row ID, or
 * for participants the Personal object, which later actions read back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RalnoNix.BLL;
using RalnoNix.BLL.Zugriff;
using RalnoNix.Controls;
using RalnoNix.Helper;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.BLL;

namespace RalnoNix.Forms
{
    /// <summary>
    /// Tab to create (Status.NEW) or edit (Status.EDIT) a course: its master data (type, leader,
    /// period, participant limits, status, memo) and, once it is saved, its days, trainers with
    /// their days, department reservations, participants with grades and documents. Closing the
    /// course copies the participants' results into the staff training records
    /// (pTBL_PERSONAL_LEHRGAENGE). Saved is raised after each save of the master data.
    /// </summary>
    public class LehrgangNeuBearbeiten : DockContent
    {
        public delegate void SavedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised after the header is saved and after the course is closed, in both cases after the
        /// tab has reloaded from the database.
        /// </summary>
        public event SavedDelegate Saved;

        /// <summary>
        /// Empty or null for a new course; after the first save it holds the ID returned by
        /// AddLehrgang, and every detail call is keyed by it.
        /// </summary>
        private string _LehrgangsID;
        /// <summary>
        /// Forced to NEW when no ID is given and switched to EDIT after the first save; decides
        /// whether saving inserts or updates and whether closing is offered.
        /// </summary>
        private Global.Status _Status;
        /// <summary>
        /// True once the course is closed; setRechte then locks the tab unless master mode is
        /// granted.
        /// </summary>
        private bool _Abgeschlossen = false;

        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnSchliessen;
        private ToolStripButton tsbtnSpeichern;
        private ToolStripButton tsbtnAbschliessen;
        private TableLayoutPanel tlpKopf;
        private ComboBox cbLehrgangstyp;
        private ComboBox cbLehrgangsleiter;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnde;
        private NumericUpDown nudMinTeilnehmer;
        private NumericUpDown nudMaxTeilnehmer;
        private ComboBox cbStatus;
        private TextBox txtMemo;
        private TabControl tabDetails;
        private ListView lvTage;
        private ListView lvAusbilder;
        private CheckedListBox clbAusbilderTage;
        private ComboBox cbAusbilder;
        private ListView lvReservierungen;
        private ComboBox cbAbteilung;
        private NumericUpDown nudReservierung;
        private ListView lvTeilnehmer;
        private ComboBox cbTeilnehmer;
        private LehrgangDokumente ctrlDokumente;
        /// <summary>
        /// True while loadAusbilderTage sets check marks in code, so that
        /// clbAusbilderTage_ItemCheck does not write those changes back as if the user had made
        /// them.
        /// </summary>
        private bool bLadeAusbilderTage = false;

        /// <summary>
        /// start and ende are used only for a new course, to preset its period.
        /// </summary>
        public LehrgangNeuBearbeiten(string id, Global.Status status, DateTime? start, DateTime? ende)
        {
            _LehrgangsID = id;
            _Status = status;

            InitializeComponent();
            this.Icon = Properties.Resources.Lehrgang2;

            // Must run before loadLehrgang, because loading selects values in these bound combo
            // boxes.
            fillAuswahlListen();

            // A missing ID is treated as a new course even when EDIT was passed.
            if (_Status == Global.Status.NEW || String.IsNullOrEmpty(_LehrgangsID))
            {
                _Status = Global.Status.NEW;
                this.Text = "Neuer Lehrgang";
                if (start.HasValue) dtpStart.Value = start.Value;
                if (ende.HasValue) dtpEnde.Value = ende.Value;
                cbStatus.SelectedItem = LehrgangStatus._Bezeichnung.IN_PLANUNG;
                // Days, trainers, reservations, participants and documents need a stored course
                // ID, so these tabs stay disabled until the first save enables them.
                tabDetails.Enabled = false;
                tsbtnAbschliessen.Enabled = false;
            }
            else
            {
                loadLehrgang();
            }
            // Runs last because it overrides the enabled states set above.
            setRechte();
        }

        /// <summary>ID of the course; empty while a new course is not saved.</summary>
        public string LehrgangsID
        {
            get { return _LehrgangsID; }
        }

        #region Laden

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource so that each list binds with its
        /// final columns. Leaders and trainers come only from their staff groups, while
        /// participants can be any staff member.
        /// </summary>
        private void fillAuswahlListen()
        {
            cbLehrgangstyp.DisplayMember = "Bezeichnung";
            cbLehrgangstyp.ValueMember = "ID";
            cbLehrgangstyp.DataSource = clsLehrgangHelper.GetLehrgangstypen();

            cbLehrgangsleiter.DisplayMember = "Name";
            cbLehrgangsleiter.ValueMember = "ID";
            cbLehrgangsleiter.DataSource = clsLehrgangHelper.GetPersonalInGruppen(Global.lstLehrgangsleiterPersonalGruppenIDs);
            // No leader is preselected for a new course; saving refuses until one is chosen.
            cbLehrgangsleiter.SelectedIndex = -1;

            cbAusbilder.DisplayMember = "Name";
            cbAusbilder.ValueMember = "ID";
            cbAusbilder.DataSource = clsLehrgangHelper.GetPersonalInGruppen(Global.lstAusbilderPersonalGruppenIDs);

            cbTeilnehmer.DisplayMember = "Name";
            cbTeilnehmer.ValueMember = "ID";
            cbTeilnehmer.DataSource = clsLehrgangHelper.GetPersonal();

            // Departments are loaded into the shared cache only when it is still empty.
            if (Global.abteilungen == null) Global.refreshAbteilungen();
            List<Abteilung> abteilungen = Global.abteilungen.Values;
            cbAbteilung.DisplayMember = "Bezeichnung";
            cbAbteilung.ValueMember = "ID";
            cbAbteilung.DataSource = abteilungen;

            // The items are the enum values themselves, so SelectedItem.ToString() yields the name
            // that setStatus receives.
            foreach (LehrgangStatus._Bezeichnung s in Enum.GetValues(typeof(LehrgangStatus._Bezeichnung)))
                cbStatus.Items.Add(s);
        }

        private void loadLehrgang()
        {
            DataTable dt = clsLehrgaenge.GetLehrgangByID(_LehrgangsID);
            // A missing course leaves a read-only tab with saving and closing disabled.
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("Der Lehrgang wurde nicht gefunden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tabDetails.Enabled = false;
                tsbtnSpeichern.Enabled = false;
                tsbtnAbschliessen.Enabled = false;
                return;
            }
            DataRow row = dt.Rows[0];
            cbLehrgangstyp.SelectedValue = Convert.ToInt32(row["LehrgangstypID"]);
            cbLehrgangsleiter.SelectedValue = Convert.ToInt32(row["LehrgangsleiterID"]);
            // The stored leader's ID is missing from the list bound above, so nothing is selected.
            if (cbLehrgangsleiter.SelectedIndex < 0)
            {
                // the leader is no longer in a leader group: keep him selectable
                DataTable leiter = (DataTable)cbLehrgangsleiter.DataSource;
                // The values are positional: the ID goes into the first column and the leader's
                // name into the fourth, so they must match the column order of the table
                // GetPersonalInGruppen returns.
                leiter.Rows.Add(row["LehrgangsleiterID"], null, null, row["Lehrgangsleiter"]);
                cbLehrgangsleiter.SelectedValue = Convert.ToInt32(row["LehrgangsleiterID"]);
            }
            dtpStart.Value = Convert.ToDateTime(row["Start"]);
            dtpEnde.Value = Convert.ToDateTime(row["Ende"]);
            // An empty limit is shown as 0; a maximum of 0 means no participant limit when
            // participants are added.
            nudMinTeilnehmer.Value = row["MinTeilnehmer"] == DBNull.Value ? 0 : Convert.ToDecimal(row["MinTeilnehmer"]);
            nudMaxTeilnehmer.Value = row["MaxTeilnehmer"] == DBNull.Value ? 0 : Convert.ToDecimal(row["MaxTeilnehmer"]);
            txtMemo.Text = row["Memo"].ToString();
            try
            {
                // Enum.Parse throws ArgumentException for empty or unknown status text. The combo
                // box is then left empty, and saving skips setStatus.
                cbStatus.SelectedItem = (LehrgangStatus._Bezeichnung)Enum.Parse(typeof(LehrgangStatus._Bezeichnung), row["Status"].ToString());
            }
            catch (ArgumentException)
            {
                cbStatus.SelectedIndex = -1;
            }
            // DBNull counts as not closed.
            _Abgeschlossen = row["Abgeschlossen"] != DBNull.Value && Convert.ToBoolean(row["Abgeschlossen"]);

            // Uses the display text of the type just selected.
            this.Text = "Lehrgang " + _LehrgangsID + " - " + cbLehrgangstyp.Text;

            // loadTage and loadAusbilder each re-tick the trainer days, and loadTeilnehmer also
            // refreshes the reservations, so these calls bring every tab up to date.
            loadTage();
            loadAusbilder();
            loadReservierungen();
            loadTeilnehmer();
            ctrlDokumente.bindData(_LehrgangsID, row["LehrgangstypID"]);
        }

        /// <summary>
        /// Each day appears as dd.MM.yyyy text in both the day list and the trainer-day checklist.
        /// That text is the only link between the two: loadAusbilderTage matches it, and
        /// clbAusbilderTage_ItemCheck and btnTagLoeschen_Click parse it back with the same format.
        /// </summary>
        private void loadTage()
        {
            lvTage.Items.Clear();
            clbAusbilderTage.Items.Clear();
            foreach (DataRow row in clsLehrgangstage.GetLehrgangsTageByLehrgangsID(_LehrgangsID).Rows)
            {
                DateTime datum = Convert.ToDateTime(row["Datum"]);
                ListViewItem item = lvTage.Items.Add(datum.ToString("dd.MM.yyyy"));
                // The day row ID that btnTagLoeschen_Click deletes by.
                item.Tag = row["ID"].ToString();
                clbAusbilderTage.Items.Add(datum.ToString("dd.MM.yyyy"));
            }
            // Rebuilding the checklist cleared its check marks, so they are set again for the
            // selected trainer.
            loadAusbilderTage();
        }

        private void loadAusbilder()
        {
            lvAusbilder.Items.Clear();
            DataTable personal = clsLehrgangHelper.GetPersonal();
            foreach (DataRow row in clsAusbilder.GetAusbilderByLehrgangID(_LehrgangsID).Rows)
            {
                // Names come from the full staff table; a trainer missing from it is shown by
                // PersonalID.
                DataRow[] treffer = personal.Select("ID = " + Convert.ToInt32(row["PersonalID"]));
                ListViewItem item = lvAusbilder.Items.Add(treffer.Length > 0 ? treffer[0]["Name"].ToString() : row["PersonalID"].ToString());
                // The Tag is the trainer assignment row ID, not the person ID; day entries and
                // removal use it.
                item.Tag = row["ID"].ToString();
            }
            // Clearing the list drops the selection, so the day checklist is unticked and disabled
            // until a trainer is selected again.
            loadAusbilderTage();
        }

        /// <summary>Ticks the course days on which the selected trainer teaches.</summary>
        private void loadAusbilderTage()
        {
            bLadeAusbilderTage = true;
            for (int i = 0; i < clbAusbilderTage.Items.Count; i++) clbAusbilderTage.SetItemChecked(i, false);
            // Without a selected trainer the checklist cannot be edited, so ItemCheck always has a
            // trainer.
            clbAusbilderTage.Enabled = lvAusbilder.SelectedItems.Count > 0;
            if (lvAusbilder.SelectedItems.Count > 0)
            {
                foreach (DataRow row in clsAusbilderTage.GetAusbilderTageByAusbilderID(lvAusbilder.SelectedItems[0].Tag.ToString()).Rows)
                {
                    // A trainer day that is not among the course days gives -1 and is skipped.
                    int i = clbAusbilderTage.Items.IndexOf(Convert.ToDateTime(row["Datum"]).ToString("dd.MM.yyyy"));
                    if (i >= 0) clbAusbilderTage.SetItemChecked(i, true);
                }
            }
            bLadeAusbilderTage = false;
        }

        private void loadReservierungen()
        {
            lvReservierungen.Items.Clear();
            foreach (DataRow row in clsReservierungen.GetReservierungenByLehrgangID(_LehrgangsID).Rows)
            {
                ListViewItem item = lvReservierungen.Items.Add(row["Abteilung"].ToString());
                item.SubItems.Add(row["MengeReservierung"].ToString());
                item.SubItems.Add(row["AbteilungsTeilnehmerZugewiesen"].ToString());
                // Reservation row ID, used by btnReservierungLoeschen_Click.
                item.Tag = row["ID"].ToString();
            }
        }

        private void loadTeilnehmer()
        {
            lvTeilnehmer.Items.Clear();
            // The staff lookup is created on first use and then shared through Global.
            if (Global.personalDB == null) Global.personalDB = new PersonalDB(Global.DAL);
            foreach (DataRow row in clsTeilnehmer.GetTeilnehmerByLehrgangID(_LehrgangsID).Rows)
            {
                Personal person = Global.personalDB.GetPersonal(Convert.ToInt32(row["PersonalID"]));
                // Participants whose person cannot be found are skipped, so they are neither shown
                // nor removable or gradable here.
                if (person == null) continue;
                ListViewItem item = lvTeilnehmer.Items.Add(person.Nachname + ", " + person.Vorname);
                item.SubItems.Add(row["Abteilung"].ToString());
                item.SubItems.Add(row["NoteTheorie"].ToString());
                item.SubItems.Add(row["NotePraxis"].ToString());
                item.SubItems.Add(row["NoteGesamt"].ToString());
                // A success value of DBNull is shown as "Nein".
                item.SubItems.Add(row["TeilnahmeErfolgreich"] != DBNull.Value && Convert.ToBoolean(row["TeilnahmeErfolgreich"]) ? "Ja" : "Nein");
                item.SubItems.Add(row["Bemerkung"].ToString());
                // NoteNeuBearbeiten reads the person from the Tag
                item.Tag = person;
            }
            // The reservation list shows assigned counts that change with the participants, so it
            // is reloaded together with them.
            loadReservierungen();
        }

        /// <summary>
        /// The master data need EditLehrgang (or master mode); participants need
        /// LehrgangTeilnehmerZuweisen or EditLehrgang. A closed course is read-only except in
        /// master mode.
        /// </summary>
        private void setRechte()
        {
            // For example, a closed course without master mode gives gesperrt true, and kopf
            // becomes false even with the edit right.
            bool gesperrt = _Abgeschlossen && !Global.bRight_EditLehrgangMasterMode;
            bool kopf = Global.bRight_EditLehrgang && !gesperrt;
            // For a new course only the create right counts; the closed flag does not apply yet.
            if (_Status == Global.Status.NEW) kopf = Global.bRight_CreateLehrgang;

            tlpKopf.Enabled = kopf;
            tsbtnSpeichern.Enabled = kopf;
            foreach (TabPage page in tabDetails.TabPages)
            {
                // Matches the page name set in InitializeComponent; renaming the page would give
                // it the header rule instead.
                if (page.Name == "tpTeilnehmer")
                    page.Enabled = (Global.bRight_EditLehrgang || Global.bRight_TeilnehmerZuweisen) && !gesperrt;
                else
                    page.Enabled = kopf;
            }
            // The documents control is only ever switched to read-only here, never back.
            if (!kopf) ctrlDokumente.setEditableFalse();
            // Closing is offered only for a saved, unclosed course and only with the close right.
            tsbtnAbschliessen.Enabled = _Status == Global.Status.EDIT && Global.bRight_CloseLehrgang && !_Abgeschlossen;
        }

        #endregion

        #region Speichern / Abschließen

        private void tsbtnSchliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsbtnSpeichern_Click(object sender, EventArgs e)
        {
            // Each check returns before anything is written, so a refused save changes nothing.
            if (cbLehrgangstyp.SelectedValue == null || cbLehrgangsleiter.SelectedValue == null)
            {
                MessageBox.Show("Bitte Lehrgangstyp und Lehrgangsleiter auswählen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (dtpEnde.Value.Date < dtpStart.Value.Date)
            {
                MessageBox.Show("Das Ende des Lehrgangs liegt vor dem Start.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // For example, min 2 with max 0 is refused, so the "no limit" maximum of 0 passes only
            // with a minimum of 0.
            if (nudMaxTeilnehmer.Value < nudMinTeilnehmer.Value)
            {
                MessageBox.Show("Die maximale Teilnehmerzahl ist kleiner als die minimale.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            object typ = cbLehrgangstyp.SelectedValue;
            object leiter = cbLehrgangsleiter.SelectedValue;
            // Only the date parts are stored; times are dropped.
            object start = dtpStart.Value.Date;
            object ende = dtpEnde.Value.Date;
            object min = (int)nudMinTeilnehmer.Value;
            object max = (int)nudMaxTeilnehmer.Value;

            if (_Status == Global.Status.NEW)
            {
                // Both calls take max before min; keep this order when editing them.
                long id = clsLehrgaenge.AddLehrgang(typ, leiter, start, ende, max, min, txtMemo.Text);
                _LehrgangsID = id.ToString();
                // From now on the same tab updates this ID instead of inserting again.
                _Status = Global.Status.EDIT;
            }
            else
            {
                clsLehrgaenge.UpdateLehrgang(_LehrgangsID, typ, leiter, start, ende, max, min, txtMemo.Text);
            }
            // The status is written separately and skipped when none is selected.
            if (cbStatus.SelectedItem != null)
                clsLehrgaenge.setStatus(_LehrgangsID, cbStatus.SelectedItem.ToString());

            // Enabled now that an ID exists; setRechte may disable parts again after the reload.
            tabDetails.Enabled = true;
            loadLehrgang();
            setRechte();

            if (Saved != null) Saved(this, EventArgs.Empty);
        }

        /// <summary>
        /// Closes the course and writes each participant's grades and success into the staff
        /// training records; records of an earlier transfer of this course are replaced.
        /// </summary>
        private void tsbtnAbschliessen_Click(object sender, EventArgs e)
        {
            // Checks the right and the ID again in addition to the button state.
            if (!Global.bRight_CloseLehrgang || String.IsNullOrEmpty(_LehrgangsID)) return;
            if (MessageBox.Show("Möchten Sie diesen Lehrgang wirklich abschließen? Die Ergebnisse werden in die Personaldaten übernommen.", "Frage",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The type recorded for each participant is the one currently shown in the combo box.
            object typ = cbLehrgangstyp.SelectedValue;
            // Earlier transferred records of this course are removed before the loop writes the
            // current participant rows.
            clsLehrgaenge.RemoveLehrgangFromPersonal(_LehrgangsID);
            foreach (DataRow row in clsTeilnehmer.GetTeilnehmerByLehrgangID(_LehrgangsID).Rows)
            {
                // A missing success value is written as false; grades and remarks are passed on as
                // stored, DBNull included.
                object erfolgreich = row["TeilnahmeErfolgreich"] == DBNull.Value ? (object)false : row["TeilnahmeErfolgreich"];
                clsLehrgaenge.AddLehrgang2Personal(_LehrgangsID, typ, row["PersonalID"], row["NoteTheorie"], row["NotePraxis"], row["NoteGesamt"], erfolgreich, row["Bemerkung"]);
            }
            clsLehrgaenge.setAbgeschlossen(_LehrgangsID);
            clsLehrgaenge.setStatus(_LehrgangsID, LehrgangStatus._Bezeichnung.ABGESCHLOSSEN.ToString());

            // After the reload _Abgeschlossen is true, so setRechte locks the tab and disables
            // closing unless master mode is granted.
            loadLehrgang();
            setRechte();
            if (Saved != null) Saved(this, EventArgs.Empty);
        }

        #endregion

        #region Lehrgangstage

        private void btnTagNeu_Click(object sender, EventArgs e)
        {
            // Passing null opens the day dialog for a new day; the list is reloaded only if the
            // dialog returns OK.
            LehrgangstagNeuBearbeiten frm = new LehrgangstagNeuBearbeiten(_LehrgangsID, null);
            if (frm.ShowDialog() == DialogResult.OK) loadTage();
        }

        private void btnTagBearbeiten_Click(object sender, EventArgs e)
        {
            if (lvTage.SelectedItems.Count == 0) return;
            LehrgangstagNeuBearbeiten frm = new LehrgangstagNeuBearbeiten(_LehrgangsID, lvTage.SelectedItems[0]);
            if (frm.ShowDialog() == DialogResult.OK) loadTage();
        }

        /// <summary>Removes the day and the trainers' entries for that day.</summary>
        private void btnTagLoeschen_Click(object sender, EventArgs e)
        {
            if (lvTage.SelectedItems.Count == 0) return;
            if (MessageBox.Show("Möchten Sie diesen Lehrgangstag wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            ListViewItem item = lvTage.SelectedItems[0];
            // Trainer entries for that date are deleted first, matched by course ID and the date
            // parsed from the item text; the day row is deleted afterwards.
            clsAusbilderTage.DeleteAusbilderTageByLehrgangIDDatum(_LehrgangsID, DateTime.ParseExact(item.Text, "dd.MM.yyyy", null));
            clsLehrgangstage.DeleteLehrgangsTageByID(item.Tag);
            loadTage();
        }

        #endregion

        #region Ausbilder

        private void btnAusbilderNeu_Click(object sender, EventArgs e)
        {
            if (cbAusbilder.SelectedValue == null) return;
            // Compares against the stored assignments rather than the list, by PersonalID as text.
            foreach (DataRow row in clsAusbilder.GetAusbilderByLehrgangID(_LehrgangsID).Rows)
            {
                if (row["PersonalID"].ToString() == cbAusbilder.SelectedValue.ToString())
                {
                    MessageBox.Show("Dieser Ausbilder ist dem Lehrgang bereits zugewiesen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            clsAusbilder.AddAusbilder(_LehrgangsID, cbAusbilder.SelectedValue);
            loadAusbilder();
        }

        private void btnAusbilderLoeschen_Click(object sender, EventArgs e)
        {
            if (lvAusbilder.SelectedItems.Count == 0) return;
            object id = lvAusbilder.SelectedItems[0].Tag;
            // The assignment's day entries are removed before the assignment itself.
            clsAusbilderTage.DeleteAusbilderTageByAusbilderID(id);
            clsAusbilder.DeleteAusbilderByID(id);
            loadAusbilder();
        }

        private void lvAusbilder_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadAusbilderTage();
        }

        private void clbAusbilderTage_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so e.NewValue is the state being
            // set; programmatic ticks during loading are ignored.
            if (bLadeAusbilderTage || lvAusbilder.SelectedItems.Count == 0) return;
            string ausbilderID = lvAusbilder.SelectedItems[0].Tag.ToString();
            // The date is parsed at midnight and compared with the Date part of the stored rows
            // below.
            DateTime datum = DateTime.ParseExact(clbAusbilderTage.Items[e.Index].ToString(), "dd.MM.yyyy", null);
            if (e.NewValue == CheckState.Checked)
            {
                clsAusbilderTage.AddAusbilderTage(ausbilderID, datum);
            }
            else
            {
                // Every entry of this trainer on that date is removed, including duplicates.
                foreach (DataRow row in clsAusbilderTage.GetAusbilderTageByAusbilderID(ausbilderID).Rows)
                {
                    if (Convert.ToDateTime(row["Datum"]).Date == datum) clsAusbilderTage.DeleteAusbilderTageByID(row["ID"]);
                }
            }
        }

        #endregion

        #region Reservierungen

        /// <summary>Sets the department's reservation, updating an existing one.</summary>
        private void btnReservierungSpeichern_Click(object sender, EventArgs e)
        {
            // At most one reservation per department: an existing one is updated with the new
            // count, otherwise one is added.
            if (cbAbteilung.SelectedValue == null) return;
            foreach (DataRow row in clsReservierungen.GetReservierungenByLehrgangID(_LehrgangsID).Rows)
            {
                if (row["AbteilungID"].ToString() == cbAbteilung.SelectedValue.ToString())
                {
                    clsReservierungen.UpdateReservierung(row["ID"], _LehrgangsID, cbAbteilung.SelectedValue, (int)nudReservierung.Value);
                    loadReservierungen();
                    return;
                }
            }
            clsReservierungen.AddReservierung(_LehrgangsID, cbAbteilung.SelectedValue, (int)nudReservierung.Value);
            loadReservierungen();
        }

        private void btnReservierungLoeschen_Click(object sender, EventArgs e)
        {
            if (lvReservierungen.SelectedItems.Count == 0) return;
            clsReservierungen.DeleteReservierungByID(lvReservierungen.SelectedItems[0].Tag);
            loadReservierungen();
        }

        #endregion

        #region Teilnehmer

        /// <summary>
        /// Adds the chosen person. Refused when the person takes part already, when the course is
        /// full (MaxTeilnehmer above 0), or when the person's department has a reservation whose
        /// seats are all taken.
        /// </summary>
        private void btnTeilnehmerNeu_Click(object sender, EventArgs e)
        {
            if (cbTeilnehmer.SelectedValue == null) return;
            object personalID = cbTeilnehmer.SelectedValue;
            DataTable teilnehmer = clsTeilnehmer.GetTeilnehmerByLehrgangID(_LehrgangsID);
            foreach (DataRow row in teilnehmer.Rows)
            {
                if (row["PersonalID"].ToString() == personalID.ToString())
                {
                    MessageBox.Show("Diese Person ist bereits Teilnehmer des Lehrgangs.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // For example, with max 10 and 10 rows the person is refused; a maximum of 0 disables
            // this check.
            if (nudMaxTeilnehmer.Value > 0 && teilnehmer.Rows.Count >= nudMaxTeilnehmer.Value)
            {
                MessageBox.Show("Die maximale Teilnehmerzahl ist erreicht.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The department is read from the staff table bound to cbTeilnehmer; a person without
            // one skips the reservation check.
            DataRow[] person = ((DataTable)cbTeilnehmer.DataSource).Select("ID = " + Convert.ToInt32(personalID));
            if (person.Length > 0 && person[0]["AbteilungsID"] != DBNull.Value)
            {
                object abteilungID = person[0]["AbteilungsID"];
                foreach (DataRow row in clsReservierungen.GetReservierungenByLehrgangID(_LehrgangsID).Rows)
                {
                    // Only departments with a reservation are limited. For example, with 3 seats
                    // reserved and 3 participants of that department already counted, the person
                    // is refused.
                    if (row["AbteilungID"].ToString() == abteilungID.ToString()
                        && clsTeilnehmer.GetTeilnehmerCountByLehrgangIDAbteilungID(_LehrgangsID, abteilungID) >= Convert.ToInt64(row["MengeReservierung"]))
                    {
                        MessageBox.Show("Alle reservierten Plätze der Abteilung " + row["Abteilung"] + " sind vergeben.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            // New participants start without grades or remark and with success false.
            clsTeilnehmer.AddTeilnehmer(_LehrgangsID, personalID, DBNull.Value, DBNull.Value, DBNull.Value, false, DBNull.Value);
            loadTeilnehmer();
        }

        private void btnTeilnehmerLoeschen_Click(object sender, EventArgs e)
        {
            if (lvTeilnehmer.SelectedItems.Count == 0) return;
            // The Tag is the Personal object set in loadTeilnehmer, so removal uses the person's
            // ID.
            Personal person = (Personal)lvTeilnehmer.SelectedItems[0].Tag;
            clsTeilnehmer.DeleteTeilnehmerByPersonalIDLehrgangID(_LehrgangsID, person.ID);
            loadTeilnehmer();
        }

        private void btnNote_Click(object sender, EventArgs e)
        {
            if (lvTeilnehmer.SelectedItems.Count == 0) return;
            // Also reached by double-clicking the participant list; the list is reloaded only when
            // the dialog returns OK.
            NoteNeuBearbeiten frm = new NoteNeuBearbeiten(_LehrgangsID, lvTeilnehmer.SelectedItems[0]);
            if (frm.ShowDialog() == DialogResult.OK) loadTeilnehmer();
        }

        #endregion

        #region Komponenten

        /// <summary>
        /// Builds a single-selection details list with 120-pixel columns; the handlers rely on
        /// SelectedItems[0] being the only selection.
        /// </summary>
        private static ListView liste(string name, params string[] spalten)
        {
            ListView lv = new ListView();
            lv.Name = name;
            lv.Dock = DockStyle.Fill;
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.HideSelection = false;
            lv.MultiSelect = false;
            foreach (string s in spalten) lv.Columns.Add(s, 120);
            return lv;
        }

        private static Button knopf(string text, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.AutoSize = true;
            b.Click += click;
            return b;
        }

        /// <summary>
        /// The content is added before the button bar. Docking is laid out from the last control
        /// added, so the bar takes the top and the Fill content takes the remaining space instead
        /// of lying underneath it.
        /// </summary>
        private static TabPage seite(string name, string text, Control inhalt, params Control[] leiste)
        {
            TabPage tp = new TabPage(text);
            tp.Name = name;
            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Dock = DockStyle.Top;
            flp.AutoSize = true;
            flp.Controls.AddRange(leiste);
            tp.Controls.Add(inhalt);
            tp.Controls.Add(flp);
            return tp;
        }

        /// <summary>
        /// Puts the label in column 0 and the control in column 1 of row zeile, and forces the
        /// control to fill its cell.
        /// </summary>
        private void kopfZeile(string text, Control c, int zeile)
        {
            Label l = new Label();
            l.Text = text;
            l.AutoSize = true;
            l.Anchor = AnchorStyles.Left;
            c.Dock = DockStyle.Fill;
            tlpKopf.Controls.Add(l, 0, zeile);
            tlpKopf.Controls.Add(c, 1, zeile);
        }

        /// <summary>
        /// Builds the layout in code. The controls are added in the order tabs, header, tool strip,
        /// and days checklist before trainer list, so each Fill control takes the space left over
        /// by the Top and Left controls docked after it.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbtnSchliessen = new ToolStripButton("Schließen", Properties.Resources.GlobalDelete, this.tsbtnSchliessen_Click, "tsbtnSchliessen");
            this.tsbtnSpeichern = new ToolStripButton("Speichern", Properties.Resources.Save, this.tsbtnSpeichern_Click, "tsbtnSpeichern");
            this.tsbtnAbschliessen = new ToolStripButton("Lehrgang abschließen", Properties.Resources.Lehrgang, this.tsbtnAbschliessen_Click, "tsbtnAbschliessen");
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbtnSchliessen, this.tsbtnSpeichern, this.tsbtnAbschliessen });

            this.tlpKopf = new TableLayoutPanel();
            this.tlpKopf.Dock = DockStyle.Top;
            this.tlpKopf.AutoSize = true;
            this.tlpKopf.ColumnCount = 2;
            this.tlpKopf.Padding = new Padding(6);
            this.cbLehrgangstyp = new ComboBox { Name = "cbLehrgangstyp", DropDownStyle = ComboBoxStyle.DropDownList };
            this.cbLehrgangsleiter = new ComboBox { Name = "cbLehrgangsleiter", DropDownStyle = ComboBoxStyle.DropDownList };
            this.dtpStart = new DateTimePicker { Name = "dtpStart", Format = DateTimePickerFormat.Short };
            this.dtpEnde = new DateTimePicker { Name = "dtpEnde", Format = DateTimePickerFormat.Short };
            this.nudMinTeilnehmer = new NumericUpDown { Name = "nudMinTeilnehmer", Maximum = 10000 };
            this.nudMaxTeilnehmer = new NumericUpDown { Name = "nudMaxTeilnehmer", Maximum = 10000 };
            this.cbStatus = new ComboBox { Name = "cbStatus", DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtMemo = new TextBox { Name = "txtMemo", Multiline = true, Height = 60 };
            kopfZeile("Lehrgang", cbLehrgangstyp, 0);
            kopfZeile("Lehrgangsleiter", cbLehrgangsleiter, 1);
            kopfZeile("Start", dtpStart, 2);
            kopfZeile("Ende", dtpEnde, 3);
            kopfZeile("Min. Teilnehmer", nudMinTeilnehmer, 4);
            kopfZeile("Max. Teilnehmer", nudMaxTeilnehmer, 5);
            kopfZeile("Status", cbStatus, 6);
            kopfZeile("Memo", txtMemo, 7);

            this.lvTage = liste("lvTage", "Datum");
            this.lvAusbilder = liste("lvAusbilder", "Ausbilder");
            this.lvAusbilder.Dock = DockStyle.Left;
            this.lvAusbilder.Width = 300;
            this.lvAusbilder.SelectedIndexChanged += new EventHandler(this.lvAusbilder_SelectedIndexChanged);
            this.clbAusbilderTage = new CheckedListBox { Name = "clbAusbilderTage", Dock = DockStyle.Fill, CheckOnClick = true, Enabled = false };
            this.clbAusbilderTage.ItemCheck += new ItemCheckEventHandler(this.clbAusbilderTage_ItemCheck);
            this.cbAusbilder = new ComboBox { Name = "cbAusbilder", DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
            this.lvReservierungen = liste("lvReservierungen", "Abteilung", "Reserviert", "Zugewiesen");
            this.cbAbteilung = new ComboBox { Name = "cbAbteilung", DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
            this.nudReservierung = new NumericUpDown { Name = "nudReservierung", Maximum = 10000 };
            this.lvTeilnehmer = liste("lvTeilnehmer", "Name", "Abteilung", "Theorie", "Praxis", "Gesamt", "Erfolgreich", "Bemerkung");
            this.lvTeilnehmer.DoubleClick += new EventHandler(this.btnNote_Click);
            this.cbTeilnehmer = new ComboBox { Name = "cbTeilnehmer", DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
            this.ctrlDokumente = new LehrgangDokumente();
            this.ctrlDokumente.Dock = DockStyle.Fill;

            Panel pnlAusbilder = new Panel { Dock = DockStyle.Fill };
            pnlAusbilder.Controls.Add(this.clbAusbilderTage);
            pnlAusbilder.Controls.Add(this.lvAusbilder);

            this.tabDetails = new TabControl();
            this.tabDetails.Name = "tabDetails";
            this.tabDetails.Dock = DockStyle.Fill;
            this.tabDetails.TabPages.Add(seite("tpTage", "Lehrgangstage", lvTage,
                knopf("Hinzufügen", btnTagNeu_Click), knopf("Bearbeiten", btnTagBearbeiten_Click), knopf("Löschen", btnTagLoeschen_Click)));
            this.tabDetails.TabPages.Add(seite("tpAusbilder", "Ausbilder", pnlAusbilder,
                cbAusbilder, knopf("Hinzufügen", btnAusbilderNeu_Click), knopf("Entfernen", btnAusbilderLoeschen_Click)));
            this.tabDetails.TabPages.Add(seite("tpReservierungen", "Reservierungen", lvReservierungen,
                cbAbteilung, nudReservierung, knopf("Speichern", btnReservierungSpeichern_Click), knopf("Löschen", btnReservierungLoeschen_Click)));
            this.tabDetails.TabPages.Add(seite("tpTeilnehmer", "Teilnehmer", lvTeilnehmer,
                cbTeilnehmer, knopf("Hinzufügen", btnTeilnehmerNeu_Click), knopf("Entfernen", btnTeilnehmerLoeschen_Click), knopf("Noten", btnNote_Click)));
            TabPage tpDokumente = new TabPage("Dokumente");
            tpDokumente.Name = "tpDokumente";
            tpDokumente.Controls.Add(this.ctrlDokumente);
            this.tabDetails.TabPages.Add(tpDokumente);

            this.Controls.Add(this.tabDetails);
            this.Controls.Add(this.tlpKopf);
            this.Controls.Add(this.toolStrip1);
            this.ClientSize = new Size(900, 650);
            this.Name = "LehrgangNeuBearbeiten";
            this.Text = "Lehrgang";
        }

        #endregion
    }
}
