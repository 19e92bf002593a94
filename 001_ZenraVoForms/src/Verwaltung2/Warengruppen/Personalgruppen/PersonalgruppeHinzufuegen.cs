/*
 * Creates or edits the assignment of a Personalgruppe to a Warengruppe, with an optional primary
 * contact, e-mail, dispatcher flag and default flag. With an assignment ID above zero, the
 * constructor loads that row, fills the fields and limits the contact picker to members of the
 * group. Otherwise the dependent fields stay disabled until a group is chosen. Every change
 * handler runs HdfPersonalgruppe_HasChanged again. It enables the dependent fields and turns the
 * save button on only when a value differs from the loaded one and the e-mail is valid. Saving
 * inserts a row and may copy it to child groups, or it updates the existing row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ZenraVo.DAL;
using System.Net.Mail;

namespace ZenraVo.Forms.Verwaltung2.Warengruppen.Personalgruppen
{
    public class PersonalgruppeHinzufuegen : Form
    {
        /// <summary>
        /// Datenfeld Personalgruppe
        /// </summary>
        CTR.HuDatenfeld<BLL.Personalgruppe> hdfPersonalgruppe;
        /// <summary>
        /// Assignment row ID. Any value below 1 makes saving insert a new row instead of updating.
        /// </summary>
        int pID = -1;
        int WGID;
        /// <summary>
        /// Dispatcher, EMail, KontaktID and IsDefault hold the loaded values, or defaults for a new
        /// row. The change handlers compare the controls against them.
        /// </summary>
        bool Dispatcher = false;
        string EMail = "";
        int KontaktID = -1;
        bool IsDefault = false;

        private Button btnAbbrechen;
        private Button btn_Speichern;
        private Label label1;
        private TextBox txtWarengruppe;
        private TextBox txtEmail;
        private CTR.HuDatenfeldDyn hdfKontakt;
        private Label label2;
        private Label lblDispatcher;
        private CheckBox cbDispatcher;
        private Label label3;
        private Label lblWrongEmail;
        private CheckBox cbAlsStandard;
        private Label label4;
        private Label label5;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Konstruktor - aktuell ausgewählte Warengruppe und ID der Zuordnung
        /// </summary>
        /// <param name="wg"></param>
        /// <param name="ID"></param>
        public PersonalgruppeHinzufuegen(BLL.Warengruppe wg, int ID)
        {
            InitializeComponent();

            pID = ID;

            BLL.PersonalDB pdb = new ZenraVo.BLL.PersonalDB(GlobalData.DB.DAL);


            // These column names must match the aliases in the SQL below: "ID" is the key, "Name"
            // the shown value, and Vorname and Nachname the picker columns.
            hdfKontakt.AuswahlBoxSQLSpalteID = "ID";
            hdfKontakt.AuswahlBoxSQLSpaltenVisible = new string[] { "Vorname", "Nachname" };
            hdfKontakt.AuswahlBoxSQLSpalteVALUE = "Name";
            hdfKontakt.DAL = GlobalData.DB.DAL;
            hdfKontakt.AuswahlBoxSize = new System.Drawing.Size(300, 700);

            hdfPersonalgruppe = new ZenraVo.CTR.HuDatenfeld<BLL.Personalgruppe>();
            hdfPersonalgruppe.Bezeichnung = "Personalgruppe";
            hdfPersonalgruppe.Pflichtfeld = true;
            hdfPersonalgruppe.ColorControl = System.Drawing.Color.WhiteSmoke;
            hdfPersonalgruppe.ColorPflichtfeld2 = System.Drawing.Color.White;
            hdfPersonalgruppe.DAL = GlobalData.DB.DAL;
            hdfPersonalgruppe.UserRights = GlobalData.UserRights;
            
            // All Personalgruppen are offered as the selection source.
            BLL.PersonalgruppeDictionary dict = pdb.GetPersonalgruppen();

            hdfPersonalgruppe.Stammdaten = dict;            
            if (ID > 0)
            {
                DataTable dt = GlobalData.DB.getWarengruppePersonalgruppeByID(ID);
                if (dt != null)
                {
                    hdfKontakt.Enabled = true;
                    txtEmail.Enabled = true;
                    cbDispatcher.Enabled = true;
                    cbAlsStandard.Enabled = true;

                    // Only the first row of the result is read.
                    DataRow row = dt.Rows[0];
                    int perID = Convert.ToInt32(row["PersonalgruppenID"].ToString());

                    // Gruppe
                    BLL.Personalgruppe gruppe = pdb.getPersonalGruppe(perID);
                    hdfPersonalgruppe.bindControl(gruppe);

                    // Nur Hinzufügbare |Filter für  Kontakt auf die Personalgruppe

                    DataAccessParameterCollection paraHinz = new DataAccessParameterCollection();                    

                    // Limits contacts to personnel linked to this group through
                    // pTBL_PERSONAL_GRUPPEN. Name is built as "Nachname, Vorname".
                    DataTable dtHinz = GlobalData.DB.DAL.getDataTable(@"Select ID, Vorname, Nachname, Nachname + ', ' + Vorname as Name from TBL_PERSONAL
                                        inner join pTBL_PERSONAL_GRUPPEN on pTBL_PERSONAL_GRUPPEN.PersonalID = TBL_PERSONAL.ID
                                        WHERE pTBL_PERSONAL_GRUPPEN.GruppenID = " + gruppe.ID, paraHinz);
                    hdfKontakt.AuswahlboxDatatable = dtHinz;
                    
                    // Kontakt
                    int.TryParse(row["KontaktID"].ToString(), out KontaktID);
                    
                    // EMail
                    EMail = row["EMail"].ToString();
                    
                    // Dispatcher
                    bool.TryParse(row["Dispatcher"].ToString(), out Dispatcher);
                    bool.TryParse(row["IsDefault"].ToString(), out IsDefault);
                    // The fields are assigned before the controls. Any handler fired by these
                    // assignments therefore compares a control with its loaded value, not with a
                    // default.
                    txtEmail.Text = EMail;
                    cbDispatcher.Checked = Dispatcher;
                    cbAlsStandard.Checked = IsDefault;

                    

                    if (KontaktID > 0) hdfKontakt.bindControlByID(KontaktID);
                    else hdfKontakt.bindControl(null);

                }
            }
            else
            {
                // New assignment: no group yet, so contact, e-mail and both checkboxes stay locked
                // until HdfPersonalgruppe_HasChanged sees a value.
                hdfPersonalgruppe.bindControl(null);
                hdfKontakt.bindControl(null);
                hdfKontakt.Enabled = false;
                txtEmail.Enabled = false;
                cbDispatcher.Enabled = false;
                cbAlsStandard.Enabled = false;
            }            
            
            this.Controls.Add(hdfPersonalgruppe);
            hdfPersonalgruppe.Location = new System.Drawing.Point(20, 52);
            // WGID is the target group used by saving and by the default reset.
            WGID = wg.ID;
            txtWarengruppe.Text = wg.Bezeichnung;
            // Subscribed after the initial binding above, so that binding does not reach this
            // handler through this subscription.
            hdfPersonalgruppe.HasChanged += new CTR.HuDatenfeld<BLL.Personalgruppe>.HasChangedEventHandler(HdfPersonalgruppe_HasChanged);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Wenn geändert wurde
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HdfPersonalgruppe_HasChanged(object sender, EventArgs e)
        {
            // The button starts disabled and the checks below may enable it. The e-mail check
            // comes last, so an invalid address overrides any earlier enable: for example, a
            // changed group with an invalid address leaves save disabled.
            btn_Speichern.Enabled = false;


            if (hdfPersonalgruppe.Wert != null)
            {
                hdfKontakt.Enabled = true;
                txtEmail.Enabled = true;
                cbDispatcher.Enabled = true;
                cbAlsStandard.Enabled = true;
            }
            else
            {
                hdfKontakt.Enabled = false;
                txtEmail.Enabled = false;
                cbDispatcher.Enabled = false;
                cbAlsStandard.Enabled = false;
            }

            // Hinzufügbare Mitarbeiter nach der Gruppe
            if (hdfPersonalgruppe.WurdeGeaendert && hdfPersonalgruppe.Wert != null)
            {
                btn_Speichern.Enabled = true;
                DataAccessParameterCollection paraHinz = new DataAccessParameterCollection();

                DataTable dtHinz = GlobalData.DB.DAL.getDataTable(@"Select ID, Vorname, Nachname, Nachname + ', ' + Vorname as Name from TBL_PERSONAL
                                        inner join pTBL_PERSONAL_GRUPPEN on pTBL_PERSONAL_GRUPPEN.PersonalID = TBL_PERSONAL.ID
                                        WHERE pTBL_PERSONAL_GRUPPEN.GruppenID = " + hdfPersonalgruppe.Wert.ID, paraHinz);
                hdfKontakt.AuswahlboxDatatable = dtHinz;
                // Feld resetten
                hdfKontakt.bindControl(null);
            }

            // Button 
            if (hdfPersonalgruppe.Wert != null)
            {
                // 1. gehts dispatcher?
                if (!cbDispatcher.Checked.Equals(Dispatcher))
                {
                    btn_Speichern.Enabled = true;
                }                
                
                if (!cbAlsStandard.Checked.Equals(IsDefault))
                {
                    btn_Speichern.Enabled = true;
                }
                

                // 2. gehts um email
                if (!lblWrongEmail.Visible)
                {
                    // The e-mail counts only while the warning label is hidden; if it differs from
                    // the loaded text, save is enabled.
                    if (!EMail.Equals(txtEmail.Text))
                    {
                        btn_Speichern.Enabled = true;
                    }
                }
                else
                {
                    btn_Speichern.Enabled = false;
                }
            }
            else
            {
                btn_Speichern.Enabled = false;
            }

        }

        /// <summary>
        /// Speichern
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            // pID below 1 means insert; otherwise row pID is updated.
            if (pID < 1)
            {
                int pgid = hdfPersonalgruppe.Wert.ID;                

                // When the new assignment is marked as default, the reset for this Warengruppe
                // runs first, before the row is written.
                if (cbAlsStandard.Checked) { GlobalData.DB.resetIsDefaultPersonalgruppe(WGID, cbDispatcher.Checked); }

                // Convert.ToInt32 turns a null WertID into 0, so no contact is stored as 0. A null
                // or empty return leaves the dialog open.
                string pgid_new = GlobalData.DB.addPersonalgruppenToWarengruppe(pgid, WGID, Convert.ToInt32(hdfKontakt.WertID), txtEmail.Text, cbDispatcher.Checked, cbAlsStandard.Checked);
                if (!string.IsNullOrEmpty(pgid_new))
                {
                    // Auch für die Unterwarengruppen?
                    if (MessageBox.Show("Möchten Sie die Zuweisung dieser Personalgruppe für alle Unterwarengruppen übernehmen?",
                        "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                        // The new assignment's ID is applied to the groups in ChildIDs. If the
                        // group has no ChildIDs, nothing is copied.
                        BLL.Warengruppe wgQuelle = GlobalData.Warengruppen.Get(WGID);
                        if (wgQuelle != null)
                        {
                            string childIDs = wgQuelle.ChildIDs;
                            if (!string.IsNullOrEmpty(childIDs))
                            {                                
                                bool bPGSet = GlobalData.DB.setPersonalgruppeToUnterwarengruppen(childIDs, Convert.ToInt32(pgid_new));
                            }
                        }
                    }
                    // Closes whether the user answered Yes or No.
                    Close();
                }
                
            }
            else
            {
                int pgid = hdfPersonalgruppe.Wert.ID;
                if (cbAlsStandard.Checked) { GlobalData.DB.resetIsDefaultPersonalgruppe(WGID, cbDispatcher.Checked); }
                // Updates row pID with the current values; the dialog closes only when this
                // returns true.
                bool pgid_new = GlobalData.DB.editPersonalgruppenToWarengruppe(pgid, Convert.ToInt32(hdfKontakt.WertID), txtEmail.Text, cbDispatcher.Checked, cbAlsStandard.Checked, pID);
                if (pgid_new)
                {                    
                    Close();
                }
            }
            
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cbDispatcher_CheckedChanged(object sender, EventArgs e)
        {
            // Both checkboxes rerun the full evaluation, so unticking back to the loaded value
            // disables save again.
            HdfPersonalgruppe_HasChanged(this,null);
        }

        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            
            // E-Mail validieren
            try
            {
                // An empty address counts as valid. A non-empty one is parsed by MailAddress, and
                // text such as "abc" throws FormatException, which shows the warning label.
                if (!string.IsNullOrEmpty(txtEmail.Text))
                {
                    MailAddress mailaddress = new MailAddress(txtEmail.Text);
                }
                lblWrongEmail.Visible = false;
                
            }
            catch (FormatException)
            {
                lblWrongEmail.Visible = true;
                
            }
            // Runs after the label is updated, because the evaluation reads lblWrongEmail.Visible.
            HdfPersonalgruppe_HasChanged(this, null);
            
        }

        private void hdfKontakt_HasChanged(object sender, EventArgs e)
        {
            // A null WertID converts to 0 here. This handler only ever enables saving; a later
            // evaluation from another control can disable it again.
            if (!Convert.ToInt32(hdfKontakt.WertID).Equals(KontaktID))
            {
                btn_Speichern.Enabled = true;
            }
            
        }

        private void txtEmail_KeyUp(object sender, KeyEventArgs e)
        {
            
        }

        private void cbAlsStandard_CheckedChanged(object sender, EventArgs e)
        {
            HdfPersonalgruppe_HasChanged(this, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Save and the dependent fields start disabled. The contact picker uses a DataTable source
        /// whose columns are set in the constructor after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            btnAbbrechen = new Button();
            btn_Speichern = new Button();
            label1 = new Label();
            txtWarengruppe = new TextBox();
            txtEmail = new TextBox();
            label2 = new Label();
            lblDispatcher = new Label();
            cbDispatcher = new CheckBox();
            label3 = new Label();
            hdfKontakt = new ZenraVo.CTR.HuDatenfeldDyn();
            lblWrongEmail = new Label();
            cbAlsStandard = new CheckBox();
            label4 = new Label();
            label5 = new Label();
            this.SuspendLayout();
            // 
            // btnAbbrechen
            // 
            btnAbbrechen.ImeMode = ImeMode.NoControl;
            btnAbbrechen.Location = new System.Drawing.Point(439, 268);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            btnAbbrechen.TabIndex = 5;
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.UseVisualStyleBackColor = true;
            btnAbbrechen.Click += new EventHandler(btnAbbrechen_Click);
            // 
            // btn_Speichern
            // 
            btn_Speichern.Enabled = false;
            btn_Speichern.ImeMode = ImeMode.NoControl;
            btn_Speichern.Location = new System.Drawing.Point(20, 268);
            btn_Speichern.Name = "btn_Speichern";
            btn_Speichern.Size = new System.Drawing.Size(75, 23);
            btn_Speichern.TabIndex = 4;
            btn_Speichern.Text = "Speichern";
            btn_Speichern.UseVisualStyleBackColor = true;
            btn_Speichern.Click += new EventHandler(btn_Speichern_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(20, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(72, 13);
            label1.TabIndex = 6;
            label1.Text = "Warengruppe";
            // 
            // txtWarengruppe
            // 
            txtWarengruppe.Location = new System.Drawing.Point(194, 19);
            txtWarengruppe.Name = "txtWarengruppe";
            txtWarengruppe.ReadOnly = true;
            txtWarengruppe.Size = new System.Drawing.Size(320, 20);
            txtWarengruppe.TabIndex = 9;
            // 
            // txtEmail
            // 
            txtEmail.Enabled = false;
            txtEmail.Location = new System.Drawing.Point(192, 112);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new System.Drawing.Size(320, 20);
            txtEmail.TabIndex = 10;
            txtEmail.TextChanged += new EventHandler(txtEmail_TextChanged);
            txtEmail.KeyUp += new KeyEventHandler(txtEmail_KeyUp);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(20, 119);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(32, 13);
            label2.TabIndex = 12;
            label2.Text = "Email";
            // 
            // lblDispatcher
            // 
            lblDispatcher.AutoSize = true;
            lblDispatcher.Location = new System.Drawing.Point(20, 214);
            lblDispatcher.Name = "lblDispatcher";
            lblDispatcher.Size = new System.Drawing.Size(58, 13);
            lblDispatcher.TabIndex = 13;
            lblDispatcher.Text = "Dispatcher";
            // 
            // cbDispatcher
            // 
            cbDispatcher.AutoSize = true;
            cbDispatcher.Enabled = false;
            cbDispatcher.Location = new System.Drawing.Point(192, 213);
            cbDispatcher.Name = "cbDispatcher";
            cbDispatcher.Size = new System.Drawing.Size(15, 14);
            cbDispatcher.TabIndex = 14;
            cbDispatcher.UseVisualStyleBackColor = true;
            cbDispatcher.CheckedChanged += new EventHandler(cbDispatcher_CheckedChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(20, 174);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(417, 26);
            label3.TabIndex = 15;
            label3.Text = "Ist diese Zurodnung eine Dispatcherzuordnung? \r\n(Soll diese Personalgruppe beim Ablehnen eines Arbeitsberichtes zugewiesen werden?)";
            // 
            // hdfKontakt
            // 
            hdfKontakt.Anzahl_Zeilen = 1;
            hdfKontakt.AuswahlBoxSize = new System.Drawing.Size(300, 700);
            hdfKontakt.AuswahlBoxSQL = null;
            hdfKontakt.AuswahlBoxSQLSpalteID = null;
            hdfKontakt.AuswahlBoxSQLSpaltenVisible = null;
            hdfKontakt.AuswahlBoxSQLSpalteVALUE = null;
            hdfKontakt.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DataTable;
            hdfKontakt.BackColor = System.Drawing.Color.WhiteSmoke;
            hdfKontakt.Berechtigt = true;
            hdfKontakt.Bezeichnung = "primärer Kontakt";
            hdfKontakt.ColorControl = System.Drawing.Color.WhiteSmoke;
            hdfKontakt.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            hdfKontakt.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            hdfKontakt.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.ColumnContent;
            hdfKontakt.DatenTyp = "VARCHAR";
            hdfKontakt.Default = null;
            hdfKontakt.Editierbar = false;
            hdfKontakt.Enabled = false;
            hdfKontakt.FeldDefinitionID = 0;
            hdfKontakt.Location = new System.Drawing.Point(20, 82);
            hdfKontakt.Maskiert = false;
            hdfKontakt.MaximaleBreite = false;
            hdfKontakt.MaxLength = 450;
            hdfKontakt.Name = "hdfKontakt";
            hdfKontakt.Pflichtfeld = false;
            hdfKontakt.Regel = null;
            hdfKontakt.RegelToolTip = null;
            hdfKontakt.Sichtbar = true;
            hdfKontakt.Size = new System.Drawing.Size(392, 24);
            hdfKontakt.Spaltenname = "";
            hdfKontakt.TabIndex = 11;
            hdfKontakt.Wert = null;
            hdfKontakt.WertID = null;
            hdfKontakt.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(hdfKontakt_HasChanged);
            // 
            // lblWrongEmail
            // 
            lblWrongEmail.AutoSize = true;
            lblWrongEmail.ForeColor = System.Drawing.Color.Red;
            lblWrongEmail.Location = new System.Drawing.Point(191, 135);
            lblWrongEmail.Name = "lblWrongEmail";
            lblWrongEmail.Size = new System.Drawing.Size(204, 13);
            lblWrongEmail.TabIndex = 16;
            lblWrongEmail.Text = "Bitte eine gültige Email Adresse eingeben!";
            lblWrongEmail.Visible = false;
            // 
            // cbAlsStandard
            // 
            cbAlsStandard.AutoSize = true;
            cbAlsStandard.Enabled = false;
            cbAlsStandard.Location = new System.Drawing.Point(192, 233);
            cbAlsStandard.Name = "cbAlsStandard";
            cbAlsStandard.Size = new System.Drawing.Size(15, 14);
            cbAlsStandard.TabIndex = 17;
            cbAlsStandard.UseVisualStyleBackColor = true;
            cbAlsStandard.CheckedChanged += new EventHandler(cbAlsStandard_CheckedChanged);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(20, 234);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(116, 13);
            label4.TabIndex = 18;
            label4.Text = "Als Standard definieren";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(224, 233);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(0, 13);
            label5.TabIndex = 19;
            // 
            // PersonalgruppeHinzufuegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(526, 308);
            this.Controls.Add(label5);
            this.Controls.Add(label4);
            this.Controls.Add(cbAlsStandard);
            this.Controls.Add(lblWrongEmail);
            this.Controls.Add(label3);
            this.Controls.Add(cbDispatcher);
            this.Controls.Add(lblDispatcher);
            this.Controls.Add(label2);
            this.Controls.Add(hdfKontakt);
            this.Controls.Add(txtEmail);
            this.Controls.Add(txtWarengruppe);
            this.Controls.Add(label1);
            this.Controls.Add(btnAbbrechen);
            this.Controls.Add(btn_Speichern);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "PersonalgruppeHinzufuegen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Personalgruppe";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
