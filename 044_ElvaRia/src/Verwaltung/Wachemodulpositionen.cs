/*
 * Dialog for creating or editing one module position: its module type, name, required flag and
 * order number, plus the qualifications linked to it. The constructor either fills the fields from
 * an existing row or prepares an empty form. Each change of the four input fields runs
 * huDatenfeldDyn_HasChanged, which proposes an order number and enables the save button.
 * Qualification changes made through WacheQualifikationen dialogs are kept as pending rows in
 * dtQuali, tagged 0 for insert, 1 for delete and 2 for update, while the grid shows the resulting
 * list. Saving first writes the position through WacheDB, then replays the pending rows as SQL
 * statements against MOD_WACHE_QUALIFIKATIONEN, keyed by the position's ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using ZenraVo;
using ZenraVo.DAL;
using ZenraVo.ITF;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ElvaRia.BLL;

namespace ElvaRia.Verwaltung
{
    /// <summary>
    /// Only a successful save sets DialogResult.OK; Abbrechen just closes, so a caller using
    /// ShowDialog gets Cancel.
    /// </summary>
    public class WacheModulpositionen : Form
    {
        /// <summary>
        /// Pending qualification changes with columns QualifikationID, Bezeichnung, Pflicht, Tag
        /// and, for Tag 2, QIDAlt (the ID being replaced). It stays null until a change is made,
        /// and it is read back after a WacheQualifikationen dialog, which receives this form,
        /// closes with OK.
        /// </summary>
        public DataTable dtQuali
        {
            get { return _dtQuali; }
            set { _dtQuali = value; }
        }


        #region Memberdefinitionen
        /// <summary>
        /// Neu inserts a new position; Aktualisieren edits the position given as drModulposition.
        /// </summary>
        public enum Status
        {
            Neu,
            Aktualisieren,
        };

        private Status myStatus;

        /// <summary>
        /// Existing positions, filtered by ModulTypID only to propose the next order number for the
        /// chosen type.
        /// </summary>
        private DataTable _dtModPosAll = null;
        DataTable _dtQuali = null;

        /// <summary>
        /// Dal runs the qualification statements directly; db reads and writes the position itself.
        /// </summary>
        private DataAccessSQLClient Dal;
        private WacheDB db;

        private DataRow drModulposition = null;
        /// <summary>
        /// ID of the edited position, taken from drModulposition; it stays 0 in Neu mode.
        /// </summary>
        private int posID = 0;

        private System.ComponentModel.IContainer components = null;

        private Panel pnlFooter;
        private Button btnAktion;
        private Button btnAbbrechen;
        private HuDatenfeldDyn feldWacheModulName;
        private HuDatenfeldDyn feldWacheModultyp;
        private Label lblPositionen;
        private CheckBox cbPositionen;
        public DataGridView dgvQualifikationen;
        private Label label1;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnDelete;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn QualifikationID;
        private DataGridViewTextBoxColumn Qualifikation;
        private DataGridViewCheckBoxColumn Pflicht;
        private Label label2;
        private NumericUpDown nudReihenfolge;

        #endregion

        #region Konstruktor

        public WacheModulpositionen(Status pStatus, DataRow drModulposition, DataAccessSQLClient Dal, DataTable dtModPosAll)
        {
            // Runs first because it creates the controls and wires their change events, so the
            // assignments below can already fire huDatenfeldDyn_HasChanged.
            InitializeComponent();
            this.myStatus = pStatus;
            this.drModulposition = drModulposition;
            this.Dal = Dal;
            db = new WacheDB(Dal);

            this._dtModPosAll = dtModPosAll;

            ZenraVo.BLL.QualifikationsDictionary qd = new QualifikationsDictionary();

            feldWacheModultyp.DAL = Dal;

            
            if (myStatus.Equals(Status.Neu))
            {
                // Overrides the designer default of 3; 0 means no order chosen yet, and only then
                // does the change handler fill in the next free number.
                nudReihenfolge.Value = 0;

                feldWacheModultyp.bindControl(null);
                this.Text = "Modulposition anlegen";
                btnAktion.Text = "Anlegen";
            }
            else if (myStatus.Equals(Status.Aktualisieren))
            {
                feldWacheModultyp.WertID = Convert.ToInt32(drModulposition["ModulTypID"]);
                feldWacheModultyp.bindControl(drModulposition["ModulTypName"]);
                feldWacheModulName.bindControl(drModulposition["Name"]);
                cbPositionen.Checked = Convert.ToBoolean(drModulposition["Pflicht"]);
                nudReihenfolge.Value = Convert.ToInt32(drModulposition["Reihenfolge"]);
                // Set after the field assignments above, which may have fired the change handler
                // and enabled the button; editing therefore starts with saving disabled until the
                // user changes something.
                btnAktion.Enabled = false;
                this.Text = "Modulposition bearbeiten";
                btnAktion.Text = "Speichern";

                // These stored links are not put into dtQuali, so a loaded row is only written on
                // save if a delete or update is later queued for it.
                posID = Convert.ToInt32(drModulposition["ID"]);
                DataTable dtQualifikationen = db.GetQualifikationenByModulpositionID(posID);

                foreach (DataRow r in dtQualifikationen.Rows)
                {
                    dgvQualifikationen.Rows.Add(new object[] {
                        r["ID"].ToString(),           
                        r["QualifikationID"].ToString(),
                        r["Bezeichnung"].ToString(),
                        Convert.ToBoolean(r["QualifikationPflicht"])}); 
                }

            }


        }
        #endregion

        #region events

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared handler for the type, name, required and order controls.
        /// </summary>
        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {

            // Reihenfolge
            if (feldWacheModultyp.Wert != null)
            {
                int id = Convert.ToInt32(feldWacheModultyp.WertID);

                if (this._dtModPosAll != null && _dtModPosAll.Rows.Count > 0)
                {
                    // Example: if positions of this type have orders 1, 4 and 2, the maximum is 4
                    // and 5 is proposed.
                    DataRow[] drReihenfolge = this._dtModPosAll.Select("ModulTypID = " + id);

                    int minReihenfolge = int.MaxValue;
                    int maxReihenfolge = int.MinValue;
                    int nextReihenfolge;

                    foreach (DataRow dr in drReihenfolge)
                    {
                        int reihenfolge = dr.Field<int>("Reihenfolge");
                        minReihenfolge = Math.Min(minReihenfolge, reihenfolge);
                        maxReihenfolge = Math.Max(maxReihenfolge, reihenfolge);
                    }
                    // With no matching position the maximum stays int.MinValue and this yields
                    // int.MinValue + 1, which the range check below rejects, so the order field
                    // keeps 0.
                    nextReihenfolge = maxReihenfolge + 1;

                    // The upper bound keeps the value within the control's maximum of 999, since a
                    // larger value would throw. Setting the value re-enters this handler once, but
                    // the field is then no longer 0.
                    if (nudReihenfolge.Value == 0 && nextReihenfolge > -1 && nextReihenfolge < 1000)
                    {
                        nudReihenfolge.Value = nextReihenfolge;
                    }
                }
            }

            // A module type and a non-empty name are both required before the save button is
            // enabled.
            if (feldWacheModultyp.Wert != null &&
                feldWacheModulName.Wert != null &&
                !string.IsNullOrEmpty(feldWacheModulName.Wert.ToString()))
            {
                btnAktion.Enabled = true;
            }
            else
            {
                btnAktion.Enabled = false;
            }
        }

        #endregion

        #region Buttonevents

        private void btnAktion_Click(object sender, EventArgs e)
        {
            string newID = "";
            int reihenfolge = Convert.ToInt32(nudReihenfolge.Value);
            //Update bzw Add

            if (myStatus == Status.Neu)
            {
                int modTypID = Convert.ToInt32(feldWacheModultyp.WertID);
                // Neu mode needs the ID returned for the inserted position, because the
                // qualification statements below are keyed by it.
                newID = db.AddModulposition(modTypID, feldWacheModulName.Wert.ToString(), cbPositionen.Checked, dtQuali, reihenfolge);
            }
            else
            {
                newID = posID.ToString();
                int modTypID = Convert.ToInt32(feldWacheModultyp.WertID);
                db.UpdateModulposition(posID, modTypID, feldWacheModulName.Wert.ToString(), cbPositionen.Checked, dtQuali, reihenfolge);
            }

            //Qualifikationen hinzufügen, ändern, löschen
            if (dtQuali != null)
            {
                // Each pending row becomes one statement. Tag 0 inserts the link, Tag 1 deletes
                // it, and Tag 2 swaps the old QualifikationID, taken from QIDAlt, for the new one.
                foreach (DataRow r in dtQuali.Rows)
                {
                    string sql = "";
                    int qualifikationID = int.Parse(r["QualifikationID"].ToString());
                    bool pflicht = bool.Parse(r["Pflicht"].ToString());

                    DataAccessParameterCollection parameters = new DataAccessParameterCollection();
                    //ADD
                    int tag = int.Parse(r["Tag"].ToString());
                    if (tag == 0)
                    {
                        sql = "INSERT INTO MOD_WACHE_QUALIFIKATIONEN (ModulpositionID, QualifikationID, QualifikationPflicht) VALUES (@MID, @QID, @Pflicht)";
                        parameters.Add("@MID", newID, SqlDbType.Int);
                        parameters.Add("@QID", qualifikationID, SqlDbType.Int);
                        parameters.Add("@Pflicht", pflicht, SqlDbType.Bit);

                    }
                    //DELETE
                    else if (tag == 1)
                    {
                        sql = "DELETE FROM MOD_WACHE_QUALIFIKATIONEN WHERE ModulpositionID = @MID AND QualifikationID = @QID";
                        parameters.Add("@MID", newID, SqlDbType.Int);
                        parameters.Add("@QID", qualifikationID, SqlDbType.Int);
                    }
                    //UPDATE
                    else if (tag == 2)
                    {
                        sql = "UPDATE MOD_WACHE_QUALIFIKATIONEN SET QualifikationID = @QID, QualifikationPflicht = @Pflicht WHERE ModulpositionID = @MID AND QualifikationID = @ID";
                        parameters.Add("@MID", newID, SqlDbType.Int);
                        parameters.Add("@QID", qualifikationID, SqlDbType.Int);
                        parameters.Add("@Pflicht", pflicht, SqlDbType.Bit);
                        int id = int.Parse(r["QIDAlt"].ToString());
                        parameters.Add("@ID", id, SqlDbType.Int);
                    }

                    // Each statement runs on its own. A failure is shown to the user, the loop
                    // goes on, and the dialog still closes with OK, so the list shows what was stored.
                    try
                    {
                        Dal.sendStatement(sql, parameters);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                        MessageBox.Show("Eine Änderung der Qualifikationen konnte nicht gespeichert werden.\r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();

        }

       #endregion

        /// <summary>
        /// Edit and delete start disabled in the designer and become available once any grid row
        /// has been entered, until deleting leaves no current row.
        /// </summary>
        private void dgvQualifikationen_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvQualifikationen.SelectedRows != null)
            {
                btnDelete.Enabled = true;
                btnEdit.Enabled = true;
            }
        }

        public void selectRow(DataGridViewCell cell)
        {
            dgvQualifikationen.CurrentCell = cell;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new qualification is expected as the last row of dtQuali once the dialog closes
            // with OK.
            WacheQualifikationen newQuali = new WacheQualifikationen(WacheQualifikationen.Status.Neu, null, "", this.Dal, this);
            DialogResult dr = newQuali.ShowDialog();

            if (dr == DialogResult.OK)
            {
                try
                {
                    if (this.dtQuali != null && dtQuali.Rows.Count > 0)
                    {
                        int i = 0;
                        bool exists = false;
                        foreach (DataRow r in dtQuali.Rows)
                        {

                            // Every row not queued for delete repeats the same test: does the last
                            // row's QualifikationID already appear in the grid's hidden
                            // QualifikationID column? Example: grid IDs 3 and 7 with a new ID 7
                            // sets exists; a new ID 9 does not.
                            if (dtQuali.Rows[i]["Tag"].ToString() != "1")
                            {
                                foreach (DataGridViewRow dgvR in dgvQualifikationen.Rows)
                                {
                                    string gridQualifikationID = dgvR.Cells[1].FormattedValue.ToString();
                                    int letzteZeile = this.dtQuali.Rows.Count - 1;
                                    if (dtQuali.Rows[letzteZeile]["QualifikationID"].ToString() == gridQualifikationID)
                                    {
                                        exists = true;
                                    }
                                }

                            }
                            i++;
                        }

                        if (!exists)
                        {
                            // After the loop i equals the row count, so this steps back to the
                            // last row. Added grid rows get ID 0, which still parses as an int and
                            // so stays deletable.
                            i--;
                            dgvQualifikationen.Rows.Add(new object[] {
                            0,           
                            dtQuali.Rows[i]["QualifikationID"].ToString(),
                            dtQuali.Rows[i]["Bezeichnung"].ToString(),
                            Convert.ToBoolean(dtQuali.Rows[i]["Pflicht"])   }); 
                        }
                        else
                        {
                            // A qualification the grid lists already is not inserted a second
                            // time on save.
                            dtQuali.Rows.RemoveAt(dtQuali.Rows.Count - 1);
                        }

                        // Re-evaluates the save button, so a qualification change alone enables
                        // saving in edit mode.
                        huDatenfeldDyn_HasChanged(sender, e);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvQualifikationen.CurrentCell != null)
            {
                int index = dgvQualifikationen.CurrentCell.RowIndex;
                DataGridViewRow row = dgvQualifikationen.CurrentRow;

                int dgvID = 0;

                // Only a row whose hidden ID cell parses as an int is deletable: a stored link ID,
                // or 0 for rows added here.
                if (int.TryParse(dgvQualifikationen.Rows[index].Cells[0].FormattedValue.ToString(), out dgvID))
                {
                    DialogResult reallyDelete = MessageBox.Show("Wirklich löschen?", "Löschen bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (reallyDelete == System.Windows.Forms.DialogResult.Yes)
                    {
                        String qID = dgvQualifikationen.CurrentRow.Cells["QualifikationID"].FormattedValue.ToString();
                        bool hasTagZero = false;
                    
                        if(this.dtQuali!=null)
                        {
                            foreach (DataRow r in this.dtQuali.Rows)
                            {
                                // A matching row is a change still pending in this dialog, so it
                                // is dropped instead of queuing a delete; an update of a stored
                                // row (Tag 2) leaves that row, so its old ID is queued for delete.
                                // A queued delete (Tag 1) is not the grid's row and stays.
                                // Field<string> requires the column to be typed string.
                                if (r["Tag"].ToString() != "1" && r.Field<string>("QualifikationID") == qID)
                                {
                                    hasTagZero = r["Tag"].ToString() != "2";
                                    if (!hasTagZero) qID = r["QIDAlt"].ToString();
                                    try
                                    {
                                        r.Delete();
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine(ex);
                                    }
                                    // Leaves the loop right after the delete; deleting a row that
                                    // was added and never accepted takes it out of the table, so
                                    // enumeration must not continue.
                                    break;
                                }
                            }
                        }

                        // No pending row was dropped, so the link exists in the database and a Tag
                        // 1 row is queued to delete it on save.
                        if (!hasTagZero)
                        {
                            if (this.dtQuali == null)
                            {
                                // Created here when the first change of this dialog is a delete;
                                // QualifikationID is typed string so the Field<string> lookup
                                // above works.
                                this.dtQuali = new DataTable();
                                this.dtQuali.Columns.Add("QualifikationID", typeof(string));
                                this.dtQuali.Columns.Add("Bezeichnung");
                                this.dtQuali.Columns.Add("Pflicht");
                                this.dtQuali.Columns.Add("Tag");
                            }
                            DataRow dr = this.dtQuali.NewRow();
                            dr["QualifikationID"] = qID;
                            dr["Bezeichnung"] = "";
                            dr["Pflicht"] = false;
                            dr["Tag"] = 1;
                            
                            try
                            {
                                this.dtQuali.Rows.Add(dr);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex);
                            }
                        }
                    
                        dgvQualifikationen.Rows.Remove(row);  
                        // With the last row gone no row is current to edit or delete.
                        btnDelete.Enabled = btnEdit.Enabled = dgvQualifikationen.CurrentRow != null;
                        // Re-evaluates the save button after the removal.
                        huDatenfeldDyn_HasChanged(sender, e);
                    }
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // CurrentRow is read without a null check; the button is only enabled while a grid row
            // is current.
            string qID = dgvQualifikationen.CurrentRow.Cells["QualifikationID"].FormattedValue.ToString();
            string pflicht = dgvQualifikationen.CurrentRow.Cells["Pflicht"].FormattedValue.ToString();
            WacheQualifikationen newQuali = new WacheQualifikationen(WacheQualifikationen.Status.Aktualisieren, qID, pflicht, this.Dal, this);
            DialogResult dr = newQuali.ShowDialog();

            if (dr == DialogResult.OK)
            {
                //scheinbar nur ein Element im DTQuali wenn Edit gedrückt wird
                try
                {
                    if (this.dtQuali != null && dtQuali.Rows.Count > 0)
                    {
                        // Copies the first pending row into the current grid row and sets its ID
                        // cell to 0, as for added rows.
                        dgvQualifikationen.CurrentRow.SetValues(new object[] {
                            0,           
                            dtQuali.Rows[0]["QualifikationID"].ToString(),
                            dtQuali.Rows[0]["Bezeichnung"].ToString(),
                            Convert.ToBoolean(dtQuali.Rows[0]["Pflicht"])   }); 

                        huDatenfeldDyn_HasChanged(sender, e);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Designer layout. All four input controls raise huDatenfeldDyn_HasChanged. The order
        /// field is limited to 0 to 999, and the type field lists only module types with
        /// MitPositionen = 1. The grid is read-only with hidden ID and QualifikationID columns, and
        /// its column order matches the value arrays used in Rows.Add and SetValues.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.lblPositionen = new System.Windows.Forms.Label();
            this.cbPositionen = new System.Windows.Forms.CheckBox();
            this.dgvQualifikationen = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QualifikationID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qualifikation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pflicht = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.nudReihenfolge = new System.Windows.Forms.NumericUpDown();
            this.feldWacheModulName = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldWacheModultyp = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQualifikationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReihenfolge)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 361);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(414, 46);
            this.pnlFooter.TabIndex = 11;
            // 
            // btnAktion
            // 
            this.btnAktion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAktion.Enabled = false;
            this.btnAktion.Location = new System.Drawing.Point(12, 11);
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.Size = new System.Drawing.Size(150, 23);
            this.btnAktion.TabIndex = 0;
            this.btnAktion.Text = "Speichern";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(252, 11);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // lblPositionen
            // 
            this.lblPositionen.AutoSize = true;
            this.lblPositionen.Location = new System.Drawing.Point(12, 91);
            this.lblPositionen.Name = "lblPositionen";
            this.lblPositionen.Size = new System.Drawing.Size(53, 13);
            this.lblPositionen.TabIndex = 17;
            this.lblPositionen.Text = "Pflichtfeld";
            // 
            // cbPositionen
            // 
            this.cbPositionen.AutoSize = true;
            this.cbPositionen.Location = new System.Drawing.Point(185, 91);
            this.cbPositionen.Name = "cbPositionen";
            this.cbPositionen.Size = new System.Drawing.Size(15, 14);
            this.cbPositionen.TabIndex = 16;
            this.cbPositionen.UseVisualStyleBackColor = true;
            this.cbPositionen.CheckedChanged += new System.EventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // dgvQualifikationen
            // 
            this.dgvQualifikationen.AllowUserToAddRows = false;
            this.dgvQualifikationen.AllowUserToDeleteRows = false;
            this.dgvQualifikationen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQualifikationen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.QualifikationID,
            this.Qualifikation,
            this.Pflicht});
            this.dgvQualifikationen.Location = new System.Drawing.Point(12, 188);
            this.dgvQualifikationen.Name = "dgvQualifikationen";
            this.dgvQualifikationen.ReadOnly = true;
            this.dgvQualifikationen.RowHeadersVisible = false;
            this.dgvQualifikationen.Size = new System.Drawing.Size(254, 116);
            this.dgvQualifikationen.TabIndex = 19;
            this.dgvQualifikationen.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvQualifikationen_RowEnter);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // QualifikationID
            // 
            this.QualifikationID.HeaderText = "QualifikationID";
            this.QualifikationID.Name = "QualifikationID";
            this.QualifikationID.ReadOnly = true;
            this.QualifikationID.Visible = false;
            // 
            // Qualifikation
            // 
            this.Qualifikation.HeaderText = "Qualifikation";
            this.Qualifikation.Name = "Qualifikation";
            this.Qualifikation.ReadOnly = true;
            this.Qualifikation.Width = 200;
            // 
            // Pflicht
            // 
            this.Pflicht.HeaderText = "Pflicht";
            this.Pflicht.Name = "Pflicht";
            this.Pflicht.ReadOnly = true;
            this.Pflicht.Width = 50;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 169);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Qualifikationen";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(18, 311);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "Hinzufügen";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(100, 311);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 22;
            this.btnEdit.Text = "Bearbeiten";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(181, 311);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 23;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 20);
            this.label2.TabIndex = 25;
            this.label2.Text = "Reihenfolge";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudReihenfolge
            // 
            this.nudReihenfolge.Location = new System.Drawing.Point(184, 128);
            this.nudReihenfolge.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudReihenfolge.Name = "nudReihenfolge";
            this.nudReihenfolge.Size = new System.Drawing.Size(47, 20);
            this.nudReihenfolge.TabIndex = 24;
            this.nudReihenfolge.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudReihenfolge.ValueChanged += new System.EventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldWacheModulName
            // 
            this.feldWacheModulName.Anzahl_Zeilen = 1;
            this.feldWacheModulName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldWacheModulName.AuswahlBoxSQL = null;
            this.feldWacheModulName.AuswahlBoxSQLSpalteID = null;
            this.feldWacheModulName.AuswahlBoxSQLSpaltenVisible = null;
            this.feldWacheModulName.AuswahlBoxSQLSpalteVALUE = null;
            this.feldWacheModulName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldWacheModulName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldWacheModulName.Berechtigt = true;
            this.feldWacheModulName.Bezeichnung = "Name";
            this.feldWacheModulName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldWacheModulName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldWacheModulName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldWacheModulName.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldWacheModulName.DatenTyp = "VARCHAR";
            this.feldWacheModulName.Default = null;
            this.feldWacheModulName.Editierbar = true;
            this.feldWacheModulName.FeldDefinitionID = 0;
            this.feldWacheModulName.Location = new System.Drawing.Point(12, 51);
            this.feldWacheModulName.Maskiert = false;
            this.feldWacheModulName.MaximaleBreite = false;
            this.feldWacheModulName.MaxLength = 450;
            this.feldWacheModulName.Name = "feldWacheModulName";
            this.feldWacheModulName.Pflichtfeld = false;
            this.feldWacheModulName.Regel = null;
            this.feldWacheModulName.RegelToolTip = null;
            this.feldWacheModulName.Sichtbar = true;
            this.feldWacheModulName.Size = new System.Drawing.Size(392, 24);
            this.feldWacheModulName.Spaltenname = "";
            this.feldWacheModulName.TabIndex = 15;
            this.feldWacheModulName.Wert = null;
            this.feldWacheModulName.WertID = null;
            this.feldWacheModulName.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldWacheModultyp
            // 
            this.feldWacheModultyp.Anzahl_Zeilen = 1;
            this.feldWacheModultyp.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldWacheModultyp.AuswahlBoxSQL = "SELECT * FROM MOD_WACHE_MODULTYPEN WHERE MitPositionen = 1";
            this.feldWacheModultyp.AuswahlBoxSQLSpalteID = "ID";
            this.feldWacheModultyp.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Name"};
            this.feldWacheModultyp.AuswahlBoxSQLSpalteVALUE = "Name";
            this.feldWacheModultyp.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQLListe;
            this.feldWacheModultyp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldWacheModultyp.Berechtigt = true;
            this.feldWacheModultyp.Bezeichnung = "Modultyp";
            this.feldWacheModultyp.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldWacheModultyp.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldWacheModultyp.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldWacheModultyp.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldWacheModultyp.DatenTyp = "VARCHAR";
            this.feldWacheModultyp.Default = null;
            this.feldWacheModultyp.Editierbar = true;
            this.feldWacheModultyp.FeldDefinitionID = 0;
            this.feldWacheModultyp.Location = new System.Drawing.Point(12, 12);
            this.feldWacheModultyp.Maskiert = false;
            this.feldWacheModultyp.MaximaleBreite = false;
            this.feldWacheModultyp.MaxLength = 450;
            this.feldWacheModultyp.Name = "feldWacheModultyp";
            this.feldWacheModultyp.Pflichtfeld = true;
            this.feldWacheModultyp.Regel = null;
            this.feldWacheModultyp.RegelToolTip = null;
            this.feldWacheModultyp.Sichtbar = true;
            this.feldWacheModultyp.Size = new System.Drawing.Size(392, 24);
            this.feldWacheModultyp.Spaltenname = "";
            this.feldWacheModultyp.TabIndex = 14;
            this.feldWacheModultyp.Wert = null;
            this.feldWacheModultyp.WertID = null;
            this.feldWacheModultyp.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // WacheModulpositionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(414, 407);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudReihenfolge);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvQualifikationen);
            this.Controls.Add(this.lblPositionen);
            this.Controls.Add(this.cbPositionen);
            this.Controls.Add(this.feldWacheModulName);
            this.Controls.Add(this.feldWacheModultyp);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WacheModulpositionen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modul";
            this.pnlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQualifikationen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReihenfolge)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
