/*
 * A dialog that edits one location's name. The constructor binds the input field to the Standort's
 * current name. The field's change handler enables saving only while the input is valid and has
 * been altered. After a yes/no confirmation, saving writes the new name to the database first,
 * then copies it onto the in-memory Standort, and closes with DialogResult.Yes. Cancel closes with
 * DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Objekt {
    public class ChangeStandortBezeichnung : Form {
        private Standort Standort = null;
        private HuDatenfeldDyn feldStandortbezeichnung;
        private Button btnSave;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public ChangeStandortBezeichnung(ZenraVo.BLL.Standort pStandort) {
            InitializeComponent();
            Standort = pStandort;
            GlobalData.Feldformat.Format(this);

            feldStandortbezeichnung.bindControl(Standort.Bezeichnung);

            clsSprache.changeLanguage(this);
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e) {
            // If the field is not valid, the click does nothing and the dialog stays open.
            if (feldStandortbezeichnung.IstKorrekt) {
                if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen280", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen281", GlobalData.CultureInfo), MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    string newStandortBezeichnung = feldStandortbezeichnung.Wert.ToString();
                    // The database row is written before the in-memory object, so if this call
                    // throws, the next line never runs and Standort keeps its old name.
                    GlobalData.DB.updateStandort(newStandortBezeichnung, Standort.Definition.ID, Standort.Feld.ID, Standort.Code, Standort.ID);
                    Standort.Bezeichnung = newStandortBezeichnung;

                    // Callers must check for DialogResult.Yes, not OK, to detect a saved change.
                    DialogResult = DialogResult.Yes;
                    Close();
                }
            }
        }

        private void feldStandortbezeichnung_HasChanged(object sender, EventArgs e) {
            // The button stays disabled when the user types the original value back, as long as
            // the field no longer reports a change.
            if (feldStandortbezeichnung.IstKorrekt && feldStandortbezeichnung.WurdeGeaendert) {
                btnSave.Enabled = true;
            } else {
                btnSave.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeStandortBezeichnung));
            this.feldStandortbezeichnung = new HuDatenfeldDyn();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // feldStandortbezeichnung
            // 
            this.feldStandortbezeichnung.Anzahl_Zeilen = 1;
            this.feldStandortbezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldStandortbezeichnung.AuswahlBoxSQL = null;
            this.feldStandortbezeichnung.AuswahlBoxSQLSpalteID = null;
            this.feldStandortbezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldStandortbezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldStandortbezeichnung.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldStandortbezeichnung.Berechtigt = true;
            resources.ApplyResources(this.feldStandortbezeichnung, "feldStandortbezeichnung");
            this.feldStandortbezeichnung.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
            this.feldStandortbezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldStandortbezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldStandortbezeichnung.DatenTyp = "VARCHAR";
            this.feldStandortbezeichnung.Default = null;
            this.feldStandortbezeichnung.Editierbar = true;
            this.feldStandortbezeichnung.FeldDefinitionID = 0;
            this.feldStandortbezeichnung.Maskiert = false;
            this.feldStandortbezeichnung.MaximaleBreite = false;
            this.feldStandortbezeichnung.MaxLength = 50;
            this.feldStandortbezeichnung.Name = "feldStandortbezeichnung";
            this.feldStandortbezeichnung.Pflichtfeld = true;
            this.feldStandortbezeichnung.Regel = null;
            this.feldStandortbezeichnung.RegelToolTip = null;
            this.feldStandortbezeichnung.Sichtbar = true;
            this.feldStandortbezeichnung.Spaltenname = "";
            this.feldStandortbezeichnung.Wert = null;
            this.feldStandortbezeichnung.WertID = null;
            this.feldStandortbezeichnung.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.feldStandortbezeichnung_HasChanged);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ChangeStandortBezeichnung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.feldStandortbezeichnung);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeStandortBezeichnung";
            this.ResumeLayout(false);
        }
    }
}
