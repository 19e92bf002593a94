/*
 * Runs a modal dialog that creates or edits a rank record: a male name, a female name, a rank
 * height and a rank group. The constructor builds the designer controls, adds a group picker
 * filled from PersonalDB, and then fills the fields according to the Status passed in. Every
 * change to the names, the group or the height goes through one handler, which enables the action
 * button only when something differs and the fields are valid. The action button asks PersonalDB
 * whether the chosen group already has a rank at that height; if not, it writes the record and
 * closes with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.CTR;

namespace EvriRo.Verwaltung
{
    public class Dienstgrad : Form
    {
        #region Klassenvariablen

        private Status myStatus;
        /// <summary>
        /// Record being edited. In Neu mode it holds whatever the caller passes, and it is replaced
        /// by the record that addDienstgrad returns.
        /// </summary>
        private ZenraVo.BLL.Dienstgrad myDienstgrad = null;
        private PersonalDB PersonalDB;
        private DataAccessSQLClient Dal;
        /// <summary>
        /// Group picker built in code rather than in InitializeComponent. Its HasChanged event
        /// feeds the same handler as the designer fields.
        /// </summary>
        private HuDatenfeld<ZenraVo.BLL.Dienstgradgruppe> feld_DienstgradGruppe;

        #endregion

        #region Steuerelemente

        private HuDatenfeldDyn huDatenfeldDynBezeichnungM;
        private HuDatenfeldDyn huDatenfeldDynBezeichnungF;
        private Panel pnlFooter;
        private Button btnAktion;
        private Button btnAbbrechen;
        private Label label1;
        private NumericUpDown numRanghoehe;
        private IContainer components = null;

        #endregion

        public Dienstgrad(Dienstgrad.Status pStatus, ZenraVo.BLL.Dienstgrad pDienstgrad, DataAccessSQLClient Dal)
        {
            // Must run first, because it creates the controls that the rest of the constructor
            // binds and configures.
            this.InitializeComponent();

            myStatus = pStatus;
            myDienstgrad = pDienstgrad;
            this.Dal = Dal;
            this.PersonalDB = new PersonalDB(this.Dal);

            feld_DienstgradGruppe = new ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Dienstgradgruppe>(this.Dal);

            #region Dienstgradgruppe

            feld_DienstgradGruppe = new ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Dienstgradgruppe>(this.Dal);

            feld_DienstgradGruppe.Bezeichnung = "Dienstgradgruppe";
            feld_DienstgradGruppe.Location = new Point(12, 112);
            feld_DienstgradGruppe.ColorControl = Color.FromArgb(0, 89, 155);
            feld_DienstgradGruppe.ColorPflichtfeld1 = Color.IndianRed;
            feld_DienstgradGruppe.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            feld_DienstgradGruppe.Pflichtfeld = true;
            // The picker's choices are the groups held in the database, loaded once when the
            // dialog opens.
            DienstgradgruppeDictionary stammdaten = PersonalDB.getDienstgradGruppen();
            feld_DienstgradGruppe.Stammdaten = stammdaten;
            feld_DienstgradGruppe.Sichtbar = true;
            feld_DienstgradGruppe.HasChanged += new HuDatenfeld<ZenraVo.BLL.Dienstgradgruppe>.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            this.Controls.Add(feld_DienstgradGruppe);
            feld_DienstgradGruppe.bindControl(null);


            #endregion

            if (myStatus.Equals(Status.Neu))
            {
                this.Text = "Dienstgrad anlegen";
                this.huDatenfeldDynBezeichnungM.bindControl(null);
                this.huDatenfeldDynBezeichnungF.bindControl(null);
                this.numRanghoehe.Value = 1;

                btnAktion.Text = "Anlegen";
            }
            else if (myStatus.Equals(Status.Aktualisieren))
            {
                this.Text = "Dienstgrad bearbeiten";
                this.huDatenfeldDynBezeichnungM.bindControl(myDienstgrad.Bezeichnung_M);
                this.huDatenfeldDynBezeichnungF.bindControl(myDienstgrad.Bezeichnung_F);
                // NumericUpDown keeps its minimum of 1 and its default maximum of 100, so a stored
                // height outside 1 to 100 throws here.
                this.numRanghoehe.Value = myDienstgrad.Ranghoehe;
                ZenraVo.BLL.Dienstgradgruppe myDienstgradGruppe = PersonalDB.getDienstgradGruppeBydienstgradID(myDienstgrad.ID);
                this.feld_DienstgradGruppe.bindControl(myDienstgradGruppe);
                // The group is locked while editing, so an update keeps the record in its existing
                // group.
                this.feld_DienstgradGruppe.Enabled = false;
                btnAktion.Text = "Speichern";
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The baseline height is 1 for a new record, matching the control's starting value, and
        /// the stored height when editing. For example, with a stored height of 3, picking 4 can
        /// enable the button; picking 3 again with no other change disables it.
        /// </summary>
        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            int ranghoehe = 1;

            if (myStatus == Status.Aktualisieren)
            {
                ranghoehe = myDienstgrad.Ranghoehe;
            }

            if (this.feld_DienstgradGruppe.WurdeGeaendert ||
                this.huDatenfeldDynBezeichnungM.WurdeGeaendert ||
                this.huDatenfeldDynBezeichnungF.WurdeGeaendert ||
                numRanghoehe.Value != ranghoehe)
            {
                // The height is not part of this check, since its control already limits it to
                // whole numbers from 1.
                if (this.feld_DienstgradGruppe.IstKorrekt &&
                    this.huDatenfeldDynBezeichnungM.IstKorrekt &&
                    this.huDatenfeldDynBezeichnungF.IstKorrekt)
                    this.btnAktion.Enabled = true;
                else
                    this.btnAktion.Enabled = false;
            }
            else
            {
                this.btnAktion.Enabled = false;
            }
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            if (myStatus == Status.Neu)
            {
                // Refuses a height already used in the chosen group, so within one group each
                // height belongs to one rank.
                if (!PersonalDB.check_DienstgradGruppe_OnExistingRanghoehe(this.feld_DienstgradGruppe.Wert.ID, Convert.ToInt32(this.numRanghoehe.Value)))
                {
                    this.myDienstgrad = PersonalDB.addDienstgrad(this.feld_DienstgradGruppe.Wert.ID, this.huDatenfeldDynBezeichnungM.Wert.ToString(), this.huDatenfeldDynBezeichnungF.Wert.ToString(), Convert.ToInt32(this.numRanghoehe.Value));
                    // OK tells the caller that a record was written. Close then ends the dialog.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Es gibt bereits einen Dienstgrad mit der gleichen Ranghöhe innerhalb der gewählten Dienstgradgruppe");
                }
            }
            else
            {
                // This overload also receives the record's own ID, so keeping the current height
                // does not count as a clash.
                if (!PersonalDB.check_DienstgradGruppe_OnExistingRanghoehe(this.myDienstgrad.ID, this.feld_DienstgradGruppe.Wert.ID, Convert.ToInt32(this.numRanghoehe.Value)))
                {
                    this.myDienstgrad = PersonalDB.updatedienstgrad(this.myDienstgrad.ID, this.feld_DienstgradGruppe.Wert.ID, this.huDatenfeldDynBezeichnungM.Wert.ToString(), this.huDatenfeldDynBezeichnungF.Wert.ToString(), Convert.ToInt32(this.numRanghoehe.Value));
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // The dialog stays open so the user can pick another height.
                    MessageBox.Show("Es gibt bereits einen anderen Dienstgrad mit der gleichen Ranghöhe innerhalb der gewählten Dienstgradgruppe");
                }
            }
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The action button starts disabled, and the height control's
        /// ValueChanged is wired to huDatenfeldDyn_HasChanged, like the two name fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.huDatenfeldDynBezeichnungM = new ZenraVo.CTR.HuDatenfeldDyn();
            this.huDatenfeldDynBezeichnungF = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numRanghoehe = new System.Windows.Forms.NumericUpDown();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRanghoehe)).BeginInit();
            this.SuspendLayout();
            // 
            // huDatenfeldDynBezeichnungM
            // 
            this.huDatenfeldDynBezeichnungM.Anzahl_Zeilen = 1;
            this.huDatenfeldDynBezeichnungM.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDynBezeichnungM.AuswahlBoxSQL = null;
            this.huDatenfeldDynBezeichnungM.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDynBezeichnungM.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDynBezeichnungM.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDynBezeichnungM.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.huDatenfeldDynBezeichnungM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynBezeichnungM.Berechtigt = true;
            this.huDatenfeldDynBezeichnungM.Bezeichnung = "Bezeichnung (männlich)";
            this.huDatenfeldDynBezeichnungM.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynBezeichnungM.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldDynBezeichnungM.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.huDatenfeldDynBezeichnungM.DatenTyp = "VARCHAR";
            this.huDatenfeldDynBezeichnungM.Default = null;
            this.huDatenfeldDynBezeichnungM.Editierbar = true;
            this.huDatenfeldDynBezeichnungM.FeldDefinitionID = 0;
            this.huDatenfeldDynBezeichnungM.Location = new System.Drawing.Point(12, 12);
            this.huDatenfeldDynBezeichnungM.Maskiert = false;
            this.huDatenfeldDynBezeichnungM.MaximaleBreite = false;
            this.huDatenfeldDynBezeichnungM.MaxLength = 450;
            this.huDatenfeldDynBezeichnungM.Name = "huDatenfeldDynBezeichnungM";
            this.huDatenfeldDynBezeichnungM.Pflichtfeld = true;
            this.huDatenfeldDynBezeichnungM.Regel = null;
            this.huDatenfeldDynBezeichnungM.RegelToolTip = null;
            this.huDatenfeldDynBezeichnungM.Sichtbar = true;
            this.huDatenfeldDynBezeichnungM.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldDynBezeichnungM.Spaltenname = "";
            this.huDatenfeldDynBezeichnungM.TabIndex = 0;
            this.huDatenfeldDynBezeichnungM.Wert = null;
            this.huDatenfeldDynBezeichnungM.WertID = null;
            this.huDatenfeldDynBezeichnungM.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // huDatenfeldDynBezeichnungF
            // 
            this.huDatenfeldDynBezeichnungF.Anzahl_Zeilen = 1;
            this.huDatenfeldDynBezeichnungF.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDynBezeichnungF.AuswahlBoxSQL = null;
            this.huDatenfeldDynBezeichnungF.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDynBezeichnungF.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDynBezeichnungF.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDynBezeichnungF.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.huDatenfeldDynBezeichnungF.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynBezeichnungF.Berechtigt = true;
            this.huDatenfeldDynBezeichnungF.Bezeichnung = "Bezeichnung (weiblich)";
            this.huDatenfeldDynBezeichnungF.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynBezeichnungF.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldDynBezeichnungF.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.huDatenfeldDynBezeichnungF.DatenTyp = "VARCHAR";
            this.huDatenfeldDynBezeichnungF.Default = null;
            this.huDatenfeldDynBezeichnungF.Editierbar = true;
            this.huDatenfeldDynBezeichnungF.FeldDefinitionID = 0;
            this.huDatenfeldDynBezeichnungF.Location = new System.Drawing.Point(12, 42);
            this.huDatenfeldDynBezeichnungF.Maskiert = false;
            this.huDatenfeldDynBezeichnungF.MaximaleBreite = false;
            this.huDatenfeldDynBezeichnungF.MaxLength = 450;
            this.huDatenfeldDynBezeichnungF.Name = "huDatenfeldDynBezeichnungF";
            this.huDatenfeldDynBezeichnungF.Pflichtfeld = true;
            this.huDatenfeldDynBezeichnungF.Regel = null;
            this.huDatenfeldDynBezeichnungF.RegelToolTip = null;
            this.huDatenfeldDynBezeichnungF.Sichtbar = true;
            this.huDatenfeldDynBezeichnungF.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldDynBezeichnungF.Spaltenname = "";
            this.huDatenfeldDynBezeichnungF.TabIndex = 1;
            this.huDatenfeldDynBezeichnungF.Wert = null;
            this.huDatenfeldDynBezeichnungF.WertID = null;
            this.huDatenfeldDynBezeichnungF.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 143);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(431, 46);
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
            this.btnAbbrechen.Location = new System.Drawing.Point(269, 11);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(12, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "Ranghöhe";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numRanghoehe
            // 
            this.numRanghoehe.Location = new System.Drawing.Point(184, 73);
            this.numRanghoehe.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRanghoehe.Name = "numRanghoehe";
            this.numRanghoehe.Size = new System.Drawing.Size(189, 20);
            this.numRanghoehe.TabIndex = 13;
            this.numRanghoehe.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRanghoehe.ValueChanged += new System.EventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // Dienstgrad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(431, 189);
            this.Controls.Add(this.numRanghoehe);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.huDatenfeldDynBezeichnungF);
            this.Controls.Add(this.huDatenfeldDynBezeichnungM);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dienstgrad";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dienstgrad";
            this.pnlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numRanghoehe)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Enums

        /// <summary>
        /// Chosen by the caller: Neu creates a rank, and Aktualisieren edits the one passed in.
        /// </summary>
        public enum Status
        {
            Neu,
            Aktualisieren
        };

        #endregion
    }
}
