/*
 * A Windows Forms dialog that either assigns a new qualification to a staff member or edits the
 * dates of one already assigned. The constructor sets the mode; Load fetches the person's existing
 * qualifications and calls bindFelder, which fills the three date fields from the stored row or
 * from defaults. Each date field's HasChanged handler may recompute "Gültig bis" from the
 * qualification's validity value, then re-evaluates whether saving is allowed. Save either inserts
 * the assignment or writes back only the fields that changed. The fields Qualifikation and
 * myStatus, and the form height tied to panel1's visibility, are shared state kept in step by the
 * selection handler.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR;
// using ZenraVo.GUI.Funktionen; (a namespace no part has)
// using ZENRAVO.GUI.Funktionen;

#endregion

namespace EvriRo.Forms.P_Details
{
    public class Qualifikation_Zuweisen : Form
    {
        /// <summary>
        /// Neu makes save insert a new assignment; Veraendern makes save update only the changed
        /// dates of an existing one.
        /// </summary>
        public enum Status
        {
            Neu,
            Veraendern
        }

        /// <summary>
        /// Qualification picker built in code rather than in InitializeComponent; its HasChanged
        /// event switches the mode and rebinds the date fields.
        /// </summary>
        private HuDatenfeld<Qualifikation> feldQualifikationen;

        private Personal Personal;
        /// <summary>
        /// Filled in Load and read by feldQualifikationen_HasChanged to tell whether the chosen
        /// qualification is already assigned to this person.
        /// </summary>
        private QualifikationsDictionary Qualifikationen_desPersonals;

        /// <summary>
        /// Stays null in Neu mode until a qualification is picked; the edit constructor sets it up
        /// front.
        /// </summary>
        private Qualifikation Qualifikation = null;
        /// <summary>
        /// Stored assignment row whose ErworbenAm, ErneuertAm and Ablaufdatum columns seed the date
        /// fields in Veraendern mode.
        /// </summary>
        private DataRow QualifikationsRow;

        private IContainer components = null;
        private Status myStatus;
        private HuDatenfeldDyn feld_ErworbenAm;
        private Button btnSave;
        private Button btnAbbruch;
        private HuDatenfeldDyn feld_erneuert_am;
        private Label lblVorhandeneQualifikation;
        private HuDatenfeldDyn feldGueltigBis;
        private GroupBox groupBox1;
        private Panel panel1;

        /// <summary>
        /// Opens the dialog for adding: no qualification is preselected and the "already exists"
        /// panel starts hidden.
        /// </summary>
        public Qualifikation_Zuweisen(Personal pPersonal)
        {
            InitializeComponent();
            myStatus = Status.Neu;
            Personal = pPersonal;
            feldQualifikationen = new HuDatenfeld<Qualifikation>(GlobalData.DAL);
            feldQualifikationen.Bezeichnung = "Bezeichnung";
            feldQualifikationen.Location = new Point(14, 12);
            feldQualifikationen.Pflichtfeld = true;
            feldQualifikationen.Stammdaten = GlobalData.Qualifikationen;
            feldQualifikationen.HasChanged += feldQualifikationen_HasChanged;
            Controls.Add(feldQualifikationen);
            feldQualifikationen.Sichtbar = true;

            lblVorhandeneQualifikation.Visible = false;
            panel1.Visible = false;
            // The panel height is taken off the form so the hidden panel leaves no gap; with the
            // designer's 29-pixel panel the form shrinks by 29. The label's Visible flag then
            // records that the height no longer includes the panel.
            Height -= panel1.Height;
        }

        /// <summary>
        /// Opens the dialog for editing a known assignment: the picker is disabled so only dates
        /// can change, and the panel stays visible with its height kept.
        /// </summary>
        public Qualifikation_Zuweisen(Personal pPersonal, Qualifikation pQualifikation)
        {
            InitializeComponent();
            Qualifikation = pQualifikation;
            myStatus = Status.Veraendern;
            Personal = pPersonal;
            feldQualifikationen = new HuDatenfeld<Qualifikation>(GlobalData.DAL);
            feldQualifikationen.Bezeichnung = "Bezeichnung";
            feldQualifikationen.Location = new Point(14, 12);
            feldQualifikationen.Pflichtfeld = true;
            feldQualifikationen.Stammdaten = GlobalData.Qualifikationen;
            feldQualifikationen.Enabled = false;
            feldQualifikationen.HasChanged += feldQualifikationen_HasChanged;
            Controls.Add(feldQualifikationen);
            feldQualifikationen.Sichtbar = true;
            Text = "Qualifikation ändern";
            lblVorhandeneQualifikation.Visible = true;
            panel1.Visible = true;
        }

        /// <summary>
        /// The person's qualifications must be loaded before bindFelder and before any selection is
        /// checked against them.
        /// </summary>
        private void Qualifikation_Zuweisen_Load(object sender, EventArgs e)
        {
            Qualifikationen_desPersonals = GlobalData.personalDB.getQualifikationenforPersonal(Personal.ID);
            bindFelder();
            GlobalData.Host.Feldformat.Format(this);
        }

        /// <summary>
        /// Binds the picker to the current qualification and chooses the date values by case:
        /// stored row in Veraendern mode, empty dates with a looked-up expiry in Neu mode, and only
        /// Gültig bis cleared when nothing is selected.
        /// </summary>
        private void bindFelder()
        {
            feldQualifikationen.bindControl(Qualifikation);
            if (Qualifikation != null)
            {
                QualifikationsRow = GlobalData.personalDB.getQualifikation_ByPersonal(Qualifikation.ID, Personal.ID);
                if (myStatus == Status.Veraendern)
                {
                    // In edit mode the acquisition date comes straight from the row and is locked.
                    // ErneuertAm and Ablaufdatum are checked for DBNull first and bound as empty
                    // when missing.
                    feld_ErworbenAm.bindControl(Convert.ToDateTime(QualifikationsRow["ErworbenAm"].ToString()));
                    feld_ErworbenAm.Enabled = false;
                    if (QualifikationsRow["ErneuertAm"] != DBNull.Value)
                        feld_erneuert_am.bindControl(Convert.ToDateTime(QualifikationsRow["ErneuertAm"].ToString()));
                    else
                        feld_erneuert_am.bindControl(null);
                    DateTime? tmpGueltigBis = null;
                    if (QualifikationsRow["Ablaufdatum"] != DBNull.Value)
                        tmpGueltigBis = Convert.ToDateTime(QualifikationsRow["Ablaufdatum"].ToString());
                    feldGueltigBis.bindControl(tmpGueltigBis);
                }
                else
                {
                    feld_ErworbenAm.Enabled = true;
                    feld_ErworbenAm.bindControl(null);
                    feld_erneuert_am.bindControl(null);
                    // For a new assignment the expiry is pre-filled from the database lookup for
                    // this qualification and person.
                    DateTime? gueltigBis = GlobalData.personalDB.getQualifikation_gueltigBis(Qualifikation.ID,
                                                                                             Personal.ID);
                    feldGueltigBis.bindControl(gueltigBis);
                }
            }
            else
            {
                feldGueltigBis.bindControl(null);
            }
        }


        /// <summary>
        /// Single place where the save button's state follows checkOnKorrekt.
        /// </summary>
        private void something_HasChanged()
        {
            if (checkOnKorrekt())
            {
                btnSave.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Allows saving when the picker and acquisition date are valid and the renewal date is
        /// either empty or not earlier than acquisition. A renewal on the same day passes, while
        /// one a day before acquisition returns false.
        /// </summary>
        private bool checkOnKorrekt()
        {
            if (feldQualifikationen.IstKorrekt && feld_ErworbenAm.IstKorrekt)
            {
                if (feld_erneuert_am.Wert != null)
                {
                    DateTime erworben = Convert.ToDateTime(feld_ErworbenAm.Wert);
                    DateTime erneuert = Convert.ToDateTime(feld_erneuert_am.Wert);
                    if (erworben <= erneuert)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Recomputes the expiry from the acquisition date only when no renewal date is set,
        /// because a renewal date takes precedence as the base.
        /// </summary>
        private void feld_ErworbenAm_HasChanged(object sender, EventArgs e)
        {
            if (Qualifikation != null)
            {
                if (feld_ErworbenAm.IstKorrekt)
                {
                    if (feld_erneuert_am.Wert == null)
                    {
                        // A null validity from the lookup clears Gültig bis instead of computing
                        // one.
                        int? add = GlobalData.personalDB.getQualifikationGueltigkeit(Qualifikation.ID);
                        if (add.HasValue)
                        {
                            DateTime gueltigBis =GlobalData.personalDB.addMinutesStatus30(
                                Convert.ToDateTime(feld_ErworbenAm.Wert.ToString()), add.Value);
                            feldGueltigBis.Wert = gueltigBis;
                        }
                        else
                        {
                            feldGueltigBis.bindControl(null);
                        }
                    }
                }
            }
            // Save state is re-evaluated even when no qualification is selected or the date is
            // invalid.
            something_HasChanged();
        }

        /// <summary>
        /// Recomputes the expiry from the renewal date; clearing the renewal date leaves Gültig bis
        /// as it was.
        /// </summary>
        private void feld_erneuert_am_HasChanged(object sender, EventArgs e)
        {
            if (Qualifikation != null)
            {
                if (feld_erneuert_am.Wert != null)
                {
                    int? add = GlobalData.personalDB.getQualifikationGueltigkeit(Qualifikation.ID);
                    if (add.HasValue)
                    {
                        DateTime gueltigBis = GlobalData.personalDB.addMinutesStatus30(
                                Convert.ToDateTime(feld_erneuert_am.Wert.ToString()), add.Value);
                        feldGueltigBis.Wert = gueltigBis;
                    }
                    else
                    {
                        feldGueltigBis.bindControl(null);
                    }
                }
            }
            something_HasChanged();
        }


        /// <summary>
        /// Reacts to a new selection: an already assigned qualification switches to Veraendern and
        /// shows the notice, anything else switches to Neu. The height changes only when the
        /// label's visibility actually flips, so choosing two assigned qualifications in a row
        /// grows the form only once.
        /// </summary>
        private void feldQualifikationen_HasChanged(object sender, EventArgs e)
        {
            Qualifikation = feldQualifikationen.Wert;
            if (Qualifikation != null && Qualifikationen_desPersonals.Contains(Qualifikation.ID))
            {
                myStatus = Status.Veraendern;
                if (!lblVorhandeneQualifikation.Visible)
                {
                    lblVorhandeneQualifikation.Visible = true;
                    Height += panel1.Height;
                }
                panel1.Visible = true;
            }
            else
            {
                myStatus = Status.Neu;
                if (lblVorhandeneQualifikation.Visible)
                {
                    lblVorhandeneQualifikation.Visible = false;
                    Height -= panel1.Height;
                }
                panel1.Visible = false;
            }
            // Rebinding after myStatus is set makes bindFelder pick the stored row or the defaults
            // matching the new mode.
            bindFelder();
        }


        private void btnAbbruch_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the expiry only when Gültig bis is valid and changed. The base date is the
        /// renewal date if set, otherwise the acquisition date; an empty field writes null.
        /// </summary>
        private void setNewGueltigBis()
        {
            if (feldGueltigBis.IstKorrekt)
            {
                if (feldGueltigBis.WurdeGeaendert)
                {
                    DateTime? dtBis = null;
                    if (feldGueltigBis.Wert != null)
                        dtBis = Convert.ToDateTime(feldGueltigBis.Wert);

                    DateTime erneuert;

                    if (feld_erneuert_am.Wert != null)
                    {
                        erneuert = Convert.ToDateTime(feld_erneuert_am.Wert.ToString());
                    }
                    else
                    {
                        erneuert = Convert.ToDateTime(feld_ErworbenAm.Wert.ToString());
                    }

                    DateTime? gueltigkeit = null;

                    if (dtBis.HasValue)
                    {
                        // The span is truncated to whole minutes and added back to the base, so
                        // seconds are dropped: a base of 08:00:00 and an entry of 08:10:30 give 10
                        // minutes and store 08:10:00.
                        TimeSpan ts = dtBis.Value - erneuert;
                        int amount = (int)ts.TotalMinutes;
                        gueltigkeit = erneuert.AddMinutes(amount);
                    }

                    GlobalData.personalDB.UpdateQualifikationAblaufdatum(Qualifikation.ID, Personal.ID, gueltigkeit,
                                                                         GlobalData.CurrentUserID);
                }
            }
        }

        /// <summary>
        /// In Neu mode the assignment is inserted first, so setNewGueltigBis can then update its
        /// expiry. In Veraendern mode each changed date is written by its own call.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (myStatus == Status.Neu)
            {
                DateTime? erneuert = null;
                if (feld_erneuert_am.Wert != null)
                    erneuert = Convert.ToDateTime(feld_erneuert_am.Wert);
                GlobalData.personalDB.AddQualifikation_ToPersonal(Personal.ID, Qualifikation.ID,
                                                                  Convert.ToDateTime(feld_ErworbenAm.Wert), erneuert,
                                                                  GlobalData.CurrentUserID);
                setNewGueltigBis();

                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                if (feld_erneuert_am.WurdeGeaendert)
                {
                    DateTime? erneuert = null;
                    if (feld_erneuert_am.Wert != null)
                        erneuert = Convert.ToDateTime(feld_erneuert_am.Wert);
                    GlobalData.personalDB.UpdateQualifikation_AtPersonal_ErneuertAm(Personal.ID, Qualifikation.ID,
                                                                                    erneuert, GlobalData.CurrentUserID);
                }
                if (feld_ErworbenAm.WurdeGeaendert)
                {
                    GlobalData.personalDB.UpdateQualifikation_AtPersonal_ErworbenAm(Personal.ID, Qualifikation.ID,
                                                                                    Convert.ToDateTime(
                                                                                        feld_ErworbenAm.Wert),
                                                                                    GlobalData.CurrentUserID);
                }
                if (feldGueltigBis.WurdeGeaendert)
                {
                    setNewGueltigBis();
                }

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// A date before today marks the field and disables save directly without consulting
        /// checkOnKorrekt. Today itself passes, since DateTime.Today is midnight. An empty value
        /// skips the check.
        /// </summary>
        private void feldGueltigBis_HasChanged(object sender, EventArgs e)
        {
            if (feldGueltigBis.Wert != null)
            {
                DateTime gueltigBis = Convert.ToDateTime(feldGueltigBis.Wert);

                if (gueltigBis < DateTime.Today)
                {
                    feldGueltigBis.setErrorSign(true, "Das gewählte Datum muss größer als das aktuelle Datum sein");
                    btnSave.Enabled = false;
                }
                else
                {
                    feldGueltigBis.setErrorSign(false,"");
                    something_HasChanged();
                }
            }
            else
            {
                something_HasChanged();
            }
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAbbruch = new System.Windows.Forms.Button();
            this.lblVorhandeneQualifikation = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.feld_ErworbenAm = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldGueltigBis = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_erneuert_am = new ZenraVo.CTR.HuDatenfeldDyn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(8, 177);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAbbruch
            // 
            this.btnAbbruch.Location = new System.Drawing.Point(337, 177);
            this.btnAbbruch.Name = "btnAbbruch";
            this.btnAbbruch.Size = new System.Drawing.Size(75, 23);
            this.btnAbbruch.TabIndex = 4;
            this.btnAbbruch.Text = "Abbrechen";
            this.btnAbbruch.UseVisualStyleBackColor = true;
            this.btnAbbruch.Click += new System.EventHandler(this.btnAbbruch_Click);
            // 
            // lblVorhandeneQualifikation
            // 
            this.lblVorhandeneQualifikation.AutoSize = true;
            this.lblVorhandeneQualifikation.Location = new System.Drawing.Point(5, 9);
            this.lblVorhandeneQualifikation.Name = "lblVorhandeneQualifikation";
            this.lblVorhandeneQualifikation.Size = new System.Drawing.Size(376, 13);
            this.lblVorhandeneQualifikation.TabIndex = 6;
            this.lblVorhandeneQualifikation.Text = "Die Qualifikation ist bereits vorhanden. Bestehende Qualifikation wird geändert";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.feld_ErworbenAm);
            this.groupBox1.Controls.Add(this.feldGueltigBis);
            this.groupBox1.Controls.Add(this.feld_erneuert_am);
            this.groupBox1.Location = new System.Drawing.Point(8, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(404, 115);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "erweiterte Angaben";
            // 
            // feld_ErworbenAm
            // 
            this.feld_ErworbenAm.Anzahl_Zeilen = 1;
            this.feld_ErworbenAm.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_ErworbenAm.AuswahlBoxSQL = null;
            this.feld_ErworbenAm.AuswahlBoxSQLSpalteID = null;
            this.feld_ErworbenAm.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_ErworbenAm.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_ErworbenAm.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Undefiniert;
            this.feld_ErworbenAm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_ErworbenAm.Berechtigt = true;
            this.feld_ErworbenAm.Bezeichnung = "Erworben am";
            this.feld_ErworbenAm.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_ErworbenAm.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_ErworbenAm.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_ErworbenAm.DatenTyp = "Datetime";
            this.feld_ErworbenAm.Default = null;
            this.feld_ErworbenAm.Editierbar = true;
            this.feld_ErworbenAm.FeldDefinitionID = 0;
            this.feld_ErworbenAm.Location = new System.Drawing.Point(6, 19);
            this.feld_ErworbenAm.Maskiert = false;
            this.feld_ErworbenAm.MaximaleBreite = false;
            this.feld_ErworbenAm.MaxLength = 450;
            this.feld_ErworbenAm.Name = "feld_ErworbenAm";
            this.feld_ErworbenAm.Pflichtfeld = true;
            this.feld_ErworbenAm.Regel = null;
            this.feld_ErworbenAm.RegelToolTip = null;
            this.feld_ErworbenAm.Sichtbar = true;
            this.feld_ErworbenAm.Size = new System.Drawing.Size(392, 24);
            this.feld_ErworbenAm.Spaltenname = "";
            this.feld_ErworbenAm.TabIndex = 2;
            this.feld_ErworbenAm.Wert = null;
            this.feld_ErworbenAm.WertID = null;
            this.feld_ErworbenAm.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_ErworbenAm_HasChanged);
            // 
            // feldGueltigBis
            // 
            this.feldGueltigBis.Anzahl_Zeilen = 1;
            this.feldGueltigBis.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldGueltigBis.AuswahlBoxSQL = null;
            this.feldGueltigBis.AuswahlBoxSQLSpalteID = null;
            this.feldGueltigBis.AuswahlBoxSQLSpaltenVisible = null;
            this.feldGueltigBis.AuswahlBoxSQLSpalteVALUE = null;
            this.feldGueltigBis.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Undefiniert;
            this.feldGueltigBis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldGueltigBis.Berechtigt = true;
            this.feldGueltigBis.Bezeichnung = "Gültig bis";
            this.feldGueltigBis.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldGueltigBis.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldGueltigBis.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldGueltigBis.DatenTyp = "Datetime";
            this.feldGueltigBis.Default = null;
            this.feldGueltigBis.Editierbar = true;
            this.feldGueltigBis.FeldDefinitionID = 0;
            this.feldGueltigBis.Location = new System.Drawing.Point(6, 79);
            this.feldGueltigBis.Maskiert = false;
            this.feldGueltigBis.MaximaleBreite = false;
            this.feldGueltigBis.MaxLength = 450;
            this.feldGueltigBis.Name = "feldGueltigBis";
            this.feldGueltigBis.Pflichtfeld = false;
            this.feldGueltigBis.Regel = null;
            this.feldGueltigBis.RegelToolTip = null;
            this.feldGueltigBis.Sichtbar = true;
            this.feldGueltigBis.Size = new System.Drawing.Size(392, 24);
            this.feldGueltigBis.Spaltenname = "";
            this.feldGueltigBis.TabIndex = 7;
            this.feldGueltigBis.Wert = null;
            this.feldGueltigBis.WertID = null;
            this.feldGueltigBis.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldGueltigBis_HasChanged);
            // 
            // feld_erneuert_am
            // 
            this.feld_erneuert_am.Anzahl_Zeilen = 1;
            this.feld_erneuert_am.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_erneuert_am.AuswahlBoxSQL = null;
            this.feld_erneuert_am.AuswahlBoxSQLSpalteID = null;
            this.feld_erneuert_am.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_erneuert_am.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_erneuert_am.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Undefiniert;
            this.feld_erneuert_am.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_erneuert_am.Berechtigt = true;
            this.feld_erneuert_am.Bezeichnung = "Erneuert am";
            this.feld_erneuert_am.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_erneuert_am.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_erneuert_am.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_erneuert_am.DatenTyp = "Datetime";
            this.feld_erneuert_am.Default = null;
            this.feld_erneuert_am.Editierbar = true;
            this.feld_erneuert_am.FeldDefinitionID = 0;
            this.feld_erneuert_am.Location = new System.Drawing.Point(6, 49);
            this.feld_erneuert_am.Maskiert = false;
            this.feld_erneuert_am.MaximaleBreite = false;
            this.feld_erneuert_am.MaxLength = 450;
            this.feld_erneuert_am.Name = "feld_erneuert_am";
            this.feld_erneuert_am.Pflichtfeld = false;
            this.feld_erneuert_am.Regel = null;
            this.feld_erneuert_am.RegelToolTip = null;
            this.feld_erneuert_am.Sichtbar = true;
            this.feld_erneuert_am.Size = new System.Drawing.Size(392, 24);
            this.feld_erneuert_am.Spaltenname = "";
            this.feld_erneuert_am.TabIndex = 5;
            this.feld_erneuert_am.Wert = null;
            this.feld_erneuert_am.WertID = null;
            this.feld_erneuert_am.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_erneuert_am_HasChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblVorhandeneQualifikation);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 208);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 29);
            this.panel1.TabIndex = 9;
            // 
            // Qualifikation_Zuweisen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(420, 237);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAbbruch);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Qualifikation_Zuweisen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Qualifikation hinzufügen";
            this.Load += new System.EventHandler(this.Qualifikation_Zuweisen_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
